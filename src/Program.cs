/*
 * Starts the contact-slot editor. It reads an optional single "-m<n>" argument as a slot index and
 * runs frmMain with a fresh cContact. Once the form closes, it launches APP_RELOAD from the
 * application folder. Any exception, including a rejected argument, ends in one general error
 * dialog and skips that launch.
 */
using System;
using System.Windows.Forms;

using Microsoft.WindowsMobile.PocketOutlook;

using System.Diagnostics;

namespace LzContacts
{
    static class Program
    {
        /// <summary>
        /// Shared with frmMain, which binds its name list to this session's Contacts.Items and
        /// replaces SelectedContact whenever a name is picked.
        /// </summary>
        public static OutlookSession myOutlookSession;
        public static Contact SelectedContact ;

        [MTAThread]
        static void Main(string[] strCommands)
        {
            myOutlookSession = new OutlookSession();
            SelectedContact = new Contact();
            try
            {
                int nIdentifiant = -1;
                int nCpterCommand = 0;

                foreach(string value in strCommands)
                {
                    nCpterCommand ++;
                }
                // Only a single argument of 3 or 4 characters is examined, so "-m7" gives 7 and
                // "-m12" gives 12. With no argument the index stays -1, which frmMain, like any
                // value outside 0–19, treats as free slot choice starting at slot 0.
                if (nCpterCommand == 1 && strCommands[0].Length >=3 & strCommands[0].Length <= 4)
                {
                    if (strCommands[0].Substring(0,2) == "-m")
                    {
                        string strTemp;
                        strTemp = strCommands[0].Replace("-m", "");
                        try
                        {
                            nIdentifiant = Int32.Parse(strTemp);
                        }
                        catch
                        {
                            throw new Exception("Option invalide:" + strCommands[0]);
                        }
                    }
                    else
                    {
                        throw new Exception("Option invalide:" + strCommands[0]);
                    }
                }

                cContact myContact = new cContact();
                Application.Run(new frmMain(myContact, nIdentifiant));

                Process myProcessInstance = new Process();
                myProcessInstance.EnableRaisingEvents = false;
                myProcessInstance.StartInfo.FileName = System.IO.Path.Combine(cCommon.GetAppDirectory(), cConstants.APP_RELOAD);
                myProcessInstance.Start();

            }
            catch(Exception e)
            {
                cCommon.ShowErrorMessage(cConstants.MSG_ERROR_GENERAL + "\n\r" + e.Message);
            }
        }
    }
}
