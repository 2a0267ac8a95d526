/*
 * Startup and exit tests: each runs the program through cProgramRun with given command-line
 * arguments and checks the slot list, the Outlook name list, the -m option that locks one slot,
 * the error box for a bad option and the quit confirmation.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LzContacts.Tests
{
    //----------------------------------------
    // Démarrage, options de la ligne de commande et sortie
    //----------------------------------------
    public class cStartTests : cLzTest
    {
        /// <summary>
        /// Without options, the slot combo lists "0" to "19" and is enabled, the name combo lists
        /// the first field of each Contacts.txt line in file order, and no message box appears.
        /// </summary>
        [Fact]
        public void StartListsSlotsAndOutlookContacts()
        {
            string[] strSlots = null;
            string[] strNames = null;
            bool bEnabled = false;
            cProgramRun myRun = new cProgramRun();

            myRun.Run(new string[0],
                cProgramRun.Do(() =>
                {
                    ComboBox cmbContactNumber = cProgramRun.Get<ComboBox>("cmbContactNumber");
                    strSlots = cmbContactNumber.Items.Cast<string>().ToArray();
                    bEnabled = cmbContactNumber.Enabled;
                    ComboBox eContactName = cProgramRun.Get<ComboBox>("eContactName");
                    // GetItemText gives each item's displayed text, whatever object the item is.
                    strNames = Enumerable.Range(0, eContactName.Items.Count).Select(i => eContactName.GetItemText(eContactName.Items[i])).ToArray();
                }),
                cProgramRun.CloseWindow());

            Assert.Equal(Enumerable.Range(0, 20).Select(i => i.ToString()), strSlots);
            Assert.True(bEnabled);
            Assert.Equal(File.ReadAllLines(Path.Combine(AppDirectory, "Contacts.txt")).Select(l => l.Split(';')[0]), strNames);
            Assert.Empty(myRun.strMessages);
        }

        /// <summary>
        /// -m7 preselects slot 7 and disables the slot combo, so the window edits only that slot.
        /// </summary>
        [Fact]
        public void OptionMOpensThatSlotAlone()
        {
            int nSelected = -1;
            bool bEnabled = true;
            cProgramRun myRun = new cProgramRun();

            myRun.Run(new[] { "-m7" },
                cProgramRun.Do(() =>
                {
                    nSelected = cProgramRun.Get<ComboBox>("cmbContactNumber").SelectedIndex;
                    bEnabled = cProgramRun.Get<ComboBox>("cmbContactNumber").Enabled;
                }),
                cProgramRun.CloseWindow());

            Assert.Equal(7, nSelected);
            Assert.False(bEnabled);
        }

        /// <summary>
        /// An unknown letter (-x5) and a non-numeric slot (-mab) each give one General Error box
        /// and no main window; Run gets no steps, so the closing sweep confirms the box.
        /// </summary>
        [Theory]
        [InlineData("-x5")]
        [InlineData("-mab")]
        public void WrongOptionShowsErrorAndNoWindow(string strOption)
        {
            cProgramRun myRun = new cProgramRun();

            myRun.Run(new[] { strOption });

            Assert.Equal(new[] { "General Error:\n\rOption invalide:" + strOption }, myRun.strMessages);
            Assert.False(myRun.bWindowSeen);
        }

        /// <summary>
        /// The first answer, No, keeps the window open, checked by exactly one open form; the
        /// second answer, Yes, lets Main return.
        /// </summary>
        [Fact]
        public void QuitAsksFirstNoKeepsYesCloses()
        {
            bool bStillOpen = false;
            cProgramRun myRun = new cProgramRun();

            // Main ne rend la main qu'une fois la fenêtre fermée (et LzReload lancé sans erreur)
            myRun.Run(new string[0],
                cProgramRun.Click("btnExit"),
                myRun.Answer(DialogResult.No),
                cProgramRun.Do(() => bStillOpen = Application.OpenForms.Count == 1),
                cProgramRun.Click("btnExit"),
                myRun.Answer(DialogResult.Yes));

            Assert.True(bStillOpen);
            Assert.Equal(new[] { "Quit application?", "Quit application?" }, myRun.strMessages);
        }
    }
}
