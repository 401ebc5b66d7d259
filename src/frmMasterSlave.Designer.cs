using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    partial class frmMasterSlave
    {
        internal RadioButton radioButton_Master;
        internal RadioButton radioButton_Slave;
        internal RadioButton radioButton_PLC;
        internal ComboBox comboBox_Master;
        internal Label label1;
        internal Button button_OK;
        internal Button button_Cancel;

        private void InitializeComponent()
        {
            this.radioButton_Master = new RadioButton();
            this.radioButton_Slave = new RadioButton();
            this.radioButton_PLC = new RadioButton();
            this.comboBox_Master = new ComboBox();
            this.label1 = new Label();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // radioButton_Master / radioButton_Slave / radioButton_PLC
            // 
            this.radioButton_Master.AutoSize = true;
            this.radioButton_Master.Location = new Point(16, 14);
            this.radioButton_Master.Name = "radioButton_Master";
            this.radioButton_Master.Text = "Master";
            this.radioButton_Slave.AutoSize = true;
            this.radioButton_Slave.Location = new Point(16, 42);
            this.radioButton_Slave.Name = "radioButton_Slave";
            this.radioButton_Slave.Text = "Slave";
            this.radioButton_Slave.CheckedChanged += new EventHandler(this.radioButton_Slave_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(36, 69);
            this.label1.Name = "label1";
            this.label1.Text = "Master:";
            this.comboBox_Master.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Master.Location = new Point(90, 65);
            this.comboBox_Master.Name = "comboBox_Master";
            this.comboBox_Master.Size = new Size(150, 21);
            this.radioButton_PLC.AutoSize = true;
            this.radioButton_PLC.Location = new Point(16, 96);
            this.radioButton_PLC.Name = "radioButton_PLC";
            this.radioButton_PLC.Text = "PLC";
            // 
            // button_OK / button_Cancel
            // 
            this.button_OK.Location = new Point(130, 130);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 26);
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Location = new Point(211, 130);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 26);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // frmMasterSlave
            // 
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(300, 168);
            this.Controls.Add(this.radioButton_Master);
            this.Controls.Add(this.radioButton_Slave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Master);
            this.Controls.Add(this.radioButton_PLC);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMasterSlave";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Master/Slave";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
