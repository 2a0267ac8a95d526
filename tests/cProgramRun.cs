/*
 * Test harness that runs the program through its real entry point while a Windows Forms timer,
 * ticking every 50 ms on the same UI thread, drives a queue of steps against the live window.
 * cLzTest picks a private registry location once per process, and its constructor, run before
 * every test, clears the program's registry tree and the slot picture and shortcut files.
 * cProgramRun refreshes the current main form and modal box into static fields at each tick, and
 * the static step factories read them, so steps only work while a Run is in progress. Parallel
 * tests are disabled because these statics, the registry and the slot files are shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LzContacts.Tests
{
    //----------------------------------------
    // Base des tests : base de registre dans un répertoire temporaire (MONO_REGISTRY_PATH),
    //  vidée avant chaque test, ainsi que les fichiers Cont<N>.jpg et Cont<N>.lnk
    //----------------------------------------
    public class cLzTest
    {
        static cLzTest()
        {
            // A new GUID-named directory per process means no test sees a registry left by an
            // earlier run; the static constructor sets it before any test constructor touches
            // Registry.
            string strRegistry = Path.Combine(Path.GetTempPath(), "LzContactsTests" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", strRegistry);
        }
        public cLzTest()
        {
            // Passing false means no exception when the tree is absent, as on the first test.
            Registry.LocalMachine.DeleteSubKeyTree("Software\\LzContact", false);
            // Covers slots 0 to 19, the same 20 that the slot combo lists; File.Delete does
            // nothing when a file is missing.
            for (int i = 0; i < 20; i++)
            {
                File.Delete(SlotFile(i, ".jpg"));
                File.Delete(SlotFile(i, ".lnk"));
            }
        }
        // Répertoire du programme (celui de LzContacts.exe)
        public static string AppDirectory
        {
            get
            {
                // Directory of the program assembly, so the tests use the Contacts.txt, Cont.jpg
                // and Dupont.jpg files deployed next to it.
                return Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            }
        }
        /// <summary>
        /// For example, slot 5 with ".lnk" gives Cont5.lnk in AppDirectory.
        /// </summary>
        public static string SlotFile(int nSlot, string strExtension)
        {
            return Path.Combine(AppDirectory, "Cont" + nSlot + strExtension);
        }
    }

    //----------------------------------------
    // Lance le programme comme l'exe (Program.Main) et joue les étapes depuis un Timer.
    //  Une étape rend true quand elle est faite, false pour être rejouée au tick suivant.
    //  Les boîtes de message restées ouvertes après la dernière étape sont notées et fermées.
    //----------------------------------------
    public class cProgramRun
    {
        /// <summary>
        /// Texts of every message box answered, in order, whether by Answer or by the closing sweep
        /// after the last step.
        /// </summary>
        public List<string> strMessages = new List<string>();
        /// <summary>
        /// Set once a frmMain has been seen on a tick, so a test can check that no window ever
        /// opened.
        /// </summary>
        public bool bWindowSeen;
        /// <summary>
        /// The head step is rerun on each tick until it returns true, then dequeued.
        /// </summary>
        private Queue<Func<bool>> _Steps;
        /// <summary>
        /// First exception thrown by a step; once it is set, the following ticks close the windows
        /// so that Main returns and Run rethrows it.
        /// </summary>
        private Exception _StepError;
        private DateTime _dtStart;

        // Fenêtre principale et boîte modale ouvertes au tick courant
        private static Form frmCurrent;
        private static Form frmBox;

        /// <summary>
        /// Main blocks in its message loop, so the timer must be started before the entry point is
        /// invoked, and every step runs inside that loop. After Main returns, a step error or
        /// timeout is wrapped and thrown; otherwise any step still queued fails the test.
        /// </summary>
        public void Run(string[] strArgs, params Func<bool>[] Steps)
        {
            _Steps = new Queue<Func<bool>>(Steps);
            _dtStart = DateTime.Now;
            Timer myTimer = new Timer();
            myTimer.Interval = 50;
            myTimer.Tick += OnTick;
            myTimer.Start();
            // Main takes a string[], so the array is wrapped as the single invocation argument.
            typeof(frmMain).Assembly.EntryPoint.Invoke(null, new object[] { strArgs });
            myTimer.Dispose();
            if (_StepError != null)
            {
                throw new Exception("Étape en échec", _StepError);
            }
            Assert.True(_Steps.Count == 0, "Étapes non jouées : " + _Steps.Count);
        }

        private void OnTick(object sender, EventArgs e)
        {
            frmCurrent = null;
            frmBox = null;
            // Works on a snapshot of OpenForms; any form other than frmMain counts as the modal
            // box, and the last one found wins.
            foreach (Form myForm in new ArrayList(Application.OpenForms))
            {
                if (myForm is frmMain)
                {
                    frmCurrent = myForm;
                    bWindowSeen = true;
                }
                else
                {
                    frmBox = myForm;
                }
            }
            // Abandon : on ferme tout
            if (_StepError != null || (DateTime.Now - _dtStart).TotalSeconds > 20)
            {
                if (_StepError == null)
                {
                    _StepError = new TimeoutException("Étape en attente");
                }
                if (frmBox != null)
                {
                    frmBox.DialogResult = DialogResult.Cancel;
                }
                else if (frmCurrent != null)
                {
                    frmCurrent.Close();
                }
                return;
            }
            try
            {
                // At most one step runs per tick. Once the queue is empty, any message box still
                // open is recorded and confirmed with OK so the program can finish.
                if (_Steps.Count > 0)
                {
                    if (_Steps.Peek()())
                    {
                        _Steps.Dequeue();
                    }
                }
                else if (BoxText() != null)
                {
                    strMessages.Add(BoxText());
                    frmBox.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Kept here and rethrown by Run once Main has returned.
                _StepError = ex;
            }
        }

        // Texte de la boîte de message ouverte (MessageBoxForm de Mono), null sinon
        private static string BoxText()
        {
            if (frmBox == null)
            {
                return null;
            }
            // Reads the private msgbox_text field by reflection; a modal form without that field,
            // such as the file dialog, gives null, and Choose uses this to tell the two apart.
            FieldInfo myField = frmBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return myField == null ? null : (string)myField.GetValue(frmBox);
        }

        public static T Get<T>(string strName) where T : Control
        {
            // Searches every nested control of the main form by name and takes the first match; it
            // throws when no control matches or no main window is current.
            return (T)frmCurrent.Controls.Find(strName, true)[0];
        }

        //----------------------------------------
        // Étapes
        //----------------------------------------
        public static Func<bool> Do(Action Action)
        {
            // Waits until the main window exists, then runs the action once and reports the step
            // done.
            return () =>
            {
                if (frmCurrent == null)
                {
                    return false;
                }
                Action();
                return true;
            };
        }
        public static Func<bool> CloseWindow()
        {
            return Do(() => frmCurrent.Close());
        }
        // Clic posté dans la file de messages : la boîte modale qu'il ouvre laisse tourner le Timer
        public static Func<bool> Click(string strControl)
        {
            return Do(() =>
            {
                Control myControl = Get<Control>(strControl);
                // The protected OnClick is invoked by reflection so the Click handlers run as they
                // would for a user click; BeginInvoke returns at once, so the tick ends before any
                // ShowDialog the handler starts blocks.
                MethodInfo myOnClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                frmCurrent.BeginInvoke((Action)(() => myOnClick.Invoke(myControl, new object[] { EventArgs.Empty })));
            });
        }
        /// <summary>
        /// An instance method because it records the box text in this run's strMessages; it waits
        /// for a message box, then ends it with the given result.
        /// </summary>
        public Func<bool> Answer(DialogResult myResult)
        {
            return () =>
            {
                if (BoxText() == null)
                {
                    return false;
                }
                strMessages.Add(BoxText());
                frmBox.DialogResult = myResult;
                return true;
            };
        }
        // Répond à la boîte d'ouverture de fichier : nom du fichier tapé, puis Open
        public static Func<bool> Choose(string strFile)
        {
            // Each Choose step captures its own counter: ten ticks of 50 ms before it types.
            int nWait = 0;
            return () =>
            {
                // Waits for a modal box that is not a message box, which is the file dialog.
                if (frmBox == null || BoxText() != null)
                {
                    return false;
                }
                    // Mono remplit la liste des fichiers en tâche de fond : on lui laisse une demi-seconde
                if (++nWait < 10)
                {
                    return false;
                }
                foreach (Control myControl in frmBox.Controls)
                {
                    // The editable drop-down combo holds the file name; the exact type comparison
                    // leaves out derived combo types.
                    if (myControl.GetType() == typeof(ComboBox) && ((ComboBox)myControl).DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        myControl.Text = strFile;
                    }
                }
                foreach (Control myControl in frmBox.Controls)
                {
                    // The button is found by its caption, Open.
                    if (myControl is Button && myControl.Text == "Open")
                    {
                        ((Button)myControl).PerformClick();
                    }
                }
                return true;
            };
        }
    }
}
