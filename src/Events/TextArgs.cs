/*
 * Event data carrying a single text value as a public field.
 */
using System;

namespace QRun.Events
{
    public class TextArgs : EventArgs
    {
        public string searchText;

        public TextArgs(string searchText)
        {
            this.searchText = searchText;
        }
    }
}
