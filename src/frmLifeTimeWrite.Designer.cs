namespace LDProgrammer
{
    partial class frmLifeTimeWrite
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.label_MA = new System.Windows.Forms.Label();
            this.label_MB = new System.Windows.Forms.Label();
            this.textBox_MA = new System.Windows.Forms.TextBox();
            this.textBox_MB = new System.Windows.Forms.TextBox();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_MA
            // 
            this.label_MA.AutoSize = true;
            this.label_MA.Location = new System.Drawing.Point(12, 15);
            this.label_MA.Name = "label_MA";
            this.label_MA.Text = "Life Time(A) [%]";
            // 
            // label_MB
            // 
            this.label_MB.AutoSize = true;
            this.label_MB.Location = new System.Drawing.Point(12, 44);
            this.label_MB.Name = "label_MB";
            this.label_MB.Text = "Life Time(B) [%]";
            // 
            // textBox_MA
            // 
            this.textBox_MA.Location = new System.Drawing.Point(120, 12);
            this.textBox_MA.Name = "textBox_MA";
            this.textBox_MA.Size = new System.Drawing.Size(80, 19);
            this.textBox_MA.TabIndex = 0;
            this.textBox_MA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_MB
            // 
            this.textBox_MB.Location = new System.Drawing.Point(120, 41);
            this.textBox_MB.Name = "textBox_MB";
            this.textBox_MB.Size = new System.Drawing.Size(80, 19);
            this.textBox_MB.TabIndex = 1;
            this.textBox_MB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_Write
            // 
            this.button_Write.Location = new System.Drawing.Point(44, 74);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(75, 23);
            this.button_Write.TabIndex = 2;
            this.button_Write.Text = "Write";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(125, 74);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // frmLifeTimeWrite
            // 
            this.AcceptButton = this.button_Write;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(214, 109);
            this.Controls.Add(this.label_MA);
            this.Controls.Add(this.label_MB);
            this.Controls.Add(this.textBox_MA);
            this.Controls.Add(this.textBox_MB);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLifeTimeWrite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Write Life Time";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_MA;
        private System.Windows.Forms.Label label_MB;
        private System.Windows.Forms.TextBox textBox_MA;
        private System.Windows.Forms.TextBox textBox_MB;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Button button_Cancel;
    }
}
