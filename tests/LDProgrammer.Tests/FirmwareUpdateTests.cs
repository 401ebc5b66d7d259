/*
 * Drives frmFirmwareUpdate, opened modally from frmMain's menu, against IbeNode instances that all
 * listen on the configured DevicePort at different 127.0.0.x addresses. Each test starts its nodes
 * with chosen parameters. Run then opens the window and runs a body that calls Discover to fill
 * the node grid, Choose to pick a generated firmware image through the file dialog, and Update or
 * a button click to send it. The body checks grid colours, message boxes and what each node
 * received. xUnit builds a new instance for each test, so the nodes, image folder and main window
 * belong to one test and are torn down in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IbeDevice;
using Xunit;
using static LDProgrammer.Tests.Fields;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Firmware Update window against stand-in nodes on 127.0.0.x: discovery by UDP
    /// broadcast from 127.0.0.1, then the update over TCP.
    /// </summary>
    public class FirmwareUpdateTests : IDisposable
    {
        /// <summary>
        /// All nodes share this one port and differ only by loopback address.
        /// </summary>
        static readonly int Port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);
        readonly List<IbeNode> nodes = new List<IbeNode>();
        /// <summary>
        /// A fresh folder for each test instance holds the generated images; Dispose deletes it
        /// with its contents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ldp-fw-" + Guid.NewGuid().ToString("N"));
        readonly frmMain main = new frmMain();
        frmFirmwareUpdate form;

        public FirmwareUpdateTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The main window is closed first, then the nodes' listeners are stopped and the image
            // folder is removed.
            main.Close();
            main.Dispose();
            nodes.ForEach(n => n.Stop());
            Directory.Delete(dir, true);
            Thread.Sleep(200);      // the discovery listener leaves port 40002
        }

        IbeNode Node(int host, params (int od, int sub, ulong value)[] values)
        {
            // Parameters are applied before Start, so the node answers with them from its first
            // request, overriding the constructor's defaults for the same (OD, sub-index).
            var node = new IbeNode("127.0.0." + host, Port);
            foreach (var v in values)
            {
                node.Params[(v.od, v.sub)] = v.value;
            }
            node.Start();
            nodes.Add(node);
            return node;
        }

        Label Cell(int host)
        {
            // Single throws unless exactly one label in groupBox2 shows the host number.
            return Get<GroupBox>(form, "groupBox2").Controls.OfType<Label>().Single(l => l.Text == host.ToString());
        }

        /// <summary>A firmware image of size bytes holding the given marks.</summary>
        string Image(string name, int size, params byte[][] marks)
        {
            var data = new byte[size];
            // Seeding with size makes the filler identical for every image of one size, so only
            // the marks differ between such images.
            new Random(size).NextBytes(data);
            // Marks start at offset 100 with 50 bytes between them: "IB-E01" (6 bytes) lands at
            // 100 and "VER_1B" at 156.
            int at = 100;
            foreach (byte[] mark in marks)
            {
                mark.CopyTo(data, at);
                at += mark.Length + 50;
            }
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        static byte[] A(string s) => Encoding.ASCII.GetBytes(s);
        /// <summary>
        /// This is the mark a motor image must carry; b.bin below has only the version mark and is
        /// refused.
        /// </summary>
        static readonly byte[] MotorSignature = { 0x52, 0xFF, 0xC6, 0x38, 0xFF, 0xC6, 0x43 };

        /// <summary>
        /// Opens the window from the main window's menu (a modal dialog) and runs body in it, with
        /// w answering the message boxes and file dialogs; closes the window after.
        /// </summary>
        void Run(DialogWatcher w, Action body)
        {
            Exception error = null;
            // The menu click below shows the window modally and blocks. A WinForms timer ticks
            // inside that modal loop, so it can find the window and run the body there.
            var start = new System.Windows.Forms.Timer { Interval = 50 };
            start.Tick += (s, e) =>
            {
                form = Application.OpenForms.OfType<frmFirmwareUpdate>().FirstOrDefault();
                // Until the window is visible the tick does nothing and checks again 50 ms later.
                if (form == null || !form.Visible) return;
                // The timer is stopped first so that later ticks do not enter the body again while
                // it runs.
                start.Stop();
                try
                {
                    body();
                    // Waiting for backgroundWorker1 lets an update started by the body finish
                    // before the window closes.
                    DialogWatcher.WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker1").IsBusy);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // Closing the window ends the modal loop whatever the body did, so PerformClick
                // returns and any error is rethrown on the test's own path.
                form.Close();
            };
            main.Show();
            start.Start();
            Get<ToolStripMenuItem>(main, "firmwareUpdateToolStripMenuItem").PerformClick();
            start.Dispose();
            if (error != null)
            {
                // The error is rethrown with its original stack trace.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Runs Discovery from 127.0.0.1 and selects the network of the nodes.</summary>
        void Discover()
        {
            // Discovery is expected to run from the preselected gateway 127.0.0.1.
            Assert.Equal("127.0.0.1", Get<ComboBox>(form, "cmbox_GatewayIpAddress").Text);
            Get<Button>(form, "btn_Discovery").PerformClick();
            // Host numbers are the last octet of each node address, for example 11 for 127.0.0.11.
            int[] hosts = nodes.Select(n => int.Parse(n.Address.Split('.')[3])).ToArray();
            // Waits up to 5000 ms until the program's node list, keyed by the network pattern,
            // holds every started host.
            DialogWatcher.WaitFor(() => CNetworkState.node_list.ContainsKey("127.0.0.xx")
                && hosts.All(CNetworkState.node_list["127.0.0.xx"].Contains), 5000);
            var list = Get<ComboBox>(form, "comboBox_iplist");
            // All nodes share one network, so exactly one entry is expected; selecting it fills
            // the grid that the tests inspect.
            DialogWatcher.WaitFor(() => list.Items.Count == 1);
            list.SelectedIndex = 0;
        }

        void Choose(DialogWatcher w, string button, string file)
        {
            // Mono's own file dialog, opened in the files' folder: type the name and press Open
            Get<OpenFileDialog>(form, "openFileDialog1").InitialDirectory = dir;
            // The firmware window also passes through OnForm and is left alone. Any other form is
            // taken as the file dialog: its plain ComboBox, other than the one showing "bin file",
            // gets the file name, and then Open is pressed.
            w.OnForm = f =>
            {
                if (f is frmFirmwareUpdate) return null;
                f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text != "bin file").Text = Path.GetFileName(file);
                f.Controls.OfType<Button>().Single(c => c.Text == "Open").PerformClick();
                return null;
            };
            // The button opens the dialog answered above, and the chosen file is checked when it
            // returns.
            Get<Button>(form, button).PerformClick();
        }

        void Update(DialogWatcher w, string button)
        {
            Get<Button>(form, button).PerformClick();
            // An update always ends with the "Firmware Update Completed." message, whatever colour
            // each node ends in.
            DialogWatcher.WaitFor(() => w.Messages.Contains("Firmware Update Completed."));
        }

        static void Click(Label cell)
        {
            // Label has no PerformClick, so the protected Control.OnClick is called through
            // reflection to raise the cell's Click handlers.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cell, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Discovery_FillsNetworkListAndGrid()
        {
            Node(11);
            Node(12);
            using (var w = new DialogWatcher())
            {
                Run(w, () =>
                {
                    Discover();
                    Assert.Equal("127.0.0.xx", Get<ComboBox>(form, "comboBox_iplist").Text);
                    // Hosts that were found show CornflowerBlue; hosts with no node show DarkGray.
                    Assert.Equal(Color.CornflowerBlue, Cell(11).BackColor);
                    Assert.Equal(Color.CornflowerBlue, Cell(12).BackColor);
                    Assert.Equal(Color.DarkGray, Cell(13).BackColor);
                    // Clicking a found host turns it White; clicking a missing host leaves it
                    // DarkGray.
                    Click(Cell(12));
                    Assert.Equal(Color.White, Cell(12).BackColor);
                    Click(Cell(13));
                    Assert.Equal(Color.DarkGray, Cell(13).BackColor);
                });
            }
        }

        [Fact]
        public void ChooseFile_TakesFilesWithTheModelsMarks()
        {
            Node(11);
            using (var w = new DialogWatcher())
            {
                Run(w, () =>
                {
                    Discover();
                    // This control image carries a model mark and then a version mark, and both
                    // are accepted.
                    string control = Image("control.bin", 1300, A("IB-E01"), A("VER_1B"));
                    Choose(w, "button_nxp_file", control);
                    Assert.Equal(control, Get<TextBox>(form, "textBox_nxp").Text);
                    // The update button's Tag holds the version mark taken from the image.
                    Assert.Equal("VER_1B", Get<Button>(form, "button_nxp_uppdate").Tag);
                    Assert.True(Get<Button>(form, "button_nxp_uppdate").Enabled);

                    // In this motor image, only the first six characters of the version mark,
                    // "Ver_9B", end up in the Tag.
                    string motor = Image("motor.bin", 1300, MotorSignature, A("Ver_9B000102"));
                    Choose(w, "button_r8_file", motor);
                    Assert.Equal(motor, Get<TextBox>(form, "textBox_r8").Text);
                    Assert.Equal("Ver_9B", Get<Button>(form, "button_r8_update").Tag);
                    Assert.Empty(w.Messages);
                });
            }
        }

        [Fact]
        public void ChooseFile_RefusesFilesWithoutTheMarks()
        {
            Node(11);
            using (var w = new DialogWatcher())
            {
                Run(w, () =>
                {
                    Discover();
                    // Three files are refused: a control image with a different model mark, a
                    // motor version mark without the signature, and the signature with
                    // "Ver_8A000102".
                    Choose(w, "button_nxp_file", Image("a.bin", 1000, A("IB-E03"), A("VER_1B")));
                    Choose(w, "button_r8_file", Image("b.bin", 1000, A("Ver_9A000102")));
                    Choose(w, "button_r8_file", Image("c.bin", 1000, MotorSignature, A("Ver_8A000102")));
                    // Each refusal shows one message, and afterwards both file boxes are empty and
                    // both update buttons disabled.
                    Assert.Equal(Enumerable.Repeat("The selected file is not supported.", 3), w.Messages);
                    Assert.Equal("", Get<TextBox>(form, "textBox_nxp").Text);
                    Assert.Equal("", Get<TextBox>(form, "textBox_r8").Text);
                    Assert.False(Get<Button>(form, "button_nxp_uppdate").Enabled);
                    Assert.False(Get<Button>(form, "button_r8_update").Enabled);
                });
            }
        }

        [Fact]
        public void ControlUpdate_DownloadsToBlueNodesThenResets()
        {
            // Three nodes get the same 24-01 value; node 13 is deselected below, so only 11 and 12
            // are written.
            var a = Node(11, (24, 1, 0x1B05));
            var b = Node(12, (24, 1, 0x1B05));
            var c = Node(13, (24, 1, 0x1B05));
            string file = Image("control.bin", 1300, A("IB-E01"), A("VER_1B"));
            using (var w = new DialogWatcher())
            {
                Run(w, () =>
                {
                    Discover();
                    // Clicking turns host 13 White, which leaves it out of the update.
                    Click(Cell(13));
                    Choose(w, "button_nxp_file", file);
                    Update(w, "button_nxp_uppdate");
                    // The first message is the warning shown before the download starts.
                    Assert.StartsWith("Make sure disconnected I/O Connection.", w.Messages[0]);
                    Assert.Equal(Color.Lime, Cell(11).BackColor);
                    Assert.Equal(Color.Lime, Cell(12).BackColor);
                    Assert.Equal(Color.White, Cell(13).BackColor);
                    var bar = Get<ProgressBar>(form, "progressBar1");
                    // The progress bar ends full, and the button text is back to "Update".
                    Assert.Equal(bar.Maximum, bar.Value);
                    Assert.Equal("Update", Get<Button>(form, "button_nxp_uppdate").Text);
                });
            }
            // Nodes 11 and 12 hold the image's exact bytes in Firmwares[1]; node 13 received
            // nothing.
            Assert.Equal(File.ReadAllBytes(file), a.Firmwares[1]);
            Assert.Equal(File.ReadAllBytes(file), b.Firmwares[1]);
            Assert.Empty(c.Firmwares);
            // The reset can come after the window closes, so it is polled: node 11 must be reset
            // once and no longer stopped.
            DialogWatcher.WaitFor(() => a.Resets == 1 && !a.Stopped);
        }

        [Fact]
        public void ControlUpdate_NodeOfAnotherModelEndsRed()
        {
            // Node 11 accepts the "VER_02" image through 24-11. Node 12's 24-01 value does not
            // match it, so node 12 ends Red and receives nothing.
            var a = Node(11, (24, 1, 0), (24, 11, 0x02000000));     // model in 24-11 when 24-01 is 0
            var b = Node(12, (24, 1, 0x1B05));
            using (var w = new DialogWatcher())
            {
                Run(w, () =>
                {
                    Discover();
                    Choose(w, "button_nxp_file", Image("control.bin", 1300, A("IB-E01"), A("VER_02")));
                    Update(w, "button_nxp_uppdate");
                    Assert.Equal(Color.Lime, Cell(11).BackColor);
                    Assert.Equal(Color.Red, Cell(12).BackColor);
                });
            }
            Assert.Single(a.Firmwares);
            Assert.Empty(b.Firmwares);
        }

        [Fact]
        public void ControlUpdate_CancelMarksNodesNotYetDoneRed()
        {
            var a = Node(11, (24, 1, 0x1B05));
            var b = Node(12, (24, 1, 0x1B05));
            // Answer returns Yes only for the cancel question and null for any other text.
            using (var w = new DialogWatcher { Answer = text => text.StartsWith("Are you shre") ? DialogResult.Yes : (DialogResult?)null })
            {
                Run(w, () =>
                {
                    Discover();
                    Choose(w, "button_nxp_file", Image("control.bin", 1300, A("IB-E01"), A("VER_1B")));
                    var update = Get<Button>(form, "button_nxp_uppdate");
                    // Serve dispatches each request under a lock on the node, so holding its
                    // monitor here keeps node 11 from answering until Exit.
                    Monitor.Enter(a);       // node 11 holds its answers: the update waits on it
                    a.Stopped = true;       // as the NMT Stop, which the hold would let in too late, leaves it
                    try
                    {
                        update.PerformClick();
                        // One second lets the update reach node 11 and block on it.
                        Thread.Sleep(1000);         // the update reaches node 11 (its reads wait 3 s)
                        // The second click hits the same button, which now acts as Cancel.
                        update.PerformClick();      // now "Cancel", answered Yes
                    }
                    finally
                    {
                        // The lock is released in finally so that a throwing click cannot leave
                        // node 11 blocked.
                        Monitor.Exit(a);
                    }
                    DialogWatcher.WaitFor(() => w.Messages.Contains("Firmware Update Completed."));
                    Assert.Contains("Are you shre to cancel firmware update?", w.Messages);
                    // Node 11 was in progress when the update was cancelled and still ends Lime;
                    // node 12, not yet reached, is marked Red and gets no image.
                    Assert.Equal(Color.Lime, Cell(11).BackColor);
                    Assert.Equal(Color.Red, Cell(12).BackColor);
                });
            }
            Assert.Single(a.Firmwares);
            Assert.Empty(b.Firmwares);
        }

        [Fact]
        public void MotorUpdate_SetsTheNewVersion_VersionCheckTurnsAnOtherVersionRed()
        {
            // Both nodes start with 24-03 set to 0 and 24-13 set to 0x9A000100, while the image
            // below carries "Ver_9A010203".
            var a = Node(11, (24, 3, 0), (24, 13, 0x9A000100));
            var b = Node(12, (24, 3, 0), (24, 13, 0x9A000100));
            using (var w = new DialogWatcher())
            {
                Run(w, () =>
                {
                    Discover();
                    Choose(w, "button_r8_file", Image("motor.bin", 3000, MotorSignature, A("Ver_9A010203")));
                    Get<Button>(form, "button_r8_update").PerformClick();
                    // node 12's motor comes back with its old firmware while the program waits
                    DialogWatcher.WaitFor(() => { lock (b) return b.Params[(24, 13)] == 0x9A010203; });
                    lock (b) b.Params[(24, 13)] = 0x9A000100;
                    var titles = new List<string>();
                    // A UI timer samples the window title every 100 ms while the test waits up to
                    // 200000 ms for the update to end.
                    using (var look = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        look.Tick += (s, e) => titles.Add(form.Text);
                        look.Start();
                        DialogWatcher.WaitFor(() => w.Messages.Contains("Firmware Update Completed."), 200000);
                    }
                    // the wait before the version check counts up in the title as it goes
                    Assert.Contains(titles, t => t.StartsWith("wait") && int.Parse(t.Split(' ').Last()) < 100);
                    Assert.Contains(w.Messages, m => m.StartsWith("Do not turn off IB-E"));
                    Assert.Contains(w.Messages, m => m.StartsWith("The IBs reset after"));
                    Assert.Equal(Color.Lime, Cell(11).BackColor);
                    Assert.Equal(Color.Red, Cell(12).BackColor);
                });
            }
            // Node 11 keeps the new version 0x9A010203, was reset once and is no longer stopped.
            Assert.Equal(0x9A010203ul, a.Params[(24, 13)]);
            Assert.True(a.Resets == 1 && !a.Stopped);
        }
    }
}
