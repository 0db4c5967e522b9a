/*
 * Builds a list of files, then encrypts each one with a single password into a ".aes" file in a
 * chosen output folder using SharpAESCrypt. Files enter the list from the file dialog,
 * drag-and-drop, or either constructor. Each row keeps the full path in its Tag and shows the
 * name, size in KB and a state column (sub-item 2), which the checkbox handlers and the encryption
 * loop update. Several handlers recompute whether the Encrypt button is enabled from the row count
 * and the output folder text. Checked rows can have their originals deleted once every file has
 * been processed. Progress and errors go to the read-only log box, each line prefixed with a
 * timestamp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace CryptIt
{
    public partial class encryptFiles : UserControl
    {
        /// <summary>
        /// Adds one row only when the static addedFile already holds a path before this constructor
        /// runs; the row gets the file name, the size in KB and a not-deleted state.
        /// </summary>
        public encryptFiles()
        {
            InitializeComponent();

            if (string.IsNullOrWhiteSpace( addedFile) == false)
            {
                listView1.Items.Add(new ListViewItem(new[] { Path.GetFileName(addedFile), (new FileInfo(addedFile).Length / 1024).ToString(), "Won't be deleted" }) { Tag = addedFile });

            }
            

        }

        /// <summary>
        /// Holds the latest batch of paths from the file dialog or a drop; each of those handlers
        /// overwrites it before reading it.
        /// </summary>
        string[] normalFiles;
        /// <summary>
        /// Set from the prompt when encryption starts and reused for every file in that run.
        /// </summary>
        string epassword;
        public static string addedFile;
        /// <summary>
        /// Adds one unchecked row per path, with the same layout as the other ways of adding files;
        /// a path that does not exist makes FileInfo.Length throw, so construction fails.
        /// </summary>
        public encryptFiles(string[] files)
        {
            InitializeComponent();

            foreach (string f in files)
            {
                ListViewItem ifile = new ListViewItem(Path.GetFileName(f));
                // Length / 1024 is integer division on a long, so the value is truncated before it
                // becomes a double: 1,536 bytes shows 1, and anything under 1,024 bytes shows 0.
                double fileSize = new FileInfo(f).Length / 1024;
                ifile.SubItems.Add(fileSize.ToString());
                ifile.SubItems.Add("Won't be deleted");
                // The first column holds only the name, so the encryption loop and the deletion
                // step read the full path back from Tag.
                ifile.Tag = f;
                ifile.Checked = false;
                listView1.Items.Add(ifile);
            }
        }


        //Remove the selected files from the list
        void removeSelected()
        {
            if (listView1.SelectedItems.Count >= 1)
            {
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    item.Remove();
               }
            }

            // The format gives a 12-hour clock with an AM/PM marker, followed by " > ". The log is
            // replaced here rather than appended to, and Encrypt is enabled whenever rows remain;
            // encryptB_Click checks the output folder itself.
            string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
            if (listView1.Items.Count > 0)
            {
                elog.Text = date + listView1.Items.Count + " Files ready to be encrypted" + Environment.NewLine;
                encryptB.Enabled = true;
            }
            else
            {
                elog.Text = date + " Nothing to be encrypted";
                encryptB.Enabled = false;
            }

        }

        
        /// <summary>
        /// Keeps the delete checkbox enabled only while at least one row is checked. A row turns
        /// green with "Will be deleted" only when it is checked and the delete option is already
        /// on; every other case sets it back to white.
        /// </summary>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //Here we know is checked or not in order to set the state
            if (listView1.CheckedItems.Count > 0) { deleteOriginal_cb.Enabled = true; } else { deleteOriginal_cb.Enabled = false; }

            if (e.Item.Checked == true)
            {
                if (deleteOriginal_cb.Checked == true) { e.Item.SubItems[2].Text = "Will be deleted"; e.Item.BackColor = Color.LightGreen; }
                else { e.Item.SubItems[2].Text = "won't be deleted"; e.Item.BackColor = Color.White; }

            }
            else
            {
                e.Item.SubItems[2].Text = "won't be deleted";
                e.Item.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Assigning the saved enDefaultOutput setting raises TextChanged when the text changes,
        /// and that handler decides the initial state of the Encrypt button.
        /// </summary>
        private void encryptFiles_Load(object sender, EventArgs e)
        {

            



            string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
            elog.AppendText(date + "Ready to Start" + Environment.NewLine);
            outputPath_txt.Text = Properties.Settings.Default.enDefaultOutput;
        }

        //Select file(s)
        private void selectFilesB_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdialog = new OpenFileDialog();
            fdialog.Multiselect = true;
            fdialog.Title = "Select file(s) to be encrypted";

            // New rows are appended to the existing list; nothing checks for duplicates, so
            // picking the same file twice gives two rows.
            if (fdialog.ShowDialog() == DialogResult.OK)
            {
                normalFiles = fdialog.FileNames;
                foreach (string f in normalFiles)
                {
                    ListViewItem ifile = new ListViewItem(Path.GetFileName(f));
                    double fileSize = new FileInfo(f).Length / 1024;
                    ifile.SubItems.Add(fileSize.ToString());
                    ifile.SubItems.Add("Won't be deleted");
                    ifile.Tag = f;
                    ifile.Checked = false;
                    listView1.Items.Add(ifile);
                }


                // The log is cleared, then one line gives the count of all rows, not only the ones
                // just added.
                elog.Text = string.Empty;
                string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
                if (listView1.Items.Count > 0) { elog.AppendText(date + listView1.Items.Count + " Files ready to be encrypted" + Environment.NewLine); } else { elog.Text = date + " Nothing to be encrypted"; }


                // Requires rows and non-blank folder text; whether the folder exists is checked by
                // TextChanged and again at click time.
                if (listView1.Items.Count > 0 && string.IsNullOrWhiteSpace(outputPath_txt.Text) == false)
                {
                    encryptB.Enabled = true;
                }
                else { encryptB.Enabled = false; }

            }
        }


        //Encrypt
        private void encryptB_Click(object sender, EventArgs e)
        {

            // The folder is checked again here because the text box stays editable after it was
            // filled in.
            if (string.IsNullOrWhiteSpace(outputPath_txt.Text) || Directory.Exists(outputPath_txt.Text) == false)
            {
                MessageBox.Show(this, "Output folder doesn't exists, select an existing folder", "Crypt it");
            }
            else
            {
                if (listView1.Items.Count > 0)
                {
                    // The timestamp is taken once before the prompt, so every log line from this
                    // run carries the same time.
                    string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
                    inputDialog prompt = new inputDialog();
                    prompt.WindowTitle = "Encrypting files - Crypt it";
                    prompt.UsePasswordMasking = true;
                    prompt.MainInstruction.Text = "Password to encrypt the files:";
                    // On cancel, nothing is encrypted and nothing is logged.
                    if (prompt.ShowDialog() == DialogResult.OK) 
                    {
                        epassword = prompt.Input;
                        try
                        {
                        // Collects rows whose output was written in this run, whether new or
                        // overwritten; the deletion step only touches these.
                        List<ListViewItem> encrypted = new List<ListViewItem>();
                        foreach (ListViewItem listItem in listView1.Items)
                        {

                            // A row whose original was deleted by an earlier run has no file left.
                            if (listItem.SubItems[2].Text == "Deleted") { continue; }
                            string file = listItem.Tag.ToString(); //Get file path

                            // The output is the folder, a backslash, the input name and ".aes":
                            // folder "out" and input "docs\a.txt" give "out\a.txt.aes". Inputs
                            // with the same name from different folders map to the same output and
                            // reach the overwrite prompt.
                            string ep = outputPath_txt.Text + "\\" + Path.GetFileName(file) + ".aes";
                            elog.AppendText(date + "Encrypting " + Path.GetFileName(file) + "\n");
                            if (File.Exists(ep) == false)
                            {
                                // These options are set on the SharpAESCrypt type, not passed with
                                // the Encrypt call.
                                SharpAESCrypt.SharpAESCrypt.Extension_InsertPlaceholder = true;
                                SharpAESCrypt.SharpAESCrypt.Extension_InsertCreateByIdentifier = true;
                                SharpAESCrypt.SharpAESCrypt.Extension_InsertTimeStamp = true;
                                SharpAESCrypt.SharpAESCrypt.Encrypt(epassword, file, ep);//Encryption of file
                                encrypted.Add(listItem);
                                elog.AppendText(" .. Done" + Environment.NewLine);
                            }

                            else
                            {
                                // Answering No leaves the existing .aes file untouched and keeps
                                // the row out of encrypted, so its original survives.
                                if (MessageBox.Show("[ " + Path.GetFileName(ep) + " ] exists do you want to overwrite it?", Path.GetFileName(ep) + " exists", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    SharpAESCrypt.SharpAESCrypt.Encrypt(epassword, file, ep);//Encryption of file
                                    encrypted.Add(listItem);
                                    elog.AppendText(" .. Done" + Environment.NewLine);
                                }
                                else { elog.AppendText(" exists, done." + Environment.NewLine); }


                            }

                        }

                        // Originals are deleted only after the loop has gone through every file
                        // without an exception, and only those encrypted in this run: a declined
                        // overwrite keeps its original. Enabled is true only while at least one
                        // item is checked, so both flags are required.
                        if (deleteOriginal_cb.Enabled == true && deleteOriginal_cb.Checked == true)
                        {
                            foreach (ListViewItem item in listView1.CheckedItems)
                            {
                                // Skips checked rows not written in this run, such as a declined
                                // overwrite.
                                if (encrypted.Contains(item) == false) { continue; }
                                File.Delete(item.Tag.ToString());
                                // Marking the row "Deleted" makes later runs skip it, since its
                                // source file is gone.
                                item.SubItems[2].Text = "Deleted";
                                item.BackColor = Color.Red;
                                elog.AppendText(date + Path.GetFileName(item.Tag.ToString()) + " deleted" + Environment.NewLine);
                            }
                        }


                        elog.AppendText(date + "Encryption finished");
                            // When the sounds setting is on, a successful run ends with a
                            // one-second 1000 Hz beep.
                            if (Properties.Settings.Default.sounds == true) { Console.Beep(1000,1000); }
                    }
                        catch (Exception ex)
                        {
                            // An exception stops the loop at the failing file. Outputs already
                            // written stay, no originals are deleted because deletion comes after
                            // the loop, and the error is logged and passed to Error.ErrorLog.
                            if (Properties.Settings.Default.sounds == true) { Console.Beep(); Console.Beep(); Console.Beep(); }
                            elog.AppendText(date + "Error: " + ex.Message + "\n");
                            Error.ErrorLog(ex, "Failed to encrypt the file(s)");
                        }

                    }
                }
            }
            

        }
        

        /// <summary>
        /// Does the same as pressing Delete in the list.
        /// </summary>
        private void deleteB_Click(object sender, EventArgs e)
        {
            removeSelected();
        }

        //Select output folder
        private void browseB_Click(object sender, EventArgs e)
        {
            // The dialog starts at the application's folder; on OK the new text raises
            // TextChanged, which updates the Encrypt button, and on cancel the folder is left
            // unchanged.
            FolderBrowserDialog outpath = new FolderBrowserDialog();
            outpath.Description = "Select output folder";
            outpath.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            outpath.SelectedPath = Application.StartupPath;
            if (outpath.ShowDialog() == DialogResult.OK)
            {
                outputPath_txt.Text = outpath.SelectedPath; 
            }
        }

        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag carries the ListViewItem itself, but DragOver accepts only file drops, so
            // dragging a row over this list shows no drop effect.
            listView1.DoDragDrop(e.Item, DragDropEffects.Copy);
        }

        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
                // Items dropped from outside are appended the same way as from the file dialog,
                // and the log and Encrypt rules are the same as well.
                normalFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                foreach (string f in normalFiles)
                {
                    // Dropped folders are skipped; their contents are not added.
                    if (!Directory.Exists(f))
                    {
                        ListViewItem ifile = new ListViewItem(Path.GetFileName(f));
                        double fileSize = new FileInfo(f).Length / 1024;
                        ifile.SubItems.Add(fileSize.ToString());
                        ifile.SubItems.Add("Won't be deleted");
                        ifile.Tag = f;
                        ifile.Checked = false;
                        listView1.Items.Add(ifile);
                    }
                }

                elog.Text = string.Empty;
                string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
                if (listView1.Items.Count > 0) { elog.AppendText(date + listView1.Items.Count + " Files ready to be encrypted" + Environment.NewLine); } else { elog.Text = date + " Nothing to be encrypted"; }
                if (listView1.Items.Count > 0 && string.IsNullOrWhiteSpace(outputPath_txt.Text) == false)
                {
                    encryptB.Enabled = true;
                }
                else { encryptB.Enabled = false; }

        }

        /// <summary>
        /// Enables the Remove button only while at least one row is selected.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            //Remove item
            if (listView1.SelectedItems.Count > 0) { deleteB.Enabled = true; } else { deleteB.Enabled = false; }
        }

        /// <summary>
        /// Empties the list and replaces the log. The Encrypt button is not changed here; a click
        /// with no rows does nothing, because encryptB_Click requires at least one row.
        /// </summary>
        private void clearTheListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            string date = DateTime.Now.ToString("d/MM/yyy hh.mm.ss tt") + " > ";
            elog.Text = date + " Nothing to be encrypted";
        }

        /// <summary>
        /// Encrypt is enabled only when the text names an existing folder and the list has rows;
        /// any other text disables it.
        /// </summary>
        private void outputPath_txt_TextChanged_1(object sender, EventArgs e)
        {
            if (Directory.Exists(outputPath_txt.Text))
            {
                if (listView1.Items.Count > 0 && string.IsNullOrWhiteSpace(outputPath_txt.Text) == false)
                {
                    encryptB.Enabled = true;
                }
                else { encryptB.Enabled = false; }
            }
            else { encryptB.Enabled = false; }
        }

        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes the selected rows, the same as the Remove button.
            if (e.KeyCode == Keys.Delete)
            {
                removeSelected();
            }
        }

        /// <summary>
        /// Selecting rows raises ItemSelectionChanged, which enables the Remove button; the menu
        /// item is also reachable with Ctrl+A.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Selected = true;
            }
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Applies the delete option to rows that are already checked; unchecked rows keep their
        /// state, and with no checked rows nothing changes.
        /// </summary>
        private void deleteOriginal_cb_CheckedChanged(object sender, EventArgs e)
        {
            if (deleteOriginal_cb.Checked == true) {

                if (listView1.CheckedItems.Count > 0) {
                    foreach (ListViewItem item in listView1.CheckedItems)
                    {
                        item.SubItems[2].Text = "Will be deleted";
                        item.BackColor = Color.LightGreen;
                    } 
                } }

            else {
                foreach (ListViewItem item in listView1.CheckedItems)
                {
                    item.SubItems[2].Text = "won't be deleted";
                    item.BackColor = Color.White;
                } }
        }



       

     
    }
}
