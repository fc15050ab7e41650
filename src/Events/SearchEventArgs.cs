/*
 * Event data carrying a search text and one flag per result source, in the same order as the
 * parameters of ConfigurationService.FindMagicWordsWithName.
 */
#region Using Directives

using System;

#endregion

namespace QRun.Events
{
    public class SearchArgs : EventArgs
    {
        /// <summary>
        /// These are public fields, not properties, so handlers read and can change them directly.
        /// </summary>
        public string searchText;
        public bool fromMagicWord;
        public bool fromInstalledApp;
        public bool fromIndexedFiles;
        public bool fromHistoric;

        public SearchArgs(string searchText, bool fromMagicWord, bool fromInstalledApp, bool fromIndexedFiles, bool fromHistoric)
        {
            this.searchText = searchText;
            this.fromMagicWord = fromMagicWord;
            this.fromInstalledApp = fromInstalledApp;
            this.fromIndexedFiles = fromIndexedFiles;
            this.fromHistoric = fromHistoric;
        }
    }
}
