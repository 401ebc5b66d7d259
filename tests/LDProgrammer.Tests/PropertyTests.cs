/*
 * Walks the Property dialog through its everyday tasks: opening on a node, choosing motor and
 * gear, editing the timer and counter grids, and setting addresses. It also covers switching
 * between nodes and assigning master, slave or PLC roles. Each test builds nodes, opens the dialog
 * on one of them through the main window, and reads node.param or main.share after the callback.
 * Those checks therefore see what OK, Cancel or a node switch wrote back. The keys tie controls to
 * slots, for example cmb_jam_clear to 01-01 and cmb_lock_clear to 01-03.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static LDProgrammer.Tests.PropertyUi;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// The Property dialog's tasks, each opened from the main window on a selected node.
    /// </summary>
    public class PropertyTests
    {
        /// <summary>
        /// Node captions of one tree level in order, for comparing against an array.
        /// </summary>
        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// Opening shows the masters with their slaves, the PLC group and the loose nodes, and
        /// loads the node's stored values into the controls and grids.
        /// </summary>
        [Fact]
        public void OpenShowsTreeValuesAndGrids()
        {
            using (var main = Start())
            {
                var node = Node(main, 1);
                node.param["11-15"].value = Ip("127.0.0.2");
                Node(main, 2, 1, "127.0.0.1");
                Node(main, 3, 2);
                Node(main, 4, 1, "127.0.0.99");
                // 01-02 = 1 shows as thermal-clear index 1. 16-33 = 25 appears as 2.5 in row 0 of
                // timer column 6, beside the T32 label. 17-01 lands in counter row 0 and 18-16 in
                // pulse-counter row 15.
                node.param["01-02"].value = 1;
                node.param["16-33"].value = 25;
                node.param["17-01"].value = 7;
                node.param["18-16"].value = 1000;
                Property(main, "127.0.0.1", f =>
                {
                    TreeNodeCollection tree = f.treeView1.Nodes;
                    Assert.Equal(new[] { "127.0.0.1", "PLC", "127.0.0.4" }, Texts(tree));
                    Assert.Equal(new[] { "127.0.0.2" }, Texts(tree[0].Nodes));
                    Assert.Equal(new[] { "127.0.0.3" }, Texts(tree[1].Nodes));
                    Assert.Equal(new[] { 0, 1, 8, 9 }, new[] { tree[0].ImageIndex, tree[0].Nodes[0].ImageIndex, tree[1].Nodes[0].ImageIndex, tree[2].ImageIndex });
                    // The default node gives 3000 / 12.64 × π × 0.05 = 37.3 m/min on a 50.0 mm
                    // diameter.
                    Assert.Equal(new[] { "127.0.0.1", "NA", "FE", "2-stage", "12.64", "50.0", "37.3", "m/min" },
                        new[] { f.textBox_Node.Text, f.comboBox_logic.Text, Combo(f, 3, 1).Text, Combo(f, 3, 4).Text, f.textBox_gearA.Text, f.textBox_diameterA.Text, f.textBox_MA_speed1.Text, f.label17.Text });
                    Assert.Equal(new[] { 0, 1, 5, 0 }, new[] { f.cmb_jam_clear.SelectedIndex, f.cmb_thermal_clear.SelectedIndex, f.cmb_Acc_ma_cw.SelectedIndex, f.cmb_ma_cw_mode.SelectedIndex });
                    Assert.True(f.radioButton_ibe1.Checked && f.radioButton_pmin.Checked && f.tabControl1.Enabled);
                    // Timers and counters have 32 rows each, with T0 and T32 sharing row 0. Pulse
                    // counters have 16 rows.
                    Assert.Equal(new[] { 32, 32, 16 }, new[] { f.dataGridView_TON.RowCount, f.dataGridView_CTU.RowCount, f.dataGridView_PCT.RowCount });
                    Assert.Equal(new object[] { "T32", "2.5", "7", "1000" }, new[] { f.dataGridView_TON[5, 0].Value, f.dataGridView_TON[6, 0].Value, f.dataGridView_CTU[1, 0].Value, f.dataGridView_PCT[1, 15].Value });
                });
            }
        }

        /// <summary>
        /// Gear ratios follow motor series, motor type and stage, and choosing Other makes the
        /// ratio editable.
        /// </summary>
        [Fact]
        public void MotorTypeGearSeriesAndAcceleration()
        {
            using (var main = Start())
            {
                Node(main, 1);
                Property(main, "127.0.0.1", f =>
                {
                    excombobox motor = Combo(f, 3, 1), gear = Combo(f, 3, 4);
                    gear.SelectedItem = "3-stage";
                    Assert.Equal("44.93", f.textBox_gearA.Text);
                    Assert.Contains("1-stage(7.5)", gear.Items.Cast<string>());
                    // Series 2: FH and KT motors, currents up to 7.00A.
                    f.radioButton_ibe2.Checked = true;
                    Assert.Equal(new[] { "Not Used", "FH", "KT", "Other" }, motor.Items.Cast<string>());
                    Assert.Equal("7.00A", Combo(f, 7, 1).Items.Cast<string>().Last());
                    Assert.Equal("43.93", f.textBox_gearA.Text);
                    motor.SelectedItem = "KT";
                    Assert.Equal("54.87", f.textBox_gearA.Text);
                    Assert.Equal("0.5sec", Combo(f, 5, 1).Text);
                    gear.SelectedItem = "1-stage(3.0)";
                    Assert.Equal("3.0", f.textBox_gearA.Text);
                    motor.SelectedItem = "Other";
                    Assert.False(f.textBox_gearA.ReadOnly);

                    // The chart page shows speed 1's rate: (37.3 / 60) m/s over 0.5 s.
                    f.radioButton_ibe1.Checked = true;
                    f.tabControl1.SelectedIndex = 2;
                    Assert.Equal("Acceleration:1.24 m/s2", f.label66.Text);
                    Assert.NotNull(f.pictureBox_MA_CW.Image);
                    f.cmb_dec_mb_ccw.SelectedIndex = 10;
                    Assert.Equal("Deceleration:0.62 m/s2", f.label73.Text);
                    f.cmb_Acc_ma_cw.SelectedIndex = 0;
                    Assert.Equal("Acceleration:Infinity", f.label66.Text);
                });
            }
        }

        /// <summary>
        /// The logic chosen by name supplies the grid comments and marks the timers its rungs use.
        /// Row 0 is white because T0 appears in an FB block, while unused row 1 is Gainsboro.
        /// </summary>
        [Fact]
        public void TimerCounterGridsSaveAndShowLogicComments()
        {
            using (var main = Start())
            {
                var node = Node(main, 1);
                var logic = new clsLDData { Name = "L1" };
                logic.Comment_T[0] = "start delay";
                logic.Comment_C[33] = "box count";
                var rung = new lien_parmeter();
                rung.lien_parm[9] = new block_parm { mode = clsItemList.Func.FB, label = "T0", label2 = "K0" };
                logic.Logic_param.Add(rung);
                main.share.ld_list["L1"] = logic;
                Property(main, "127.0.0.1", f =>
                {
                    f.comboBox_logic.Text = "L1";
                    DataGridView ton = f.dataGridView_TON;
                    Assert.Equal(new object[] { "start delay", "box count" }, new[] { ton[3, 0].Value, f.dataGridView_CTU[8, 1].Value });
                    Assert.Equal(new[] { Color.White, Color.Gainsboro }, new[] { ton[3, 0].Style.BackColor, ton[3, 1].Style.BackColor });

                    f.tabControl1.SelectedIndex = 3;
                    Cell(ton, 1, 0, "1.5");
                    // ProcessCmdKey is protected, so reflection is used to send Tab the way the
                    // form receives it.
                    MethodInfo key = typeof(frmProperty).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Tab goes T0 -> T32 -> T1 (Mono keeps the old cell selected too).
                    key.Invoke(f, new object[] { new Message(), Keys.Tab });
                    Assert.True(ton[6, 0].Selected);
                    ton.ClearSelection();
                    ton[6, 0].Selected = true;
                    key.Invoke(f, new object[] { new Message(), Keys.Tab });
                    Assert.True(ton[1, 1].Selected);
                    // Counter column 6 row 0 saves to 17-33 and pulse-counter row 2 to 18-03.
                    // Timer 1.5 saves as 150.
                    Cell(f.dataGridView_CTU, 6, 0, "12");
                    Cell(f.dataGridView_PCT, 1, 2, "500");
                    f.button1.PerformClick();
                });
                Assert.Equal(new ulong[] { 150, 12, 500 }, new[] { node.param["16-01"].value, node.param["17-33"].value, node.param["18-03"].value });
                Assert.Equal("L1", node.LogicName);
            }
        }

        /// <summary>
        /// Auto IP fills the addresses for node 5 from the 225.0.0.x range, turns multicast on and
        /// disables both address groups. Clearing it enables the groups again but keeps the filled
        /// addresses, so 11-01 still saves 225.0.0.4.
        /// </summary>
        [Fact]
        public void AddressesFromAutoIpMulticastAndDrop()
        {
            using (var main = Start())
            {
                var node = Node(main, 5);
                Node(main, 9);
                Property(main, "127.0.0.5", f =>
                {
                    f.chk_AutoIP.Checked = true;
                    Assert.Equal(new[] { "225.0.0.4", "225.0.0.6", "0.0.0.0", "225.0.0.5" },
                        new[] { f.Address1.Get_IP_Address(), f.Address2.Get_IP_Address(), f.Address3.Get_IP_Address(), f.Send_Address1.Get_IP_Address() });
                    Assert.True(f.chk_multicast.Checked);
                    Assert.False(f.gbox_Correspondent.Enabled || f.groupBox_Transmit.Enabled);
                    f.chk_AutoIP.Checked = false;
                    Assert.True(f.gbox_Correspondent.Enabled && f.groupBox_Transmit.Enabled);

                    TreeNode other = PropertyUi.Find(f.treeView1.Nodes, "127.0.0.9");
                    Drop(f.label34, other);
                    Drop(f.Send_Address2, other);
                    // The multicast transmit address stays.
                    Drop(f.label39, other);
                    f.button1.PerformClick();
                });
                Assert.Equal(new ulong[] { Ip("225.0.0.4"), Ip("127.0.0.9"), Ip("225.0.0.5"), Ip("127.0.0.9"), 0, 1 },
                    new[] { "11-01", "11-03", "11-08", "11-09", "19-01", "30-30" }.Select(k => node.param[k].value));
            }
        }

        /// <summary>
        /// Double-clicking another node first checks and saves the current one. A failed check
        /// shows its message and keeps the dialog on 127.0.0.1.
        /// </summary>
        [Fact]
        public void DoubleClickSavesAndChecksBeforeSwitching()
        {
            using (var main = Start())
            {
                var first = Node(main, 1);
                Node(main, 2).param["01-01"].value = 1;
                Property(main, "127.0.0.1", f =>
                {
                    f.cmb_lock_clear.SelectedIndex = 1;
                    Combo(f, 8, 1).SelectedItem = "60°C";
                    Assert.Equal(new[] { "Invalid value.\r\nAlarm temperature value must be lower than reset value." },
                        Boxes(() => DoubleClick(f.treeView1, "127.0.0.2")));
                    Assert.Equal("127.0.0.1", f.textBox_Node.Text);
                    Combo(f, 8, 1).SelectedItem = "90°C";
                    DoubleClick(f.treeView1, "127.0.0.2");
                    Assert.Equal("127.0.0.2", f.textBox_Node.Text);
                    Assert.Equal(1, f.cmb_jam_clear.SelectedIndex);
                    Assert.Equal(0, f.cmb_lock_clear.SelectedIndex);
                    f.button1.PerformClick();
                });
                Assert.Equal(1UL, first.param["01-03"].value);
            }
        }

        /// <summary>
        /// The role dialog writes both sides: the node's role in 10-02 and master address in 10-01,
        /// plus the master's slot 11-15. Choosing PLC sets 10-02 to 2, clears 10-01 and empties the
        /// master's slot.
        /// </summary>
        [Fact]
        public void MasterSlaveFromTheTreeMenu()
        {
            using (var main = Start())
            {
                var master = Node(main, 1);
                var node = Node(main, 2);
                Property(main, "127.0.0.1", f =>
                {
                    ToolStripItem item = f.treeView1.ContextMenuStrip.Items[0];
                    f.treeView1.SelectedNode = PropertyUi.Find(f.treeView1.Nodes, "127.0.0.2");
                    Modal<frmMasterSlave>(() => item.PerformClick(), ms =>
                    {
                        Assert.Equal(new[] { "127.0.0.1" }, ms.comboBox_Master.Items.Cast<string>());
                        ms.radioButton_Slave.Checked = true;
                        ms.button_OK.PerformClick();
                    });
                    Assert.Equal(new[] { "127.0.0.2" }, Texts(f.treeView1.Nodes["127.0.0.1"].Nodes));
                    Assert.Equal(new[] { 1UL, Ip("127.0.0.1"), Ip("127.0.0.2") }, new[] { node.param["10-02"].value, node.param["10-01"].value, master.param["11-15"].value });

                    f.treeView1.SelectedNode = PropertyUi.Find(f.treeView1.Nodes, "127.0.0.2");
                    Modal<frmMasterSlave>(() => item.PerformClick(), ms =>
                    {
                        ms.radioButton_PLC.Checked = true;
                        ms.button_OK.PerformClick();
                    });
                    Assert.Equal(new[] { "127.0.0.2" }, Texts(f.treeView1.Nodes["PLC"].Nodes));
                    Assert.Empty(f.treeView1.Nodes["127.0.0.1"].Nodes);
                });
                Assert.Equal(new[] { 2UL, 0UL, 0UL }, new[] { node.param["10-02"].value, node.param["10-01"].value, master.param["11-15"].value });
            }
        }

        /// <summary>
        /// Edits reach node.param as soon as the dialog leaves a node; 01-01 is already 1 while it
        /// is still open. So Cancel must restore every visited node and the speed view mode, while
        /// OK keeps them.
        /// </summary>
        [Fact]
        public void CancelRestoresEveryNodeAndOkSaves()
        {
            using (var main = Start())
            {
                var first = Node(main, 1);
                var second = Node(main, 2);
                Property(main, "127.0.0.1", f =>
                {
                    f.cmb_jam_clear.SelectedIndex = 1;
                    DoubleClick(f.treeView1, "127.0.0.2");
                    f.cmb_jam_clear.SelectedIndex = 1;
                    f.radioButton_rpm.Checked = true;
                    Assert.Equal(1UL, first.param["01-01"].value);
                    f.button2.PerformClick();
                });
                Assert.Equal(new ulong[] { 0, 0 }, new[] { first.param["01-01"].value, second.param["01-01"].value });
                // Cancel puts Speed_Select_Mode back to 0 even though rpm was chosen. The m/sec
                // view saved with OK stores 1.
                Assert.Equal(0, main.share.Speed_Select_Mode);

                Property(main, "127.0.0.1", f =>
                {
                    f.cmb_jam_clear.SelectedIndex = 1;
                    f.radioButton_psec.Checked = true;
                    f.button1.PerformClick();
                });
                Assert.Equal(1UL, first.param["01-01"].value);
                Assert.Equal(1, main.share.Speed_Select_Mode);
            }
        }

        /// <summary>
        /// chkBackup sets main.share.backup_flag when the dialog closes, and a reopened dialog
        /// shows the stored flag.
        /// </summary>
        [Fact]
        public void BackupCheckBoxSetsBackupFlag()
        {
            using (var main = Start())
            {
                Node(main, 1);
                Property(main, "127.0.0.1", f => f.chkBackup.Checked = true);
                Assert.True(main.share.backup_flag);
                Property(main, "127.0.0.1", f =>
                {
                    Assert.True(f.chkBackup.Checked);
                    f.chkBackup.Checked = false;
                });
                Assert.False(main.share.backup_flag);
            }
        }
    }
}
