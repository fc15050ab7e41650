/*
 * Forwards the view's current MagicWord to the shared configuration service, which replaces or
 * removes the word with that name and writes the configuration to disk.
 */
#region Using Directives

using QRun.Views;

#endregion

namespace QRun.Prensenters
{
    public class SetupPresenter
    {
        ISetupView _view;

        public SetupPresenter(ISetupView view)
        {
            _view = view;
        }

        public void SaveWord()
        {
            ConfigurationService.GetInstance().Save(_view.MagicWord);
        }

        public void DeleteWord()
        {
            ConfigurationService.GetInstance().Delete(_view.MagicWord);
        }
    }
}
