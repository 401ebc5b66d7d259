/*
 * Takes two life-time percentages, checks and scales them, and pings the device before writing
 * anything. It then writes both values over one TCP connection. The dialog closes with OK only if
 * every step succeeded.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// モータA/Bのライフタイム残量（%）の書込み画面
    /// </summary>
    public partial class frmLifeTimeWrite : Form
    {
        private string ip_address;
        /// <summary>
        /// A fixed culture makes a period the decimal separator whatever the user's locale.
        /// </summary>
        private CultureInfo Cinfo = new CultureInfo("en-US");

        public frmLifeTimeWrite(string ip, string ma, string mb)
        {
            InitializeComponent();
            ip_address = ip;
            textBox_MA.Text = ma;
            textBox_MB.Text = mb;
        }

        /// <summary>
        /// 残量%を書込み値(%*150)に変換。0.0～100.0 以外は false
        /// </summary>
        private bool Get_Value(TextBox box, out ulong value)
        {
            double percent;
            value = 0;
            if (!double.TryParse(box.Text, NumberStyles.Float, Cinfo, out percent) || percent < 0 || percent > 100)
            {
                return false;
            }
            // The percentage is multiplied by 150 and rounded, so 12.5 becomes 1875 and 100
            // becomes 15000.
            value = (ulong)Math.Round(percent * 150);
            return true;
        }

        /// <summary>
        /// [Write] 20-02(MA) と 20-22(MB) に書込み
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            ulong ma, mb;
            if (!Get_Value(textBox_MA, out ma) || !Get_Value(textBox_MB, out mb))
            {
                MessageBox.Show("Enter a life time from 0.0 to 100.0 %.", "Error");
                return;
            }
            if (!Monitorclass.ping_once(ip_address))
            {
                MessageBox.Show("Cannot detect the IB-E.", "Error");
                return;
            }
            clstcp_com tcp = new clstcp_com(ip_address);
            // The writes short-circuit: a failed connect skips both writes, and a failed first
            // write skips the second, yet Closed still runs in every case.
            bool ret = tcp.Connect()
                && tcp.Write_Parameter_Single(20, 2, 2, ma)
                && tcp.Write_Parameter_Single(20, 22, 2, mb);
            tcp.Closed();
            if (ret)
            {
                MessageBox.Show("Write completed successfully.");
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Write Failed", "Error");
            }
        }
    }
}
