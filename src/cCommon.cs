/*
 * Static helpers used across the program: locating the executable's folder and showing modal
 * error, information and yes/no dialogs. Each dialog first resets the cursor to the default one so
 * no wait cursor stays over the box. Each uses the literal caption "LzContacts 0.90", so changing
 * APP_NAME or APP_VERSION in cConstants does not change it.
 */
using System;

namespace LzContacts
{
    class cCommon
    {
        //----------------------------------------
        // retourne le répertoire d'éxecution de l'application
        //----------------------------------------
        public static string GetAppDirectory()
        {
            // Takes the folder of the first module of the running assembly. Program and frmMain
            // combine it with names such as APP_RELOAD, APP_DEFAULT_IMAGE and Cont<slot>.jpg.
            try
            {
                // Renvoyer le repertoire de l'application sous forme de String
                return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            }
            catch
            {
                // On any failure the root folder is returned, so callers still build a path, based
                // at the root, instead of getting an exception.
                return "\\";
            }
        }
        //----------------------------------------
        // Boite de dialogue standard (message d'erreur)
        //----------------------------------------
        public static void ShowErrorMessage(string strErrorMessage)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.MessageBox.Show(strErrorMessage,
                                   "LzContacts 0.90",
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Error,
                                   System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        //----------------------------------------
        // Boite de dialogue standard (message de type Information)
        //----------------------------------------
        public static void ShowMessage(string strMessage)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.MessageBox.Show(strMessage,
                                   "LzContacts 0.90",
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Information,
                                   System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        //----------------------------------------
        // Boite de dialogue standard (Msg du type : vous vous retes sur?)
        //----------------------------------------
        public static Boolean ShowConfirmMessage(string strQuestion)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // Button2 (No) is the default button, so accepting the default answers false; only an
            // explicit Yes returns true.
            if (System.Windows.Forms.MessageBox.Show(strQuestion,
                                   "LzContacts 0.90",
                                   System.Windows.Forms.MessageBoxButtons.YesNo,
                                   System.Windows.Forms.MessageBoxIcon.Question,
                                   System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
