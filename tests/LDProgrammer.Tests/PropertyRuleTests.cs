/*
 * Drives the Property dialog through its rules and checks the node parameters written back once it
 * closes. Each test starts a main window, adds nodes and opens the dialog on 127.0.0.1. It then
 * acts inside the callback. The asserts after the callback read node.param, so they only hold once
 * OK has been clicked. Refusals from OK are collected as message text, which lets a test check
 * both the message and that the dialog stayed open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static LDProgrammer.Tests.PropertyUi;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// The rules the Property dialog's tasks rest on: the OK checks, the tree placement, the
    /// speed/rpm conversions, the grid value rules and the master's slave slots.
    /// </summary>
    public class PropertyRuleTests
    {
        /// <summary>
        /// OK refuses to close while the rpm derived from speed 1 is below 600 or above 6000, or
        /// above 3725 with the complementary setting enabled. It also refuses while the thermal
        /// alarm is not below its reset value. Only the last click, with 40 m/min and 80°C, closes
        /// the dialog.
        /// </summary>
        [Fact]
        public void OkChecksSpeedRangeComplementaryLimitAndThermalOrder()
        {
            using (var main = Start())
            {
                var node = Node(main, 1);
                var seen = new List<string>();
                Property(main, "127.0.0.1", f =>
                {
                    // 12.64 : 1 on 50 mm: 5 m/min is 402 rpm, 80 m/min 6437 rpm, 50 m/min 4023 rpm.
                    foreach (string speed in new[] { "5", "80" })
                    {
                        Type(f.textBox_MA_speed1, speed);
                        // A refused click leaves the same dialog open, so the box is retyped and
                        // clicked again, and each refusal adds one message in order.
                        seen.AddRange(Boxes(() => f.button1.PerformClick()));
                    }
                    // With complementary set to Enable the upper limit drops to 3725. So 50 m/min
                    // (4023 rpm) passes the 6000 check but is refused.
                    Combo(f, 3, 3).SelectedItem = "Enable";
                    Type(f.textBox_MA_speed1, "50");
                    seen.AddRange(Boxes(() => f.button1.PerformClick()));
                    // 40 / (π × 0.05) × 12.64 = 3218.8 rpm, stored as 3219. The 60°C choice then
                    // trips the thermal-order check instead.
                    Type(f.textBox_MA_speed1, "40");
                    Combo(f, 8, 21).SelectedItem = "60°C";
                    seen.AddRange(Boxes(() => f.button1.PerformClick()));
                    Assert.True(f.Visible);
                    Combo(f, 8, 21).SelectedItem = "80°C";
                    f.button1.PerformClick();
                    Assert.False(f.Visible);
                });
                Assert.Equal(new[] { "Motor RPM must be set to 600 or over.", "Motor RPM must be set to 6000 or less.",
                    "Motor RPM must be set to 3725 or less \r\n when Motor Complementaly setting is Enable.",
                    "Invalid value.\r\nAlarm temperature value must be lower than reset value.'." }, seen);
                // 09-01 holds the rounded rpm, 03-03 holds the Enable choice as 1 and 08-21 holds
                // the alarm temperature in degrees.
                Assert.Equal(new ulong[] { 3219, 1, 80 }, new[] { node.param["09-01"].value, node.param["03-03"].value, node.param["08-21"].value });
            }
        }

        [Fact]
        public void TreePlacesMastersSlavesPlcAndOrphans()
        {
            using (var main = Start())
            {
                var master = Node(main, 1);
                Node(main, 2, 1, "127.0.0.1");
                Node(main, 3, 1, "127.0.0.5");
                Node(main, 4, 1, "127.0.0.1");
                Node(main, 5);
                Node(main, 6, 2);
                Node(main, 7, 1, "127.0.0.99");
                // Slots: a master (5), a slave (2), a slave of another master (3), an unknown node.
                string[] slots = { "127.0.0.5", "127.0.0.2", "127.0.0.3", "127.0.0.77" };
                for (int i = 0; i < slots.Length; i++)
                {
                    master.param["11-" + (15 + i)].value = Ip(slots[i]);
                }
                Property(main, "127.0.0.1", f =>
                {
                    TreeNodeCollection tree = f.treeView1.Nodes;
                    // Masters come first, then the PLC group, then the loose nodes.
                    Assert.Equal(new[] { "127.0.0.1", "127.0.0.5", "PLC", "127.0.0.3", "127.0.0.4", "127.0.0.7" }, tree.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { 0, 0, 9, 9, 9 }, new[] { tree[0].ImageIndex, tree[1].ImageIndex, tree[3].ImageIndex, tree[4].ImageIndex, tree[5].ImageIndex });
                    Assert.Equal("127.0.0.2", tree[0].Nodes.Cast<TreeNode>().Single().Text);
                    Assert.Equal(1, tree[0].Nodes[0].ImageIndex);
                    Assert.Equal("127.0.0.6", tree[2].Nodes.Cast<TreeNode>().Single().Text);
                    Assert.Equal(8, tree[2].Nodes[0].ImageIndex);
                });
                // The slots that do not hold a slave of this master are cleared and the rest packed.
                Assert.Equal(new ulong[] { Ip("127.0.0.2"), 0, 0, 0 }, new[] { 15, 16, 17, 18 }.Select(i => master.param["11-" + i].value));
            }
        }

        /// <summary>
        /// Speed and rpm stay consistent across the m/min, m/sec and rpm views and across metric
        /// and inch units. On save, 30-02 holds the diameter × 10 and 30-03 holds the speed in
        /// m/min × 10.
        /// </summary>
        [Fact]
        public void SpeedAndRpmConvertInMetricAndInchUnits()
        {
            using (var main = Start())
            {
                try
                {
                    var metric = Node(main, 1);
                    var inch = Node(main, 2);
                    Property(main, "127.0.0.1", f =>
                    {
                        // 3000 rpm, 12.64 : 1, 50 mm: 37.3 m/min, 0.62 m/s.
                        f.radioButton_psec.Checked = true;
                        Assert.Equal(new[] { "0.62", "m/sec" }, new[] { f.textBox_MA_speed1.Text, f.label17.Text });
                        // 1.00 m/s is 60 m/min, and 60 / (π × 0.05) × 12.64 = 4828 rpm, the value
                        // shown once the rpm view is chosen.
                        Type(f.textBox_MA_speed1, "1.00");
                        f.radioButton_rpm.Checked = true;
                        Assert.Equal(new[] { "4828", "RPM" }, new[] { f.textBox_MA_speed1.Text, f.label17.Text });
                        // In the rpm view rpm is held fixed, so a new diameter changes the speed
                        // rather than the rpm.
                        Assert.True(f.textBox_MA_speed1.ReadOnly);
                        // In rpm the speed follows the diameter.
                        Type(f.textBox_diameterA, "100.0");
                        f.radioButton_pmin.Checked = true;
                        // 4828 / 12.64 × π × 0.1 = 120.0 m/min.
                        Assert.Equal("120.0", f.textBox_MA_speed1.Text);
                        f.button1.PerformClick();
                    });
                    // Saved values: rpm 4828, diameter 100.0 mm as 1000, speed 120.0 m/min as
                    // 1200.
                    Assert.Equal(new ulong[] { 4828, 1000, 1200 }, new[] { metric.param["09-01"].value, metric.param["30-02"].value, metric.param["30-03"].value });

                    // The inch menu sets the unit flag that every later dialog reads.
                    main.inchToolStripMenuItem.PerformClick();
                    Property(main, "127.0.0.2", f =>
                    {
                        // 50 mm = 1.97 in: 122.3 ft/min; 100 ft/min is 2453 rpm, stored as 30.5 m/min.
                        Assert.Equal("122.3", f.textBox_MA_speed1.Text);
                        Type(f.textBox_MA_speed1, "100");
                        f.button1.PerformClick();
                    });
                    // The diameter is still stored in mm (50.0 as 500), and 100 ft/min = 30.48
                    // m/min is stored as 305.
                    Assert.Equal(new ulong[] { 2453, 500, 305 }, new[] { inch.param["09-01"].value, inch.param["30-02"].value, inch.param["30-03"].value });
                    // Saved in rpm the speed is worked out from the diameter in mm, as in metric
                    // units: 2453 rpm on 50 mm at 12.64 : 1.
                    Property(main, "127.0.0.2", f =>
                    {
                        f.radioButton_rpm.Checked = true;
                        f.button1.PerformClick();
                    });
                    Assert.Equal(3048UL, inch.param["30-03"].value);
                }
                finally
                {
                    // unit_type is static, so it is reset here even when an assert fails. Without
                    // the reset, later tests would open in inch units.
                    frmMain.unit_type = false;
                }
            }
        }

        /// <summary>
        /// Each grid cell is checked as it is committed. Timer column 1 maps from 16-01 and column
        /// 6 from 16-33. Counter columns map from 17-01 and 17-33, and pulse-counter rows map from
        /// 18-01.
        /// </summary>
        [Fact]
        public void TimerValuesNormaliseOrRevertAndCountersClamp()
        {
            using (var main = Start())
            {
                var node = Node(main, 1);
                Property(main, "127.0.0.1", f =>
                {
                    DataGridView ton = f.dataGridView_TON, ctu = f.dataGridView_CTU, pct = f.dataGridView_PCT;
                    // Timers take a listed value in the column's format, else go back to the last
                    // accepted one (unreadable text: 0); counters clamp to 0-255, pulse counters
                    // to 0-65535.
                    var typed = new[] { (ton, 1, 0, "1.5", "1.50"), (ton, 1, 0, "3", "1.50"), (ton, 6, 1, "2", "2.0"), (ton, 6, 1, "25.6", "2.0"),
                        (ton, 1, 3, "abc", "0.00"), (ctu, 1, 0, "300", "255"), (ctu, 6, 1, "-5", "0"), (ctu, 6, 2, "x", "0"),
                        (pct, 1, 0, "70000", "65535"), (pct, 1, 1, "-1", "0") };
                    // After each entry the cell shows the normalised text, not the typed one. A
                    // refused value goes back to what that cell last accepted.
                    foreach (var (grid, col, row, text, shown) in typed)
                    {
                        Cell(grid, col, row, text);
                        Assert.Equal(shown, grid[col, row].Value);
                    }
                    f.button1.PerformClick();
                });
                // Timer column 1 stores hundredths (1.50 → 150) and column 6 stores tenths (2.0 →
                // 20). The unreadable text in row 3 leaves 16-04 at 0.
                Assert.Equal(new ulong[] { 150, 20, 0, 255, 0, 0, 65535, 0 },
                    new[] { "16-01", "16-34", "16-04", "17-01", "17-34", "17-35", "18-01", "18-02" }.Select(k => node.param[k].value));
            }
        }

        /// <summary>
        /// A motor-type switch keeps the chosen stage and fills in the new motor's ratio. 2-stage
        /// stays 12.64 going from FS to FE, and FE's 1-stage(7.5) becomes FS's 1-stage at 2.56.
        /// </summary>
        [Fact]
        public void GearStageKeepsItsRatioAcrossMotorTypeSwitches()
        {
            using (var main = Start())
            {
                var node = Node(main, 1);
                Property(main, "127.0.0.1", f =>
                {
                    excombobox motor = Combo(f, 3, 1), gear = Combo(f, 3, 4);
                    motor.SelectedItem = "FS";
                    gear.SelectedItem = "2-stage";
                    motor.SelectedItem = "FE";
                    Assert.Equal(new[] { "2-stage", "12.64" }, new[] { gear.Text, f.textBox_gearA.Text });
                    gear.SelectedItem = "1-stage(7.5)";
                    motor.SelectedItem = "FS";
                    Assert.Equal(new[] { "1-stage", "2.56" }, new[] { gear.Text, f.textBox_gearA.Text });
                    f.button1.PerformClick();
                });
                // 30-01 holds the ratio × 100, so 2.56 is stored as 256.
                Assert.Equal(new ulong[] { 1, 256 }, new[] { node.param["03-04"].value, node.param["30-01"].value });
            }
        }

        /// <summary>
        /// A master holds at most seven slaves, one per slot from 11-15 to 11-21. A move into a
        /// full master is refused and its dialog stays open. Once a slot is freed, the same move
        /// goes through.
        /// </summary>
        [Fact]
        public void MasterKeepsAtMostSevenSlavesAndSlaveMovesBetweenMasters()
        {
            using (var main = Start())
            {
                var first = Node(main, 1);
                var second = Node(main, 2);
                for (int id = 3; id <= 9; id++)
                {
                    Node(main, id, 1, "127.0.0.1");
                    first.param["11-" + (12 + id)].value = Ip("127.0.0." + id);
                }
                var moving = Node(main, 10, 1, "127.0.0.2");
                second.param["11-15"].value = Ip("127.0.0.10");
                Property(main, "127.0.0.1", f =>
                {
                    // The tree's first context-menu item opens the master/slave dialog for the
                    // selected node.
                    ToolStripItem item = f.treeView1.ContextMenuStrip.Items[0];
                    f.treeView1.SelectedNode = PropertyUi.Find(f.treeView1.Nodes, "127.0.0.10");
                    var refused = new List<string>();
                    Modal<frmMasterSlave>(() => item.PerformClick(), ms =>
                    {
                        Assert.True(ms.radioButton_Slave.Checked);
                        Assert.Equal("127.0.0.2", ms.comboBox_Master.SelectedItem);
                        ms.comboBox_Master.SelectedItem = "127.0.0.1";
                        refused.AddRange(Boxes(() => ms.button_OK.PerformClick()));
                        Assert.True(ms.Visible);
                    });
                    Assert.Equal(new[] { "The master 127.0.0.1 already has 7 slaves." }, refused);

                    // With one slave gone from the first master the move goes through.
                    f.treeView1.SelectedNode = PropertyUi.Find(f.treeView1.Nodes, "127.0.0.5");
                    Modal<frmMasterSlave>(() => item.PerformClick(), ms =>
                    {
                        ms.radioButton_Master.Checked = true;
                        ms.button_OK.PerformClick();
                    });
                    f.treeView1.SelectedNode = PropertyUi.Find(f.treeView1.Nodes, "127.0.0.10");
                    Modal<frmMasterSlave>(() => item.PerformClick(), ms =>
                    {
                        ms.comboBox_Master.SelectedItem = "127.0.0.1";
                        ms.button_OK.PerformClick();
                    });
                    // The remaining slaves keep their order and the newcomer is appended last.
                    Assert.Equal(new[] { "127.0.0.3", "127.0.0.4", "127.0.0.6", "127.0.0.7", "127.0.0.8", "127.0.0.9", "127.0.0.10" },
                        f.treeView1.Nodes["127.0.0.1"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                });
                Assert.Equal(Ip("127.0.0.1"), moving.param["10-01"].value);
                Assert.Equal(0UL, second.param["11-15"].value);
                Assert.Equal(Ip("127.0.0.10"), first.param["11-21"].value);
            }
        }
    }
}
