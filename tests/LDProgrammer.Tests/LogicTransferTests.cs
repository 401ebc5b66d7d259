/*
 * Exercises moving logic between the main window and IbeNode devices: download from the Property
 * dialog, Write All across a network, and loading a device's backup into the logic list from both
 * Property and Information. xUnit builds a fresh instance per test, so the constructor's main
 * window and the started-device list belong to one test; Dispose tears them down. Node registers
 * each address in main.share.network_list and refreshes the tree, which InProperty needs to select
 * it. Hold puts logic on a device directly over clstcp_com. InProperty drives the modal Property
 * dialog through DialogWatcher. Load, Download and WriteAll each supply the action to run there
 * and the handling for the forms it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IbeDevice;
using Xunit;
using static LDProgrammer.Tests.Fields;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Logic download, Write All, logic load, against stand-in nodes.
    /// </summary>
    public class LogicTransferTests : IDisposable
    {
        /// <summary>
        /// All devices share this one port, each on its own loopback address.
        /// </summary>
        static readonly int Port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);
        const string Net = "127.0.0.0";
        /// <summary>
        /// Created per test instance. The constructor also sets it as Program.App, so code that
        /// reaches the application through Program gets this window.
        /// </summary>
        readonly frmMain main = new frmMain();
        /// <summary>
        /// Only devices started by Node are kept here, so Dispose stops exactly those.
        /// </summary>
        readonly List<IbeNode> devices = new List<IbeNode>();

        public LogicTransferTests()
        {
            Program.App = main;
            main.Show();
        }

        public void Dispose()
        {
            // Devices are stopped last, after every window that could still talk to them has
            // closed.
            foreach (Form f in main.MdiChildren) f.Close();
            main.Close();
            devices.ForEach(d => d.Stop());
        }

        static clsLDData Logic(string name, string writer = "maker")
        {
            // Dates and size are fixed, so only name and writer vary; tests tell loaded copies
            // apart by writer_name.
            return new clsLDData { Name = name, created_date = new DateTime(2021, 1, 1), build_date = new DateTime(2021, 2, 3, 4, 5, 6), logic_size = 12, writer_name = writer };
        }

        /// <summary>A node of the main window's network; with start, a stand-in node answers on its address.</summary>
        IbeNode Node(int host, string logic = "", bool start = true)
        {
            var dev = new IbeNode("127.0.0." + host, Port);
            // With start false, the address is in the tree but nothing answers there; that is how
            // a test gets an unreachable node.
            if (start)
            {
                dev.Start();
                devices.Add(dev);
            }
            // The network entry is made on first use and shared by every node of the test.
            // Assigning by host replaces an earlier entry with the same number.
            if (!main.share.network_list.ContainsKey(Net)) main.share.network_list[Net] = new SortedDictionary<int, clsNodeProperty>();
            main.share.network_list[Net][host] = new clsNodeProperty(1) { IP_Address = dev.Address, Network_Address = Net, LogicName = logic };
            // Refreshing the tree is what lets InProperty find the node by its address.
            main.Tree_Refresh();
            return dev;
        }

        /// <summary>The node holds ld as its logic and backup (downloaded with Backup on).</summary>
        static void Hold(IbeNode dev, clsLDData ld)
        {
            // Connects directly and runs frmLogicDL_Single's static Logic_Download. The clsshare
            // has backup_flag set, so the device stores a backup beside the logic. The progress
            // callback is ignored.
            var tcp = new clstcp_com(dev.Address);
            Assert.True(tcp.Connect());
            Assert.True(frmLogicDL_Single.Logic_Download(tcp, new clsshare { backup_flag = true }, ld, p => { }));
            tcp.Closed();
        }

        /// <summary>
        /// Opens the Property dialog on the node from the main window (tree selection + menu), runs
        /// act in it, then closes it; message boxes get answer, other modal forms other.
        /// </summary>
        List<string> InProperty(IbeNode dev, Action<frmProperty> act, Func<string, DialogResult?> answer = null, Func<Form, DialogResult?> other = null)
        {
            var tree = Get<TreeView>(main, "treeView1");
            // Tree nodes are found by the address as key, searching every level; [0] throws if the
            // node was never added.
            tree.SelectedNode = tree.Nodes.Find(dev.Address, true)[0];
            // Guards against running act twice if the Property dialog is reported again while
            // still open.
            bool started = false;
            using (var w = new DialogWatcher { Answer = answer ?? (t => null) })
            {
                w.OnForm = f =>
                {
                    if (f is frmProperty p)
                    {
                        if (!started)
                        {
                            started = true;
                            // Posted with BeginInvoke, so act runs inside the dialog's modal loop.
                            // Setting DialogResult afterwards closes the dialog.
                            p.BeginInvoke((Action)(() => { act(p); p.DialogResult = DialogResult.Cancel; }));
                        }
                        return null;
                    }
                    return other?.Invoke(f);
                };
                // PerformClick returns only after the modal dialog has closed, so the collected
                // messages are complete when returned.
                Get<ToolStripMenuItem>(main, "propertyToolStripMenuItem").PerformClick();
                return w.Messages;
            }
        }

        /// <summary>Logic Load in the Property dialog.</summary>
        List<string> Load(IbeNode dev, Func<string, DialogResult?> answer = null, Func<Form, DialogResult?> other = null)
        {
            return InProperty(dev, p => p.button_logicUpL.PerformClick(), answer, other);
        }

        /// <summary>Logic Download in the Property dialog; returns what frmLogicDL_Single showed.</summary>
        string Download(IbeNode dev, string logic)
        {
            string shown = null;
            // SelectedItem picks the logic by its name string, so the name must be one of the
            // dialog's combo items.
            InProperty(dev, p => { p.comboBox_logic.SelectedItem = logic; p.button_logicDL.PerformClick(); }, null, f =>
            {
                var dl = f as frmLogicDL_Single;
                // The Close button stays disabled until the download finishes, so null is returned
                // and the form is checked again later. Once it is enabled, the result text is
                // copied and OK closes the form.
                if (dl == null || !dl.button_Close.Enabled) return null;
                shown = dl.label_Result.Text;
                return DialogResult.OK;
            });
            return shown;
        }

        /// <summary>Write All from the Property dialog with Backup on; returns the grid once done.</summary>
        DataGridView WriteAll(IbeNode dev)
        {
            DataGridView grid = null;
            InProperty(dev, p => p.button_All.PerformClick(), null, f =>
            {
                var wa = f as frmWriteAll;
                if (wa == null) return null;
                // The first sighting checks Backup and starts the write. Later sightings close the
                // form with Cancel once Write is enabled again, which marks the end of the run.
                if (grid == null)
                {
                    grid = wa.dataGridView1;
                    wa.checkBox_Backup.Checked = true;
                    wa.button_Write.PerformClick();
                    return null;
                }
                return wa.button_Write.Enabled ? DialogResult.Cancel : (DialogResult?)null;
            });
            return grid;
        }

        [Fact]
        public void LogicDownloadSendsNameAndBackup()
        {
            var dev = Node(41);
            main.share.ld_list["L14"] = Logic("L14");
            main.share.backup_flag = true;
            // With backup_flag set, the download also sends the backup, so name, build time and
            // backup all reach the device.
            Assert.Equal("Download completed successfully.", Download(dev, "L14"));
            Assert.Equal("L14", dev.LogicName);
            Assert.Equal(new DateTime(2021, 2, 3, 4, 5, 6), dev.BuildTime);
            Assert.Equal("L14", dev.BackupName);
            Assert.Equal(dev.Backup.Length, dev.BackupSize);
        }

        [Fact]
        public void WriteAllWritesParametersLogicAndResetsEveryNode()
        {
            var a = Node(42, "L15");
            var b = Node(43);
            main.share.ld_list["L15"] = Logic("L15");
            // Node 43's parameter 30-01 is set so the write can be seen in its block 2.
            main.share.network_list[Net][43].param["30-01"].value = 0x1234;
            var grid = WriteAll(a);
            Assert.True(main.share.backup_flag);
            // Column 3 holds each row's result, one row per node, in host order.
            Assert.Equal(new object[] { Result.OK, Result.OK }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
            foreach (var dev in new[] { a, b })
            {
                Assert.True(dev.Blocks.ContainsKey(1) && dev.Blocks.ContainsKey(2) && dev.Blocks.ContainsKey(3));
                // Every node receives blocks 1, 2 and 3 and exactly one reset.
                Assert.Equal(1, dev.Resets);
            }
            // 0x1234 arrives at the start of block 2 as the bytes 0x12, 0x34, high byte first.
            Assert.Equal(new byte[] { 0x12, 0x34 }, b.Blocks[2].Take(2));
            Assert.Equal("L15", a.LogicName);
            Assert.Equal("L15", a.BackupName);
            // Logic goes only to the node whose LogicName is set; node 43 had none, so its name
            // stays empty.
            Assert.Equal("", b.LogicName);
        }

        [Fact]
        public void WriteAllDrawsProgressBarPerNode()
        {
            var a = Node(44);
            Node(45, start: false);     // nobody answers there
            var grid = WriteAll(a);
            // The unreachable node fails with NG and progress 0, while the reachable one reaches
            // 100.
            Assert.Equal(new object[] { Result.OK, Result.NG }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
            Assert.Equal(new object[] { 100, 0 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            using (var bmp = new Bitmap(grid.Width, grid.Height))
            {
                // The grid is rendered to a bitmap, so the painting of the progress cells is
                // checked and not only their values.
                grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                // Scans the middle pixel row of the progress cell and returns the share of
                // strongly green pixels in percent. For example, 80 green pixels in a
                // 100-pixel-wide cell give 80.
                Func<int, int> green = row =>
                {
                    Rectangle cell = grid.GetCellDisplayRectangle(2, row, false);
                    int n = 0;
                    for (int x = cell.Left; x < cell.Right; x++)
                    {
                        Color c = bmp.GetPixel(x, cell.Top + cell.Height / 2);
                        if (c.G > 150 && c.R < 100 && c.B < 100) n++;
                    }
                    return n * 100 / cell.Width;
                };
                // A threshold is used rather than 100, since the cell's edges need not be green.
                Assert.True(green(0) > 50, "full bar: " + green(0));
                Assert.Equal(0, green(1));
            }
        }

        [Fact]
        public void LogicLoadFromPropertyDialog()
        {
            var dev = Node(46);
            Hold(dev, Logic("L16", "w16"));
            // OK answers both the load confirmation and the final result box.
            var messages = Load(dev, t => DialogResult.OK);
            Assert.Contains("Do you want to load \"L16\" ?", messages[0]);
            Assert.Equal("Completed.", messages.Last());
            // The writer comes from the device's backup, which shows the entry was loaded from the
            // device.
            Assert.Equal("w16", main.share.ld_list["L16"].writer_name);
        }

        [Fact]
        public void LogicLoadFromInformationWindow()
        {
            var dev = Node(47);
            Hold(dev, Logic("L22", "w22"));
            Get<ToolStripMenuItem>(main, "informationToolStripMenuItem").PerformClick();
            var info = main.MdiChildren.OfType<frmLifeTime>().Single();
            var list = Get<ListView>(info, "listView1");
            // Column 2 holds the logic name; the wait needs the row filled with it and the worker
            // idle.
            DialogWatcher.WaitFor(() => list.Items.Count == 1 && list.Items[0].SubItems[2].Text == "L22" && !Get<BackgroundWorker>(info, "backgroundWorker1").IsBusy);
            list.Items[0].Selected = true;
            using (var w = new DialogWatcher { Answer = t => DialogResult.OK })
            {
                Get<ToolStripMenuItem>(info, "loadLogicToolStripMenuItem").PerformClick();
                Assert.Equal("Completed.", w.Messages.Last());
            }
            Assert.Equal("w22", main.share.ld_list["L22"].writer_name);
        }

        [Fact]
        public void DownloadWithoutBackupKeepsOldBackupSoLoadAsksFirst()
        {
            var dev = Node(48);
            Hold(dev, Logic("B0", "old"));
            main.share.ld_list["L2"] = Logic("L2");
            // With backup_flag off, the download replaces the logic but keeps the backup from
            // Hold, so the logic and backup names now differ.
            main.share.backup_flag = false;
            Assert.Equal("Download completed successfully.", Download(dev, "L2"));
            Assert.Equal("L2", dev.LogicName);
            Assert.Equal("B0", dev.BackupName);

            // The load warns that logic and backup may differ, then loads the backup, so the entry
            // added is B0 with its old writer.
            var messages = Load(dev, t => DialogResult.OK);
            Assert.Contains("There is a possibility that the logic and the backup are different.", messages[0]);
            Assert.Equal("Completed.", messages.Last());
            Assert.Equal("old", main.share.ld_list["B0"].writer_name);
        }

        [Fact]
        public void NameClashOffersReplaceRenameOrCancel()
        {
            var dev = Node(49);
            Hold(dev, Logic("L1", "node"));
            var mine = Logic("L1", "mine");
            main.share.ld_list["L1"] = mine;
            // Builds an answer function: the 'already exists' box gets r, every other box gets OK.
            Func<DialogResult, Func<string, DialogResult?>> clash = r => t => t.Contains("already exists") ? r : DialogResult.OK;

            // Cancel leaves the existing entry in place, the very same object.
            Load(dev, clash(DialogResult.Cancel));
            Assert.Same(mine, main.share.ld_list["L1"]);

            string shown = null;
            // No opens frmInformation for a new name. It shows the writer from the device's
            // backup, and the typed L1b becomes both the key and the Name.
            Load(dev, clash(DialogResult.No), f =>
            {
                var info = (frmInformation)f;
                shown = info.label_Writer.Text;
                info.textBox_Name.Text = "L1b";
                info.button_OK.PerformClick();
                return null;
            });
            Assert.Equal("node", shown);
            Assert.Equal("node", main.share.ld_list["L1b"].writer_name);
            Assert.Equal("L1b", main.share.ld_list["L1b"].Name);

            // Yes replaces the existing L1 with the device's copy.
            var messages = Load(dev, clash(DialogResult.Yes));
            Assert.Equal("Completed.", messages.Last());
            Assert.Equal("node", main.share.ld_list["L1"].writer_name);
        }

        [Fact]
        public void BackupOfWrongSizeIsRefused()
        {
            var dev = Node(50);
            Hold(dev, Logic("L50"));
            // A reported backup size one larger than the data makes the load fail, and nothing is
            // added.
            dev.BackupSize += 1;
            var messages = Load(dev, t => DialogResult.OK);
            Assert.Equal("Faild.", messages.Last());
            Assert.False(main.share.ld_list.ContainsKey("L50"));
        }

        [Fact]
        public void OldLogicGetsItsMissingParts()
        {
            var dev = Node(51);
            var old = Logic("L51");
            // Clears the comment arrays and parameters, so the device holds logic without them.
            old.Comment_T = old.Comment_C = old.Comment_PC = null;
            old.Logic_param = null;
            Hold(dev, old);
            Load(dev, t => DialogResult.OK);
            var ld = main.share.ld_list["L51"];
            // Loading fills in what was missing: comment arrays of 64, 64 and 16 entries and a
            // non-null Logic_param.
            Assert.Equal(new[] { 64, 64, 16 }, new[] { ld.Comment_T.Length, ld.Comment_C.Length, ld.Comment_PC.Length });
            Assert.NotNull(ld.Logic_param);
        }
    }
}
