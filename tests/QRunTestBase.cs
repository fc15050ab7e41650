#region Using Directives

using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using QRunForm = global::QRun.QRun;

#endregion

namespace QRun.Tests
{
    /// <summary>
    /// Starts QRun as Program.Main does, and drives it as a user would: text in its box, keys, WM_HOTKEY.
    /// Every message box that comes up is answered (No unless a test says otherwise), so no test hangs.
    /// </summary>
    [RequiresSTA]
    public abstract class QRunTestBase
    {
        /// <summary>
        /// The same application data folder that QRun reads and writes.
        /// </summary>
        protected static readonly string ConfigFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QRun\QConfig.xml";
        protected static readonly string QuickNoteFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QRun\QNote.txt";

        protected QRunForm qrun;
        protected DialogResult answer;
        protected string messageBoxCaption;
        private System.Windows.Forms.Timer messageBoxGuard;

        [SetUp]
        public void StartGuard()
        {
            this.answer = DialogResult.No;
            this.messageBoxCaption = null;
            // A Forms timer ticks on the UI thread, and it still runs during the modal loop of a
            // message box.
            this.messageBoxGuard = new System.Windows.Forms.Timer { Interval = 100 };
            this.messageBoxGuard.Tick += delegate
            {
                // ToList copies the forms first, because closing a box changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    this.messageBoxCaption = box.Text;
                    // Setting DialogResult ends the modal box with that answer.
                    box.DialogResult = this.answer;
                }
            };
            this.messageBoxGuard.Start();
        }

        [TearDown]
        public void StopGuard()
        {
            // QRun is closed while the guard still runs, so a box raised on close is answered too.
            this.CloseQRun();
            this.messageBoxGuard.Dispose();
        }

        /// <summary>
        /// Show a new QRun window: its Load joins the presenter, the setup window and the note
        /// </summary>
        protected void StartQRun()
        {
            this.qrun = new QRunForm();
            this.qrun.Show();
            Pump(50);
        }

        protected void CloseQRun()
        {
            if (this.qrun != null)
            {
                // The note and the setup window are separate forms, so each is disposed on its
                // own.
                this.Note.Dispose();
                this.Setup.Dispose();
                this.qrun.Dispose();
                this.qrun = null;
            }
        }

        protected SetupForm Setup { get { return (SetupForm)Field(this.qrun, "setupForm"); } }

        protected QNote Note { get { return (QNote)Field(this.qrun, "quickNoteForm"); } }

        protected TextBox Box { get { return Find<TextBox>(this.qrun, "magicWordBox"); } }

        protected Control Results { get { return Find<Control>(this.qrun, "resultBox"); } }

        /// <summary>
        /// Names of the items in the result list, top down
        /// </summary>
        protected string[] Listed
        {
            // Find returns the item names bottom up, so Reverse gives the list top down.
            get { return this.Results.Controls.Find("itemName", true).Reverse().Select(l => l.Text).ToArray(); }
        }

        protected static object Field(object owner, string name)
        {
            // If the field is renamed, GetField returns null and the call throws.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws if no control or more than one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Type a text in the box and let the search timer tick
        /// </summary>
        protected void Type(string text)
        {
            this.Box.Text = text;
            Pump(500);
        }

        /// <summary>
        /// Type a text in the box and press Enter
        /// </summary>
        protected void Run(string text)
        {
            this.Box.Text = text;
            Press(this.Box, Keys.Return);
            Pump(50);
        }

        protected static void Press(Control control, Keys key)
        {
            // 0x0100 is a key down, given straight to the control. It does not depend on focus or
            // on the window being in front.
            Message m = Message.Create(control.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            control.WindowTarget.OnMessage(ref m);
        }

        /// <summary>
        /// What Windows sends when a registered hot key is pressed
        /// </summary>
        protected static void HotKey(Form form)
        {
            Message m = Message.Create(form.Handle, Constants.WM_HOTKEY_MSG_ID, IntPtr.Zero, IntPtr.Zero);
            form.WindowTarget.OnMessage(ref m);
        }

        protected static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents runs timers and handlers. Sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up after 10 s. The condition is checked once more so a late success still
            // counts.
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                Pump(20);
            }
            return condition();
        }
    }
}
