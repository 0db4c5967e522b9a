namespace CryptIt
{
    partial class inputDialog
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
            this.MainInstruction = new System.Windows.Forms.Label();
            this.input_txt = new System.Windows.Forms.TextBox();
            this.okB = new System.Windows.Forms.Button();
            this.cancelB = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MainInstruction
            // 
            this.MainInstruction.AutoSize = true;
            this.MainInstruction.Location = new System.Drawing.Point(12, 12);
            this.MainInstruction.Name = "MainInstruction";
            this.MainInstruction.Size = new System.Drawing.Size(0, 13);
            this.MainInstruction.TabIndex = 0;
            // 
            // input_txt
            // 
            this.input_txt.Location = new System.Drawing.Point(12, 35);
            this.input_txt.Name = "input_txt";
            this.input_txt.Size = new System.Drawing.Size(320, 20);
            this.input_txt.TabIndex = 1;
            // 
            // okB
            // 
            this.okB.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okB.Location = new System.Drawing.Point(176, 66);
            this.okB.Name = "okB";
            this.okB.Size = new System.Drawing.Size(75, 23);
            this.okB.TabIndex = 2;
            this.okB.Text = "OK";
            this.okB.UseVisualStyleBackColor = true;
            // 
            // cancelB
            // 
            this.cancelB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelB.Location = new System.Drawing.Point(257, 66);
            this.cancelB.Name = "cancelB";
            this.cancelB.Size = new System.Drawing.Size(75, 23);
            this.cancelB.TabIndex = 3;
            this.cancelB.Text = "Cancel";
            this.cancelB.UseVisualStyleBackColor = true;
            // 
            // inputDialog
            // 
            this.AcceptButton = this.okB;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelB;
            this.ClientSize = new System.Drawing.Size(344, 101);
            this.Controls.Add(this.MainInstruction);
            this.Controls.Add(this.input_txt);
            this.Controls.Add(this.okB);
            this.Controls.Add(this.cancelB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "inputDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label MainInstruction;
        private System.Windows.Forms.TextBox input_txt;
        private System.Windows.Forms.Button okB;
        private System.Windows.Forms.Button cancelB;
    }
}
