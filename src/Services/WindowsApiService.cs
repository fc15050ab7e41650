/*
 * Registers a system-wide hotkey on a form's window handle through user32, so Windows sends the
 * hotkey message to that window.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

namespace QRun
{
    public class HotKeyService
    {
        #region WinAPI.

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int modifier, int key);

        #endregion

        private int modifier;
        private int key;
        private IntPtr hWnd;
        private int id;

        public HotKeyService(int modifier, Keys key, Form form)
        {
            this.modifier = modifier;
            this.key = (int)key;
            this.hWnd = form.Handle;

            // The id is this object's hash, modifier XOR key XOR handle, e.g. WIN (8) with Keys.N
            // (78) gives 70 XOR the handle; the same combination on the same window always gets
            // the same id.
            id = this.GetHashCode();
        }

        public bool Register()
        {
            return RegisterHotKey(hWnd, id, modifier, key);
        }

        public bool UnRegister()
        {
            return UnregisterHotKey(hWnd, id);
        }

        public override int GetHashCode()
        {
            return modifier ^ key ^ this.hWnd.ToInt32();
        }
    }
}
