/*
 * Shows one row per node from the shared network list and fills each row with status, logic
 * header, life time, serial, firmware, switch and MAC values read from the node over TCP. Reload
 * opens a wait form whose bar maximum is eight steps per row, then starts the background worker.
 * DoWork pings each node, reads the values and writes cells through Set_Cell, reporting eight
 * progress steps per row; ProgressChanged turns each step into a bar increment, and
 * RunWorkerCompleted fills and closes the bar. The context menu, refused while the worker runs,
 * acts on the selected row: it can clear MA or MB life time, open the life time write dialog,
 * export the list to CSV, or download the node's logic backup into the shared logic list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;

namespace LDProgrammer
{
    public partial class frmLifeTime : Form
    {
        /// <summary>
        /// Shared application state; this form reads network_list to build its rows and adds
        /// downloaded logic to ld_list.
        /// </summary>
        private clsshare share;
        /// <summary>
        /// Wait form of the current reload; Reload replaces it, and the worker events increment,
        /// fill and close it.
        /// </summary>
        private frmwait frm;

        public frmLifeTime(clsshare _share)
        {
            InitializeComponent();
            // The shared object must be stored before Load runs, because frmLifeTime_Load walks
            // share.network_list.
            share = _share;
            // Turns off the runtime check that throws when a control is touched from a thread
            // other than its creator; the worker still reads listView1 directly, while its writes
            // go through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;

        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLifeTime_Load(object sender, EventArgs e)
        {
            //IPアドレス羅列
            foreach (KeyValuePair<string, SortedDictionary<int, clsNodeProperty>> item in share.network_list)
            {
                // Every node of every network becomes one row: the IP address goes in column 1 and
                // "-" fills the other eleven, matching the twelve column headers.
                foreach (KeyValuePair<int, clsNodeProperty> item2 in item.Value)
                {
                    //ListView に追加
                    listView1.Items.Add(new ListViewItem(new[] { "-", item2.Value.IP_Address, "-", "-", "-", "-", "-", "-", "-", "-", "-", "-" }));
                }
            }
            //リポートするべ
            backgroundWorker1.WorkerReportsProgress = true;
            //リロードするべ
            Reload();
        }

        /// <summary>
        /// 再読み込み処理
        /// </summary>
        private void Reload()
        {
            //スレッドがビジー状態か
            if (backgroundWorker1.IsBusy == false)
            {

                //フォームの呼出し
                frm = new frmwait(listView1.Items.Count * 8);   //バーMaxを接続数に反映
                // Owning the wait form keeps it above this form and ties it to this form's
                // lifetime.
                this.AddOwnedForm(frm);
                // The bar maximum is rows × 8 because DoWork reports exactly eight steps per row
                // on each full path; for example, 3 nodes give a maximum of 24.
                frm.Show();
                //スレッドスタート
                backgroundWorker1.RunWorkerAsync();
                // Redraws the list right away so the rows show before the worker starts writing
                // cells.
                listView1.Refresh();
            }
        }
        //********
        //* BGW 変更
        //********
        /// <summary>
        /// [バックグラウンドスレッド]
        /// その他スレッド処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // One Ping instance is reused for all rows and disposed when the pass ends.
            using (var ping = new Ping())
            {
                // The row count is read from the worker thread on every pass, so rows must not be
                // added or removed while the worker runs.
                for (int i = 0; i < listView1.Items.Count; i++)
                {

                    //IPアドレス取得
                    string IP = listView1.Items[i].SubItems[1].Text;
                    // Resets columns 2 and up to "-" so that values from an earlier reload do not
                    // stay when a read on this pass fails.
                    for (int ColNo = 2; ColNo < listView1.Items[i].SubItems.Count; ColNo++)
                    {
                        // Each write is a blocking Invoke onto the UI thread, so the cell holds
                        // the new text before the loop moves on.
                        Set_Cell(i, ColNo, "-");
                    }
                    //PING送信
                    PingReply PingRes = ping.Send(IP, 500);
                    // Ping waits at most 500 ms; any status other than Success is shown as
                    // Disconnected.
                    if (PingRes.Status == IPStatus.Success)
                    {
                        Set_Cell(i, 0, "Connected");
                        // Invoke runs synchronously, so the lambda still sees the current value of
                        // the loop variable i.
                        this.Invoke(new Action(() => listView1.Items[i].SubItems[0].ForeColor = System.Drawing.Color.Black));
                        //TCPクラス
                        clstcp_com tcp = new clstcp_com(IP);
                        //接続・ログイン
                        if (tcp.Connect())
                        {
                            //接続であればソフト名取得
                            String logic_name;
                            // When the header read fails or returns an empty name, columns 2 and 3
                            // keep the "-" set above.
                            DateTime date;
                            // Both the header read and a non-empty logic name are needed before
                            // the name and build date are shown.
                            if (tcp.Read_Header_Information(out logic_name, out date) && logic_name != "")
                            {
                                Set_Cell(i, 2, logic_name);
                                Set_Cell(i, 3, date.ToString());
                            }
                             // One variable is shared by all the parameter reads; each successful
                             // read overwrites it.
                             UInt64 val;
                            //MAライフタイム
                            if (tcp.Read_Parameter_Single(20, 2, 2, out val))
                            {
                                // Integer division by 150 with three-digit padding: a raw value of
                                // 15000 shows as "100%", and 7499 shows as "049%" because the
                                // remainder is dropped.
                                Set_Cell(i, 4, (val / 150).ToString("000") + "%");
                            }

                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);
                            //20.22  MBライフタイムパーセント残
                            if (tcp.Read_Parameter_Single(20, 22, 2, out val))
                            {
                                // Same scale as MA: a raw value of 3000 becomes 20 and is shown as
                                // "020%".
                                Set_Cell(i, 5, (val / 150).ToString("000") + "%");
                            }

                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);
                            //23.8  シリアル
                            if (tcp.Read_Parameter_Single(23, 8, 4, out val))
                            {
                                // The 4-byte serial is shown as eight hex digits; for example,
                                // 0x1A2B shows as "00001A2B".
                                Set_Cell(i, 6, val.ToString("X8"));
                            }
                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);

                            //24.1  ファームウェアバージョン(上位2バイト)
                            if (tcp.Read_Parameter_Single(24, 1, 2, out val))
                            {
                                // A non-zero 2-byte value is shown as four hex digits; zero makes
                                // the code fall back to the 4-byte parameter 24.11.
                                if (val != 0)
                                {
                                    Set_Cell(i, 7, val.ToString("X4"));
                                }
                                else
                                {
                                    // The fallback read happens only when 24.1 read as zero; if it
                                    // fails, column 7 stays "-".
                                    if (tcp.Read_Parameter_Single(24, 11, 4, out val))
                                    {
                                        // When bits 8–15 are zero, only the upper 16 bits are
                                        // shown: 0x12340056 gives "1234". Otherwise all eight
                                        // digits are shown, so 0x12345678 gives "12345678".
                                        if ((val & 0xFF00) == 0)
                                        {
                                            // The mask after the shift keeps just the upper 16
                                            // bits of the 32-bit reading.
                                            Set_Cell(i, 7, ((val >> 16) & 0xFFFF).ToString("X4"));
                                        }
                                        else
                                        {
                                            Set_Cell(i, 7, val.ToString("X8"));
                                        }
                                    }

                                }
                            }
                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);
                            //24.2  ファームウェアバージョン(下位2バイト)
                            if (tcp.Read_Parameter_Single(24, 2, 2, out val))
                            {
                                // Column 8 is filled from 24.2 with no fallback; a failed read
                                // leaves "-".
                                Set_Cell(i, 8, val.ToString("X4"));
                            }
                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);

                            //24.3  ディップスイッチ状態
                            if (tcp.Read_Parameter_Single(24, 3, 1, out val)) //ステータス(8bit)
                            {
                                // A zero status byte makes the code fall back to the 4-byte
                                // parameter 24.13 instead of showing "00".
                                if (val != 0)
                                {
                                    // When bit 7 is clear, only the low five bits are kept: 0x25
                                    // becomes 0x05 and shows as "05". With bit 7 set, 0x85 is
                                    // shown whole as "85".
                                    if ((val & 0x80) == 0) val &= 0x1F;
                                    Set_Cell(i, 9, val.ToString("X2"));
                                }
                                else
                                {
                                    // The fallback uses the same upper-half rule as the firmware
                                    // column: 0xABCD0012 has bits 8–15 clear and shows as "ABCD".
                                    if (tcp.Read_Parameter_Single(24, 13, 4, out val))
                                    {
                                        if ((val & 0xFF00) == 0)
                                        {
                                            Set_Cell(i, 9, ((val >> 16) & 0xFFFF).ToString("X4"));
                                        }
                                        else
                                        {
                                            Set_Cell(i, 9, val.ToString("X8"));
                                        }
                                    }

                                }
                            }
                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);
                            //24.4  ロータリーSW状態
                            if (tcp.Read_Parameter_Single(24, 4, 1, out val))//ロータリーSW(8bit)
                            {
                                // The rotary switch byte follows the same rules as the dip switch
                                // byte, with parameter 24.14 as its fallback.
                                if (val != 0)
                                {
                                    // For example, 0x3F with bit 7 clear is masked to 0x1F and
                                    // shown as "1F".
                                    if ((val & 0x80) == 0) val &= 0x1F;
                                    Set_Cell(i, 10, val.ToString("X2"));
                                }
                                else
                                {
                                    if (tcp.Read_Parameter_Single(24, 14, 4, out val))
                                    {
                                        if ((val & 0xFF00) == 0)
                                        {
                                            Set_Cell(i, 10, ((val >> 16) & 0xFFFF).ToString("X4"));
                                        }
                                        else
                                        {
                                            Set_Cell(i, 10, val.ToString("X8"));
                                        }
                                    }

                                }
                            }
                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);
                            //MACアドレス
                            Byte[] MacBin;
                            // The MAC column is filled only when the read succeeds; otherwise it
                            // keeps "-".
                            if (tcp.Read_MAC_Address(out  MacBin))
                            {
                                // The cell is cleared first because the loop below builds the
                                // address by appending to the cell's own text.
                                Set_Cell(i, 11, "");
                                // A byte array of any length other than 6 leaves the cell empty
                                // rather than "-".
                                if (MacBin.Length == 6)
                                {
                                    // Six bytes give text like "00-1A-2B-3C-4D-5E": each byte is
                                    // added as two hex digits, followed by a dash after the first
                                    // five.
                                    for (int mac = 0; mac < 6; mac++)
                                    {
                                        // Reading the cell back is reliable here because each
                                        // Set_Cell has already finished on the UI thread.
                                        Set_Cell(i, 11, listView1.Items[i].SubItems[11].Text + MacBin[mac].ToString("X2"));
                                        if (mac < 5) Set_Cell(i, 11, listView1.Items[i].SubItems[11].Text + "-");
                                    }
                                }
                            }
                            //バーを進める
                            this.backgroundWorker1.ReportProgress(i);
                            // The connection is closed only on this path; when Connect fails
                            // nothing was opened and no progress steps are reported for the row.
                            tcp.Closed();
                        }
                    }
                    else //Offline
                    {
                        // An offline row keeps "-" in every column from 2 on, because the reset
                        // above has already run.
                        Set_Cell(i, 0, "Disconnected");
                        // The status text is coloured red here and set back to black on a later
                        // successful pass, because ForeColor lasts across reloads.
                        this.Invoke(new Action(() => listView1.Items[i].SubItems[0].ForeColor = System.Drawing.Color.Red));
                        //バーを0-7まで進める
                        this.backgroundWorker1.ReportProgress(i);
                        this.backgroundWorker1.ReportProgress(i);
                        this.backgroundWorker1.ReportProgress(i);
                        this.backgroundWorker1.ReportProgress(i);
                        this.backgroundWorker1.ReportProgress(i);
                        this.backgroundWorker1.ReportProgress(i);
                        this.backgroundWorker1.ReportProgress(i);
                        // Eight steps, the same number as the online path reports, keep the bar
                        // total at rows × 8.
                        this.backgroundWorker1.ReportProgress(i);
                    }

                }
            }
        }

        /// <summary>
        /// Sets a cell of the list view on the UI thread, which owns the list; the worker calls it.
        /// </summary>
        private void Set_Cell(int row, int col, string text)
        {
            // Invoke blocks the worker until the UI thread has applied the text, so the cell
            // writes happen in order.
            this.Invoke(new Action(() => listView1.Items[row].SubItems[col].Text = text));
        }

        /// <summary>
        /// 進捗状況を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread once for each ReportProgress call; the row number passed as
            // the percentage is not used.
            frm.Increment();    //バー移動
        }

        /// <summary>
        /// スレッド内処理終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fills the bar in case fewer than rows × 8 steps were reported, as happens when a
            // node answers ping but Connect fails.
            frm.Bar_Max();                  //バー移動用　最大に満たしていないバグがあるから
            // This runs only after DoWork returns, so no further ProgressChanged can reach the
            // closed form.
            frm.Close();                    //終了を待ってからフォーム破壊
        }

        /// <summary>
        /// [反映ボタン]監視情報読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reload does nothing while a pass is already running.
            Reload();
        }

        /// <summary>
        /// Ma/Mb残量書換え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Both the MA and MB menu items are wired to this handler; ToolStripItem.ToString
            // returns the item text, "MA" or "MB", which picks the parameters to clear.
            String motor = sender.ToString();

            // Any exception, including none or no selected row, is swallowed, and the handler ends
            // silently.
            try
            {
                // The user must confirm first, because the zeros written below cannot be undone.
                var ret = MessageBox.Show("The command can not be canceled.\r\nDo you really want to delete it?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // Only Yes continues; No closes the prompt without contacting the node.
                if (ret == DialogResult.Yes)
                {
                    //IPアドレス取得
                     string IP =  listView1.SelectedItems[0].SubItems[1].Text;
                    //オフラインか
                    if (Monitorclass.ping_once(IP))
                    {
                        // A single ping decides whether the node is reachable; the result of
                        // Connect is not checked before writing.
                        clstcp_com tcp = new clstcp_com(IP);
                        tcp.Connect();
                        // "MA" clears parameters 20.2 and 20.3, and anything else (that is, "MB")
                        // clears 20.22 and 20.23, each written as a 4-byte zero.
                        if (motor == "MA")
                        {
                            tcp.Write_Parameter_Single(20, 2, 4, 0);
                            tcp.Write_Parameter_Single(20, 3, 4, 0);
                        }
                        else
                        {
                            tcp.Write_Parameter_Single(20, 22, 4, 0);
                            tcp.Write_Parameter_Single(20, 23, 4, 0);
                        }
                        // The list is not reloaded afterwards, so the life time columns show the
                        // old values until Reload is used.
                        tcp.Closed();
                    }
                    else
                    {
                        // Shown when the ping fails; nothing is written.
                        MessageBox.Show("Cannot detect the IB-E.", "Error");
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Cancelling here keeps every menu action, including Reload, from running while the worker
        /// is still filling rows.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
           //接続中はメニューを表示しない
            if (backgroundWorker1.IsBusy) e.Cancel = true;
        }
        /// <summary>
        /// CSVのエクスポート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog is created for each export; the designer's saveFileDialog1 is not used
            // here.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            //はじめのフォルダを指定する
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            //はじめに表示されるファイルを指定する
            sfd.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            //[ファイルの種類] ボックスに表示される選択肢を指定する
            sfd.Filter = "CSV_File(*.csv)|*.csv";
            //[ファイルの種類] ボックスの初期値を指定する
            sfd.FilterIndex = 1;

            // Cancelling the dialog writes nothing.
            System.Windows.Forms.DialogResult result = sfd.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {

                //StreamWriterを作成する
                StreamWriter sw = new StreamWriter(sfd.FileName, false);

                // The finally block closes the writer even when a write throws, so the file handle
                // is released.
                try
                {
                        // The twelve header names follow the list's column order from Status to
                        // MAC.
                        sw.WriteLine("Status,IP Address,Logic Name,Build Date,Life Time(MA),Life Time(MB),Serial,Firm_Ver(1),Firm_Ver(2),Firm_Ver(3),Firm_Ver(4),MAC Address");  //ファイルに書き込む
                        foreach (ListViewItem item in this.listView1.Items)
                        {
                            string line = "";
                            // Subitems 0 to 11 are joined with commas and written as they are, so
                            // every row has twelve fields.
                            for (int i = 0; i <=11; i++)
                            {
                                line += item.SubItems[i].Text;
                                if (i < 11) line += ",";
                            }
                            sw.WriteLine(line);  //ファイルに書き込む
                        }
                    }
                    //ファイルを閉じる
                    finally
                {
                    sw.Close();
                }
            }
        }


        /// <summary>
        /// ライフタイム書込み画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setLifeTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty selection makes SelectedItems[0] throw, and the catch returns without doing
            // anything.
            var IPStr = "";
            try
            {
                IPStr = listView1.SelectedItems[0].SubItems[1].Text;                 // IP
            }
            catch
            {
                return;
            }
            var LifeTimeStrMA = "";
            var LifeTimeStrMB = "";

            // The node is pinged once; when it does not answer, the error message is shown instead
            // of the dialog.
            if (Monitorclass.ping_once(IPStr))
            {
                // en-US formatting always uses a dot as the decimal separator, whatever the PC's
                // culture is.
                var Cinfo = new System.Globalization.CultureInfo("en-US");
                // Each attempt reconnects and reads both values again, until both reads succeed or
                // the user picks Cancel.
                do
                {
                    var readMA = false;
                    var readMB = false;

                    clstcp_com TCP = new clstcp_com(IPStr);
                    TCP.Connect();
                    //残量MA
                    {
                        UInt64 value = 0;
                        if (TCP.Read_Parameter_Single(20, 2, 2, out value))
                        {
                            // Floating-point division keeps one decimal place: 7499 / 150 =
                            // 49.993…, which is formatted as "050.0".
                            LifeTimeStrMA = (value / 150d).ToString("000.0", Cinfo);
                            readMA =  true;
                        }
                        //残量MB
                        if (TCP.Read_Parameter_Single(20, 22, 2, out value))
                        {
                            LifeTimeStrMB = (value / 150d).ToString("000.0", Cinfo);
                            readMB = true;
                        }
                    }
                    TCP.Closed();
                    // The write dialog opens only when both MA and MB have been read, and it is
                    // given the current values as text.
                    if (readMA && readMB)
                    {
                        var lifeTimeWrite = new frmLifeTimeWrite(IPStr, LifeTimeStrMA, LifeTimeStrMB);
                        lifeTimeWrite.Text = IPStr;
                        lifeTimeWrite.ShowDialog();
                        // ShowDialog blocks until the dialog is dismissed; the handler then
                        // returns without reloading the list.
                        lifeTimeWrite.Close();
                        return;
                    }
                    // Retry runs the loop again with a fresh connection; Cancel leaves without
                    // opening the dialog.
                    if (MessageBox.Show("Read Failed", "Error", MessageBoxButtons.RetryCancel) == DialogResult.Cancel) return;
                } while (true);
            }
            else
            {
                MessageBox.Show("Cannot detect the IB-E.", "Error");
            }
        }

        /// <summary>
        /// ロジック情報ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LogicName first holds the name in the node's header, later the backup's name, and
            // finally the name under which the logic is stored.
            String IP = "";
            String LogicName = "";
            Boolean result = false;

            // No selected row makes the indexer throw, and the handler returns quietly.
            try
            {
                IP = listView1.SelectedItems[0].SubItems[1].Text;                 // IP
            }
            catch
            {
                return;
            }
            // IPアドレス確認
            if (!Monitorclass.ping(IP))
            {
                // 通信できないIPアドレスは抜ける
                return ;
            }
            // LogicPath is the stem shared by the temporary files "_READ.zip" and "_tmp" made
            // below.
            String LogicPath = "";
            DateTime LogicBuildDate = DateTime.MinValue;
            DateTime LogicBackupDateNew = DateTime.Now;         // バックアップロジックファイルの作成時間
            String LogicBackupNameNew = "";                     // バックアップロジックファイルの名前
            Int32 ZipAllLength = 0;
            // The header and the zip information are read on one connection, which is then closed;
            // the download opens the same object again.
            clstcp_com TCP = new clstcp_com(IP);
            TCP.Connect();
            TCP.Read_Header_Information(out LogicName, out LogicBuildDate);
            // A false result means the firmware offers no backup information, and the handler
            // stops with an error.
            result = TCP.Read_Zip_Information(out LogicBackupNameNew, out LogicBackupDateNew, out ZipAllLength);
            System.Console.WriteLine(LogicBackupNameNew + ", " + ZipAllLength);
            TCP.Closed();

            // ロジックバックアップ対応VER確認
            if(!result)
            {
                MessageBox.Show("Logic backup is not supported for this firmware version.", "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An empty name or "NA" means the node holds no backup, so nothing is downloaded.
            if ((LogicBackupNameNew == "") || (LogicBackupNameNew == "NA"))
            {
                // ロジックファイルがない場合はメッセージボックス表示して抜ける
                MessageBox.Show("There is no logic that can be loaded.", IP);
                return;
            }
            // The path uses the header's logic name and is rebuilt below if the user accepts the
            // backup's name.
            LogicPath = frmMain.FilePath + "\\logic\\" + LogicName;

            // バックアップのロジックと差があった場合バックアップでもいいか聞く
            if (LogicName != LogicBackupNameNew || LogicBuildDate != LogicBackupDateNew)
            {
                // A different name or build date between the running logic and the backup is shown
                // side by side, so the user confirms loading the backup.
                switch (MessageBox.Show("Logic\n  Logic name : " + LogicName + "\n" +
                                 "  Build time : " + LogicBuildDate + "\n" +
                                 "Backup\n  Logic name : " + LogicBackupNameNew + "\n" +
                                 "  Build time : " + LogicBackupDateNew + "\n" +
                                 "\n" +
                                 "There is a possibility that the logic and the backup are different.\n" +
                                 "Do you want to load \"" + LogicBackupNameNew + "\" ?", "Confirm load ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.OK:
                        LogicName = LogicBackupNameNew;
                        // The path follows the backup name, so the temporary files take that name.
                        LogicPath = frmMain.FilePath + "\\logic\\" + LogicName;
                        break;
                    default:
                        return;

                }
            }
            else
            {
                // When the header and backup match, only a plain load confirmation is shown.
                switch (MessageBox.Show("Logic name : " + LogicName + "\n" +
                                 "Build time : " + LogicBuildDate + "\n" +
                                 "\n" +
                                 "Do you want to load \"" + LogicName + "\" ?", IP, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.OK:
                        break;
                    default:
                        return;
                }

            }

            //ダウロード処理
            if (result)
            {
                // Reconnects with the same clstcp_com object that was closed after the header
                // read.
                TCP.Connect();
                var zip_bytes = new List<byte>();
                // The double division rounds the block count up: a length of 2.5 blocks makes j
                // run 0, 1 and 2.
                for (double j = 0; j < ZipAllLength / (double)clstcp_com.ZIP_BLOCK; j++)
                {
                    var ZipData = TCP.Read_Zip((Int16)j);

                    // A null block ends the download early, and the size check below then rejects
                    // the partial data.
                    if (ZipData == null) break;
                    zip_bytes.AddRange(ZipData);
                }
                if (zip_bytes.Any())
                {
                    // The data is accepted only when the byte count equals the length the node
                    // reported.
                    if (ZipAllLength == zip_bytes.Count)
                    {
                        //ファイルに出力する
                        using (FileStream fs = new FileStream(LogicPath + "_READ.zip", FileMode.Create))
                        {
                            // The collected bytes are written to "<path>_READ.zip" and then
                            // unpacked to "<path>_tmp"; the zip is deleted whatever the unpack
                            // result.
                            fs.Write(zip_bytes.ToArray(), 0, ZipAllLength);
                            fs.Close();
                        }
                        result = clsZip.Decompression(LogicPath + "_READ.zip", LogicPath + "_tmp", "");
                        System.IO.File.Delete(LogicPath + "_READ.zip");
                    }
                    else
                    {
                        // A size mismatch is logged to the console and sets result to false, which
                        // leads to the "Faild." message.
                        Console.WriteLine("ダウンロードしたデータ数が一致していない");
                        result = false;

                    }
                }
                else
                {
                    // No bytes at all also sets result to false.
                    Console.WriteLine("データがない");
                    result = false;
                }
                // The connection is closed whether or not the download succeeded.
                TCP.Closed();
            }

            //新：ロード処理
            clsLDData ld_backup = null;
            // The logic is deserialized only if the download and unpack worked.
            if (result)
            {
                // ロジック読込み
                BinaryFormatter f = new BinaryFormatter();
                // The binder chooses the type that each serialized type name is bound to during
                // deserialization.
                f.Binder = new clsLDDataBinder();
                try
                {
                    using (FileStream fs = new FileStream(LogicPath + "_tmp", FileMode.Open))
                    {
                        // The stored name is taken from the logic itself, so it can differ from
                        // the name reported by the node.
                        ld_backup = (clsLDData)f.Deserialize(fs);
                        LogicName = ld_backup.Name;
                        // 赫夜・小型で無駄生成された値を削除
                        Program.App.OldLogic_Additional_Data(ref ld_backup);

                        // ファイルクローズ
                        fs.Close();
                        // The temporary file is deleted only after a successful load; if any step
                        // throws, the catch skips this delete.
                        System.IO.File.Delete(LogicPath + "_tmp");
                    }
                }
                catch
                {
                    // Any failure in reading, converting or deleting sets result to false, so no
                    // logic is stored.
                    result = false;
                }
            }

        //ロジック上書きの表示
            if (result)
            {
                // ロジック名が重複してるとき
                int store_action = 2;
                // store_action stays 2 (add new) when the name is free, becomes 1 (replace) on
                // Yes, and becomes 0 (abort) on Cancel or a cancelled rename.
                while (share.ld_list.ContainsKey(LogicName))
                {
                    // Yes replaces the existing logic, No asks for a new name, and Cancel gives
                    // up.
                    var answer = MessageBox.Show("Logic name : \"" + LogicName + "\"\n" +
                        "The logic with the same name already exists.\n" +
                        "Do you want to replace it?", "Confirm File Replace", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    //上書き
                    if (answer == DialogResult.Yes)
                    {
                        // Replace keeps the existing key and swaps in the downloaded logic below.
                        store_action = 1;
                        break;
                    }
                    else if (answer == DialogResult.No)
                    {
                        // rename_formのインスタンスを作成する

                        var rename_form = new frmInformation(ld_backup.Name, ld_backup.created_date, ld_backup.build_date, ld_backup.logic_size, ld_backup.writer_name, true);
                        try
                        {
                            if (rename_form.ShowDialog() == DialogResult.OK)
                            {
                                // The new name is applied to both the key and the logic, and the
                                // loop checks it again for duplicates.
                                LogicName = rename_form.logic_name;
                                ld_backup.Name = LogicName;
                                // continue goes back to the ContainsKey test, so a renamed entry
                                // is never added under a name already in use.
                                continue;
                            }
                            else
                            {
                                store_action = 0;
                                break;
                            }
                        }
                        finally
                        {
                            // The rename dialog is disposed on every path, including continue and
                            // break.
                            rename_form.Dispose();
                        }

                    }
                    else
                    {
                        store_action = 0;
                        break;
                    }
                }

                // Every case returns, so the failure message below is reached only when result is
                // false.
                switch (store_action)
                {
                    // An aborted store ends the handler without any message.
                    case 0:
                        return;
                    case 1:
                        // Open MDI child windows whose title is this logic name are closed before
                        // their logic is replaced.
                        foreach (var form in Program.App.MdiChildren)
                        {
                            if (form.Text == LogicName)
                            {
                                form.Close();
                            }
                        }
                        // Replacing an existing key does not call Tree_Refresh, because the name
                        // is already in the tree.
                        share.ld_list[LogicName] = ld_backup;
                        MessageBox.Show("Completed.");
                        return;
                    case 2:
                        // Stored under ld_backup.Name, which equals LogicName after any rename,
                        // and then the logic tree is refreshed.
                        share.ld_list.Add(ld_backup.Name, ld_backup);
                        MessageBox.Show("Completed.");
                        Program.App.Tree_Refresh();
                        return;
                }
            }
            // Reached after a failed download, size check, unpack or deserialization.
            MessageBox.Show("Faild.");
        }
    }
}
