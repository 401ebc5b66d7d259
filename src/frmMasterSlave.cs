using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Sets a node Master, Slave of a chosen master, or PLC. The node mode is 10-02 (0 master,
    /// 1 slave, 2 PLC), a slave's master is 10-01 (the master's IP as a number), and a master
    /// lists its slaves in 11-15..11-21 (seven at most, packed to the front: frmProperty's
    /// TreeView_Refresh stops at the first empty slot). DialogResult.OK when applied.
    /// </summary>
    public partial class frmMasterSlave : Form
    {
        clsNodeProperty node;
        Dictionary<string, clsNodeProperty> node_list;

        public frmMasterSlave(clsNodeProperty node, Dictionary<string, List<string>> master_list, Dictionary<string, clsNodeProperty> node_list)
        {
            InitializeComponent();
            this.node = node;
            this.node_list = node_list;
            this.Text = "Master/Slave  " + node.IP_Address;

            // The masters a slave can join: known nodes in master mode, other than this node.
            foreach (string master in master_list.Keys.OrderBy(k => Get_IP_Value(k)))
            {
                if (master != node.IP_Address && node_list.ContainsKey(master) && node_list[master].param["10-02"].value == 0)
                {
                    comboBox_Master.Items.Add(master);
                }
            }
            radioButton_Slave.Enabled = (comboBox_Master.Items.Count > 0);

            switch (node.param["10-02"].value)
            {
                case 0:
                    radioButton_Master.Checked = true;
                    break;
                case 1:
                    string master_ip = comboBox_Master.Items.Cast<string>().FirstOrDefault(m => Get_IP_Value(m) == node.param["10-01"].value);
                    if (master_ip != null)
                    {
                        comboBox_Master.SelectedItem = master_ip;
                        radioButton_Slave.Checked = true;
                    }
                    break;
                default:
                    radioButton_PLC.Checked = true;
                    break;
            }
            if (comboBox_Master.SelectedIndex < 0 && comboBox_Master.Items.Count > 0)
            {
                comboBox_Master.SelectedIndex = 0;
            }
            comboBox_Master.Enabled = radioButton_Slave.Checked;
        }

        private void radioButton_Slave_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Master.Enabled = radioButton_Slave.Checked;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!radioButton_Master.Checked && !radioButton_Slave.Checked && !radioButton_PLC.Checked)
            {
                MessageBox.Show("Select Master, Slave or PLC.", "Master/Slave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string new_master = radioButton_Slave.Checked ? (string)comboBox_Master.SelectedItem : null;
            if (radioButton_Slave.Checked)
            {
                if (new_master == null)
                {
                    MessageBox.Show("Select the master.", "Master/Slave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                List<ulong> slots = Get_Slots(node_list[new_master]);
                if (!slots.Contains(Get_IP_Value(node.IP_Address)) && slots.Count >= 7)
                {
                    MessageBox.Show("The master " + new_master + " already has 7 slaves.", "Master/Slave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Leave the old master's slot list.
            if (node.param["10-02"].value == 1)
            {
                string old_master = node_list.Keys.FirstOrDefault(k => Get_IP_Value(k) == node.param["10-01"].value);
                if (old_master != null && old_master != new_master)
                {
                    List<ulong> slots = Get_Slots(node_list[old_master]);
                    slots.Remove(Get_IP_Value(node.IP_Address));
                    Set_Slots(node_list[old_master], slots);
                }
            }

            if (radioButton_Master.Checked)
            {
                if (node.param["10-02"].value != 0)
                {
                    Set_Slots(node, new List<ulong>());
                }
                node.param["10-02"].value = 0;
                node.param["10-01"].value = 0;
            }
            else if (radioButton_Slave.Checked)
            {
                // A former master's slaves are left pointing at it; the tree shows them as
                // orphans until they are given a master again.
                Set_Slots(node, new List<ulong>());
                node.param["10-02"].value = 1;
                node.param["10-01"].value = Get_IP_Value(new_master);
                List<ulong> slots = Get_Slots(node_list[new_master]);
                if (!slots.Contains(Get_IP_Value(node.IP_Address)))
                {
                    slots.Add(Get_IP_Value(node.IP_Address));
                }
                Set_Slots(node_list[new_master], slots);
            }
            else
            {
                Set_Slots(node, new List<ulong>());
                node.param["10-02"].value = 2;
                node.param["10-01"].value = 0;
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The non-empty slave slots 11-15..11-21 of a master, in slot order.
        /// </summary>
        static List<ulong> Get_Slots(clsNodeProperty master)
        {
            List<ulong> slots = new List<ulong>();
            for (int cnt = 15; cnt <= 21; cnt++)
            {
                ulong ip = master.param["11-" + cnt.ToString()].value;
                if (ip != 0 && !slots.Contains(ip))
                {
                    slots.Add(ip);
                }
            }
            return slots;
        }

        /// <summary>
        /// Writes the slots packed to the front, the rest 0.
        /// </summary>
        static void Set_Slots(clsNodeProperty master, List<ulong> slots)
        {
            for (int cnt = 15; cnt <= 21; cnt++)
            {
                master.param["11-" + cnt.ToString()].value = (cnt - 15 < slots.Count) ? slots[cnt - 15] : 0;
            }
        }

        static ulong Get_IP_Value(string str_ip)
        {
            try
            {
                ulong value = 0;
                foreach (string octet in str_ip.Split('.'))
                {
                    value = (value << 8) | Convert.ToByte(octet);
                }
                return value;
            }
            catch
            {
                return 0;
            }
        }
    }
}
