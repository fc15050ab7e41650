/*
 * Presenter for the quick note window. When the view raises Loaded, it registers a Win+N hotkey on
 * the view's form and pushes the saved note text and geometry into the view. Saving copies the
 * geometry into the shared configuration and writes the text to the note file.
 */
#region Using Directives

using QRun.Views;
using System;
using System.Windows.Forms;

#endregion

namespace QRun.Prensenters
{
    public class QNotePresenter
    {
        IQNoteView _view;

        public QNotePresenter(IQNoteView view)
        {
            _view = view;

            _view.Loaded += new EventHandler(OnLoaded);
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            // The sender must be a Form; otherwise the hotkey service receives null instead of a
            // window.
            HotKeyService hk = new HotKeyService(Constants.WIN, Keys.N, sender as Form);
            hk.Register();

            // Load user preferences
            this.LoadQNoteConfig();
        }

        public void SaveQNoteConfig(string text, int posX, int posY, int width, int height)
        {
            // The geometry changes only the in-memory configuration and reaches QConfig.xml when
            // ConfigurationService.Save() next runs, while the text is written to disk at once.
            ConfigurationService.GetInstance().configuration.QuickNotePosX = posX;
            ConfigurationService.GetInstance().configuration.QuickNotePosY = posY;
            ConfigurationService.GetInstance().configuration.QuickNoteWidth = width;
            ConfigurationService.GetInstance().configuration.QuickNoteHeight = height;

            ConfigurationService.GetInstance().SaveQuickNote(text);     
        }

        public void LoadQNoteConfig()
        {
            int posX = ConfigurationService.GetInstance().configuration.QuickNotePosX;
            int posY = ConfigurationService.GetInstance().configuration.QuickNotePosY;
            int width = ConfigurationService.GetInstance().configuration.QuickNoteWidth;
            int height = ConfigurationService.GetInstance().configuration.QuickNoteHeight;

            string text = ConfigurationService.GetInstance().LoadQuickNote();

            _view.InitializeFromConfiguration(text, posX, posY, width, height);
        }
    }
}
