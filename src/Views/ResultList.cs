/*
 * Scrolling list of result rows that creates Item controls in pages of ten. RenderElements stores
 * the given list and creates the first page; focusing the last created row creates the next page
 * while words remain. The panel grows with the rows up to MaxItemCount rows and then scrolls.
 * Return or a double-click on a row raises SelectionValidated with the row's MagicWord as sender,
 * and Escape hides the list.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using QRun;

#endregion

namespace QRun.UserControls
{
    public partial class ResultList : UserControl
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy, so Clear empties the caller's list as well.
        /// </summary>
        private List<MagicWord> magicWords;

        /// <summary>
        /// Number of Item controls created so far, which is also the 1-based Index of the last one.
        /// </summary>
        private int _currentMaxIndex = 0;
        private int _totalFound = 0;

        public event EventHandler SelectionValidated;

        public int MaxItemCount { get; set; }

        public ResultList()
        {
            this.InitializeComponent();

            this.AutoSize = true;
            this.resultPanel.AutoScrollMinSize = new System.Drawing.Size(0, 0);

            this.MaxItemCount = 5;
        }

        /// <summary>
        /// Existing rows are not removed here, so call Clear first to replace the results. The
        /// counters are reset and the first page is created. An empty list leaves the control
        /// hidden and the panel height unchanged.
        /// </summary>
        public void RenderElements(List<MagicWord> magicWords)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            this.Visible = false;

            _totalFound = magicWords.Count;

            this.magicWords = magicWords;

            Console.WriteLine("Create array : " + stopwatch.ElapsedMilliseconds + " ms");

            _currentMaxIndex = 0;

            AddNextItems();

            Console.WriteLine("Number of items : " + magicWords.Count);

            Console.WriteLine("Add Element After For : " + stopwatch.ElapsedMilliseconds + " ms");

            this.RefreshSize();

            if (this.IsEmpty())
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }

            this.countLabel.Text = _totalFound.ToString();
            this.selectedItemLabel.Text = string.Empty;

            stopwatch.Stop();
            Console.WriteLine("Add Element : " + stopwatch.ElapsedMilliseconds + " ms");
        }

        /// <summary>
        /// The panel height is min(rows, MaxItemCount) times the first row's height, e.g. 3 rows of
        /// 52 pixels give 156, and 12 rows with MaxItemCount 5 give 260. With no rows the height is
        /// left as it was.
        /// </summary>
        private void RefreshSize()
        {
            // Redimension with less elements
            if (this.resultPanel.Controls.Count > 0 && this.resultPanel.Controls.Count < this.MaxItemCount)
            {
                int itemMinSize = this.resultPanel.Controls[0].Height;
                this.resultPanel.Height = this.resultPanel.Controls.Count * itemMinSize;
            }
            else if (this.resultPanel.Controls.Count >= this.MaxItemCount)
            {
                int itemMinSize = this.resultPanel.Controls[0].Height;
                this.resultPanel.Height = this.MaxItemCount * itemMinSize;
            }
        }

        public void Clear()
        {
            // Iterates from the end because disposing a control removes it from the collection,
            // which would otherwise shift the later indexes.
            for (int i = this.resultPanel.Controls.Count - 1; i >= 0; i--)
            {
                this.resultPanel.Controls[i].Dispose();
            }

            this.resultPanel.Controls.Clear();

            if (magicWords != null)
            {
                magicWords.Clear();
            }
        }

        public bool IsEmpty()
        {
            return this.resultPanel.Controls.Count == 0;
        }

        private void OnItemSelected(object sender, EventArgs e)
        {
            Item item = sender as Item;

            // The position shown uses the row's TabIndex, not its Index.
            this.selectedItemLabel.Text = (item.TabIndex + 1).ToString() + "/" + this._totalFound;

            // Entering the last created row loads more, e.g. with 25 words, focusing row 10 adds
            // rows 11 to 20.
            if (item.Index == this._currentMaxIndex && _currentMaxIndex < _totalFound)
            {
                AddNextItems();
            }
        }

        private void AddNextItems()
        {
            for (int i = 0; i < 10; i++)
            {
                if (_currentMaxIndex < _totalFound)
                {
                    // Index is one ahead of the list position, so it equals _currentMaxIndex after
                    // the increment below.
                    Item item = new Item(magicWords[_currentMaxIndex], _currentMaxIndex + 1);

                        item.KeyDown += new KeyEventHandler(this.OnKeyDownHandler);
                        item.Enter += new EventHandler(this.OnItemSelected);
                        
                        // The sender is the row's MagicWord rather than the control.
                        item.DoubleClick += delegate(object o, EventArgs args)
                                            {
                                                if (SelectionValidated != null)
                                                {
                                                    SelectionValidated(item.Word, args);
                                                }
                                            };
                                                
                        this.resultPanel.Controls.Add(item);
                        // Moving each new row to the front of the z-order makes it dock below the
                        // rows already docked at the top, which keeps the list in order from top
                        // to bottom.
                        this.resultPanel.Controls.SetChildIndex(item, 0);

                        _currentMaxIndex++;
                }
            }
        }

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            Item item = sender as Item;

            // Escape hides the whole ResultList control.
            if (e.KeyData == Keys.Escape)
            {
                this.Hide();
                return;
            }

            // KeyData includes modifiers, so only a plain Return without Shift, Ctrl or Alt
            // validates the selection.
            if (item != null && e.KeyData == Keys.Return && this.SelectionValidated != null)
            {
                this.SelectionValidated(item.Word, e);
                return;
            }
        }
    }
}
