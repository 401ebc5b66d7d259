/*
 * Drives the Information window end to end. Each test starts an IbeNode on a loopback address and
 * the configured port, then builds a main window whose single network lists that address. It opens
 * Information from the menu and reads the ListView rows back as pipe-joined strings. Open and
 * Reload both wait for the window's background worker to go idle before reading, because that
 * worker fills the rows. Context-menu actions are clicked by their visible text, and modal boxes
 * and dialogs are answered through DialogWatcher. Every started node is stopped in finally, so a
 * failed assertion does not leave it listening.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IbeDevice;
using Xunit;
using static LDProgrammer.Tests.Fields;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// The Information window (frmLifeTime), opened from the main window, against stand-in nodes.
    /// </summary>
    public class InformationTests
    {
        /// <summary>
        /// Read once from the test assembly's app settings. int.Parse throws if the DevicePort key
        /// is missing, which fails every test in the class when the type initializes.
        /// </summary>
        internal static readonly int Port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);

        /// <summary>Starts a stand-in node on ip.</summary>
        internal static IbeNode Node(string ip)
        {
            // Each node listens on its own loopback address, so every test can share the one
            // configured port.
            var node = new IbeNode(ip, Port);
            node.Start();
            return node;
        }

        /// <summary>A main window whose network 127.0.0.0 holds a node for each ip.</summary>
        internal static frmMain Main(params string[] ips)
        {
            var main = new frmMain();
            // Keyed by the address's last octet, so entries iterate in ascending host order; a
            // repeated address overwrites its earlier entry.
            var list = new SortedDictionary<int, clsNodeProperty>();
            foreach (string ip in ips)
            {
                list[int.Parse(ip.Split('.')[3])] = new clsNodeProperty(1) { IP_Address = ip, Network_Address = "127.0.0.0" };
            }
            // Replaces any network already stored under this key. Tree_Refresh then rebuilds the
            // tree from network_list before the window is shown.
            main.share.network_list["127.0.0.0"] = list;
            main.Tree_Refresh();
            main.Show();
            return main;
        }

        /// <summary>Opens Information from the main menu and waits until its reload is done.</summary>
        static ListView Open(frmMain main, out frmLifeTime info)
        {
            // The click opens the window as an MDI child. Last picks the newest one if earlier
            // Information windows are still open.
            main.informationToolStripMenuItem.PerformClick();
            info = main.MdiChildren.OfType<frmLifeTime>().Last();
            Wait(info);
            return Get<ListView>(info, "listView1");
        }

        static void Wait(frmLifeTime info)
        {
            // Blocks until the worker that fills the list stops. DoEvents then pumps queued window
            // messages, so updates posted from the worker are applied before any row is read.
            DialogWatcher.WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>(info, "backgroundWorker1").IsBusy);
            Application.DoEvents();
        }

        /// <summary>
        /// Joins every column of row i with '|', so one string comparison checks the whole row,
        /// including the dashes shown for missing values.
        /// </summary>
        static string Row(ListView list, int i) =>
            string.Join("|", list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

        static ToolStripMenuItem Menu(frmLifeTime info, string text)
        {
            // Searches the top-level context-menu items and one level of their drop-down items,
            // returning the first whose text matches exactly. Deeper submenus are not searched,
            // and First throws if nothing matches.
            var items = Get<ContextMenuStrip>(info, "contextMenuStrip1").Items.OfType<ToolStripMenuItem>();
            return items.Concat(items.SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>())).First(i => i.Text == text);
        }

        [Fact]
        public void Reload_ShowsEachNodesInformation()
        {
            var node = Node("127.0.0.31");
            try
            {
                node.LogicName = "Conveyor1";
                node.BuildTime = new DateTime(2021, 3, 4, 5, 6, 7);
                var main = Main("127.0.0.31");
                var list = Open(main, out var info);
                // The expected serial and MAC end in 1F, which is the host octet 31 in hex. The
                // build time is expected as DateTime.ToString under the current culture.
                Assert.Equal("Connected|127.0.0.31|Conveyor1|" + node.BuildTime + "|100%|100%|1500001F|0A05|0102|85|03|02-00-5E-10-00-1F", Row(list, 0));

                // MB's life time reads from parameter 20-22: 7499 / 150 is 49.99, and the column
                // shows the truncated 049% rather than 050%. The node is already running, so the
                // change is made while holding its lock.
                lock (node) node.Params[(20, 22)] = 7499;
                // Reload reruns the background read, so it needs the same Wait before the row is
                // checked.
                Menu(info, "Reload").PerformClick();
                Wait(info);
                Assert.Equal("Connected|127.0.0.31|Conveyor1|" + node.BuildTime + "|100%|049%|1500001F|0A05|0102|85|03|02-00-5E-10-00-1F", Row(list, 0));
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void Formats_VersionsFallBackToTheLongValues_SwitchesAreMasked()
        {
            var node = Node("127.0.0.32");
            try
            {
                // Serial: 0xAB is padded to eight hex digits, giving 000000AB.
                node.Params[(23, 8)] = 0xAB;
                node.Params[(24, 1)] = 0;           // -> 24-11 with its low 16 bits 0: upper half
                node.Params[(24, 11)] = 0x12340000;
                // A nonzero 24-2 is shown directly, padded to four digits as 0007.
                node.Params[(24, 2)] = 0x7;
                node.Params[(24, 3)] = 0;           // -> 24-13, all 8 digits
                node.Params[(24, 13)] = 0x12345678;
                // 0x73 is binary 0111 0011; keeping its low 5 bits leaves 0x13, shown as 13.
                node.Params[(24, 4)] = 0x73;        // bit 7 clear: low 5 bits
                // Each MAC byte is printed as two uppercase hex digits, joined by dashes.
                node.Mac = new byte[] { 0xA, 0xB, 0xC, 0xD, 0xE, 0xF };
                var main = Main("127.0.0.32");
                var list = Open(main, out _);
                // Logic name and build date show '-' because neither was set on this node.
                Assert.Equal("Connected|127.0.0.32|-|-|100%|100%|000000AB|1234|0007|12345678|13|0A-0B-0C-0D-0E-0F", Row(list, 0));
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void UnreachableNode_IsDisconnected_AndItsMenusSayCannotDetect()
        {
            // no stand-in plays 127.0.0.33
            var main = Main("127.0.0.33");
            var list = Open(main, out var info);
            // Nothing listens on this address, so the read fails and every column after the
            // address shows '-'.
            Assert.Equal("Disconnected|127.0.0.33|-|-|-|-|-|-|-|-|-|-", Row(list, 0));
            // The menu actions work on the selected row, so a row must be selected before
            // clicking.
            list.Items[0].Selected = true;
            // Yes lets MA pass its confirmation and try the node, which gives the first 'Cannot
            // detect' box. Write Life Time fails with no confirmation, which gives the second.
            using (var w = new DialogWatcher { Answer = t => DialogResult.Yes })
            {
                Menu(info, "MA").PerformClick();
                Menu(info, "Write Life Time").PerformClick();
                Assert.Equal(new[] { "The command can not be canceled.\r\nDo you really want to delete it?", "Cannot detect the IB-E.", "Cannot detect the IB-E." }, w.Messages);
            }
            main.Close();
        }

        [Fact]
        public void ClearLifeTime_OfMotorA_OrB_AfterYes()
        {
            var node = Node("127.0.0.34");
            try
            {
                // Both MA parameters (20-2, 20-3) and both MB parameters (20-22, 20-23) start
                // nonzero, so any clear is visible.
                foreach (int sub in new[] { 2, 3, 22, 23 }) node.Params[(20, sub)] = 1000;
                var main = Main("127.0.0.34");
                var list = Open(main, out var info);
                list.Items[0].Selected = true;
                // Answering No shows only the confirmation and leaves the parameters untouched.
                using (var w = new DialogWatcher { Answer = t => DialogResult.No })
                {
                    Menu(info, "MA").PerformClick();
                    Assert.Single(w.Messages);
                    Assert.Equal(1000ul, node.Params[(20, 2)]);
                    w.Answer = t => DialogResult.Yes;
                    // With Yes, MA zeroes only 20-2 and 20-3. MB, also answered Yes, then zeroes
                    // 20-22 and 20-23.
                    Menu(info, "MA").PerformClick();
                    Assert.Equal(new ulong[] { 0, 0, 1000, 1000 }, new[] { 2, 3, 22, 23 }.Select(s => node.Params[(20, s)]));
                    Menu(info, "MB").PerformClick();
                    Assert.Equal(new ulong[] { 0, 0 }, new[] { 22, 23 }.Select(s => node.Params[(20, s)]));
                }
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void WriteLifeTime_ShowsPercentAndWritesItTimes150()
        {
            var node = Node("127.0.0.35");
            try
            {
                // 11250 / 150 gives the 075.0 the dialog shows for MB. MA is not set here and
                // shows 100.0.
                node.Params[(20, 22)] = 11250;
                var main = Main("127.0.0.35");
                var list = Open(main, out var info);
                list.Items[0].Selected = true;
                var shown = new List<string>();
                // Three entries: a non-number, then an MB above 100.0, then valid values. The
                // first two are refused with a message and the dialog is filled again.
                var typed = new Queue<string[]>(new[] { new[] { "abc", "1" }, new[] { "50", "100.1" }, new[] { "050.5", "0" } });
                using (var w = new DialogWatcher())
                {
                    w.OnForm = f =>
                    {
                        // Fills the dialog only once per showing. The count of messages seen must
                        // equal the count of entries already used (0, then 1, then 2), so repeated
                        // callbacks for the same showing do nothing.
                        if (f is frmLifeTimeWrite && typed.Count > 0 && w.Messages.Count == 3 - typed.Count)
                        {
                            TextBox a = (TextBox)f.Controls.Find("textBox_MA", true)[0], b = (TextBox)f.Controls.Find("textBox_MB", true)[0];
                            shown.Add(f.Text + " " + a.Text + " " + b.Text);
                            string[] next = typed.Dequeue();
                            a.Text = next[0];
                            b.Text = next[1];
                            // The Write click is posted with BeginInvoke, so it runs inside the
                            // dialog's message loop after this callback returns.
                            f.BeginInvoke(new Action(((Button)f.Controls.Find("button_Write", true)[0]).PerformClick));
                        }
                        return null;
                    };
                    Menu(info, "Write Life Time").PerformClick();
                    Assert.Equal("127.0.0.35 100.0 075.0", shown[0]);
                    Assert.Equal(new[] { "Enter a life time from 0.0 to 100.0 %.", "Enter a life time from 0.0 to 100.0 %.", "Write completed successfully." }, w.Messages);
                    // 050.5 % times 150 is 7575, written to MA's 20-2; MB's 0 writes 0 to 20-22.
                    Assert.Equal(7575ul, node.Params[(20, 2)]);
                    Assert.Equal(0ul, node.Params[(20, 22)]);
                }
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void ExportToCsv_WritesTheHeaderAndEveryRow()
        {
            var node = Node("127.0.0.36");
            // A random file name keeps runs from colliding. The file is deleted in finally even if
            // an assertion fails.
            string name = "ldp-info-" + Guid.NewGuid().ToString("N") + ".csv";
            string csv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), name);
            try
            {
                // Only the first address has a running node, so the second is exported as a
                // Disconnected row.
                var main = Main("127.0.0.36", "127.0.0.37");
                var list = Open(main, out var info);
                bool saved = false;
                // Mono's SaveFileDialog: type the name into its file name box, press Save
                using (new DialogWatcher { OnForm = f =>
                {
                    // The flag makes the typing and the Save click happen only once, however often
                    // the dialog is reported.
                    if (!saved)
                    {
                        saved = true;
                        f.BeginInvoke(new Action(() =>
                        {
                            // The filter combo shows a '*.' pattern, so the first combo without
                            // one is taken as the name box.
                            f.Controls.OfType<ComboBox>().First(c => !c.Text.Contains("*.")).Text = name;
                            f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }));
                    }
                    return null;
                } })
                {
                    Menu(info, "Export to CSV").PerformClick();
                }
                // Header and rows are comma-joined in list order, with the same '-' entries the
                // ListView shows.
                Assert.Equal(new[]
                {
                    "Status,IP Address,Logic Name,Build Date,Life Time(MA),Life Time(MB),Serial,Firm_Ver(1),Firm_Ver(2),Firm_Ver(3),Firm_Ver(4),MAC Address",
                    "Connected,127.0.0.36,-,-,100%,100%,15000024,0A05,0102,85,03,02-00-5E-10-00-24",
                    "Disconnected,127.0.0.37,-,-,-,-,-,-,-,-,-,-",
                }, File.ReadAllLines(csv));
                main.Close();
            }
            finally
            {
                node.Stop();
                // File.Delete does nothing if the save never created the file, so cleanup does not
                // throw over the real failure.
                File.Delete(csv);
            }
        }
    }
}
