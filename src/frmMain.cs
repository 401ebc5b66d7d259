using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// The main window: an MDI container with the network/logic tree on the left and a menu that
    /// opens every dialog. It holds the one clsshare that every dialog gets.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// true = inch / feet units, false = millimetre / metre units.
        /// </summary>
        public static bool unit_type;
        /// <summary>
        /// Basic IP address mode: only the last two octets of a correspondent address are typed.
        /// </summary>
        public static bool ipaddress_basic;
        /// <summary>
        /// The program's folder; logic files go to FilePath\logic\.
        /// </summary>
        public static string FilePath = "";
        public clsshare share = new clsshare();

        public frmMain()
        {
            InitializeComponent();
            FilePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            Directory.CreateDirectory(Path.Combine(FilePath, "logic"));
            inchToolStripMenuItem.Checked = unit_type;
            basicIPAddressToolStripMenuItem.Checked = ipaddress_basic;
            Tree_Refresh();
        }

        /// <summary>
        /// Rebuilds the tree: "Network" holds each network address with its nodes (Tag = the
        /// clsNodeProperty), "Logic" holds each logic of share.ld_list (Tag = the clsLDData).
        /// </summary>
        public void Tree_Refresh()
        {
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            TreeNode networks = treeView1.Nodes.Add("Network", "Network");
            foreach (KeyValuePair<string, SortedDictionary<int, clsNodeProperty>> network in share.network_list.OrderBy(n => n.Key))
            {
                TreeNode nw = networks.Nodes.Add(network.Key, network.Key);
                nw.Tag = network.Key;
                foreach (KeyValuePair<int, clsNodeProperty> node in network.Value)
                {
                    TreeNode nd = nw.Nodes.Add(node.Value.IP_Address, node.Value.IP_Address);
                    nd.Tag = node.Value;
                }
            }
            TreeNode logics = treeView1.Nodes.Add("Logic", "Logic");
            foreach (KeyValuePair<string, clsLDData> ld in share.ld_list.OrderBy(l => l.Key))
            {
                logics.Nodes.Add(ld.Key, ld.Key).Tag = ld.Value;
            }
            treeView1.ExpandAll();
            treeView1.EndUpdate();
        }

        /// <summary>
        /// A logic saved by an older version lacks the comment arrays or the rung list; they are
        /// added empty so the dialogs can use it.
        /// </summary>
        public void OldLogic_Additional_Data(ref clsLDData ld)
        {
            if (ld == null)
            {
                return;
            }
            if (ld.Comment_T == null)
            {
                ld.Comment_T = Enumerable.Repeat("", 64).ToArray();
            }
            if (ld.Comment_C == null)
            {
                ld.Comment_C = Enumerable.Repeat("", 64).ToArray();
            }
            if (ld.Comment_PC == null)
            {
                ld.Comment_PC = Enumerable.Repeat("", 16).ToArray();
            }
            if (ld.Logic_param == null)
            {
                ld.Logic_param = new List<lien_parmeter>();
            }
        }

        /// <summary>
        /// The network address of the selected tree item (a network or one of its nodes), or
        /// "0.0.0.0" when none is selected.
        /// </summary>
        string Selected_Network()
        {
            TreeNode node = treeView1.SelectedNode;
            if (node != null && node.Tag is string)
            {
                return (string)node.Tag;
            }
            if (node != null && node.Tag is clsNodeProperty)
            {
                return ((clsNodeProperty)node.Tag).Network_Address;
            }
            return "0.0.0.0";
        }

        /// <summary>
        /// Asks for node IDs on a network (frmPropertyAddRange), then creates one node an ID with
        /// the values of the dialog's base property (frmInputDetailNode's values when Details was
        /// used); its IP is the network's first three octets and the ID.
        /// </summary>
        private void addNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmPropertyAddRange frm = new frmPropertyAddRange(share, Selected_Network()))
            {
                frm.ShowDialog(this);
                if (frm.NodeIDs.Count == 0)
                {
                    return;
                }
                clsNodeProperty base_property = frm.base_property;
                string[] octets = frm.Network_Address.Split('.');
                if (!share.network_list.ContainsKey(frm.Network_Address))
                {
                    share.network_list.Add(frm.Network_Address, new SortedDictionary<int, clsNodeProperty>());
                }
                foreach (int id in frm.NodeIDs)
                {
                    clsNodeProperty node = new clsNodeProperty(base_property.IBE_Series);
                    foreach (KeyValuePair<string, clsItem> item in base_property.param)
                    {
                        if (node.param.ContainsKey(item.Key))
                        {
                            node.param[item.Key].value = item.Value.value;
                            node.param[item.Key].old_value = item.Value.value;
                        }
                    }
                    node.LogicName = base_property.LogicName;
                    node.Logic_Name_Old = base_property.LogicName;
                    node.IBE_Series_Old = node.IBE_Series;
                    node.IP_Address = octets[0] + "." + octets[1] + "." + octets[2] + "." + id.ToString();
                    node.Network_Address = frm.Network_Address;
                    share.network_list[frm.Network_Address][id] = node;
                }
            }
            Tree_Refresh();
        }

        /// <summary>
        /// Opens the Property dialog on the selected node (modal).
        /// </summary>
        private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node == null || !(node.Tag is clsNodeProperty))
            {
                MessageBox.Show("Select a node.", "Property", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (frmProperty frm = new frmProperty(share, (clsNodeProperty)node.Tag))
            {
                frm.ShowDialog(this);
            }
            Tree_Refresh();
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is clsNodeProperty)
            {
                treeView1.SelectedNode = e.Node;
                propertyToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Opens the Information window (life time, versions, switches of every node) as a child
        /// window.
        /// </summary>
        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLifeTime frm = new frmLifeTime(share);
            frm.MdiParent = this;
            frm.Show();
        }

        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmFirmwareUpdate frm = new frmFirmwareUpdate())
            {
                frm.ShowDialog(this);
            }
        }

        private void inchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            inchToolStripMenuItem.Checked = !inchToolStripMenuItem.Checked;
            unit_type = inchToolStripMenuItem.Checked;
        }

        private void basicIPAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            basicIPAddressToolStripMenuItem.Checked = !basicIPAddressToolStripMenuItem.Checked;
            ipaddress_basic = basicIPAddressToolStripMenuItem.Checked;
        }
    }
}
