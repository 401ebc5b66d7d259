using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// 全ノード一括書込み：パラメータ（ブロック 1, 2, 7）、ロジックがあればロジック、最後にリセット。
    /// ノードごとの進捗と結果を一覧に表示する。
    /// </summary>
    public partial class frmWriteAll : Form
    {
        clsshare share;
        List<clsNodeProperty> nodes = new List<clsNodeProperty>();

        public frmWriteAll(clsshare share)
        {
            InitializeComponent();
            this.share = share;
            foreach (KeyValuePair<string, SortedDictionary<int, clsNodeProperty>> network in share.network_list)
            {
                foreach (KeyValuePair<int, clsNodeProperty> node in network.Value)
                {
                    nodes.Add(node.Value);
                    dataGridView1.Rows.Add(node.Value.IP_Address, node.Value.LogicName, 0, Result.Non);
                }
            }
            this.checkBox_Backup.Checked = share.backup_flag;
        }

        private void checkBox_Backup_CheckedChanged(object sender, EventArgs e)
        {
            share.backup_flag = checkBox_Backup.Checked;
        }

        /// <summary>
        /// パラメータブロックのバイト列（frmProperty の書込みと同じ並び：ビッグエンディアン、
        /// ブロック 1 = OD 0～0x0B、2 = OD 30、7 = OD 0x10～0x13）
        /// </summary>
        internal static byte[] Parameter_Block(clsNodeProperty node, int block)
        {
            List<byte> bytes = new List<byte>();
            foreach (clsItem item in node.param.Values)
            {
                if ((block == 1 && item.OD <= 0x0B) || (block == 2 && item.OD == 30) || (block == 7 && 0x10 <= item.OD && item.OD <= 0x13))
                {
                    for (int i = item.Length - 1; i >= 0; i--)
                    {
                        bytes.Add((byte)(item.value >> (8 * i)));
                    }
                }
            }
            return bytes.ToArray();
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            button_Write.Enabled = false;
            button_Close.Enabled = false;
            checkBox_Backup.Enabled = false;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Cells[2].Value = 0;
                row.Cells[3].Value = Result.Non;
            }
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int row = 0; row < nodes.Count; row++)
            {
                clsNodeProperty node = nodes[row];
                int percent = 0;
                Action<int> progress = p =>
                {
                    percent = p;
                    backgroundWorker1.ReportProgress(p, new object[] { row, Result.Downloading });
                };
                progress(0);
                bool ret = false;
                clstcp_com tcp = new clstcp_com(node.IP_Address);
                if (Monitorclass.ping(node.IP_Address) && tcp.Connect())
                {
                    ret = tcp.Write_Parameter_All(1, Parameter_Block(node, 1))
                        && tcp.Write_Parameter_All(2, Parameter_Block(node, 2))
                        && tcp.Write_Parameter_All(7, Parameter_Block(node, 7));
                    progress(30);
                    if (ret && share.ld_list.ContainsKey(node.LogicName))
                    {
                        ret = frmLogicDL_Single.Logic_Download(tcp, share, share.ld_list[node.LogicName], p => progress(30 + p * 7 / 10));
                    }
                    tcp.Reset();
                    tcp.Closed();
                }
                // 失敗したノードは止まったところまでのバーのまま
                backgroundWorker1.ReportProgress(ret ? 100 : percent, new object[] { row, ret ? Result.OK : Result.NG });
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            DataGridViewRow row = dataGridView1.Rows[(int)state[0]];
            row.Cells[2].Value = e.ProgressPercentage;
            row.Cells[3].Value = state[1];
            row.Cells[3].Style.ForeColor = (Result)state[1] == Result.NG ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button_Write.Enabled = true;
            button_Close.Enabled = true;
            checkBox_Backup.Enabled = true;
        }

        private void frmWriteAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 書込み中は閉じない
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
