/*
 * Settings object that XmlSerializer reads from and writes to QConfig.xml, which requires the
 * public parameterless constructor and public get/set properties. It groups UI, search, window
 * position, quick note geometry, user magic words and indexed folders.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace QRun
{
    public class Configuration
    {
        #region UI Related.

        public bool ShowApplicationIcon { get; set; }

        #endregion

        #region Search Related.

        /// <summary>
        /// Set to 200 when ConfigurationService creates a new config file; this constructor leaves
        /// it at 0.
        /// </summary>
        public int SearchWaitingTimer { get; set; }             

        public bool FromMagicWord { get; set; }

        public bool FromInstalledApp { get; set; }

        public bool FromIndexedFiles { get; set; }

        public bool FromHistoric { get; set; }

        public int PosY { get; set; }

        public int PosX { get; set; }

        #endregion

        #region Quick Note related.

        public int QuickNoteWidth { get; set; }

        public int QuickNoteHeight { get; set; }

        public int QuickNotePosY { get; set; }

        public int QuickNotePosX { get; set; }

        #endregion

        public List<MagicWord> MagicWords { get; set; }

        public List<Indexation> Indexations { get; set; }

        /// <summary>
        /// Defaults: every search source is on, positions are 0, and both lists exist before any
        /// XML is read.
        /// </summary>
        public Configuration()
        {
            this.FromMagicWord = true;
            this.FromInstalledApp = true;
            this.FromIndexedFiles = true;
            this.FromHistoric = true;

            this.PosX = 0;
            this.PosY = 0;

            this.QuickNotePosX = 0;
            this.QuickNotePosY = 0;

            this.MagicWords = new List<MagicWord>();
            this.Indexations = new List<Indexation>();
        }
    }
}
