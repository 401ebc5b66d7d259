/*
 * Downloads one node's logic over TCP on a background worker that starts when the dialog is shown,
 * reporting progress to the bar and the outcome to the result label. Logic_Download is shared with
 * other callers: it writes the header, then optionally builds a serialized, zipped backup and
 * sends it in fixed-size blocks. Closing is refused while the worker runs, and Close is enabled
 * only in the completion handler.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// 1 ノードへのロジックダウンロード。表示と同時に開始し、結果を表示する。
    /// </summary>
    public partial class frmLogicDL_Single : Form
    {
        clsshare share;
        clsNodeProperty property;

        public frmLogicDL_Single(clsshare share, clsNodeProperty property)
        {
            InitializeComponent();
            this.share = share;
            this.property = property;
            this.label_Node.Text = property.IP_Address;
            this.label_Logic.Text = property.LogicName;
        }

        /// <summary>
        /// ロジックダウンロード（接続済みの tcp へ）：ロジック名とビルド日時、
        /// share.backup_flag のときは BinaryFormatter イメージの ZIP をバックアップとして 506 バイトずつ。
        /// progress には 0～100 を渡す。frmWriteAll からも使う。
        /// </summary>
        internal static bool Logic_Download(clstcp_com tcp, clsshare share, clsLDData ld, Action<int> progress)
        {
            // A header failure aborts before any progress is reported.
            if (!tcp.Write_Header_Information(ld.Name, ld.build_date)) return false;
            progress(10);
            if (!share.backup_flag)
            {
                progress(100);
                return true;
            }

            // バックアップ用 ZIP の作成
            string path = frmMain.FilePath + "\\logic\\" + ld.Name + "_WRITE";
            // The serialized data and its zip go to temporary files under the logic folder, and
            // both are deleted once the zip bytes are read. Any exception leaves zip null, so the
            // download fails.
            byte[] zip = null;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(fs, ld);
                }
                if (clsZip.Compression(path, path + ".zip", ""))
                {
                    zip = File.ReadAllBytes(path + ".zip");
                    File.Delete(path + ".zip");
                }
                File.Delete(path);
            }
            catch
            {
            }
            if (zip == null) return false;
            progress(20);

            if (!tcp.Write_Zip_Information(ld.Name, ld.build_date, zip.Length)) return false;
            int size = clstcp_com.ZIP_BLOCK;
            // This is ceiling division: a 1200-byte zip with a block size of 506 gives 3 blocks of
            // 506, 506 and 188 bytes. Progress after each block is 46, 73 and 100.
            int blocks = (zip.Length + size - 1) / size;
            for (int i = 0; i < blocks; i++)
            {
                byte[] chunk = new byte[Math.Min(size, zip.Length - i * size)];
                Array.Copy(zip, i * size, chunk, 0, chunk.Length);
                // The block index is cast to short, numbering chunks from zero.
                if (!tcp.Write_Zip((short)i, chunk)) return false;
                progress(20 + 80 * (i + 1) / blocks);
            }
            return true;
        }

        private void frmLogicDL_Single_Shown(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            clstcp_com tcp = new clstcp_com(property.IP_Address);
            bool ret = false;
            clsLDData ld;
            // A missing logic name or a failed connect leaves ret false without calling
            // Logic_Download.
            if (share.ld_list.TryGetValue(property.LogicName, out ld) && tcp.Connect())
            {
                // The callback runs on the worker thread, and ReportProgress raises
                // ProgressChanged on the UI thread.
                ret = Logic_Download(tcp, share, ld, p => backgroundWorker1.ReportProgress(p));
                tcp.Closed();
            }
            e.Result = ret;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result rethrows when DoWork threw.
            if (e.Error == null && (bool)e.Result)
            {
                label_Result.Text = "Download completed successfully.";
                label_Result.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                label_Result.Text = "Download Failed.";
                label_Result.ForeColor = System.Drawing.Color.Red;
            }
            button_Close.Enabled = true;
        }

        private void frmLogicDL_Single_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ダウンロード中は閉じない
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
