/*
 * Shared constants: the $W$ token that search arguments replace in a MagicWord target, hotkey
 * modifier bit flags, the Windows hotkey message id, the MagicWord type strings and the internal
 * command keywords.
 */
using System;

namespace QRun
{
    public class Constants
    {
        ///<summary>
        /// Variable parameters token
        ///</summary>
        public const string Token = "$W$";

        ///<summary>
        /// Keyboard constant
        ///</summary>
        public const int NOMOD = 0;
        /// <summary>
        /// Each modifier is a single bit so several can be OR-ed together, e.g. CTRL | SHIFT = 6;
        /// HotKeyService passes the combined value to RegisterHotKey as given.
        /// </summary>
        public const int ALT = 1;
        public const int CTRL = 2;
        public const int SHIFT = 4;
        public const int WIN = 8;

        ///<summary>
        /// System constant
        ///</summary>
        public const int WM_HOTKEY_MSG_ID = 0x0312;

        ///<summary>
        /// Type of MagicWord
        ///</summary>
        public static class Type
        {
            /// <summary>
            /// Item.OnPaint compares MagicWord.Type against these strings, and ConfigurationService
            /// writes the same literals itself, so the values must stay in step.
            /// </summary>
            public const string InstalledApp = "InstalledApp";
            public const string Historic     = "Historic";
            public const string IndexedFile = "IndexedFile";
            public const string MagicWord = "MagicWord";
        }

        ///<summary>
        /// Internal keyword
        ///</summary>
        public static class Commands
        {
            public const string Help = "help";
            public const string Add = "add";
            public const string Edit = "edit";
            public const string Exit = "exit";
            public const string Setup = "setup";
            public const string Open = "open";
        }
    }
}
