/*
 * Drives the Property dialog of frmMain against IbeNode instances on loopback addresses. Each test
 * prepares a node's parameter blocks or logic name, opens the dialog through the main window's
 * menu, and runs a script inside the modal dialog that clicks Write or Read and checks both the
 * dialog's fields and what the node received. InProperty connects the two: the modal PerformClick
 * blocks, so the script is queued on the dialog through the watcher's OnForm callback and any
 * failure is carried back out afterwards. Each test stops its node in finally so its listener does
 * not outlive the test.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using IbeDevice;
using Xunit;
using static LDProgrammer.Tests.InformationTests;
using static LDProgrammer.Tests.Fields;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Write and Read of the Property dialog (opened from the main window) against stand-in nodes.
    /// </summary>
    public class DeviceLinkTests
    {
        /// <summary>
        /// The bytes of block 1, 2 or 3 of p as the node keeps them (block 3 is written as 7).
        /// </summary>
        static byte[] Block(clsNodeProperty p, int block) => frmWriteAll.Parameter_Block(p, block == 3 ? 7 : block);

        /// <summary>
        /// Selects the node ip in the main window's tree, opens Property from the menu and runs
        /// script in the dialog; then cancels it.
        /// </summary>
        static void InProperty(frmMain main, string ip, DialogWatcher w, Action<frmProperty> script)
        {
            // Find searches the whole tree by key, and [0] throws if no tree node carries ip, so
            // the main window must already list the node.
            main.treeView1.SelectedNode = main.treeView1.Nodes.Find(ip, true)[0];
            Exception error = null;
            bool started = false;
            // started limits the script to the first frmProperty passed to OnForm, even if the
            // callback sees that dialog again.
            w.OnForm = f =>
            {
                if (f is frmProperty p && !started)
                {
                    started = true;
                    // BeginInvoke queues the script on the dialog's thread, so it runs inside the
                    // modal message loop once the dialog is up, not inside OnForm itself.
                    p.BeginInvoke(new Action(() =>
                    {
                        // The exception is caught here so that the dialog is still closed; it is
                        // rethrown after PerformClick returns.
                        try { script(p); }
                        catch (Exception e) { error = e; }
                        // Owned forms, such as the frmwait that a Write opens, are closed first.
                        // Setting DialogResult then ends the modal dialog, which lets the
                        // PerformClick below return.
                        foreach (Form owned in p.OwnedForms) owned.Close();
                        p.DialogResult = DialogResult.Cancel;
                    }));
                }
                return null;
            };
            main.propertyToolStripMenuItem.PerformClick();
            // Capture(...).Throw keeps the script's original stack trace when the failure reaches
            // the test.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// This is the combo box bound to OD 2, sub-index 1. The Write test sets index 1 and
        /// expects param "02-01" to be 1, and the Read test expects "Light ON" for that value.
        /// </summary>
        static excombobox Sensor(frmProperty p) =>
            Get<Panel>(p, "panel1").Controls.OfType<excombobox>().First(c => c.Index == 2 && c.SubIndex == 1);

        /// <summary>
        /// This is the first cell of the dialog's cmb_list_CTU map. The Read test expects "77" here
        /// after sending block data with OD 17-01 set to 77.
        /// </summary>
        static string Counter(frmProperty p) => (string)Get<System.Collections.Generic.Dictionary<int, DataGridViewTextBoxCell>>(p, "cmb_list_CTU")[0].Value;

        static void Click(frmProperty p, string button) => Get<Button>(p, button).PerformClick();

        [Fact]
        public void Write_SendsBlocks1_2And7ThenResets()
        {
            var node = Node("127.0.0.41");
            try
            {
                var main = Main("127.0.0.41");
                using (var w = new DialogWatcher())
                {
                    InProperty(main, "127.0.0.41", w, p =>
                    {
                        Sensor(p).SelectedIndex = 1;
                        // The diameter is kept in tenths, so "50.0" must become 500 in "30-02", as
                        // checked below.
                        p.textBox_diameterA.Text = "50.0";
                        Click(p, "button_write");
                        // Single requires exactly one frmwait to be open right after the click,
                        // before the background write finishes.
                        var wait = p.OwnedForms.OfType<frmwait>().Single();
                        // The write runs on backgroundWorker1; waiting until it is idle makes sure
                        // the node has seen every frame before the asserts.
                        DialogWatcher.WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>(p, "backgroundWorker1").IsBusy);
                        Assert.Equal("Write completed successfully.", Get<Label>(wait, "label_message").Text);
                        // Exactly one Reset command must follow the block writes.
                        Assert.Equal(1, node.Resets);
                        Assert.Equal(1ul, p.property.param["02-01"].value);
                        Assert.Equal(500ul, p.property.param["30-02"].value);
                        // The keys are 1, 2 and 3, not 7, because the node stores the block-7
                        // write under key 3 (Dispatch, case 0x02).
                        Assert.Equal(new[] { 1, 2, 3 }, node.Blocks.Keys.OrderBy(k => k));
                        for (int b = 1; b <= 3; b++) Assert.Equal(Block(p.property, b), node.Blocks[b]);
                        // Block 3 as sent is 288 bytes; the third test feeds back a block one byte
                        // short of this.
                        Assert.Equal(288, node.Blocks[3].Length);
                    });
                }
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void Read_TakesTheNodesBlocksAndLogicName()
        {
            var node = Node("127.0.0.42");
            try
            {
                // The blocks are built from a fresh clsNodeProperty with three changed values, so
                // a successful Read must reproduce every value of src.
                var src = new clsNodeProperty(1);
                src.param["02-01"].value = 1;
                src.param["30-02"].value = 1234;
                src.param["17-01"].value = 77;
                for (int b = 1; b <= 3; b++) node.Blocks[b] = Block(src, b);
                node.LogicName = "L1";
                var main = Main("127.0.0.42");
                // Registering "L1" in ld_list lets the node's logic name be taken as it is; the
                // third test shows that an unregistered name becomes "NA".
                main.share.ld_list["L1"] = new clsLDData { Name = "L1" };
                using (var w = new DialogWatcher())
                {
                    InProperty(main, "127.0.0.42", w, p =>
                    {
                        Click(p, "button_Read");
                        Assert.Equal("Light ON", Sensor(p).Text);
                        // The value 1234, read in tenths, shows as "123.4".
                        Assert.Equal("123.4", p.textBox_diameterA.Text);
                        Assert.Equal("77", Counter(p));
                        Assert.Equal("L1", p.property.LogicName);
                        Assert.Equal(src.param.Values.Select(i => i.value), p.property.param.Values.Select(i => i.value));
                    });
                    // Exactly one message box appears, so the Read raised nothing else.
                    Assert.Equal(new[] { "Read completed successfully." }, w.Messages);
                }
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void Read_Block3OfWrongSizeKeepsOD10To13_UnknownLogicIsNA_NoBlock1Fails()
        {
            var node = Node("127.0.0.43");
            try
            {
                var src = new clsNodeProperty(1);
                src.param["30-02"].value = 1234;
                // OD 0x10 to 0x13 are set to 1 in the source, so that applying the short block 3
                // would make them differ from the values held before.
                foreach (var item in src.param.Values.Where(i => i.OD >= 0x10 && i.OD <= 0x13)) item.value = 1;
                node.Blocks[1] = Block(src, 1);
                node.Blocks[2] = Block(src, 2);
                // This block is 287 bytes, one short of the 288 the program writes, and the Read
                // must not apply it.
                node.Blocks[3] = Block(src, 3).Take(287).ToArray();
                node.LogicName = "Unknown";
                var main = Main("127.0.0.43");
                var before = main.share.network_list["127.0.0.0"][43].param.Values.Where(i => i.OD >= 0x10 && i.OD <= 0x13).Select(i => i.value).ToArray();
                using (var w = new DialogWatcher())
                {
                    InProperty(main, "127.0.0.43", w, p =>
                    {
                        Click(p, "button_Read");
                        Assert.Equal("123.4", p.textBox_diameterA.Text);
                        Assert.Equal(before, p.property.param.Values.Where(i => i.OD >= 0x10 && i.OD <= 0x13).Select(i => i.value));
                        Assert.Equal("NA", p.property.LogicName);

                        // With block 1 gone the node answers NG for it, and block 2 now reads as
                        // empty. The second Read must fail and leave the diameter from the first
                        // Read.
                        node.Blocks.Remove(1);
                        node.Blocks[2] = new byte[0];
                        Click(p, "button_Read");
                        Assert.Equal("123.4", p.textBox_diameterA.Text);
                    });
                    // One message appears per Read, in order.
                    Assert.Equal(new[] { "Read completed successfully.", "Read Failed" }, w.Messages);
                }
                main.Close();
            }
            finally { node.Stop(); }
        }

        [Fact]
        public void Write_ToUnreachableNode_ConnectionFailed()
        {
            // no stand-in plays 127.0.0.45
            var main = Main("127.0.0.45");
            using (var w = new DialogWatcher())
            {
                // The script only clicks Write; with nothing listening at that address, the
                // connection fails.
                InProperty(main, "127.0.0.45", w, p => Click(p, "button_write"));
                Assert.Equal(new[] { "Connection Failed." }, w.Messages);
            }
            main.Close();
        }
    }
}
