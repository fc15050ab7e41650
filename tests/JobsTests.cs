/*
 * Runs QRun end to end through the QRunTestBase helpers. Each test may first set options on the
 * ConfigurationService singleton or write the note file, then calls StartQRun. It drives the
 * window with Type, Run, Press and HotKey. It then checks controls found by name, the config XML
 * file in AppData and the quick note file. The singleton and both files outlive a test, so the
 * icon test puts its option back in a finally block.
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
    /// One test a job of QRun, through QRun as Program.Main starts it
    /// </summary>
    [TestFixture]
    public class JobsTests : QRunTestBase
    {
        /// <summary>
        /// The position is set on the singleton before StartQRun, so the new window takes it up
        /// when it loads. The file checks then expect the words gg and go, a 200 ms search timer
        /// and an existing note file once QRun has started.
        /// </summary>
        [Test]
        public void StartOpensTheWindowAtItsSavedPositionWithTheConfiguration()
        {
            ConfigurationService.GetInstance().configuration.PosX = 40;
            ConfigurationService.GetInstance().configuration.PosY = 30;

            this.StartQRun();

            Assert.AreEqual(new Point(40, 30), this.qrun.Location);
            string config = File.ReadAllText(ConfigFile);
            StringAssert.Contains("<Name>gg</Name>", config);
            StringAssert.Contains("<Name>go</Name>", config);
            StringAssert.Contains("<SearchWaitingTimer>200</SearchWaitingTimer>", config);
            Assert.IsTrue(File.Exists(QuickNoteFile));
        }

        [Test]
        public void TypedTextListsTheMatchesAfterTheTimer()
        {
            this.StartQRun();

            // Type waits 500 ms so the search timer fires. Upper-case XEY still lists xeyes, so
            // the test expects matching to ignore case.
            this.Type("XEY");
            Assert.IsTrue(this.Results.Visible);
            CollectionAssert.AreEqual(new[] { "/usr/bin/xeyes" }, this.Listed);
            Assert.AreEqual("1", Find<Label>(this.qrun, "countLabel").Text);
            // The one shown Item is kept so the next step can check that a search with no match
            // disposes it, not just hides it.
            Item shown = this.Results.Controls.Find("Item", true).Cast<Item>().Single();

            this.Type("zzqq");
            Assert.IsFalse(this.Results.Visible);
            Assert.IsTrue(shown.IsDisposed);

            // These steps pin how special characters are handled. x+ lists nothing, while x*s
            // matches /usr/bin/xeyes (an x and, later, an s) but not /usr/bin/xclock, which has no
            // s.
            this.Type("x+");
            Assert.IsFalse(this.Results.Visible);

            this.Type("x*s");
            CollectionAssert.Contains(this.Listed, "/usr/bin/xeyes");
            CollectionAssert.DoesNotContain(this.Listed, "/usr/bin/xclock");

            this.Type(string.Empty);
            Assert.IsFalse(this.Results.Visible);
        }

        /// <summary>
        /// With xey typed, changing appBox writes the option to the config file at once and reruns
        /// the search. With installed apps off, xey finds nothing; with them back on, the list
        /// returns.
        /// </summary>
        [Test]
        public void ASearchOptionIsStoredAndSearchedAgain()
        {
            this.StartQRun();
            this.Type("xey");

            Find<CheckBox>(this.qrun, "appBox").Checked = false;
            StringAssert.Contains("<FromInstalledApp>false</FromInstalledApp>", File.ReadAllText(ConfigFile));
            Assert.IsFalse(this.Results.Visible);

            Find<CheckBox>(this.qrun, "appBox").Checked = true;
            StringAssert.Contains("<FromInstalledApp>true</FromInstalledApp>", File.ReadAllText(ConfigFile));
            Assert.IsTrue(this.Results.Visible);
        }

        [Test]
        public void AWordStartsItsProcessWithItsParametersAndTheTypedWords()
        {
            // A unique temp path keeps the created file from clashing with earlier runs.
            string made = Path.Combine(Path.GetTempPath(), "qrun-" + Guid.NewGuid());
            // The file is /usr/bin/ plus the token, so running "mk touch" puts touch in place of
            // the token, and its parameter names the file to create.
            ConfigurationService.GetInstance().Save(new MagicWord() { Name = "mk", FileNameOrURL = "/usr/bin/" + Constants.Token, Parameters = made });
            this.StartQRun();

            this.Run("mk touch");

            // WaitFor polls for up to 10 s because the started process runs apart from the test
            // thread. A null caption means no message box came up.
            Assert.IsTrue(WaitFor(() => File.Exists(made)));
            Assert.IsFalse(this.qrun.Visible);
            Assert.AreEqual(string.Empty, this.Box.Text);
            Assert.IsNull(this.messageBoxCaption);
        }

        [Test]
        public void AnItemValidatedInTheListFillsTheBox()
        {
            this.StartQRun();
            this.Type("xey");

            // Down moves focus from the box into the one Item. The label shows the position over
            // the count, here 1/1.
            Press(this.Box, Keys.Down);
            Item item = this.Results.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Item>()).Single();
            Assert.IsTrue(item.ContainsFocus);
            Assert.AreEqual("1/1", Find<Label>(this.qrun, "selectedItemLabel").Text);

            // Return on the focused item copies its name into the box and closes the list.
            Press(item, Keys.Return);
            Assert.AreEqual("/usr/bin/xeyes", this.Box.Text);
            Assert.IsFalse(this.Results.Visible);

            // Sends a double click (0x0203), a button-up (0x0202) and Return to an Item on a
            // TestForm. There is no assertion, so this passes as long as nothing throws.
            using (TestForm trial = new TestForm())
            {
                Item unhandled = trial.Controls.Find("Item", true).Cast<Item>().First();
                Message click = Message.Create(unhandled.Handle, 0x0203, IntPtr.Zero, IntPtr.Zero);
                unhandled.WindowTarget.OnMessage(ref click);
                click.Msg = 0x0202;
                unhandled.WindowTarget.OnMessage(ref click);
                Press(unhandled, Keys.Return);
            }
        }

        [Test]
        public void TypedCommandsOpenTheSetupWindow()
        {
            this.StartQRun();
            TabControl tabs = Find<TabControl>(this.Setup, "tabControl");

            // HELP and Setup are given in mixed case, so commands are expected to ignore case.
            // edit fills the fields from a stored word, and add NAME clears every field but the
            // name.
            this.Run("HELP");
            Assert.IsTrue(this.Setup.Visible);
            Assert.AreEqual("helpTab", tabs.SelectedTab.Name);

            this.Run("Setup");
            Assert.AreEqual("manageTab", tabs.SelectedTab.Name);

            this.Run("edit gg");
            Assert.AreEqual("gg", Find<TextBox>(this.Setup, "nameBox").Text);
            StringAssert.StartsWith("http://www.google.fr/", Find<TextBox>(this.Setup, "fileNameOrURLBox").Text);

            this.Run("add newword");
            Assert.AreEqual("newword", Find<TextBox>(this.Setup, "nameBox").Text);
            Assert.AreEqual(string.Empty, Find<TextBox>(this.Setup, "fileNameOrURLBox").Text);

            // add with no name leaves the name field empty.
            this.Run("add");
            Assert.AreEqual(string.Empty, Find<TextBox>(this.Setup, "nameBox").Text);
        }

        [Test]
        public void TheContextMenuOpensSetupAndHelp()
        {
            this.StartQRun();
            TabControl tabs = Find<TabControl>(this.Setup, "tabControl");
            ToolStripItemCollection items = this.qrun.ContextMenuStrip.Items;

            // Single throws unless exactly one menu item has that text, so a renamed or doubled
            // entry fails here.
            items.Cast<ToolStripItem>().Single(i => i.Text == "Help").PerformClick();
            Assert.IsTrue(this.Setup.Visible);
            Assert.AreEqual("helpTab", tabs.SelectedTab.Name);

            items.Cast<ToolStripItem>().Single(i => i.Text == "Setup").PerformClick();
            Assert.AreEqual("manageTab", tabs.SelectedTab.Name);
        }

        [Test]
        public void ExitSavesThePositionAndTheOptions()
        {
            this.StartQRun();
            // The window is moved after start, so exit must save the current location and not the
            // loaded one.
            this.qrun.Location = new Point(55, 66);

            this.Run("exit");

            string config = File.ReadAllText(ConfigFile);
            StringAssert.Contains("<PosX>55</PosX>", config);
            StringAssert.Contains("<PosY>66</PosY>", config);
            StringAssert.Contains("<FromMagicWord>true</FromMagicWord>", config);
            Assert.IsFalse(this.qrun.Visible);
        }

        [Test]
        public void EscapeHidesAndTheHotKeyShows()
        {
            this.StartQRun();

            // Escape hides the window both from the box and from the wordBox check box. HotKey
            // sends WM_HOTKEY straight to the form, with no key registered.
            Press(this.Box, Keys.Escape);
            Assert.IsFalse(this.qrun.Visible);

            HotKey(this.qrun);
            Assert.IsTrue(this.qrun.Visible);
            Assert.IsTrue(this.Box.Focused);

            Press(Find<CheckBox>(this.qrun, "wordBox"), Keys.Escape);
            Assert.IsFalse(this.qrun.Visible);
        }

        [Test]
        public void TheSetupWindowSavesAndDeletesAWord()
        {
            this.StartQRun();

            // add then Save must make the word searchable at once and write it to the file.
            this.Run("add logo");
            Find<TextBox>(this.Setup, "fileNameOrURLBox").Text = "/usr/bin/xlogo";
            Find<Button>(this.Setup, "saveButton").PerformClick();
            this.Type("logo");
            CollectionAssert.Contains(this.Listed, "logo");
            StringAssert.Contains("<Name>logo</Name>", File.ReadAllText(ConfigFile));

            // After Close, edit logo expects the same setup form to come back with the saved file.
            this.Setup.Close();
            this.Run("edit logo");
            Assert.IsTrue(this.Setup.Visible);
            Assert.AreEqual("/usr/bin/xlogo", Find<TextBox>(this.Setup, "fileNameOrURLBox").Text);

            // Delete must remove the word from both the search and the config file.
            Find<Button>(this.Setup, "deleteButton").PerformClick();
            this.Type("logo");
            CollectionAssert.DoesNotContain(this.Listed, "logo");
            StringAssert.DoesNotContain("<Name>logo</Name>", File.ReadAllText(ConfigFile));
        }

        [Test]
        public void TheHotKeyShowsTheNoteAndClosingSavesIt()
        {
            // The note file is written before start, so the note loads this text when QRun starts.
            File.WriteAllText(QuickNoteFile, "first note");
            this.StartQRun();
            TextBox noteBox = Find<TextBox>(this.Note, "noteBox");

            HotKey(this.Note);
            Assert.IsTrue(this.Note.Visible);
            Assert.AreEqual("first note", noteBox.Text);

            noteBox.Text = "second note";
            // Close saves the note text to its file and only hides the form, so the same noteBox
            // shows the new text on the next hot key.
            this.Note.Close();
            Assert.IsFalse(this.Note.Visible);
            Assert.AreEqual("second note", File.ReadAllText(QuickNoteFile));

            HotKey(this.Note);
            Assert.IsTrue(this.Note.Visible);
            Assert.AreEqual("second note", noteBox.Text);
        }

        [Test]
        public void InstalledApplicationsComeFromAppPaths()
        {
            this.StartQRun();

            // xcl is expected to list only xclock, with /tmp as its description.
            this.Type("xcl");

            CollectionAssert.AreEqual(new[] { "/usr/bin/xclock" }, this.Listed);
            Assert.AreEqual("/tmp", Find<Label>(this.qrun, "itemDescription").Text);
        }

        [Test]
        public void FilesOfAnIndexationAreFoundByName()
        {
            string folder = Path.Combine(Path.GetTempPath(), "qrun-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // The .txt file sits in a subfolder and the .log file at the root. Listing only the
            // .txt file shows that the *.txt filter applies and that subfolders are searched.
            File.WriteAllText(Path.Combine(folder, "sub/indexed-note.txt"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "indexed-note.log"), string.Empty);
            // Waits for any refresh still running before it adds the indexation and starts
            // another.
            Assert.IsTrue(WaitFor(() => !ConfigurationService.GetInstance().IsBusy));
            ConfigurationService.GetInstance().configuration.Indexations.Add(new Indexation() { FolderPath = folder, FileExtentions = "*.txt" });
            ConfigurationService.GetInstance().RefreshIndexedFilesAsync();
            Assert.IsTrue(WaitFor(() => !ConfigurationService.GetInstance().IsBusy));
            this.StartQRun();

            this.Type("indexed-note");

            CollectionAssert.AreEqual(new[] { "indexed-note.txt" }, this.Listed);

            // 10,000 files keep the refresh busy long enough to search during it. The assertions
            // expect the earlier result to stay listed meanwhile.
            string big = folder + "-big";
            Directory.CreateDirectory(big);
            for (int i = 0; i < 10000; i++)
            {
                File.WriteAllText(Path.Combine(big, i + ".dat"), string.Empty);
            }
            ConfigurationService.GetInstance().configuration.Indexations.Insert(0, new Indexation() { FolderPath = big, FileExtentions = "*.dat" });
            ConfigurationService.GetInstance().RefreshIndexedFilesAsync();
            this.Type("indexed-note.");
            Assert.IsTrue(ConfigurationService.GetInstance().IsBusy);
            CollectionAssert.AreEqual(new[] { "indexed-note.txt" }, this.Listed);
            // The big folder is deleted only after the refresh has finished.
            Assert.IsTrue(WaitFor(() => !ConfigurationService.GetInstance().IsBusy));
            Directory.Delete(big, true);
        }

        [Test]
        public void ItemsShowTheFilesOwnIconWhenAsked()
        {
            // Set before start so QRun loads with icons on. The finally block resets it because
            // the singleton is shared with later tests.
            ConfigurationService.GetInstance().configuration.ShowApplicationIcon = true;
            try
            {
                this.StartQRun();
                this.Type("xey");
                Item item = this.Results.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Item>()).Single();

                // _iconLoaded is read through reflection. WaitFor allows up to 10 s for the icon
                // to load.
                Assert.IsTrue(WaitFor(() => (bool)Field(item, "_iconLoaded")));
            }
            finally
            {
                ConfigurationService.GetInstance().configuration.ShowApplicationIcon = false;
            }
        }
    }
}
