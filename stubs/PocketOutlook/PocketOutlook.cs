//----------------------------------------
// STAND-IN : Microsoft.WindowsMobile.PocketOutlook, le carnet de contacts
//  Pocket Outlook du Pocket PC (Windows Mobile SDK), absent de tout registre.
//  Seuls les membres appelés par LzContacts sont là. Les contacts sont lus dans
//  le fichier texte Contacts.txt du répertoire du programme, un contact par ligne :
//      FileAs;Mobile;Domicile;Bureau;Image
//  Image : chemin facultatif d'un JPEG (relatif au répertoire du programme, ou absolu).
//  ItemId : numéro de la ligne, compté à partir de 1. Pas de fichier : pas de contacts.
//----------------------------------------
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession
    {
        private ContactFolder _Contacts;

        public OutlookSession()
        {
            _Contacts = new ContactFolder(AppDomain.CurrentDomain.BaseDirectory);
        }
        public ContactFolder Contacts
        {
            get
            {
                return _Contacts;
            }
        }
    }

    public class ContactFolder
    {
        private List<Contact> _Items;

        public ContactFolder(string strDirectory)
        {
            string strFileName = Path.Combine(strDirectory, "Contacts.txt");
            int nLine = 0;

            _Items = new List<Contact>();
            if (!File.Exists(strFileName))
            {
                return;
            }
            foreach (string strLine in File.ReadAllLines(strFileName))
            {
                // Complément des champs absents en fin de ligne
                string[] strFields = (strLine + ";;;;").Split(';');
                string strPicture = Path.Combine(strDirectory, strFields[4]);
                Contact myContact = new Contact();

                nLine++;
                myContact.ItemId = nLine;
                myContact.FileAs = strFields[0];
                myContact.MobileTelephoneNumber = strFields[1];
                myContact.HomeTelephoneNumber = strFields[2];
                myContact.BusinessTelephoneNumber = strFields[3];
                if (strFields[4] != "" && File.Exists(strPicture))
                {
                    myContact.Picture = new Bitmap(strPicture);
                }
                _Items.Add(myContact);
            }
        }
        public List<Contact> Items
        {
            get
            {
                return _Items;
            }
        }
    }

    public class Contact
    {
        public string FileAs { get; set; }
        /// <summary>
        /// ItemId is a plain int here, the line number from Contacts.txt. In Pocket Outlook it is
        /// an ItemId object.
        /// </summary>
        public int ItemId { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public Image Picture { get; set; }
    }
}
