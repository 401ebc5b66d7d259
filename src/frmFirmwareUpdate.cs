/*
 * Finds devices on a chosen local network by UDP broadcast, lets the user choose which hosts to
 * update, and passes a firmware image to a background worker. The Discovery button starts a
 * listener thread through a delegate. That thread sends up to three broadcasts and hands each
 * 20-byte reply to udp_OnRcv, which groups hosts under an "a.b.c.xx" key in the shared
 * CNetworkState.node_list and queues a combo box refresh on the UI thread. Choosing a network
 * colors the numbered labels in groupBox2, and those colors are read back to build the target
 * list. The file buttons check a binary for marker bytes before enabling an update button, and the
 * update buttons start backgroundWorker1 with the file bytes and a Mode value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Windows;
using System.IO;
namespace LDProgrammer
{
    public partial class frmFirmwareUpdate : Form
    {

        #region member variable
        #region UDP

        /// <summary>
        /// Loop flag for the listener in UdpConnect; the listener sets it to true on start and
        /// clears it in its finally block, and btn_Discovery_Click starts a new listener only while
        /// it is false.
        /// </summary>
        bool udpconnect;

        /// <summary>
        /// Holds the delegate whose BeginInvoke runs UdpConnect on a thread-pool thread, so the
        /// receive loop never blocks the UI thread.
        /// </summary>
        ThreadMethodDelegate threadMethodDelegate;
        /// <summary>
        /// Paces the discovery broadcasts; the listener resets and restarts it after each send and
        /// waits until more than 300 ms have passed before the next one.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Addresses already handled in the current discovery round, so a device that answers more
        /// than one broadcast is recorded once; it is cleared on each Discovery click.
        /// </summary>
        List<IPAddress> discovery_result = new List<IPAddress>();
        /// <summary>
        /// Target hosts keyed by host number (the last octet), kept in ascending order by
        /// SortedList and rebuilt by Create_FirmwareUpdate_List before each update.
        /// </summary>
        SortedList<int, Result> firmware_result = new SortedList<int, Result>();
        /// <summary>
        /// Broadcasts still to send; the UI thread sets it to 3 on Discovery and the listener
        /// thread counts it down, one per paced send.
        /// </summary>
        int send_counter;
        CUdpComm udp;
        /// <summary>
        /// Network prefix with a trailing dot, such as "192.168.1." made from the combo text
        /// "192.168.1.xx".
        /// </summary>
        string network_address = "";
        /// <summary>
        /// Starts at 0; the update buttons set it to 1 for the first file type and 2 for the second
        /// before they start backgroundWorker1.
        /// </summary>
        byte Mode = 0;
        /// <summary>
        /// Local address text recorded at the last Discovery click.
        /// </summary>
        string gatewayIPAddress_old = "";
        /// <summary>
        /// Eight bytes taken right after the first "Ver_" in the second file type, or null when
        /// that marker is absent.
        /// </summary>
        byte[] R8cVersion = null;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Each label in this group box whose text parses to a nonzero integer acts as a host cell:
        /// its number is matched against the discovered hosts and its back color marks whether it
        /// is a target.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label225;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label256;
        private System.Windows.Forms.Label label224;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox_iplist;
        private System.Windows.Forms.Label label255;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label254;
        private System.Windows.Forms.Label label222;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label253;
        private System.Windows.Forms.Label label221;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label252;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label251;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label250;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label249;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label248;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label247;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label246;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label245;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label244;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label243;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label242;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label241;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label240;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label239;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label238;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label237;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label236;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label235;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label234;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label233;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label232;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label231;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label230;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label229;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label228;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label226;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbox_GatewayIpAddress;
        private System.Windows.Forms.Button btn_Discovery;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_nxp_uppdate;
        private System.Windows.Forms.Button button_nxp_file;
        private System.Windows.Forms.TextBox textBox_nxp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_r8_file;
        private System.Windows.Forms.Button button_r8_update;
        private System.Windows.Forms.TextBox textBox_r8;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label_color1;
        private System.Windows.Forms.Label label_color3;
        private System.Windows.Forms.Label label_color2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_color3_comment;
        private System.Windows.Forms.Label label_color2_comment;
        private System.Windows.Forms.Label label_color1_comment;

        #endregion

        public frmFirmwareUpdate()
        {
            InitializeComponent();
        }

        #region method

        /// <summary>
        /// Runs on a worker thread until udpconnect is cleared or an exception ends the loop; the
        /// port is both the local bind port and the source of received replies.
        /// </summary>
        public void UdpConnect(int port)
        {
            string pc_ip = "";
            // The combo box must be read on the UI thread, so Invoke blocks here until the UI
            // thread has copied the text.
            this.Invoke(
                    new System.Action(
                    delegate
                    {
                        pc_ip = cmbox_GatewayIpAddress.Text;
                    }));
            // Binds to the selected local address; IPAddress.Parse throws on text that is not an
            // address, and then the method fails before the try block, so udpconnect stays false.
            UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(pc_ip), port));
            // Receive overwrites this endpoint with the sender of each datagram, so after a read
            // it holds the replying device.
            IPEndPoint sender = new IPEndPoint(IPAddress.Broadcast, port);
            udpconnect = true;
            byte[] receive_data = new byte[1024];
            try
            {
                // The loop polls with no sleep, checking for incoming data and a due broadcast on
                // each pass.
                while (udpconnect)
                {
                    // Available is checked first so Receive, which blocks, is only called when a
                    // datagram is already waiting.
                    if (udpClient.Available > 0)
                    {
                        receive_data = udpClient.Receive(ref sender);
                        // Only 20-byte datagrams count as discovery replies; the 4-byte probe this
                        // loop broadcasts, or any other size, is dropped.
                        if (receive_data.Length == 20)
                        {
                            udp_OnRcv(sender.Address, receive_data, CUdpComm.Enum_UdpType.Discovery_3);
                        }
                    }
                    if (send_counter > 0)
                    {
                        // The first send is immediate because the stopwatch is not running yet;
                        // later sends wait more than 300 ms. With send_counter 3, probes go out at
                        // about 0, 300 and 600 ms.
                        if (!sw.IsRunning || (sw.IsRunning && sw.ElapsedMilliseconds > 300))
                        {
                            byte[] data = { 0xFF, 0xFF, 0xFF, 0xFF };
                            // Sent to CUdpComm.Port rather than the port parameter; the two are
                            // the same only when the caller passes CUdpComm.Port, as
                            // btn_Discovery_Click does.
                            udpClient.Send(data, 4, new IPEndPoint(IPAddress.Broadcast, CUdpComm.Port));
                            send_counter--;
                            sw.Reset();
                            sw.Start();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Cleared on any exit, so a later Discovery starts the listener again.
                udpconnect = false;
                udpClient.Close();
            }
        }



        #endregion
        /// <summary>
        /// Reports whether the ASCII bytes of strSearch occur anywhere in bData, by asking
        /// ReadMemoryStream for a match position and treating anything but -1 as found.
        /// </summary>
        public bool SearchStringFromBinary(byte[] bData, string strSearch)
        {
            bool b = false;
            MemoryStream ms = new MemoryStream(bData);
            byte[] cmpData = Encoding.ASCII.GetBytes(strSearch);
            int nRes = ReadMemoryStream(ref ms, cmpData, cmpData.Length, 0);
            if (nRes != -1)
            {
                b = true;
            }
            ms.Close();
            ms.Dispose();
            return b;
        }
        /// <summary>
        /// Same test as the string overload, but for a raw byte pattern such as a binary signature.
        /// </summary>
        public bool SearchStringFromBinary(byte[] bData, byte[] search)
        {
            bool b = false;
            MemoryStream ms = new MemoryStream(bData);
            int nRes = ReadMemoryStream(ref ms, search, search.Length, 0);
            if (nRes != -1)
            {
                b = true;
            }
            ms.Close();
            ms.Dispose();
            return b;
        }
        /// <summary>
        /// Returns the position just after the first match, not its start; for "Ver_" found at
        /// index 10 it returns 14, so the next byte read is the one after the underscore.
        /// </summary>
        public int SearchStringIndexFromBinary(byte[] bData, string strSearch)
        {
            MemoryStream ms = new MemoryStream(bData);
            byte[] cmpData = Encoding.ASCII.GetBytes(strSearch);
            int nRes = ReadMemoryStream(ref ms, cmpData, cmpData.Length, 0);
            ms.Close();
            ms.Dispose();
            return nRes;
        }

        /// <summary>
        /// Scans ms from nOffSet for bCmp and returns the stream position right after the first
        /// full match, or -1 if there is none. For example, searching "AB" in "xAB" gives 3. It
        /// needs nCompLength &gt;= 1. A one-byte pattern leaves patternTail empty, and CompareArray treats
        /// two empty arrays as equal, so a single byte matches on its first byte alone.
        /// </summary>
        public int ReadMemoryStream(ref MemoryStream ms, byte[] bCmp, int nCompLength, int nOffSet)
        {
            int nRes = -1;
            // One-byte buffer for scanning the stream for the pattern's first byte.
            byte[] buff = new byte[1];
            // readTail receives the bytes after a candidate first byte, and patternTail holds bCmp
            // without its first byte, so the two can be compared with CompareArray.
            byte[] readTail = new byte[nCompLength - 1];
            byte[] patternTail = new byte[nCompLength - 1];
            for (int i = 1; i < nCompLength; i++)
            {
                patternTail[i - 1] = bCmp[i];
            }
            int k = nOffSet;
            do
            {
                // Read returns 1 while bytes remain and 0 at the end, so k advances only over
                // bytes really read; the Seek keeps the stream position in step with k.
                k += ms.Read(buff, 0, 1);
                ms.Seek(k, SeekOrigin.Begin);
                if (buff[0] == bCmp[0])
                {
                    // Reads the rest of the candidate match; near the end of the stream fewer
                    // bytes come back, and the nRead check below rejects that short tail.
                    int nRead = ms.Read(readTail, 0, nCompLength - 1);
                    k += nRead;
                    ms.Seek(k, SeekOrigin.Begin);
                    if (nRead == nCompLength - 1 && CompareArray(readTail, patternTail))
                    {
                        // k now points just past the last matched byte, which becomes the result.
                        nRes = k;
                        break;
                    }
                    else
                    {
                        // Rewinds to the byte after the candidate start so overlapping matches are
                        // not skipped. Searching "AB" in "AAB": the first 'A' is read (k=1), the
                        // tail read gets 'A' (k=2), the mismatch rewinds k to 1, the next 'A' is
                        // read (k=2), the tail gets 'B' (k=3), and 3 is returned.
                        k -= nRead;
                        ms.Seek(k, SeekOrigin.Begin);
                        if (k >= ms.Length)
                        {
                            break;
                        }
                    }
                }
            } while (k < ms.Length);

            return nRes;
        }

        /// <summary>
        /// Byte-by-byte equality: false if either array is null or the lengths differ, true for two
        /// empty arrays, and it stops at the first differing byte.
        /// </summary>
        public bool CompareArray(byte[] bytSrc, byte[] bytDest)
        {
            if (bytSrc == null || bytDest == null)
            {
                return false;
            }

            if (bytSrc.Length != bytDest.Length)
            {
                return false;
            }

            int nLength = bytSrc.Length;
            bool result = true;
            for (int i = 0; i < nLength; i++)
            {
                if (bytSrc[i] != bytDest[i])
                {
                    result = false;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Skip and Take never throw on short input, so a range running past the end gives fewer
        /// than length bytes, or an empty array.
        /// </summary>
        private byte[] GetRange(byte[] ary1, int start, int length)
        {
            return ary1.Skip(start).Take(length).ToArray();
        }

        /// <summary>
        /// Loads a whole file into bData with one Read call; any exception, such as a missing or
        /// locked file, makes it return false, and the file stream is then not closed here.
        /// </summary>
        private bool ReadBinFile(string strFileName, ref byte[] bData)
        {
            bool ok = false;
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                bData = new byte[fs.Length];
                fs.Read(bData, 0, bData.Length);
                fs.Close();
                ok = true;
            }
            catch (Exception)
            {

            }

            return ok;
        }

        /// <summary>
        /// Saves the current text in Tag on entering the box so Leave can restore it.
        /// </summary>
        private void cmbox_GatewayIpAddress_Enter(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            cmb.Tag = cmb.Text;
        }

        private void cmbox_GatewayIpAddress_Leave(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Text typed into the box is accepted only when it exactly matches an item, which Load
            // fills with this machine's IPv4 addresses.
            if (cmb.Items.IndexOf(cmb.Text) == -1)
            {
                //ネットワークインターフェイス一覧にない入力値が来たら古いのに戻す
                cmb.Text = (string)cmb.Tag;
            }
        }

        /// <summary>
        /// Fills the local-address list from the host's own DNS entry, so the listener can bind to
        /// one specific interface.
        /// </summary>
        private void frmFirmwareUpdate_Load(object sender, EventArgs e)
        {
            //自分自身のホスト名取得
            string hostname = Dns.GetHostName();
            //ホスト名からIPAddress[]を取得
            IPAddress[] addressList = Dns.GetHostAddresses(hostname);
            //IPAddress[]の要素とIPアドレス文字列を表示
            foreach (IPAddress address in addressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)        //IPv4
                {
                    cmbox_GatewayIpAddress.Items.Add(address.ToString());
                }
            }
            // Selects the first IPv4 address; if none was found the list is empty and setting
            // index 0 throws.
            cmbox_GatewayIpAddress.SelectedIndex = 0;
        }

        private void btn_Discovery_Click(object sender, EventArgs e)
        {
            // The handler unhooks itself and disables the button while it runs, and every exit
            // path below hooks it back and enables it again.
            btn_Discovery.Click -= btn_Discovery_Click;
            btn_Discovery.Enabled = false;
            if (cmbox_GatewayIpAddress.Text == "")
            {
                MessageBox.Show("IP Address is not inputted.");
                // Setting DialogResult to None keeps a modal form open after this click.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                btn_Discovery.Enabled = true;
                btn_Discovery.Click += new EventHandler(btn_Discovery_Click);
                return;
            }

            // Replaces the shared static node list, so hosts from an earlier discovery, possibly
            // on another interface, are dropped before new replies arrive.
            CNetworkState.node_list = new SortedList<string, List<int>>();
            comboBox_iplist.Items.Clear();
            comboBox_iplist.Text = "";
            comboBox_iplist.Tag = "";
            NetworkList_Clear();
            progressBar1.Value = 0;

            discovery_result.Clear();
            // Starts a listener only when none is running; a running listener stays bound to the
            // address chosen when it started, even if the combo box now shows another one.
            if (!udpconnect)
            {
                threadMethodDelegate = new ThreadMethodDelegate(UdpConnect);
                threadMethodDelegate.BeginInvoke(CUdpComm.Port, null, null);
            }
            // Setting the counter is what triggers the broadcasts; the running listener sees it on
            // its next pass and sends three probes about 300 ms apart.
            this.send_counter = 3;
            this.gatewayIPAddress_old = cmbox_GatewayIpAddress.Text;

            btn_Discovery.Enabled = true;
            btn_Discovery.Click += new EventHandler(btn_Discovery_Click);
        }

        private void udp_OnRcv(IPAddress ipAddress, byte[] bData, CUdpComm.Enum_UdpType enumUdpType)
        {
            // Duplicate replies from one device in the same round stop here, before any parsing or
            // UI work.
            if (!discovery_result.Contains(ipAddress))
            {
                discovery_result.Add(ipAddress);

                //combobox
                string res = ipAddress.ToString();
                // Expects a dotted IPv4 string with four parts; the last part becomes the host
                // number and the first three form the network key.
                string[] ip_oct = res.Split('.');
                string net_adr = ip_oct[0] + "." + ip_oct[1] + "." + ip_oct[2] + ".xx";
                if (!CNetworkState.node_list.ContainsKey(net_adr))
                {
                    CNetworkState.node_list.Add(net_adr, new List<int>());
                }
                int host_adr = Convert.ToInt32(ip_oct[3]);
                if (!CNetworkState.node_list[net_adr].Contains(host_adr))
                {
                    CNetworkState.node_list[net_adr].Add(host_adr);
                }

                // Combo box items may only be changed on the UI thread, so the refresh is queued
                // there with BeginInvoke and the listener does not wait for it.
                this.BeginInvoke(new System.Action(ComboBox_Item_Update));

            }
        }

        /// <summary>
        /// Runs on the UI thread. Adds each network key not yet listed, so repeated calls add
        /// nothing twice, and it enables the host grid even when no node was found.
        /// </summary>
        void ComboBox_Item_Update()
        {
            if (CNetworkState.node_list.Any())
            {
                foreach (var node in CNetworkState.node_list)
                {
                    //Comboboxに追加
                    string net_addr = node.Key;
                    if (!comboBox_iplist.Items.Contains(net_addr))
                    {
                        comboBox_iplist.Items.Add(net_addr);
                    }
                }
            }
            groupBox2.Enabled = true;
        }


        /// <summary>
        /// Colors each host label for the chosen network: CornflowerBlue when its number was
        /// discovered, DarkGray when not. Labels whose text is not a number give 0 and are left as
        /// they are.
        /// </summary>
        private void comboBox_iplist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_iplist.Text != "")
            {
                string key = comboBox_iplist.Text;
                if (CNetworkState.node_list.ContainsKey(key))
                {
                    int[] host_array = CNetworkState.node_list[key].ToArray();

                    foreach (var ctrl in groupBox2.Controls)
                    {
                        if (ctrl is Label)
                        {
                            Label lbl = (Label)ctrl;
                            int host_num = 0;
                            try
                            {
                                host_num = Convert.ToInt32(lbl.Text);

                            }
                            catch
                            { }
                            if (host_num != 0)
                            {
                                if (host_array.Contains(host_num))
                                {
                                    lbl.BackColor = Color.CornflowerBlue;

                                }
                                else
                                {
                                    lbl.BackColor = Color.DarkGray;
                                }

                            }
                        }
                    }

                    // Both firmware groups are enabled only after a known network key is chosen,
                    // so an update cannot start before discovery has produced a host list.
                    groupBox3.Enabled = true;
                    groupBox4.Enabled = true;

                    // The legend colors match the label colors used above and in
                    // Create_FirmwareUpdate_List, where only CornflowerBlue labels become targets.
                    label_color1.BackColor = Color.CornflowerBlue;
                    label_color1_comment.Text = "Connect (Update)";

                    label_color2.BackColor = Color.White;
                    label_color2_comment.Text = "Connect (No Update)";

                    label_color3.BackColor = Color.DarkGray;
                    label_color3_comment.Text = "Disconnect";

                }
            }
        }

        /// <summary>
        /// Accepts a file for the first update path only if it contains "IB-E01"; the button's Tag
        /// then records "VER_1B" if that marker is present and "VER_02" otherwise.
        /// </summary>
        private void button_nxp_file_Click(object sender, EventArgs e)
        {
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                byte[] bData = null;
                // When the file cannot be read, nothing is shown and the earlier selection stays
                // as it was.
                bool res = ReadBinFile(openFileDialog1.FileName.Trim(), ref bData);
                if (res == true)
                {
                    if (SearchStringFromBinary(bData, "IB-E01"))
                    {
                        if (SearchStringFromBinary(bData, "VER_1B"))
                        {
                            button_nxp_uppdate.Tag = "VER_1B";
                        }
                        else
                        {
                            button_nxp_uppdate.Tag = "VER_02";
                        }
                        textBox_nxp.Text = openFileDialog1.FileName;
                        button_nxp_uppdate.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("The selected file is not supported.");
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a file for the second update path only if it holds a fixed seven-byte signature
        /// and one of three version markers, checked in order.
        /// </summary>
        private void button_r8_file_Click(object sender, EventArgs e)
        {
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                byte[] bData = null;
                bool res = ReadBinFile(openFileDialog1.FileName.Trim(), ref bData);
                if (res == true)
                {
                    if (SearchStringFromBinary(bData, new byte[] { 0x52, 0xFF, 0xC6, 0x38, 0xFF, 0xC6, 0x43 }))
                    {
                        // Order decides the tag when several markers are present: "Ver_9A" beats
                        // "Ver_9B", which beats "IB_E03"; "IB_E03" maps to the tag "Ver_0".
                        if (SearchStringFromBinary(bData, "Ver_9A"))
                        {
                            button_r8_update.Tag = "Ver_9A";
                        }
                        else if (SearchStringFromBinary(bData, "Ver_9B"))
                        {
                            button_r8_update.Tag = "Ver_9B";
                        }
                        else if (SearchStringFromBinary(bData, "IB_E03"))
                        {
                            button_r8_update.Tag = "Ver_0";
                        }
                        else
                        {
                            MessageBox.Show("The selected file is not supported.");
                            // Setting res to false here keeps the path box and Update button
                            // unchanged for a file with the signature but no known marker.
                            res = false;
                        }
                        if (res == true)
                        {
                            textBox_r8.Text = openFileDialog1.FileName;
                            button_r8_update.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("The selected file is not supported.");
                    }
                }
            }
        }

        /// <summary>
        /// Builds firmware_result from the labels that are CornflowerBlue, each with Result.Non,
        /// and returns whether at least one host was chosen.
        /// </summary>
        private bool Create_FirmwareUpdate_List()
        {
            // "192.168.1.xx" becomes "192.168.1." here; only "xx" is removed, so the trailing dot
            // stays for adding a host number.
            network_address = comboBox_iplist.Text.Replace("xx", "").Trim();
            firmware_result.Clear();
            try
            {
                foreach (var ctrl in groupBox2.Controls)
                {
                    if (ctrl is Label)
                    {
                        Label lbl = (Label)ctrl;
                        int host_num = 0;
                        try
                        {
                            host_num = Convert.ToInt32(lbl.Text);
                        }
                        catch
                        { }
                        if (host_num != 0)
                        {
                            // The label color is the only record of which hosts are chosen, so any
                            // code that changes these colors changes the update targets.
                            if (lbl.BackColor == Color.CornflowerBlue)
                            {
                                // A second label with the same number adds no second entry, since
                                // the key is checked first.
                                if (!firmware_result.ContainsKey(host_num))
                                {
                                    firmware_result.Add(host_num, Result.Non);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            if (firmware_result.Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Acts as Start or Cancel depending on its caption: "Update" starts an update, and any
        /// other caption asks to cancel the background work.
        /// </summary>
        private void button_nxp_uppdate_Click(object sender, EventArgs e)
        {
            if (button_nxp_uppdate.Text == "Update")
            {
                if (textBox_nxp.Text != "")
                {
                    try
                    {
                        // If udp is null, this call throws and the empty catch ignores it, so the
                        // step is skipped.
                        udp.Close();
                        udp = null;
                    }
                    catch
                    {
                    }
                    if (Create_FirmwareUpdate_List())
                    {
                        // Nothing is sent to devices until the user confirms; Cancel leaves the
                        // list built but starts nothing.
                        if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("Make sure disconnected I/O Connection.\r\nThe Ladder program will be stopped while updating the firmware.\r\nClick OK to updating the firmware", "Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        {
                            // Broadcasts a Stop message from the selected local address to all
                            // devices before any firmware is sent.
                            CUdpComm.Send_Network_Message(CUdpComm.NMT.Stop, IPAddress.Broadcast, cmbox_GatewayIpAddress.Text);
                            byte[] bData = null;
                            // The return value is not checked; the null test on bData below
                            // decides whether the update starts.
                            ReadBinFile(textBox_nxp.Text, ref bData);

                            if (bData != null)
                            {
                                // Mode must be set before RunWorkerAsync so the worker can tell
                                // which update path started it.
                                Mode = 1;
                                backgroundWorker1.RunWorkerAsync(bData);
                                Change_Update_Mode(true);
                            }
                        }
                    }
                }
            }
            else
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you shre to cancel firmware update?", "Fimrware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    // CancelAsync only requests cancellation; the button is disabled so the
                    // request cannot be repeated while the worker finishes.
                    backgroundWorker1.CancelAsync();
                    button_nxp_uppdate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same Start or Cancel flow as the first update button, but with Mode 2 and a version tag
        /// read from the file.
        /// </summary>
        private void button_r8_update_Click(object sender, EventArgs e)
        {
            if (button_r8_update.Text == "Update")
            {
                if (textBox_r8.Text != "")
                {
                    try
                    {
                        udp.Close();
                        udp = null;
                    }
                    catch
                    {
                    }
                    if (Create_FirmwareUpdate_List())
                    {
                        if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("Make sure disconnected I/O Connection.\r\nThe Ladder program will be stopped while updating the firmware.\r\nClick OK to updating the firmware", "Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        {
                            CUdpComm.Send_Network_Message(CUdpComm.NMT.Stop, IPAddress.Broadcast, cmbox_GatewayIpAddress.Text);
                            byte[] bData = null;
                            ReadBinFile(textBox_r8.Text, ref bData);

                            if (bData != null)
                            {
                                Mode = 2;
                                backgroundWorker1.RunWorkerAsync(bData);

                                // The index points just past "Ver_", so for a file holding
                                // "Ver_9A" the eight bytes copied begin with "9A"; fewer than
                                // eight come back if the file ends sooner.
                                int versionIndex = SearchStringIndexFromBinary(bData, "Ver_");
                                if (versionIndex >= 0)
                                {
                                    R8cVersion = GetRange(bData, versionIndex, 8);
                                }
                                else
                                {
                                    R8cVersion = null;
                                }
                                Change_Update_Mode(true);
                            }
                        }
                    }
                }
            }
            else
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Do you really want to cancel firmware update?", "Fimrware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    // CancelAsync only requests cancellation, and the button stays disabled so the
                    // request cannot be sent again.
                    backgroundWorker1.CancelAsync();
                    button_r8_update.Enabled = false;
                }
            }
        }
    }
}
