/*
 * Carries the window's last screen position and the four search-source toggles in one exit event,
 * so the presenter's exit handler can copy them into the saved configuration.
 */
using System;
using System.Windows.Forms;

namespace QRun.Events
{
    public class ExitArgs : EventArgs
    {
        public int posX;
        public int posY;
        public bool fromMagicWord;
        public bool fromInstalledApp;
        public bool fromIndexedFiles;
        public bool fromHistoric;

        /// <summary>
        /// Values are stored exactly as given, with no checks.
        /// </summary>
        public ExitArgs(int posX, int posY, bool fromMagicWord, bool fromInstalledApp, bool fromIndexedFiles, bool fromHistoric)
        {
            this.posX = posX;
            this.posY = posY;
            this.fromMagicWord = fromMagicWord;
            this.fromInstalledApp = fromInstalledApp;
            this.fromIndexedFiles = fromIndexedFiles;
            this.fromHistoric = fromHistoric;
        }
    }
}
