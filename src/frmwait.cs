using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// 処理中の進捗表示 (progress window). Its members are called on the UI thread, from the
    /// owners' BackgroundWorker ProgressChanged / RunWorkerCompleted handlers.
    /// </summary>
    public partial class frmwait : Form
    {
        /// <param name="max">number of Increment() calls that fill the bar</param>
        public frmwait(int max)
        {
            InitializeComponent();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = Math.Max(0, max);
            progressBar1.Value = 0;
        }

        /// <summary>
        /// バーを1つ進める (stops at the maximum).
        /// </summary>
        public void Increment()
        {
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value++;
            }
        }

        /// <summary>
        /// バーを最大にする
        /// </summary>
        public void Bar_Max()
        {
            progressBar1.Value = progressBar1.Maximum;
        }

        public void Label_Change(string text)
        {
            label_message.Text = text;
        }

        /// <summary>
        /// 0 = in progress, 1 = success, 2 = failure.
        /// </summary>
        public void Label_Mode_Change(int mode)
        {
            switch (mode)
            {
                case 1:
                    label_message.ForeColor = Color.Blue;
                    break;
                case 2:
                    label_message.ForeColor = Color.Red;
                    break;
                default:
                    label_message.ForeColor = SystemColors.ControlText;
                    break;
            }
        }

        public bool Close_button_Visible
        {
            get { return button_close.Visible; }
            set { button_close.Visible = value; }
        }

        public bool Close_button_Enable
        {
            get { return button_close.Enabled; }
            set { button_close.Enabled = value; }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
