#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using QRun.Prensenters;
using QRun.Views;

#endregion

namespace QRun
{
    public partial class QNote : Form, IQNoteView
    {
        private QNotePresenter presenter;

        public event EventHandler Exited;
        public event EventHandler Loaded;

        /// <summary>
        /// The note is loaded with QRun, which never shows it: the presenter registers WIN+N now
        /// </summary>
        public QNote()
        {
            this.InitializeComponent();

            this.presenter = new QNotePresenter(this);

            if (Loaded != null)
            {
                Loaded(this, EventArgs.Empty);
            }
        }

        #region IQNoteView implementation

        /// <summary>
        /// Put the saved text, position and size (0 when never saved) on the note
        /// </summary>
        public void InitializeFromConfiguration(string text, int posX, int posY, int width, int height)
        {
            this.noteBox.Text = text;
            this.Location = new Point(posX, posY);

            if (width > 0 && height > 0)
            {
                this.Size = new Size(width, height);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// WIN+N shows the note
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (Constants.WM_HOTKEY_MSG_ID == m.Msg)
            {
                this.Show();
                this.Activate();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Closing the note saves it, and only hides it when the user closes it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnQNoteClosing(object sender, FormClosingEventArgs e)
        {
            this.presenter.SaveQNoteConfig(this.noteBox.Text, this.Location.X, this.Location.Y, this.Width, this.Height);

            if (Exited != null)
            {
                Exited(this, e);
            }

            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #endregion
    }
}
