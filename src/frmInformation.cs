/*
 * Shows a logic's name, creation and build times, size and writer in a dialog. When rename is
 * true, the name can be edited and Cancel is shown. OK stores the trimmed name in logic_name,
 * which the caller reads after the dialog returns.
 */
using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// ロジック情報 (名前・作成日時・ビルド日時・サイズ・作成者) の表示。
    /// rename のときは名前を入力でき、OK で logic_name に入る。
    /// </summary>
    public partial class frmInformation : Form
    {
        public string logic_name = "";

        public frmInformation(string name, DateTime created, DateTime built, int size, string writer, bool rename)
        {
            InitializeComponent();
            logic_name = name;
            this.textBox_Name.Text = name;
            // Without rename the box is read-only, so OK returns the passed name, trimmed.
            this.textBox_Name.ReadOnly = !rename;
            this.label_Created.Text = created.ToString();
            this.label_Build.Text = built.ToString();
            this.label_Size.Text = size.ToString();
            this.label_Writer.Text = writer;
            this.button_Cancel.Visible = rename;
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            // 空の名前では確定できない
            this.button_OK.Enabled = this.textBox_Name.Text.Trim() != "";
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            logic_name = this.textBox_Name.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
