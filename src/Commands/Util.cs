/*
 * Helpers for toggling a control with a user32 AnimateWindow animation and for '*' wildcard
 * matching of names during search.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QRun
{
    public static class Util
    {
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern bool AnimateWindow(IntPtr handle, int msec, int flags);
        
        public enum Effect { Roll, Slide, Center, Blend }
        
        /// <summary>
        /// Toggles visibility with an animation. The base flag comes from effmap in Effect order. A
        /// visible control gets an extra flag and its angle turned 180 degrees, so it leaves the
        /// way it would arrive. The direction is dirmap[(angle % 360) / 45], e.g. 90 gives index 2
        /// and, when hiding, 270 gives index 6. Angle must not be negative. Blend on a hidden child
        /// control throws ArgumentException, and a failed call throws before Visible changes.
        /// </summary>
        public static void Animate(Control ctl, Effect effect, int msec, int angle)
        {
            int flags = effmap[(int)effect];
            if (ctl.Visible)
            {
                flags |= 0x10000; angle += 180;
            }
            else
            {
                if (ctl.TopLevelControl == ctl)
                {
                    flags |= 0x20000;
                }
                else if (effect == Effect.Blend)
                {
                    throw new ArgumentException();
                }
            }
            flags |= dirmap[(angle % 360) / 45];
            bool ok = AnimateWindow(ctl.Handle, msec, flags);
            if (!ok)
            {
                throw new Exception("Animation failed");
            }
            ctl.Visible = !ctl.Visible;
        }
        
        private static int[] dirmap = { 1, 5, 4, 6, 2, 10, 8, 9 };
        private static int[] effmap = { 0, 0x00040000, 0x00000010, 0x00080000 };

        public static bool DoesWildcardMatch(string originalString, string searchString)
        {
            bool match = false;

            try
            {
                // Escape makes every character literal, then each escaped '*' becomes '.*'. The
                // pattern is unanchored, so 'N*PAD' matches 'NOTEPAD++'. Any exception, including
                // one from null input, yields false.
                Regex regex = new Regex(Regex.Escape(searchString).Replace("\\*", ".*"));

                match = regex.IsMatch(originalString);
            }
            catch
            {
                Console.WriteLine("Error while matching using regex");
            }
            
            return match;
        }
    }
}
