namespace LDProgrammer
{
    partial class frmMasterSlave
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_Master = new System.Windows.Forms.RadioButton();
            this.radioButton_Slave = new System.Windows.Forms.RadioButton();
            this.radioButton_PLC = new System.Windows.Forms.RadioButton();
            this.comboBox_Master = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton_Master
            // 
            this.radioButton_Master.AutoSize = true;
            this.radioButton_Master.Location = new System.Drawing.Point(16, 14);
            this.radioButton_Master.Name = "radioButton_Master";
            this.radioButton_Master.TabIndex = 0;
            this.radioButton_Master.Text = "Master";
            // 
            // radioButton_Slave
            // 
            this.radioButton_Slave.AutoSize = true;
            this.radioButton_Slave.Location = new System.Drawing.Point(16, 42);
            this.radioButton_Slave.Name = "radioButton_Slave";
            this.radioButton_Slave.TabIndex = 1;
            this.radioButton_Slave.Text = "Slave";
            this.radioButton_Slave.CheckedChanged += new System.EventHandler(this.radioButton_Slave_CheckedChanged);
            // 
            // radioButton_PLC
            // 
            this.radioButton_PLC.AutoSize = true;
            this.radioButton_PLC.Location = new System.Drawing.Point(16, 96);
            this.radioButton_PLC.Name = "radioButton_PLC";
            this.radioButton_PLC.TabIndex = 4;
            this.radioButton_PLC.Text = "PLC";
            // 
            // comboBox_Master
            // 
            this.comboBox_Master.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Master.Location = new System.Drawing.Point(90, 65);
            this.comboBox_Master.Name = "comboBox_Master";
            this.comboBox_Master.Size = new System.Drawing.Size(150, 21);
            this.comboBox_Master.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 69);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Master:";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(130, 130);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 26);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(211, 130);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 26);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // frmMasterSlave
            // 
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(300, 168);
            this.Controls.Add(this.radioButton_Master);
            this.Controls.Add(this.radioButton_Slave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Master);
            this.Controls.Add(this.radioButton_PLC);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMasterSlave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Master/Slave";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.RadioButton radioButton_Master;
        internal System.Windows.Forms.RadioButton radioButton_Slave;
        internal System.Windows.Forms.RadioButton radioButton_PLC;
        internal System.Windows.Forms.ComboBox comboBox_Master;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button button_OK;
        internal System.Windows.Forms.Button button_Cancel;
    }
}
