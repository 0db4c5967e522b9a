/*
 * xUnit tests that drive the encryptFiles panel the way a user would. Each test builds the panel
 * with file paths, hosts it in a shown form, clicks its buttons, raises its list events through
 * reflection, and then reads back the list rows and the log text. Each test gets a fresh temporary
 * folder with an "out" subfolder, which becomes the saved default output folder. Dispose removes
 * that folder and the host form, and clears any preset addedFile. Encryption opens modal dialogs,
 * so a timer answers them from inside their message loop. Parallel test runs are off for the
 * assembly, which keeps the shared settings, the static field and the error log from being touched
 * by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CryptIt.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every field here is
    /// fresh per test.
    /// </summary>
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor, so this folder already exists when the
        /// constructor creates "out" inside it.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly string output;
        readonly Form host = new Form();

        public PanelTests()
        {
            output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            // The panel's Load copies this saved default into its output box, which is why the
            // tests can expect output there.
            Properties.Settings.Default.enDefaultOutput = output;
        }

        public void Dispose()
        {
            host.Dispose();
            // Clears a preset from APresetAddedFileCanBeEncrypted so later panels start with an
            // empty list.
            encryptFiles.addedFile = null;
            // The recursive delete also removes every .aes file the test wrote.
            Directory.Delete(dir, true);
        }

        string NewFile(string name, int bytes)
        {
            string path = Path.Combine(dir, name);
            // Contents are the byte values 0, 1, 2, …; they wrap after 255, so 300 bytes give
            // 0..255 followed by 0..43. Only the size and the difference from the encrypted output
            // matter.
            File.WriteAllBytes(path, Enumerable.Range(0, bytes).Select(i => (byte)i).ToArray());
            return path;
        }

        encryptFiles Show(encryptFiles panel)
        {
            // Adding the panel to a form that is then shown creates its handle. DoEvents lets the
            // queued messages run, so its Load work is done before the caller asserts.
            host.Controls.Add(panel);
            host.Show();
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// Controls are looked up by their Name among the panel's direct children.
        /// </summary>
        static T Get<T>(encryptFiles panel, string name) where T : Control { return (T)panel.Controls[name]; }
        static ListView List(encryptFiles panel) { return Get<ListView>(panel, "listView1"); }
        static string Log(encryptFiles panel) { return panel.Controls["elog"].Text; }

        static void Raise(Control control, string method, EventArgs args)
        {
            // The On* methods are protected, so reflection on Control is used to call them. This
            // raises the event as if the control had received the input itself.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        // Clicks Start Encryption and answers each modal window it opens, in turn, from a timer:
        // the password prompt gets the password typed in. Returns the titles of the windows seen.
        static List<string> Encrypt(encryptFiles panel, params DialogResult[] answers)
        {
            var seen = new List<string>();
            var queue = new Queue<DialogResult>(answers);
            // A Windows Forms timer ticks on the UI thread. It therefore keeps firing inside the
            // nested message loop that a modal dialog runs while PerformClick is still blocked.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last open modal form is the topmost dialog. Ticks that come before any
                    // dialog appears return without doing anything.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    seen.Add(dialog.Text);
                    Control input = dialog.Controls["input_txt"];
                    // Only a window that has an input_txt control gets the password; other windows
                    // are just answered.
                    if (input != null) input.Text = "pass word";
                    // Setting DialogResult on a modal form closes it. Once the queue is empty,
                    // every further window gets Cancel.
                    dialog.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                };
                timer.Start();
                // PerformClick returns only after the whole encryption handler, including its
                // dialogs, has finished. The timer is disposed after that.
                Get<Button>(panel, "encryptB").PerformClick();
            }
            return seen;
        }

        [Fact]
        public void OpeningWithFilesListsNameSizeStateAndPath()
        {
            string a = NewFile("a.txt", 1500), b = NewFile("b.bin", 3072);
            ListView list = List(new encryptFiles(new[] { a, b }));

            // The size column is in kilobytes: 1500 bytes shows "1" and 3072 shows "3".
            Assert.Equal(new[] { "a.txt", "1", "Won't be deleted" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal(new[] { "b.bin", "3", "Won't be deleted" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // Each row's Tag holds the full path, not just the displayed file name.
            Assert.Equal(new object[] { a, b }, list.Items.Cast<ListViewItem>().Select(i => i.Tag));
        }

        [Fact]
        public void LoadTakesTheDefaultFolderAndStartNeedsAFolderAndFiles()
        {
            encryptFiles panel = Show(new encryptFiles(new[] { NewFile("a.txt", 10) }));
            Button encryptB = Get<Button>(panel, "encryptB");
            TextBox outputPath = Get<TextBox>(panel, "outputPath_txt");

            Assert.Contains("Ready to Start", Log(panel));
            Assert.Equal(output, outputPath.Text);
            Assert.True(encryptB.Enabled);
            // The button follows whether the output folder exists, and is re-checked as the text
            // changes.
            outputPath.Text = Path.Combine(dir, "missing");
            Assert.False(encryptB.Enabled);
            outputPath.Text = output;
            Assert.True(encryptB.Enabled);

            List(panel).Items.Clear();
            // Even an existing folder leaves the button disabled once the list is empty.
            outputPath.Text = dir;
            Assert.False(encryptB.Enabled);
        }

        [Fact]
        public void DroppedFilesAreAddedAndFoldersSkipped()
        {
            encryptFiles panel = Show(new encryptFiles());
            // The middle entry is a folder (the output directory), so the drop should list only
            // the two files around it.
            var files = new DataObject(DataFormats.FileDrop, new[] { NewFile("a.txt", 10), output, NewFile("b.txt", 10) });

            Raise(List(panel), "OnDragDrop", new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            Assert.Equal(new[] { "a.txt", "b.txt" }, List(panel).Items.Cast<ListViewItem>().Select(i => i.Text));
            // The count in the log covers only the two files that were added.
            Assert.Contains("2 Files ready to be encrypted", Log(panel));
            Assert.True(Get<Button>(panel, "encryptB").Enabled);
        }

        [Fact]
        public void RemovingSelectedFilesByButtonAndDeleteKey()
        {
            encryptFiles panel = Show(new encryptFiles(new[] { NewFile("a.txt", 10), NewFile("b.txt", 10) }));
            ListView list = List(panel);

            list.Items[0].Selected = true;
            Get<Button>(panel, "deleteB").PerformClick();
            Assert.Equal("b.txt", list.Items.Cast<ListViewItem>().Single().Text);
            Assert.Contains("1 Files ready to be encrypted", Log(panel));

            list.Items[0].Selected = true;
            // The Delete key works on key release and removes the selected row, just as the delete
            // button did.
            Raise(list, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Empty(list.Items);
            Assert.Contains("Nothing to be encrypted", Log(panel));
            Assert.False(Get<Button>(panel, "encryptB").Enabled);
        }

        [Fact]
        public void ContextMenuClearsSelectsAndDeselects()
        {
            encryptFiles panel = Show(new encryptFiles(new[] { NewFile("a.txt", 10), NewFile("b.txt", 10) }));
            ListView list = List(panel);
            // Menu entries are found by their Name in the list's context menu.
            ToolStripItemCollection menu = list.ContextMenuStrip.Items;

            menu["selectAllToolStripMenuItem"].PerformClick();
            Assert.Equal(2, list.SelectedItems.Count);
            menu["deselectAllToolStripMenuItem"].PerformClick();
            Assert.Empty(list.SelectedItems);
            menu["clearTheListToolStripMenuItem"].PerformClick();
            Assert.Empty(list.Items);
            Assert.Contains("Nothing to be encrypted", Log(panel));
        }

        [Fact]
        public void CheckedFilesFollowTheDeleteOption()
        {
            encryptFiles panel = Show(new encryptFiles(new[] { NewFile("a.txt", 10), NewFile("b.txt", 10) }));
            ListViewItem item = List(panel).Items[0];
            CheckBox deleteOriginal = Get<CheckBox>(panel, "deleteOriginal_cb");

            // The delete option stays disabled until at least one row is checked.
            Assert.False(deleteOriginal.Enabled);
            item.Checked = true;
            Assert.True(deleteOriginal.Enabled);
            deleteOriginal.Checked = true;
            // Only checked rows switch to "Will be deleted" with a light green background; the
            // unchecked second row keeps its text.
            Assert.Equal("Will be deleted", item.SubItems[2].Text);
            Assert.Equal(Color.LightGreen, item.BackColor);
            Assert.Equal("Won't be deleted", List(panel).Items[1].SubItems[2].Text);
            // A row checked while the option is already on is marked at once.
            List(panel).Items[1].Checked = true;
            Assert.Equal("Will be deleted", List(panel).Items[1].SubItems[2].Text);
            deleteOriginal.Checked = false;
            // Turning the option off restores the text, in this lowercase form, and a white
            // background.
            Assert.Equal("won't be deleted", item.SubItems[2].Text);
            Assert.Equal(Color.White, item.BackColor);
        }

        [Fact]
        public void EncryptWritesAnAesFileForEachListedFile()
        {
            string a = NewFile("a.txt", 100), b = NewFile("b.bin", 4096);
            encryptFiles panel = Show(new encryptFiles(new[] { a, b }));

            // Only one window appears, the password prompt. It is answered OK with "pass word",
            // and no other window follows.
            Assert.Equal(new[] { "Encrypting files - Crypt it" }, Encrypt(panel, DialogResult.OK));

            foreach (string original in new[] { a, b })
            {
                // Each output is the original file name plus ".aes", placed in the output folder.
                byte[] aes = File.ReadAllBytes(Path.Combine(output, Path.GetFileName(original) + ".aes"));
                // The header starts with "AES" and then format version byte 2.
                Assert.Equal(new byte[] { (byte)'A', (byte)'E', (byte)'S', 2 }, aes.Take(4));
                Assert.NotEqual(File.ReadAllBytes(original), aes);
            }
            // Splitting on the marker gives one more piece than there are matches; two files give
            // 3 pieces, so 2 Done entries.
            Assert.Equal(2, Log(panel).Split(new[] { " .. Done" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Encryption finished", Log(panel));
        }

        [Fact]
        public void EncryptDeletesOnlyTheCheckedOriginals()
        {
            string a = NewFile("a.txt", 10), b = NewFile("b.txt", 10);
            encryptFiles panel = Show(new encryptFiles(new[] { a, b }));
            List(panel).Items[0].Checked = true;
            Get<CheckBox>(panel, "deleteOriginal_cb").Checked = true;

            Encrypt(panel, DialogResult.OK);

            // Only the checked original is removed; its row turns red and reads "Deleted".
            Assert.False(File.Exists(a));
            Assert.True(File.Exists(b));
            Assert.Equal("Deleted", List(panel).Items[0].SubItems[2].Text);
            Assert.Equal(Color.Red, List(panel).Items[0].BackColor);
        }

        [Fact]
        public void NothingIsWrittenOnCancelOrWithoutTheOutputFolder()
        {
            encryptFiles panel = Show(new encryptFiles(new[] { NewFile("a.txt", 10) }));

            // Cancelling the password prompt leaves the output folder empty.
            Encrypt(panel, DialogResult.Cancel);
            Assert.Empty(Directory.GetFiles(output));

            Directory.Delete(output);
            // With the output folder gone, the only window seen is titled "Crypt it". The folder
            // is not re-created.
            Assert.Equal(new[] { "Crypt it" }, Encrypt(panel, DialogResult.OK));
            Assert.False(Directory.Exists(output));
        }

        [Fact]
        public void AnExistingAesFileIsOverwrittenOnlyWhenAllowed()
        {
            string a = NewFile("a.txt", 10);
            encryptFiles panel = Show(new encryptFiles(new[] { a }));
            string existing = Path.Combine(output, "a.txt.aes");
            File.WriteAllText(existing, "old");
            List(panel).Items[0].Checked = true;
            Get<CheckBox>(panel, "deleteOriginal_cb").Checked = true;

            // The first answer goes to the password prompt and the second to the question about
            // the existing .aes file. Answering No keeps the old file and logs that it exists. The
            // original is then kept too, even though it is marked for deletion.
            Encrypt(panel, DialogResult.OK, DialogResult.No);

            Assert.Equal("old", File.ReadAllText(existing));
            Assert.Contains(" exists, done.", Log(panel));
            Assert.True(File.Exists(a));

            // Answering Yes replaces the old file with a new AES file and deletes the marked
            // original.
            Encrypt(panel, DialogResult.OK, DialogResult.Yes);
            Assert.StartsWith("AES", File.ReadAllText(existing));
            Assert.False(File.Exists(a));
        }

        [Fact]
        public void AFileGoneBeforeEncryptingIsLoggedAsAnError()
        {
            string gone = NewFile("gone.txt", 10);
            encryptFiles panel = Show(new encryptFiles(new[] { gone }));
            // The file is removed after it has been listed, so encrypting it fails when it is
            // read.
            File.Delete(gone);
            string errorLog = Path.Combine(Application.StartupPath, "ErrorLog.txt");
            // The log beside the program is shared between runs, so its current length is recorded
            // to check only the text this run appends.
            long before = File.Exists(errorLog) ? new FileInfo(errorLog).Length : 0;

            Encrypt(panel, DialogResult.OK);

            Assert.Contains("Error:", Log(panel));
            Assert.Contains("Failed to encrypt the file(s)", File.ReadAllText(errorLog).Substring((int)before));
        }

        [Fact]
        public void APresetAddedFileCanBeEncrypted()
        {
            // A path set in the static addedFile before the panel is built is encrypted, even
            // though the constructor gets no paths.
            encryptFiles.addedFile = NewFile("preset.txt", 10);
            encryptFiles panel = Show(new encryptFiles());

            Encrypt(panel, DialogResult.OK);

            Assert.True(File.Exists(Path.Combine(output, "preset.txt.aes")));
        }
    }
}
