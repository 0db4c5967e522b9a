namespace CryptIt
{
    partial class encryptFiles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearTheListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elog = new System.Windows.Forms.TextBox();
            this.encryptB = new System.Windows.Forms.Button();
            this.deleteOriginal_cb = new System.Windows.Forms.CheckBox();
            this.selectFilesB = new System.Windows.Forms.Button();
            this.deleteB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.browseB = new System.Windows.Forms.Button();
            this.outputPath_txt = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(754, 150);
            this.listView1.TabIndex = 13;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Files names";
            this.columnHeader1.Width = 570;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size (KB)";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "State";
            this.columnHeader2.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearTheListToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 76);
            // 
            // clearTheListToolStripMenuItem
            // 
            this.clearTheListToolStripMenuItem.Name = "clearTheListToolStripMenuItem";
            this.clearTheListToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.clearTheListToolStripMenuItem.Text = "Clear the list";
            this.clearTheListToolStripMenuItem.Click += new System.EventHandler(this.clearTheListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.deselectAllToolStripMenuItem.Text = "Deselect all";
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // elog
            // 
            this.elog.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elog.Location = new System.Drawing.Point(3, 215);
            this.elog.Multiline = true;
            this.elog.Name = "elog";
            this.elog.ReadOnly = true;
            this.elog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.elog.Size = new System.Drawing.Size(754, 133);
            this.elog.TabIndex = 12;
            // 
            // encryptB
            // 
            this.encryptB.Enabled = false;
            this.encryptB.Location = new System.Drawing.Point(3, 354);
            this.encryptB.Name = "encryptB";
            this.encryptB.Size = new System.Drawing.Size(106, 30);
            this.encryptB.TabIndex = 11;
            this.encryptB.Text = "Start Encryption";
            this.encryptB.UseVisualStyleBackColor = true;
            this.encryptB.Click += new System.EventHandler(this.encryptB_Click);
            // 
            // deleteOriginal_cb
            // 
            this.deleteOriginal_cb.AutoSize = true;
            this.deleteOriginal_cb.Enabled = false;
            this.deleteOriginal_cb.Location = new System.Drawing.Point(628, 362);
            this.deleteOriginal_cb.Name = "deleteOriginal_cb";
            this.deleteOriginal_cb.Size = new System.Drawing.Size(129, 17);
            this.deleteOriginal_cb.TabIndex = 10;
            this.deleteOriginal_cb.Text = "Delete checked file(s)";
            this.deleteOriginal_cb.UseVisualStyleBackColor = true;
            this.deleteOriginal_cb.CheckedChanged += new System.EventHandler(this.deleteOriginal_cb_CheckedChanged);
            // 
            // selectFilesB
            // 
            this.selectFilesB.Location = new System.Drawing.Point(3, 159);
            this.selectFilesB.Name = "selectFilesB";
            this.selectFilesB.Size = new System.Drawing.Size(75, 23);
            this.selectFilesB.TabIndex = 14;
            this.selectFilesB.Text = "Select files";
            this.selectFilesB.UseVisualStyleBackColor = true;
            this.selectFilesB.Click += new System.EventHandler(this.selectFilesB_Click);
            // 
            // deleteB
            // 
            this.deleteB.Enabled = false;
            this.deleteB.Location = new System.Drawing.Point(599, 159);
            this.deleteB.Name = "deleteB";
            this.deleteB.Size = new System.Drawing.Size(158, 23);
            this.deleteB.TabIndex = 15;
            this.deleteB.Text = "Remove selected files (DEL)";
            this.deleteB.UseVisualStyleBackColor = true;
            this.deleteB.Click += new System.EventHandler(this.deleteB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(280, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(313, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Check files to delete after encryption, or select to remove from list";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Output folder: ";
            // 
            // browseB
            // 
            this.browseB.Location = new System.Drawing.Point(717, 188);
            this.browseB.Name = "browseB";
            this.browseB.Size = new System.Drawing.Size(40, 20);
            this.browseB.TabIndex = 19;
            this.browseB.Text = "...";
            this.browseB.UseVisualStyleBackColor = true;
            this.browseB.Click += new System.EventHandler(this.browseB_Click);
            // 
            // outputPath_txt
            // 
            this.outputPath_txt.Location = new System.Drawing.Point(83, 189);
            this.outputPath_txt.Name = "outputPath_txt";
            this.outputPath_txt.Size = new System.Drawing.Size(628, 20);
            this.outputPath_txt.TabIndex = 20;
            this.outputPath_txt.TextChanged += new System.EventHandler(this.outputPath_txt_TextChanged_1);
            // 
            // encryptFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outputPath_txt);
            this.Controls.Add(this.browseB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.deleteB);
            this.Controls.Add(this.selectFilesB);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.elog);
            this.Controls.Add(this.encryptB);
            this.Controls.Add(this.deleteOriginal_cb);
            this.Name = "encryptFiles";
            this.Size = new System.Drawing.Size(760, 384);
            this.Load += new System.EventHandler(this.encryptFiles_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox elog;
        private System.Windows.Forms.Button encryptB;
        private System.Windows.Forms.CheckBox deleteOriginal_cb;
        private System.Windows.Forms.Button selectFilesB;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button deleteB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button browseB;
        private System.Windows.Forms.TextBox outputPath_txt;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearTheListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectAllToolStripMenuItem;
    }
}
