namespace LDProgrammer
{
    partial class frmInformation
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
            System.Windows.Forms.Label[] captions = new System.Windows.Forms.Label[5];
            string[] caption_texts = { "Logic name", "Created", "Build time", "Size", "Writer" };
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Created = new System.Windows.Forms.Label();
            this.label_Build = new System.Windows.Forms.Label();
            this.label_Size = new System.Windows.Forms.Label();
            this.label_Writer = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            for (int i = 0; i < captions.Length; i++)
            {
                captions[i] = new System.Windows.Forms.Label();
                captions[i].AutoSize = true;
                captions[i].Location = new System.Drawing.Point(12, 15 + i * 25);
                captions[i].Text = caption_texts[i];
                this.Controls.Add(captions[i]);
            }
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(90, 12);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(200, 19);
            this.textBox_Name.TabIndex = 0;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            System.Windows.Forms.Label[] values = { this.label_Created, this.label_Build, this.label_Size, this.label_Writer };
            for (int i = 0; i < values.Length; i++)
            {
                values[i].AutoSize = true;
                values[i].Location = new System.Drawing.Point(90, 40 + i * 25);
                this.Controls.Add(values[i]);
            }
            this.label_Created.Name = "label_Created";
            this.label_Build.Name = "label_Build";
            this.label_Size.Name = "label_Size";
            this.label_Writer.Name = "label_Writer";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(134, 140);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(215, 140);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmInformation
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 175);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logic Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.TextBox textBox_Name;
        internal System.Windows.Forms.Label label_Created;
        internal System.Windows.Forms.Label label_Build;
        internal System.Windows.Forms.Label label_Size;
        internal System.Windows.Forms.Label label_Writer;
        internal System.Windows.Forms.Button button_OK;
        internal System.Windows.Forms.Button button_Cancel;
    }
}
