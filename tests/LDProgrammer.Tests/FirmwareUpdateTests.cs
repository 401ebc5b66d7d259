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

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Firmware Update window (jobs 23-26) against stand-in nodes on 127.0.0.x: discovery by UDP
    /// broadcast from 127.0.0.1, then the update over TCP.
    /// </summary>
    public class FirmwareUpdateTests : IDisposable
    {
        static readonly int Port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);
        readonly List<IbeNode> nodes = new List<IbeNode>();
        readonly string dir = Path.Combine(Path.GetTempPath(), "ldp-fw-" + Guid.NewGuid().ToString("N"));
        readonly frmMain main = new frmMain();
        frmFirmwareUpdate form;

        public FirmwareUpdateTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            form?.Close();
            main.Close();
            main.Dispose();
            nodes.ForEach(n => n.Stop());
            Directory.Delete(dir, true);
            Thread.Sleep(200);      // the discovery listener leaves port 40002
        }

        IbeNode Node(int host, params (int od, int sub, ulong value)[] values)
        {
            var node = new IbeNode("127.0.0." + host, Port);
            foreach (var v in values)
            {
                node.Params[(v.od, v.sub)] = v.value;
            }
            node.Start();
            nodes.Add(node);
            return node;
        }

        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        Label Cell(int host)
        {
            return Get<GroupBox>(form, "groupBox2").Controls.OfType<Label>().Single(l => l.Text == host.ToString());
        }

        /// <summary>A firmware image of size bytes holding the given marks.</summary>
        string Image(string name, int size, params byte[][] marks)
        {
            var data = new byte[size];
            new Random(size).NextBytes(data);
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
        static readonly byte[] MotorSignature = { 0x52, 0xFF, 0xC6, 0x38, 0xFF, 0xC6, 0x43 };

        /// <summary>Opens the window from the main window's menu and runs Discovery.</summary>
        void OpenAndDiscover()
        {
            main.Show();
            var item = typeof(frmMain).GetField("firmwareUpdateToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(main) as ToolStripMenuItem;
            if (item != null)
            {
                item.PerformClick();
            }
            else
            {
                main.IsMdiContainer = true;
                new frmFirmwareUpdate { MdiParent = main }.Show();
            }
            form = main.MdiChildren.OfType<frmFirmwareUpdate>().Single();
            Assert.Equal("127.0.0.1", Get<ComboBox>(form, "cmbox_GatewayIpAddress").Text);
            Get<Button>(form, "btn_Discovery").PerformClick();
            int[] hosts = nodes.Select(n => int.Parse(n.Address.Split('.')[3])).ToArray();
            DialogWatcher.WaitFor(() => CNetworkState.node_list.ContainsKey("127.0.0.xx")
                && hosts.All(CNetworkState.node_list["127.0.0.xx"].Contains), 5000);
            var list = Get<ComboBox>(form, "comboBox_iplist");
            DialogWatcher.WaitFor(() => list.Items.Count == 1);
            list.SelectedIndex = 0;
        }

        int tries;
        void Choose(DialogWatcher w, string button, string file)
        {
            // Mono's own file dialog: type the path and press Open
            w.OnForm = f =>
            {
                File.AppendAllText("/tmp/fwdbg.txt", "in\n");
                f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text != "bin file").Text = file;
                File.AppendAllText("/tmp/fwdbg.txt", "set\n");
                f.Controls.OfType<Button>().Single(c => c.Text == "Open").PerformClick();
                File.AppendAllText("/tmp/fwdbg.txt", "DBG " + f.Visible + " " + f.DialogResult + " " + string.Join("|", w.Messages) + "\n");
                if (++tries > 5) return DialogResult.Cancel;
                return null;
            };
            Get<Button>(form, button).PerformClick();
        }

        void Update(DialogWatcher w, string button, int timeoutMs = 20000)
        {
            Get<Button>(form, button).PerformClick();
            DialogWatcher.WaitFor(() => w.Messages.Contains("Firmware Update Completed."), timeoutMs);
        }

        [Fact]
        public void Discovery_FillsNetworkListAndGrid()
        {
            Node(11);
            Node(12);
            OpenAndDiscover();

            Assert.Equal("127.0.0.xx", Get<ComboBox>(form, "comboBox_iplist").Text);
            Assert.Equal(Color.CornflowerBlue, Cell(11).BackColor);
            Assert.Equal(Color.CornflowerBlue, Cell(12).BackColor);
            Assert.Equal(Color.DarkGray, Cell(13).BackColor);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Cell(12), new object[] { EventArgs.Empty });
            Assert.Equal(Color.White, Cell(12).BackColor);
        }

        [Fact]
        public void ChooseFile_TakesFilesWithTheModelsMarks()
        {
            Node(11);
            OpenAndDiscover();
            using (var w = new DialogWatcher())
            {
                string control = Image("control.bin", 1300, A("IB-E01"), A("VER_1B"));
                Choose(w, "button_nxp_file", control);
                Assert.Equal(control, Get<TextBox>(form, "textBox_nxp").Text);
                Assert.Equal("VER_1B", Get<Button>(form, "button_nxp_uppdate").Tag);
                Assert.True(Get<Button>(form, "button_nxp_uppdate").Enabled);

                string motor = Image("motor.bin", 1300, MotorSignature, A("Ver_9B000102"));
                Choose(w, "button_r8_file", motor);
                Assert.Equal(motor, Get<TextBox>(form, "textBox_r8").Text);
                Assert.Equal("Ver_9B", Get<Button>(form, "button_r8_update").Tag);
                Assert.Empty(w.Messages);
            }
        }

        [Fact]
        public void ChooseFile_RefusesFilesWithoutTheMarks()
        {
            Node(11);
            OpenAndDiscover();
            using (var w = new DialogWatcher())
            {
                Choose(w, "button_nxp_file", Image("a.bin", 1000, A("IB-E03"), A("VER_1B")));
                Choose(w, "button_r8_file", Image("b.bin", 1000, A("Ver_9A000102")));
                Choose(w, "button_r8_file", Image("c.bin", 1000, MotorSignature, A("Ver_8A000102")));
                Assert.Equal(Enumerable.Repeat("The selected file is not supported.", 3), w.Messages);
                Assert.Equal("", Get<TextBox>(form, "textBox_nxp").Text);
                Assert.Equal("", Get<TextBox>(form, "textBox_r8").Text);
                Assert.False(Get<Button>(form, "button_nxp_uppdate").Enabled);
                Assert.False(Get<Button>(form, "button_r8_update").Enabled);
            }
        }

        [Fact]
        public void ControlUpdate_DownloadsToBlueNodesThenResets()
        {
            var a = Node(11, (24, 1, 0x1B05));
            var b = Node(12, (24, 1, 0x1B05));
            var c = Node(13, (24, 1, 0x1B05));
            OpenAndDiscover();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Cell(13), new object[] { EventArgs.Empty });
            using (var w = new DialogWatcher())
            {
                string file = Image("control.bin", 1300, A("IB-E01"), A("VER_1B"));
                Choose(w, "button_nxp_file", file);
                Update(w, "button_nxp_uppdate");

                Assert.StartsWith("Make sure disconnected I/O Connection.", w.Messages[0]);
                Assert.Equal(Color.Lime, Cell(11).BackColor);
                Assert.Equal(Color.Lime, Cell(12).BackColor);
                Assert.Equal(Color.White, Cell(13).BackColor);
                Assert.Equal(File.ReadAllBytes(file), a.Firmwares[1]);
                Assert.Equal(File.ReadAllBytes(file), b.Firmwares[1]);
                Assert.Empty(c.Firmwares);
                DialogWatcher.WaitFor(() => a.Resets == 1 && !a.Stopped);
                Assert.Equal("Update", Get<Button>(form, "button_nxp_uppdate").Text);
            }
        }
    }
}
