/*
 * Tests of slot display and saving. Each test prepares registry values or slot files, runs the
 * program with cProgramRun steps that work the controls, then checks the fields, the picture, the
 * values under KEY and the Cont<N> files. Saved slots are written with
 * cContact.SetContactInformations, so the tests rely on the key layout it shares with the program.
 * Indices 0, 1 and 2 in eContactName are the first three lines of the shipped Contacts.txt.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace LzContacts.Tests
{
    //----------------------------------------
    // Affichage d'un contact, contact Outlook, choix de l'image et sauvegarde
    //----------------------------------------
    public class cSlotTests : cLzTest
    {
        /// <summary>
        /// The key in Registry.GetValue form, with the slot number appended, for example KEY + "5".
        /// </summary>
        private const string KEY = "HKEY_LOCAL_MACHINE\\Software\\LzContact\\Contact\\";

        private static void SelectSlot(int nSlot)
        {
            // Setting SelectedIndex raises the selection change as a user choice would, which
            // loads that slot.
            cProgramRun.Get<ComboBox>("cmbContactNumber").SelectedIndex = nSlot;
        }
        private static void SelectOutlookContact(int nIndex)
        {
            cProgramRun.Get<ComboBox>("eContactName").SelectedIndex = nIndex;
        }
        private static string[] Fields()
        {
            // Same order as the expected arrays: name, mobile, home, office, Outlook id label.
            return new[] { cProgramRun.Get<ComboBox>("eContactName").Text, cProgramRun.Get<TextBox>("eContactMobile").Text,
                           cProgramRun.Get<TextBox>("eContactDomicile").Text, cProgramRun.Get<TextBox>("eContactBureau").Text,
                           cProgramRun.Get<Label>("lblOutlookId").Text };
        }
        private static Bitmap Picture()
        {
            return (Bitmap)cProgramRun.Get<PictureBox>("imgContact").Image;
        }
        private static bool IsWhite(Color myColor)
        {
            // A threshold is used instead of exact white because JPEG compression shifts pixel
            // values.
            return myColor.R > 240 && myColor.G > 240 && myColor.B > 240;
        }

        /// <summary>
        /// Slot 3, written beforehand with a 20x30 picture, must come back with its fields and
        /// picture, and slot 4, never saved, shows no picture. Each value is read right after its
        /// own selection.
        /// </summary>
        [Fact]
        public void SavedSlotComesBack()
        {
            cContact mySaved = new cContact();
            mySaved.strName[3] = "Durand Paul";
            mySaved.strMobile[3] = "0611223344";
            mySaved.strDomicile[3] = "0144556677";
            mySaved.strBureau[3] = "0155667788";
            mySaved.nOutlookId = 2;
            // The name and number arrays are indexed by slot; the Id value comes from nOutlookId.
            mySaved.SetContactInformations(3);
            new Bitmap(20, 30).Save(SlotFile(3, ".jpg"), ImageFormat.Jpeg);
            string[] strShown = null;
            Size mySize = Size.Empty;
            Image imgNeverSaved = null;

            new cProgramRun().Run(new string[0],
                cProgramRun.Do(() =>
                {
                    SelectSlot(3);
                    strShown = Fields();
                    mySize = Picture().Size;
                    SelectSlot(4);
                    imgNeverSaved = Picture();
                }),
                cProgramRun.CloseWindow());

            Assert.Equal(new[] { "Durand Paul", "0611223344", "0144556677", "0155667788", "2" }, strShown);
            Assert.Equal(new Size(20, 30), mySize);
            Assert.Null(imgNeverSaved);
        }

        /// <summary>
        /// Index 0 (Dupont Marie) shows her picture, which is not white at (5,5). Index 2 (Bernard
        /// Luc) has no picture of his own but still shows a near-white one, which the test without
        /// Cont.jpg ties to that file.
        /// </summary>
        [Fact]
        public void OutlookContactFillsNumbersPictureAndId()
        {
            string[] strOwn = null;
            string[] strDefault = null;
            Color myOwnColor = Color.Empty;
            Color myDefaultColor = Color.Empty;

            new cProgramRun().Run(new string[0],
                cProgramRun.Do(() =>
                {
                    SelectOutlookContact(2);
                    strDefault = Fields();
                    myDefaultColor = Picture().GetPixel(5, 5);
                    SelectOutlookContact(0);
                    strOwn = Fields();
                    myOwnColor = Picture().GetPixel(5, 5);
                }),
                cProgramRun.CloseWindow());

            // Contacts.txt livré : Dupont Marie avec Dupont.jpg, Bernard Luc sans image
            Assert.Equal(new[] { "Dupont Marie", "0612345678", "0145678901", "0156789012", "1" }, strOwn);
            Assert.False(IsWhite(myOwnColor));
            // The id label shows the contact's line number in Contacts.txt, 3 here; missing
            // numbers stay empty strings.
            Assert.Equal(new[] { "Bernard Luc", "", "0147258369", "", "3" }, strDefault);
            Assert.True(IsWhite(myDefaultColor));
        }

        /// <summary>
        /// Picks a 30x40 file through the file dialog and saves slot 0, then selects slot 1 and
        /// saves it. Slot 0 gets the chosen file byte for byte, while slot 1 keeps its existing
        /// 20x30 picture, so the chosen picture does not carry over to another slot.
        /// </summary>
        [Fact]
        public void ChosenPictureIsShownAndSavedAsSlotPicture()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "LzContactsChosen.jpg");
            new Bitmap(30, 40).Save(strFile, ImageFormat.Jpeg);
            new Bitmap(20, 30).Save(SlotFile(1, ".jpg"), ImageFormat.Jpeg);
            Size mySize = Size.Empty;
            string strLink = null;
            cProgramRun myRun = new cProgramRun();

            // Le contact 1 affiché ensuite garde sa propre image à la sauvegarde
            myRun.Run(new string[0],
                cProgramRun.Click("imgContact"),
                cProgramRun.Choose(strFile),
                cProgramRun.Do(() =>
                {
                    // Read after the dialog closes: the picture size and the link label, which
                    // shows the chosen path.
                    mySize = Picture().Size;
                    strLink = cProgramRun.Get<LinkLabel>("lblImage").Text;
                }),
                cProgramRun.Click("btnSave"),
                myRun.Answer(DialogResult.Yes),
                cProgramRun.Do(() => SelectSlot(1)),
                cProgramRun.Click("btnSave"),
                myRun.Answer(DialogResult.Yes),
                cProgramRun.Click("btnExit"));

            Assert.Equal(new Size(30, 40), mySize);
            Assert.Equal(strFile, strLink);
            // Equal bytes show that the chosen file is copied as it is, not re-encoded.
            Assert.Equal(File.ReadAllBytes(strFile), File.ReadAllBytes(SlotFile(0, ".jpg")));
            using (Bitmap imgKept = new Bitmap(SlotFile(1, ".jpg")))
            {
                Assert.Equal(new Size(20, 30), imgKept.Size);
            }
        }

        /// <summary>
        /// Slot 5 gets a chosen Dupont.jpg and then the Outlook contact Martin Paul with the office
        /// radio checked. The saved picture is 48x60 and white, so the contact's picture replaces
        /// the file chosen before.
        /// </summary>
        [Fact]
        public void SaveYesWritesRegistryPictureAndShortcut()
        {
            cProgramRun myRun = new cProgramRun();

            // Après une sauvegarde, Annuler ferme sans question ; le contact Outlook choisi remplace l'image choisie avant
            myRun.Run(new string[0],
                cProgramRun.Do(() => SelectSlot(5)),
                cProgramRun.Click("imgContact"),
                cProgramRun.Choose(Path.Combine(AppDirectory, "Dupont.jpg")),
                cProgramRun.Do(() =>
                {
                    SelectOutlookContact(1);
                    cProgramRun.Get<RadioButton>("rBureau").Checked = true;
                }),
                cProgramRun.Click("btnSave"),
                myRun.Answer(DialogResult.Yes),
                cProgramRun.Click("btnExit"));

            // The confirmation text carries the name and the number of the checked radio, Bureau
            // here.
            Assert.Equal(new[] { "Save contact informations:\n\rMartin Paul\n\r0134567890" }, myRun.strMessages);
            Assert.Equal("Martin Paul", Registry.GetValue(KEY + "5", "Name", null));
            Assert.Equal("0698765432", Registry.GetValue(KEY + "5", "Mobile", null));
            Assert.Equal("", Registry.GetValue(KEY + "5", "Domicile", null));
            Assert.Equal("0134567890", Registry.GetValue(KEY + "5", "Bureau", null));
            // Id is stored as an integer; Domicile is saved as an empty string when the contact
            // has no home number.
            Assert.Equal(2, Registry.GetValue(KEY + "5", "Id", null));
            using (Bitmap imgSaved = new Bitmap(SlotFile(5, ".jpg")))
            {
                Assert.Equal(new Size(48, 60), imgSaved.Size);
                Assert.True(IsWhite(imgSaved.GetPixel(5, 5)));
            }
            // Expected shortcut: the quoted MakeCall.exe path next to the program, a space and the
            // checked number, written in the length#command form.
            string strCommand = "\"" + Path.Combine(AppDirectory, "MakeCall.exe") + "\" 0134567890";
            Assert.Equal(strCommand.Length + "#" + strCommand, File.ReadAllText(SlotFile(5, ".lnk")));
        }

        [Fact]
        public void SaveWithoutPictureRemovesOldSlotPicture()
        {
            // With Cont.jpg moved away, saving a contact that has no picture into slot 7 removes
            // the Cont7.jpg left from before; finally restores Cont.jpg even if Run throws.
            string strDefault = Path.Combine(AppDirectory, "Cont.jpg");
            new Bitmap(20, 30).Save(SlotFile(7, ".jpg"), ImageFormat.Jpeg);
            File.Move(strDefault, strDefault + ".bak");
            cProgramRun myRun = new cProgramRun();

            // Sans Cont.jpg, Martin Paul n'a pas d'image : l'ancienne image du contact 7 disparaît
            try
            {
                // -m7 opens slot 7 alone and closes the window after saving, so no close step is
                // needed.
                myRun.Run(new[] { "-m7" },
                    cProgramRun.Do(() => SelectOutlookContact(1)),
                    cProgramRun.Click("btnSave"),
                    myRun.Answer(DialogResult.Yes));
            }
            finally
            {
                File.Move(strDefault + ".bak", strDefault);
            }

            Assert.False(File.Exists(SlotFile(7, ".jpg")));
        }

        [Fact]
        public void SaveNoWritesNothingAndOptionMCloses()
        {
            cProgramRun myRun = new cProgramRun();

            // Pas de fermeture par le test : -m6 ferme la fenêtre après Appliquer
            myRun.Run(new[] { "-m6" },
                cProgramRun.Click("btnSave"),
                myRun.Answer(DialogResult.No));

            Assert.Single(myRun.strMessages);
            Assert.Null(Registry.GetValue(KEY + "6", "Name", null));
            Assert.False(File.Exists(SlotFile(6, ".jpg")));
            Assert.False(File.Exists(SlotFile(6, ".lnk")));
        }
    }
}
