/*
 * One result row that shows a MagicWord's name and working directory and turns darker while it has
 * focus. The icon is chosen at paint time. With ShowApplicationIcon off, a fixed picture per word
 * type is set on every paint; with it on, the icon associated with an indexed file or installed
 * app is extracted once and kept. Word must be set before the first paint, because OnPaint reads
 * Word.Type.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QRun
{
    public partial class Item : UserControl
    {
        private Color _inactiveColor = Color.White;
        private Color _activeColor = Color.DimGray;
        /// <summary>
        /// Set only after a successful extraction, so a failed one is tried again on the next
        /// paint.
        /// </summary>
        private bool _iconLoaded = false;

        public MagicWord Word { get; set; }
        /// <summary>
        /// ResultList stores a 1-based position here and compares it with its count of created
        /// rows.
        /// </summary>
        public int Index { get; set; }

        public Item()
        {
            this.InitializeComponent();

            this.Dock = DockStyle.Top;
            this.BackColor = _inactiveColor;
        }

        public Item(MagicWord magicword, int index)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            this.Index = index;
            this.InitializeComponent();

            this.Word = magicword;

            this.Dock = DockStyle.Top;
            this.BackColor = _inactiveColor;
                        
            this.itemName.Text = magicword.Name;      
            // The second line shows WorkingDir, not the target path.
            this.itemDescription.Text = magicword.WorkingDir;

            stopwatch.Stop();
        }

        #region Focus Management Event(s).

        private void Item_Enter(object sender, EventArgs e)
        {
            this.BackColor = _activeColor;
        }

        private void Item_Leave(object sender, EventArgs e)
        {
            this.BackColor = _inactiveColor;
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // Read from the shared configuration on every paint, so a change applies at the next
            // repaint.
            if (ConfigurationService.GetInstance().configuration.ShowApplicationIcon == false)
            {
                switch (Word.Type)
                {
                    case Constants.Type.IndexedFile:
                        this.iconBox.Image = Properties.Resources.recherche_icone_9796_32;
                        break;

                    case Constants.Type.InstalledApp:
                        this.iconBox.Image = Properties.Resources.windows_icone_8593_32;
                        break;

                    default:
                        this.iconBox.Image = Properties.Resources.magic_magician_icone_5069_32;
                        break;
                }
            }
            else if (_iconLoaded == false)
            {                
                // User magic words keep their current icon in this mode.
                if (Word.Type == Constants.Type.IndexedFile || Word.Type == Constants.Type.InstalledApp)
                {
                    try
                    {
                        // Throws for paths that do not name an existing file; the exception is
                        // ignored and _iconLoaded stays false.
                        this.iconBox.Image = System.Drawing.Icon.ExtractAssociatedIcon(Word.FileNameOrURL).ToBitmap();

                        _iconLoaded = true;
                    }
                    catch (Exception)
                    {
                    }                   
                }
            }

            base.OnPaint(e);

            stopwatch.Stop();
            Console.WriteLine("Add Paint Item : " + stopwatch.ElapsedMilliseconds + " ms");
        }
    }
}
