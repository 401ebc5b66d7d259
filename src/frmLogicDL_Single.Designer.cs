namespace LDProgrammer
{
    partial class frmLogicDL_Single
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Node = new System.Windows.Forms.Label();
            this.label_Logic = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_Result = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1, label2, label_Node, label_Logic
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Node";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Text = "Logic";
            this.label_Node.AutoSize = true;
            this.label_Node.Location = new System.Drawing.Point(80, 12);
            this.label_Node.Name = "label_Node";
            this.label_Logic.AutoSize = true;
            this.label_Logic.Location = new System.Drawing.Point(80, 34);
            this.label_Logic.Name = "label_Logic";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 58);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(280, 20);
            // 
            // label_Result
            // 
            this.label_Result.Location = new System.Drawing.Point(12, 86);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(280, 18);
            this.label_Result.Text = "Please wait";
            this.label_Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Close.Enabled = false;
            this.button_Close.Location = new System.Drawing.Point(217, 112);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmLogicDL_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 147);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Node);
            this.Controls.Add(this.label_Logic);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogicDL_Single";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logic Download";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogicDL_Single_FormClosing);
            this.Shown += new System.EventHandler(this.frmLogicDL_Single_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Node;
        private System.Windows.Forms.Label label_Logic;
        internal System.Windows.Forms.ProgressBar progressBar1;
        internal System.Windows.Forms.Label label_Result;
        internal System.Windows.Forms.Button button_Close;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
