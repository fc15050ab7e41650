/*
 * Checks QRun's behaviour at its edges through the base class's helpers: an unknown word or a
 * process that fails to start raises a prompt that can open the setup, folders and URLs are looked
 * up as typed, results are listed ten at a time, the note keeps its geometry across restarts, and
 * dragging the top panel moves the window. Each test saves any words it needs before StartQRun and
 * sets the reply to a prompt before the action that raises it.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

#endregion

namespace QRun.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on
    /// </summary>
    [TestFixture]
    public class RulesTests : QRunTestBase
    {
        [Test]
        public void AnUnknownWordAsksAndYesOpensTheSetupWithThatName()
        {
            this.StartQRun();
            // The reply is set before Run, because the prompt appears during Run itself.
            this.answer = DialogResult.Yes;

            this.Run("nosuchword");

            Assert.AreEqual("Edit Magic Word", this.messageBoxCaption);
            Assert.IsTrue(this.Setup.Visible);
            Assert.AreEqual("nosuchword", Find<TextBox>(this.Setup, "nameBox").Text);
        }

        [Test]
        public void AProcessThatCannotStartAsksForTheSetup()
        {
            // The word points at a path that does not exist, so starting it fails and the error
            // prompt follows.
            ConfigurationService.GetInstance().Save(new MagicWord() { Name = "broken", FileNameOrURL = "/nonexistent/qrun" });
            this.StartQRun();
            this.answer = DialogResult.Yes;

            this.Run("broken");

            Assert.AreEqual("Process cannot be started", this.messageBoxCaption);
            Assert.IsTrue(this.qrun.Visible);
            Assert.AreEqual("manageTab", Find<TabControl>(this.Setup, "tabControl").SelectedTab.Name);
        }

        [Test]
        public void AFolderOrAURLIsFoundAsItIsTyped()
        {
            string folder = Path.GetTempPath();

            // Neither value is saved as a word, yet the lookup still returns a word whose target
            // is the text exactly as typed.
            Assert.AreEqual(folder, ConfigurationService.GetInstance().FindWordWithName(folder).FileNameOrURL);
            Assert.AreEqual("http://example.org/a", ConfigurationService.GetInstance().FindWordWithName("http://example.org/a").FileNameOrURL);
        }

        [Test]
        public void TheListAddsTenItemsAtATimeAndEscapeHidesIt()
        {
            for (int i = 1; i <= 12; i++)
            {
                // The two-digit format gives batch01 to batch12, all matching the typed prefix
                // "batch".
                ConfigurationService.GetInstance().Save(new MagicWord() { Name = "batch" + i.ToString("00"), FileNameOrURL = "/usr/bin/true" });
            }
            this.StartQRun();
            this.Type("batch");
            // Only the first ten of the twelve matches are listed at first.
            Assert.AreEqual(10, this.Listed.Length);

            Item last = this.Results.Controls.Find("Item", true).Cast<Item>().Single(i => i.Word.Name == "batch10");
            // Selecting the tenth item adds the remaining two, and the label then reads position
            // 10 of 12.
            last.Select();
            Assert.AreEqual(12, this.Listed.Length);
            Assert.AreEqual("10/12", Find<Label>(this.qrun, "selectedItemLabel").Text);

            Press(last, Keys.Escape);
            Assert.IsFalse(this.Results.Visible);
        }

        [Test]
        public void TheNoteComesBackWithItsSavedPositionAndSize()
        {
            this.StartQRun();
            HotKey(this.Note);
            this.Note.Location = new Point(20, 30);
            this.Note.Size = new Size(300, 200);
            // The note and QRun are closed before the restart, so its position and size can only
            // come from what was saved.
            this.Note.Close();
            this.CloseQRun();

            this.StartQRun();

            Assert.AreEqual(new Point(20, 30), this.Note.Location);
            Assert.AreEqual(new Size(300, 200), this.Note.Size);
        }

        [Test]
        public void DraggingTheTopMovesTheWindow()
        {
            this.StartQRun();
            Panel top = Find<Panel>(this.qrun, "topPanel");
            Point first = this.qrun.Location;
            Cursor.Position = top.PointToScreen(new Point(5, 5));
            // 0x0201 is WM_LBUTTONDOWN; wParam 1 marks the left button as held, and lParam packs y
            // in the high word and x in the low word, here (5, 5).
            Message down = Message.Create(top.Handle, 0x0201, (IntPtr)1, (IntPtr)(5 << 16 | 5));
            top.WindowTarget.OnMessage(ref down);
            Message move = Message.Create(top.Handle, 0x0200, (IntPtr)1, (IntPtr)(5 << 16 | 5));
            top.WindowTarget.OnMessage(ref move);
            // A move to the same point where the press happened leaves the window where it was.
            Assert.AreEqual(first, this.qrun.Location);

            Cursor.Position = top.PointToScreen(new Point(55, 25));
            // The same message, still carrying (5, 5), is sent again. The expected shift of (50,
            // 20) therefore follows the cursor's move from (5, 5) to (55, 25), not the message's
            // coordinates.
            top.WindowTarget.OnMessage(ref move);
            Assert.AreEqual(new Point(first.X + 50, first.Y + 20), this.qrun.Location);
        }
    }
}
