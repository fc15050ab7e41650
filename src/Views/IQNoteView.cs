/*
 * Contract for a note window: exit and load events, plus initialization with text, position and
 * size.
 */
using System;
using System.Windows.Forms;

namespace QRun.Views
{
    public interface IQNoteView
    {
        event EventHandler Exited;
        event EventHandler Loaded;
        void InitializeFromConfiguration(string text, int posX, int posY, int width, int height);
    }
}
