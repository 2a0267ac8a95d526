using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.Win32;


namespace LzContacts
{
    public partial class frmMain : Form
    {
        //--------------------------------------------
        // Propriétés de la classe
        //--------------------------------------------
        private cContact myContacts;
        /// <summary>
        /// Slot passed with -m. A value of 0 to 19 locks the slot combo, and any value of 0 or more
        /// closes the form after Apply.
        /// </summary>
        private int _nContact;
        /// <summary>
        /// Set after a confirmed save so Cancel closes without asking.
        /// </summary>
        private bool bSaved;
        private string strContactDirectory;

        //--------------------------------------------
        // Constructeur de la classe
        //--------------------------------------------
        public frmMain(cContact myContact, int nContact)
        {
            InitializeComponent();
            this.Text = cConstants.APP_NAME + " V" + cConstants.APP_VERSION;
            myContacts = myContact;
            _nContact = nContact;
            // Ends with a separator so file names like Cont3.jpg can be appended directly.
            strContactDirectory = cCommon.GetAppDirectory() + System.IO.Path.DirectorySeparatorChar;
        }
        //--------------------------------------------
        // Gestion du bouton Exit de la barre du menu
        //--------------------------------------------
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        //--------------------------------------------
        // Gestion du Load de la boite de dialogue
        //--------------------------------------------
        private void frmMain_Load(object sender, EventArgs e)
        {
            int i = 0;

            try
            {
                // Bouclage pour le chargement des Items
                do
                {
                    // Entries "0" to "19" make SelectedIndex equal the slot number used as array
                    // index and in file names.
                    cmbContactNumber.Items.Add(i.ToString());
                    i++;
                }
                while (i < 20);
                // Selection du contact à afficher en fonction du paramètre qui a été passé lors 
                //  de l'appel de l'exe
                if (_nContact < 0 || _nContact > 19)
                {
                    cmbContactNumber.SelectedIndex = 0;
                    cmbContactNumber.Enabled = true;
                }
                else
                {
                    // Setting SelectedIndex raises cmbContactNumber_SelectedIndexChanged, which
                    // already runs RefreshContact before the name list is bound.
                    cmbContactNumber.SelectedIndex = _nContact;
                    cmbContactNumber.Enabled = false;
                }

                eContactName.DataSource = null;
                eContactName.DataSource = Program.myOutlookSession.Contacts.Items;
                eContactName.DisplayMember = "FileAs";
                eContactName.ValueMember = "ItemId";

                // This runs after binding because selecting an item in the bound list fires
                // eContactName_SelectedIndexChanged, which overwrites the fields with that Outlook
                // contact. Refreshing here reloads the stored slot.
                RefreshContact();
            }
            catch
            {
            }

        }
        //--------------------------------------------
        // Gestion du bouton Save la barre du menu
        //--------------------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        {
            String strImageName;
            String strLinkName;
            // The number comes from whichever radio button is checked, Mobile by default. With
            // none checked it stays empty.
            String strPhoneToCall = "";

            // Slot 3 gives <appdir>\Cont3.jpg and <appdir>\Cont3.lnk.
            strImageName = strContactDirectory + "Cont" + cmbContactNumber.SelectedIndex + ".jpg";
            strLinkName = strContactDirectory + "Cont" + cmbContactNumber.SelectedIndex + ".lnk";

            //----------------------------------------
            // Définition du numéro de téléphone à utiliser
            //----------------------------------------
            if(rMobile.Checked)
            {
                strPhoneToCall = eContactMobile.Text;
            }
            else if(rDomicile.Checked)
            {
                strPhoneToCall = eContactDomicile.Text;
            }
            else if(rBureau.Checked)
            {
                strPhoneToCall = eContactBureau.Text;
            }

            // Si l'utilisateur a confirmé la sauvegarde des informations
           if (cCommon.ShowConfirmMessage(cConstants.MSG_CONFIRM_SAVECONTACT + "\n\r" + eContactName.Text +"\n\r" + strPhoneToCall))
           {
               myContacts.strName[cmbContactNumber.SelectedIndex] = eContactName.Text;
               myContacts.strMobile[cmbContactNumber.SelectedIndex] = eContactMobile.Text;
               myContacts.strDomicile[cmbContactNumber.SelectedIndex] = eContactDomicile.Text;
               myContacts.strBureau[cmbContactNumber.SelectedIndex] = eContactBureau.Text;
               // lblOutlookId must hold a decimal integer, set by RefreshContact or by picking an
               // Outlook contact. Otherwise Parse throws before anything is saved.
               myContacts.nOutlookId = Int32.Parse(lblOutlookId.Text);

                // Si l'image existait on la détruit
                if (File.Exists(strImageName))
                {
                    // Deleted first because File.Copy without overwrite throws when the target
                    // exists. If no image is shown, the slot ends up without one.
                    File.Delete(strImageName);
                }

                // Sauvegarde de la nouvelle image
                if (imgContact.Image != null)
                {
                    // Copie local de l'image
                    if (lblImage.Text != "" & File.Exists(lblImage.Text))
                    {
                        // A picked file is copied as is. Otherwise the displayed picture, from
                        // Outlook or the default, is re-encoded as JPEG.
                        File.Copy(lblImage.Text, strImageName);
                    }
                    else
                    {
                        //si pas d'image on prend celle du contact
                        imgContact.Image.Save(strImageName, System.Drawing.Imaging.ImageFormat.Jpeg); 
                    }
                }
                // Si le raccourci existait on la détruit
                if (File.Exists(strLinkName))
                {
                    // The previous shortcut for this slot is removed before the new one is
                    // written. The new one runs MakeCall.exe, quoted for spaces in the path, with
                    // the chosen number as argument.
                    File.Delete(strLinkName);
                }

                // Création du nouveau raccourci
                CodePPC.General.Tools.CreateShortcut(strLinkName, "\"" + strContactDirectory + cConstants.APP_CALL + "\" " + strPhoneToCall);
               
                // Sauvegarde des informations liées à ce contact
                myContacts.SetContactInformations(cmbContactNumber.SelectedIndex);
                // On arme un flag pour indiquer que l'utilisateur à sauvegarder
                //  en cas de sortie on peut alors provaquer la mise à jour du menu
                bSaved = true;
            }
           // En cas de lancement avec le param -m on sort de l'appli
            if (_nContact >= 0)
            {
                // With -m the application ends after one Apply, whether the save was confirmed or
                // declined.
                Close();
            }
        }
        private void RefreshContact()
        {
            try
            {
                Bitmap imgTemp;
                string strImageName = strContactDirectory + "Cont" + cmbContactNumber.SelectedIndex + ".jpg";

                // Récupération des informations liées au contact
                myContacts.GetContactInformations(cmbContactNumber.SelectedIndex);
                eContactName.Text = myContacts.strName[cmbContactNumber.SelectedIndex];
                eContactMobile.Text = myContacts.strMobile[cmbContactNumber.SelectedIndex];
                eContactDomicile.Text = myContacts.strDomicile[cmbContactNumber.SelectedIndex];
                eContactBureau.Text = myContacts.strBureau[cmbContactNumber.SelectedIndex];
                lblOutlookId.Text = myContacts.nOutlookId.ToString();
                // Cleared so a save writes the displayed picture instead of copying a previously
                // picked file.
                lblImage.Text = "";
                // Affichage de l'image associée
                try
                {
                    // The bytes go through a MemoryStream so the Bitmap does not keep Cont<n>.jpg
                    // open, since btnSave deletes and rewrites that file.
                    imgTemp = new Bitmap(new MemoryStream(File.ReadAllBytes(strImageName)));
                    imgContact.SizeMode = PictureBoxSizeMode.StretchImage;
                    imgContact.Image = imgTemp;
                }

                catch
                {
                    // A missing or unreadable slot image leaves the picture empty.
                    imgContact.Image = null;
                }
            }
            catch
            {
            }
        }

        private void cmbContactNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Rafraichissement du contact lors du changement de contact
            RefreshContact();
        }

        /// <summary>
        /// Also wired to the picture box click.
        /// </summary>
        private void lblImage_Click(object sender, EventArgs e)
        {
            openImage.InitialDirectory = cCommon.GetAppDirectory();
            if (openImage.ShowDialog() == DialogResult.OK)
            {
                // Kept as the source path that btnSave copies into the slot image.
                lblImage.Text = openImage.FileName;
                try
                {
                    Bitmap imgTemp;

                    if (File.Exists(openImage.FileName))
                    {
                        try
                        {
                            imgTemp = new Bitmap(new MemoryStream(File.ReadAllBytes(openImage.FileName)));
                            imgContact.SizeMode = PictureBoxSizeMode.StretchImage;
                            imgContact.Image = imgTemp;
                        }

                        catch
                        {
                            imgContact.Image = null;
                        }
                    }
                    else
                    {
                        //---------------------------------------------
                        // Chargement si l'image n'est pas trouvé de l'image par défaut
                        //---------------------------------------------
                        // Renseigner le nom et le chemin du fichier image par défaut
                        string strImageDefaultName = strContactDirectory + cConstants.APP_DEFAULT_IMAGE;

                        // When the picked path does not exist, the default picture is shown
                        // instead. lblImage keeps the missing path, so btnSave saves the displayed
                        // image.
                        if (File.Exists(strImageDefaultName))
                        {
                            try
                            {
                                imgTemp = new Bitmap(strImageDefaultName);
                                imgContact.SizeMode = PictureBoxSizeMode.StretchImage;
                                imgContact.Image = imgTemp;
                            }
                            catch
                            {
                                imgContact.Image = null;
                            }
                        }
                    }
                }
                catch
                {
                    imgContact.Image = null;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when nothing was saved in this session.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cas ou aucune sauvegarde n'a eu lieu
            if (!bSaved)
            {
                // A défaut on lui demande confirmation
                if (cCommon.ShowConfirmMessage(cConstants.MSG_CONFIRM_QUIT))
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        private void eContactName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen Outlook contact's numbers, picture and ItemId into the form.
            // Nothing is stored until Apply.
            Program.SelectedContact = (Contact)eContactName.SelectedItem;
            eContactMobile.Text = Program.SelectedContact.MobileTelephoneNumber.ToString();
            imgContact.Image = Program.SelectedContact.Picture;
            // Cleared so btnSave saves the Outlook picture rather than an earlier picked file.
            lblImage.Text = "";
            lblOutlookId.Text = Program.SelectedContact.ItemId.ToString();
            eContactDomicile.Text = Program.SelectedContact.HomeTelephoneNumber.ToString();
            eContactBureau.Text = Program.SelectedContact.BusinessTelephoneNumber.ToString();

            try
            {
                // En cas de pas d'image chargement de l'image par défaut
                if (imgContact.Image == null)
                {
                    // Renseigner le nom et le chemin du fichier image par défaut
                    string strImageDefaultName = strContactDirectory + cConstants.APP_DEFAULT_IMAGE;
                    if (File.Exists(strImageDefaultName))
                    {
                        Bitmap imgTemp;
                        try
                        {
                            imgTemp = new Bitmap(strImageDefaultName);
                            imgContact.SizeMode = PictureBoxSizeMode.StretchImage;
                            imgContact.Image = imgTemp;
                        }
                        catch
                        {
                            imgContact.Image = null;
                        }
                    }
                }

            }
            catch
            {
                imgContact.Image = null;
            }
        }
    }
}
