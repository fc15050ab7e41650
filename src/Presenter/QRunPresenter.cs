/*
 * Connects the search window to configuration-backed search and launching, with the constructor
 * subscribing to each view event. Typed text is debounced through a timer before searching, while
 * option changes search at once. Validated input is read as a command word (help, exit, add, edit,
 * setup) or else as a magic word launched with the remaining tokens as arguments. Settings live on
 * the shared configuration singleton and are saved after option changes and on exit.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using QRun.Views;
using QRun.Events;

namespace QRun.Presenter
{
    public class QRunPresenter
    {
        IQRunView _view;
        /// <summary>
        /// Debounce timer: OnTextChanged starts it and OnTick stops it after one search.
        /// </summary>
        private Timer _timer;

        private SearchArgs _searchArgs;

        public QRunPresenter(IQRunView view)
        {
            _view = view;

            _view.Loaded += OnLoaded;
            _view.MagicWordValidated += OnMagicWordValidated;
            _view.SearchedTextChanged += OnTextChanged;
            _view.SearchOptionChanged += OnSearchOptionChanged;
            _view.Exited += OnExit;
            _timer = new Timer();
            _timer.Tick += OnTick;
            int elapsedTime = ConfigurationService.GetInstance().configuration.SearchWaitingTimer;
            // A configured wait of 0 falls back to 200 milliseconds; any other value is used as
            // is.
            _timer.Interval = elapsedTime == 0 ? 200 : elapsedTime;
        }

        private void OnMagicWordValidated(object sender, TextArgs e)
        {
            string searchText = e.searchText;
            string[] splitedText = searchText.Split(new char[] { ' ' });
            if (splitedText.Count() > 0)
            {
                string firstWord = splitedText[0];
                // Command words are matched without regard to case, so 'HELP' also shows help.
                if ("help".Equals(firstWord, StringComparison.InvariantCultureIgnoreCase))
                {
                    _view.ShowHelp();
                }
                else if ("exit".Equals(firstWord, StringComparison.InvariantCultureIgnoreCase))
                {
                    _view.Exit();
                }
                else if ("add".Equals(firstWord, StringComparison.InvariantCultureIgnoreCase) || "edit".Equals(firstWord, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (splitedText.Count() > 1)
                    {
                        // Only the second token names the word: an existing word with that name is
                        // edited, otherwise a new word carrying that name is offered.
                        MagicWord word = ConfigurationService.GetInstance().FindWordWithName(splitedText[1]) ?? new MagicWord() { Name = splitedText[1] };
                        _view.AddOrEditMagicWord(word);
                        return;
                    }
                    // Without a name the editor opens on a blank word.
                    _view.AddOrEditMagicWord(new MagicWord());
                }
                else if ("setup".Equals(firstWord, StringComparison.InvariantCultureIgnoreCase))
                {
                    _view.ShowSetup();
                }
                else
                {
                    // Arguments are the tokens after the first, e.g. 'g hello world' passes
                    // 'hello' and 'world'.
                    string[] args = new string[splitedText.Length - 1];
                    Array.ConstrainedCopy(splitedText, 1, args, 0, splitedText.Length - 1);
                    
                    // The whole text is tried first, so a word whose name contains spaces wins
                    // over one named after the first token.
                    MagicWord word = FindMagicWord(searchText) ?? FindMagicWord(firstWord);
                    if (word != null)
                    {
                        Execute(word.GetProcess(args));
                    }
                    else
                    {
                        _view.CannotFindResult(searchText);
                    }
                }
            }
        }

        /// <summary>
        /// The view is told of success only after Start returns; any exception from Start is
        /// reported through CannotExecute instead.
        /// </summary>
        protected void Execute(Process process)
        {
            try
            {
                process.Start();
                _view.OnExecuted();
            }
            catch (Exception)
            {
                _view.CannotExecute();
            }
        }

        private MagicWord FindMagicWord(string name)
        {
            return ConfigurationService.GetInstance().FindWordWithName(name);
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            // Registers Win+Q against the form that raised Loaded, before the view reads the
            // configuration.
            HotKeyService service = new HotKeyService(Constants.WIN, Keys.Q, sender as Form);
            service.Register();
            Configuration configuration = ConfigurationService.GetInstance().configuration;
            _view.InitializeFromConfiguration(configuration);
        }

        private void OnSearchOptionChanged(object sender, SearchArgs e)
        {
            // Search-source choices are saved right away and the search reruns without waiting for
            // the timer.
            ConfigurationService.GetInstance().configuration.FromHistoric = e.fromHistoric;
            ConfigurationService.GetInstance().configuration.FromIndexedFiles = e.fromIndexedFiles;
            ConfigurationService.GetInstance().configuration.FromInstalledApp = e.fromInstalledApp;
            ConfigurationService.GetInstance().configuration.FromMagicWord = e.fromMagicWord;
            ConfigurationService.GetInstance().Save();
            DoSearch(e.searchText, e.fromMagicWord, e.fromInstalledApp, e.fromIndexedFiles, e.fromHistoric);
        }

        public void OnTextChanged(object sender, SearchArgs  e)
        {
            // Empty text cancels any pending search and resets the result list.
            if (e.searchText.Length == 0)
            {
                _timer.Stop();
                _view.ClearResult();
                _view.HideResults();
                _view.OnSearchCompleted();
                return;
            }

            _view.OnSearching();

            // Only the latest arguments are kept, so the tick searches with whatever text was last
            // typed.
            _searchArgs = e;
            _timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            DoSearch(_searchArgs.searchText, _searchArgs.fromMagicWord, _searchArgs.fromInstalledApp, _searchArgs.fromIndexedFiles, _searchArgs.fromHistoric);
            // Stopping after the search makes each start produce a single search.
            _timer.Stop();
        }

        private void DoSearch(string text, bool fromMagicWord, bool fromInstalledApp, bool fromIndexedFiles, bool fromHistoric)
        {
            _view.ClearResult();
            if (string.IsNullOrEmpty(text))
            {
                _view.HideResults();
                _view.OnSearchCompleted();
                return;
            }

            // Texts under three characters skip indexed files, e.g. 'ab' searches the other
            // enabled sources only.
            if (text.Length < 3)
            {
                fromIndexedFiles = false;
            }
            
            var items = ConfigurationService.GetInstance().FindMagicWordsWithName(text, fromMagicWord, fromInstalledApp, fromIndexedFiles, fromHistoric);
            // The list is rendered even when null or empty, and then the no-result state is
            // signalled instead of completion.
            _view.RenderElements(items);

            if (items == null || items.Count == 0)
            {
                _view.OnNoResultFound();
                return;
            }

            _view.OnSearchCompleted();
          
            
        }

        private void OnExit(object sender, ExitArgs e)
        {
            // Application.Exit returns, so the position and source choices below are still written
            // and saved.
            Application.Exit();
            ConfigurationService.GetInstance().configuration.PosX = e.posX;
            ConfigurationService.GetInstance().configuration.PosY = e.posY;
            ConfigurationService.GetInstance().configuration.FromHistoric = e.fromHistoric;
            ConfigurationService.GetInstance().configuration.FromIndexedFiles = e.fromIndexedFiles;
            ConfigurationService.GetInstance().configuration.FromInstalledApp = e.fromInstalledApp;
            ConfigurationService.GetInstance().configuration.FromMagicWord = e.fromMagicWord;
            ConfigurationService.GetInstance().Save();
        }
    }
}
