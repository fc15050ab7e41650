#region Using Directives

using System;
using System.Windows.Forms;
using QRun.Prensenters;
using QRun.Views;

#endregion

namespace QRun
{
    public partial class SetupForm : Form, ISetupView
    {
        private SetupPresenter presenter;

        public event EventHandler Loaded;

        public SetupForm()
        {
            this.InitializeComponent();

            // The controls must exist before the presenter gets this view, so InitializeComponent
            // runs first.
            this.presenter = new SetupPresenter(this);
        }

        #region ISetupView implementation

        /// <summary>
        /// The magic word described by the fields
        /// </summary>
        public MagicWord MagicWord
        {
            get
            {
                // Each read builds a new word from the current box texts, so later edits never
                // change a word already taken. Type is always MagicWord.
                return new MagicWord()
                {
                    Type = Constants.Type.MagicWord,
                    Name = this.nameBox.Text,
                    FileNameOrURL = this.fileNameOrURLBox.Text,
                    WorkingDir = this.workingDirBox.Text,
                    Parameters = this.parametersBox.Text
                };
            }
        }

        #endregion

        #region Display

        /// <summary>
        /// Show the setup on the Manage tab
        /// </summary>
        public void ShowManageTab()
        {
            // The tab is chosen before Show so the window opens on it. Activate brings it forward
            // if it was already visible.
            this.tabControl.SelectedTab = this.manageTab;
            this.Show();
            this.Activate();
        }

        /// <summary>
        /// Show the setup on the Help tab
        /// </summary>
        public void ShowHelp()
        {
            this.tabControl.SelectedTab = this.helpTab;
            this.Show();
            this.Activate();
        }

        /// <summary>
        /// Fill the fields from a magic word
        /// </summary>
        /// <param name="word"></param>
        public void LoadMagicWord(MagicWord word)
        {
            // Null fields become empty text, so loading a word without parameters also clears what
            // an earlier word left in the boxes.
            this.nameBox.Text = word.Name ?? string.Empty;
            this.fileNameOrURLBox.Text = word.FileNameOrURL ?? string.Empty;
            this.workingDirBox.Text = word.WorkingDir ?? string.Empty;
            this.parametersBox.Text = word.Parameters ?? string.Empty;
        }

        #endregion

        #region Event Handlers

        private void OnSetupFormLoad(object sender, EventArgs e)
        {
            if (Loaded != null)
            {
                Loaded(this, e);
            }
        }

        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            this.presenter.SaveWord();
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            this.presenter.DeleteWord();
        }

        /// <summary>
        /// QRun keeps one setup window: closing it by the user only hides it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSetupFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide, and Close() called from code counts as one
            // too. Other reasons, such as application exit, really close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #endregion
    }
}
