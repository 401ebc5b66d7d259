/*
 * A dialog that collects a network address and a list of node IDs for adding several nodes at
 * once, with an optional detail form that edits base_property. OK parses the node text into
 * NodeIDs, rejects IDs already in that network's node table and closes. The public fields
 * Network_Address, NodeIDs and base_property hold the result, and NodeIDs is empty after cancel or
 * invalid input. Closing this dialog closes the detail form, and closing the detail form cancels
 * this dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
	public partial class frmPropertyAddRange : Form
	{
		frmInputDetailNode detail;
		public clsNodeProperty base_property = new clsNodeProperty(1);

        clsshare share;
        public string Network_Address = "";
        public List<int> NodeIDs = new List<int>();
        public frmPropertyAddRange(clsshare share, string _network_add)
        {
            InitializeComponent();
            this.uctlIPaddress1.Set_Read_Only(4, true);
            this.uctlIPaddress1.Set_IP_Address(_network_add);
            this.share = share;
        }
        private void button_detail_Click(object sender, EventArgs e)
        {
            if (detail == null)
            {
                detail = new frmInputDetailNode(share, base_property);
                detail.FormClosed += new FormClosedEventHandler(detail_FormClosed);
                // The host part is fixed at 1, so base_property gets the first three octets shown
                // followed by ".1".
                base_property.IP_Address = uctlIPaddress1.Get_Octet(0) + "." + uctlIPaddress1.Get_Octet(1) + "." + uctlIPaddress1.Get_Octet(2) + ".1";
                detail.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
                detail.Show();
            }
            else
            {
                // Later clicks toggle the existing form's visibility and place it again against
                // this dialog's right edge.
                detail.Visible = !detail.Visible;
                detail.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
            }
        }
        private void detail_FormClosed(object sender, FormClosedEventArgs e)
        {
            detail = null;
            // Closing the detail form by itself cancels the whole dialog, leaving NodeIDs empty.
            button_Cancel_Click(null, null);
        }
        private void button_OK_Click(object sender, EventArgs e)
        {
            NodeIDs.Clear();
            if (detail != null)
            {
                try
                {
                    detail.tabControl1.Focus();
                    // Detail values are written into base_property before the address and node
                    // checks, so they are stored even when those checks fail.
                    detail.Set_Property();
                }
                catch { }
            }
            // An invalid address shows the message and still falls through to Close, with NodeIDs
            // empty.
            if (this.uctlIPaddress1.Error_chk() == true)
            {
                MessageBox.Show("IP Address is invalid value.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    Network_Address = uctlIPaddress1.Get_IP_Address();
                    // Text like "1,3,5-12" yields 1, 3, 5, 6, ..., 12, sorted at the end; IDs are
                    // not de-duplicated, so "3,3" adds 3 twice.
                    string[] node_strs = this.textBox_Node.Text.Split(',');
                    foreach (string str in node_strs)
                    {
                        if (str == null) continue;
                        if (str.Trim() == "") continue;
                        int node_s = 0;
                        int node_e = 0;
                        if (str.Contains('-'))
                        {
                            // Convert.ToInt32 accepts spaces around each number; a leading '-' as
                            // in "-5" leaves an empty start, which throws and is caught below,
                            // clearing NodeIDs.
                            node_s = Convert.ToInt32(str.Substring(0, str.IndexOf('-')));
                            node_e = Convert.ToInt32(str.Substring(str.IndexOf('-') + 1));
                        }
                        else
                        {
                            node_s = Convert.ToInt32(str);
                            node_e = Convert.ToInt32(str);
                        }
                        // Only the start is checked against 1 and the end against 254; "3-300" or
                        // "0" empties the list and stops parsing, which then reports an invalid
                        // Node ID.
                        if (node_s > 0 && node_e <= 254)
                        {
                            if (node_s > node_e)
                            {
                                // A reversed range like "9-4" keeps the dialog open with NodeIDs
                                // cleared.
                                MessageBox.Show("The 'Form' value cannot be greater than the 'To'value.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                NodeIDs.Clear();
                                return;
                            }
                            for (int ii = node_s; ii <= node_e; ii++)
                                NodeIDs.Add(ii);
                        }
                        else
                        {
                            NodeIDs.Clear();
                            break;
                        }
                    }
                }
                catch
                {
                    NodeIDs.Clear();
                }
                if (NodeIDs.Any() != true)
                {
                    MessageBox.Show("Node ID is invalid value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // An existing node keeps the dialog open with NodeIDs emptied, so closing it
                    // then adds nothing.
                    if (Program.App.share.network_list.ContainsKey(Network_Address))
                    {
                        foreach (int i in NodeIDs)
                        {
                            if (Program.App.share.network_list[Network_Address].ContainsKey(i))
                            {
                                MessageBox.Show("The Node" + i.ToString() + " already exsits.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                NodeIDs.Clear();
                                return;
                            }
                        }
                    }
                    NodeIDs.Sort();
                }
            }
            // Unhooking first stops the detail form's closing, triggered from this dialog's
            // FormClosed handler, from calling button_Cancel_Click and clearing the NodeIDs just
            // built.
            if (detail != null)
            {
                try
                {
                    detail.FormClosed -= new FormClosedEventHandler(detail_FormClosed);
                }
                catch { }
            }
            this.Close();
        }

        private void textBox_Node_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the node box acts as the OK button.
                this.button_OK_Click(null, null);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            NodeIDs.Clear();
            this.Close();
        }

        private void frmPropertyAddRange_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (detail != null)
            {
                detail.Close();
            }
        }
		/// <summary>
		/// Packs four dotted decimal parts into one number, most significant first: parts 1, 2, 3,
		/// 4 give 0x01020304 = 16909060. Fewer than four parts or a non-numeric part returns 0;
		/// parts after the fourth are ignored.
		/// </summary>
		public ulong Get_IP_Value(string str_ip)
		{
			try
			{
				string[] str_tmp = str_ip.Split('.');
				UInt64 value;
				value = Convert.ToUInt64(str_tmp[0]); value <<= 8;
				value |= Convert.ToUInt64(str_tmp[1]); 
				value <<= 8;
				value |= Convert.ToUInt64(str_tmp[2]);
				value <<= 8;
				value |= Convert.ToUInt64(str_tmp[3]);
				return value;
			}
			catch
			{
				return 0;
			}
		}
	}
}
