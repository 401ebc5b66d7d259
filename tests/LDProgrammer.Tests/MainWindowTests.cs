/*
 * Covers the main window's start-up and its Add Nodes dialog, using PropertyUi helpers to start
 * the window, register nodes, run modal dialogs and collect message-box texts. AddRange fills the
 * range dialog and presses OK. The tests then read main.share.network_list to see which nodes were
 * created, and compare the messages shown. The last test flips the static unit and address-mode
 * switches and checks how the Property dialog shows and stores values. It resets those switches in
 * finally because they are shared by every test in the process.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static LDProgrammer.Tests.PropertyUi;

namespace LDProgrammer.Tests
{
    public class MainWindowTests
    {
        static T Find<T>(Form f, string name) where T : Control
        {
            // Searches child controls at every depth; Single throws when the name matches no
            // control or more than one.
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Fills frmPropertyAddRange (network address, node text) and presses OK.
        /// </summary>
        static void AddRange(frmPropertyAddRange f, string network, string nodes)
        {
            Find<uctlIPaddress>(f, "uctlIPaddress1").Set_IP_Address(network);
            Find<TextBox>(f, "textBox_Node").Text = nodes;
            Find<Button>(f, "button_OK").PerformClick();
        }

        [Fact]
        public void MainWindowStartsWithMenuAndTree()
        {
            using (var main = Start())
            {
                Assert.True(main.IsMdiContainer);
                // Start-up makes sure a logic folder exists under FilePath.
                Assert.True(Directory.Exists(Path.Combine(frmMain.FilePath, "logic")));
                // Only second-level items are collected, so each listed item must sit in the
                // drop-down of a top-level menu.
                var menu = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).ToList();
                Assert.Subset(new HashSet<ToolStripItem>(menu), new HashSet<ToolStripItem> { main.addNodesToolStripMenuItem, main.propertyToolStripMenuItem,
                    main.informationToolStripMenuItem, main.firmwareUpdateToolStripMenuItem, main.inchToolStripMenuItem, main.basicIPAddressToolStripMenuItem });

                Node(main, 1);
                main.share.ld_list["L1"] = new clsLDData { Name = "L1" };
                main.Tree_Refresh();
                TreeNodeCollection tree = main.treeView1.Nodes;
                // The tree's first root holds networks with their nodes beneath them; the second
                // root holds the logic list.
                Assert.Equal("127.0.0.0", tree[0].Nodes[0].Text);
                Assert.Equal("127.0.0.1", tree[0].Nodes[0].Nodes[0].Text);
                Assert.Equal("L1", tree[1].Nodes[0].Text);
            }
        }

        [Fact]
        public void AddNodesByRange()
        {
            using (var main = Start())
            {
                Modal<frmPropertyAddRange>(() => main.addNodesToolStripMenuItem.PerformClick(), f =>
                {
                    // No network selected: the dialog starts at 0.0.0.0.
                    Assert.Equal("0.0.0.0", Find<uctlIPaddress>(f, "uctlIPaddress1").Get_IP_Address());
                    // Ids are comma-separated, with inclusive ranges: '1,3,5-12' yields ten nodes,
                    // 1, 3 and 5 through 12.
                    AddRange(f, "127.0.0.0", "1,3,5-12");
                });
                var nodes = main.share.network_list["127.0.0.0"];
                Assert.Equal(new[] { 1, 3, 5, 6, 7, 8, 9, 10, 11, 12 }, nodes.Keys);
                Assert.Equal("127.0.0.12", nodes[12].IP_Address);
                Assert.Equal("127.0.0.0", nodes[12].Network_Address);
                Assert.NotNull(PropertyUi.Find(main.treeView1.Nodes, "127.0.0.5"));

                // A node of the network selected: the dialog offers that network.
                main.treeView1.SelectedNode = PropertyUi.Find(main.treeView1.Nodes, "127.0.0.3");
                // The selected node's network becomes the dialog's starting address.
                Modal<frmPropertyAddRange>(() => main.addNodesToolStripMenuItem.PerformClick(),
                    f => Assert.Equal("127.0.0.0", Find<uctlIPaddress>(f, "uctlIPaddress1").Get_IP_Address()));
            }
        }

        [Fact]
        public void AddRangeRefusesBadRangesExistingNodesAndBadAddress()
        {
            using (var main = Start())
            {
                Node(main, 3);
                List<string> seen = new List<string>();
                Modal<frmPropertyAddRange>(() => main.addNodesToolStripMenuItem.PerformClick(), f =>
                {
                    // A descending range is refused, and '2-4' clashes with the existing node 3.
                    // In both cases the dialog stays open.
                    seen.AddRange(Boxes(() => AddRange(f, "127.0.0.0", "5-3")));
                    seen.AddRange(Boxes(() => AddRange(f, "127.0.0.0", "2-4")));
                    Assert.True(f.Visible);
                    // A non-numeric id is reported, and by the next assertion the dialog is no
                    // longer visible.
                    seen.AddRange(Boxes(() => AddRange(f, "127.0.0.0", "1,x")));
                    Assert.False(f.Visible);
                });
                // Node 0 is refused as invalid, and an octet of 300 makes the network address
                // invalid. Each input runs in a fresh dialog.
                foreach (string[] input in new[] { new[] { "127.0.0.0", "0-2" }, new[] { "127.0.300.0", "1" } })
                {
                    Modal<frmPropertyAddRange>(() => main.addNodesToolStripMenuItem.PerformClick(), f => seen.AddRange(Boxes(() => AddRange(f, input[0], input[1]))));
                }
                Assert.Equal(new[] { "The 'Form' value cannot be greater than the 'To'value.", "The Node3 already exsits.",
                    "Node ID is invalid value", "Node ID is invalid value" }, seen.Take(4));
                Assert.Equal("IP Address is invalid value.", seen.Last());
                // Only node 3 exists: no refused input added anything, including nodes 2 and 4 of
                // the clashing range.
                Assert.Equal(new[] { 3 }, main.share.network_list["127.0.0.0"].Keys);
            }
        }

        [Fact]
        public void ClosingAddRangeAfterAnExistingNodeAddsNothing()
        {
            using (var main = Start())
            {
                var node = Node(main, 3);
                Modal<frmPropertyAddRange>(() => main.addNodesToolStripMenuItem.PerformClick(), f =>
                {
                    Assert.Equal(new[] { "The Node3 already exsits." }, Boxes(() => AddRange(f, "127.0.0.0", "2-4")));
                    // Closing after the clash must neither add the remaining ids nor replace node
                    // 3's object.
                    f.Close();
                });
                Assert.Equal(new[] { 3 }, main.share.network_list["127.0.0.0"].Keys);
                Assert.Same(node, main.share.network_list["127.0.0.0"][3]);
            }
        }

        [Fact]
        public void AddNodesWithDetailSettings()
        {
            using (var main = Start())
            {
                Modal<frmPropertyAddRange>(() => main.addNodesToolStripMenuItem.PerformClick(), f =>
                {
                    Find<uctlIPaddress>(f, "uctlIPaddress1").Set_IP_Address("127.0.0.0");
                    Find<Button>(f, "button_detail").PerformClick();
                    // The click returns with the detail form open, so it is modeless and is found
                    // among the open forms.
                    var d = Application.OpenForms.OfType<frmInputDetailNode>().Single();
                    Assert.False(d.treeView1.Visible);
                    // The detail choices apply to every node of the range: FP in the grid, and
                    // index 1 for both jam clear and master/slave.
                    Combo(d, 3, 1).SelectedItem = "FP";
                    d.cmb_jam_clear.SelectedIndex = 1;
                    d.comboBox_MasterSlave.SelectedIndex = 1;
                    AddRange(f, "127.0.0.0", "7-8");
                });
                // Confirming the range also closes the detail form.
                Assert.Empty(Application.OpenForms.OfType<frmInputDetailNode>());
                foreach (clsNodeProperty node in main.share.network_list["127.0.0.0"].Values)
                {
                    // Each new node is expected to carry 3 in 03-01, 1 in 01-01 and 2 in 10-02.
                    Assert.Equal(new ulong[] { 3, 1, 2 }, new[] { node.param["03-01"].value, node.param["01-01"].value, node.param["10-02"].value });
                }
                Assert.Equal("127.0.0.8", main.share.network_list["127.0.0.0"][8].IP_Address);
            }
        }

        [Fact]
        public void OptionSwitchesChangeWhatPropertyShowsAndStores()
        {
            using (var main = Start())
            {
                try
                {
                    var node = Node(main, 1);
                    // Ip turns dotted text into the parameter's number; 11-01 supplies the last
                    // two octets that basic mode shows.
                    node.param["11-01"].value = Ip("225.0.1.2");
                    // Both items toggle static flags of frmMain, so they are reset in finally, or
                    // later tests would inherit them.
                    main.inchToolStripMenuItem.PerformClick();
                    main.basicIPAddressToolStripMenuItem.PerformClick();
                    Assert.True(frmMain.unit_type && frmMain.ipaddress_basic);
                    Property(main, "127.0.0.1", f =>
                    {
                        // Inch mode relabels the units and shows the diameter as 1.97.
                        Assert.Equal(new[] { "inch", "ft/min", "1.97", "ft/s2" }, new[] { f.label15.Text, f.label17.Text, f.textBox_diameterA.Text, (string)f.cmb_ma_cw_mode.Items[1] });
                        f.tabControl1.SelectedIndex = 1;
                        Assert.False(f.groupBox_Transmit.Visible);
                        // Basic mode: the node's own first two octets, the last two typed.
                        Assert.Equal("127.0.1.2", f.Address1.Get_IP_Address());
                        // The stored 11-02 ends up as 225.0 plus the typed 3.4; the typed first
                        // two octets are not kept.
                        f.Address2.Set_IP_Address("127.0.3.4");
                        // 2.00 inches is 50.8 mm, which the next assertion expects stored as 508
                        // in 30-02.
                        Type(f.textBox_diameterA, "2.00");
                        f.button1.PerformClick();
                    });
                    Assert.Equal(508UL, node.param["30-02"].value);
                    // Only the low 32 bits are compared; any higher bits of the value are not
                    // checked.
                    Assert.Equal(Ip("225.0.3.4"), node.param["11-02"].value & 0xffffffff);
                    // With inch mode on, saving leaves 30-30 at 1.
                    Assert.Equal(1UL, node.param["30-30"].value);
                    // Clicking the item again turns inch mode off.
                    main.inchToolStripMenuItem.PerformClick();
                    Assert.False(frmMain.unit_type);
                }
                finally
                {
                    frmMain.unit_type = false;
                    frmMain.ipaddress_basic = false;
                }
            }
        }
    }
}
