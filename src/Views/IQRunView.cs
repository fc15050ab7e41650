/*
 * Contract between the search window and its presenter: the view raises the events for loading,
 * typing, option changes, validation and exit, and the presenter answers through the listed
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QRun.Events;

namespace QRun.Views
{
    public interface IQRunView
    {
        event EventHandler<SearchArgs> SearchOptionChanged;
        event EventHandler<TextArgs> MagicWordValidated;
        event EventHandler<SearchArgs> SearchedTextChanged;
        event EventHandler<ExitArgs> Exited;
        event EventHandler Loaded;
        void Exit();
        void Hide();
        void Show();
        void AddOrEditMagicWord(MagicWord word);
        void CannotExecute();
        void CannotFindResult(string searchText);
        void ClearResult();
        void HideResults();
        /// <summary>
        /// May receive a null or empty list, since the presenter calls it before checking the
        /// result count.
        /// </summary>
        void RenderElements(List<MagicWord> items);
        void ShowHelp();
        void ShowSetup();
        void OnExecuted();
        void OnSearching();
        void OnSearchCompleted();
        void OnNoResultFound();

        void InitializeFromConfiguration(Configuration configuration);
    }
}
