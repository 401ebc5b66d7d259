/*
 * Edits and transfers one node's parameters, which live in property.param as clsItem entries keyed
 * "OD-SubIndex". Saving copies the on-screen combo boxes and helper settings into that dictionary,
 * checks them with Error_Check, copies node_list entries back into share.network_list and closes.
 * Cancelling restores the saved old values. Writing first runs Data_Set and the same checks, then
 * a BackgroundWorker packs the values big-endian into three blocks and sends them over TCP while a
 * wait form shows progress; reading decodes the same layout back. The form also draws the
 * speed-profile graph for motor A.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmProperty : Form
    {

        /// <summary>
        /// Save handler. The node fields are applied only when textBox_Node.Text is not "-". A
        /// failed Error_Check returns before the network sync and Close, so the form stays open,
        /// but the values already stored in property.param stay there until cancel restores them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox_Node.Text != "-")
            {
                foreach (Control item1 in panel1.Controls)
                {
                    // Each combo box is applied on its own; any exception, such as a key missing
                    // from param or a failing Get_Value, is swallowed so the remaining controls
                    // are still applied.
                    try
                    {
                        if (item1 is excombobox)
                        {
                            excombobox cb = (excombobox)item1;
                            int od = cb.Index;
                            int sd = cb.SubIndex;
                            // Builds the two-digit dictionary key, for example Index 3 and
                            // SubIndex 23 give "03-23".
                            string key = od.ToString("00") + "-" + sd.ToString("00");
                            property.param[key].value = cb.Get_Value();
                        }
                    }
                    catch
                    {

                    }
                }
                property.LogicName = comboBox_logic.Text;
                // Maps the series radio buttons to 1, 2 and 3, falling back to 1.
                if (radioButton_ibe1.Checked)
                {
                    property.IBE_Series = 1;
                }
                else if (radioButton_ibe2.Checked)
                {
                    property.IBE_Series = 2;
                }
                else if (radioButton_ibe04FT.Checked)
                {
                    property.IBE_Series = 3;
                }
                else
                {
                    property.IBE_Series = 1;
                }
                // These helpers run after the combo-box loop, so any key they also write ends up
                // with the helper's value.
                Set_Motor_Parameter();
                Set_Error_Clear();
                Set_Correspondent_IP();
                Set_Motor_Acce_Dece();
                Set_DataGrid_Value();
                // Keeps parameter "30-32" equal to IBE_Series. When no series radio button is
                // checked, both fall back to 1.
                if (radioButton_ibe1.Checked)
                {
                    property.param["30-32"].value = 1;
                }
                else if (radioButton_ibe2.Checked)
                {
                    property.param["30-32"].value = 2;
                }
                else if (radioButton_ibe04FT.Checked)
                {
                    property.param["30-32"].value = 3;
                }
                else
                {
                    property.param["30-32"].value = 1;
                }
                // Reapplied after the helpers, so the combo text is the final logic name.
                property.LogicName = comboBox_logic.Text;
                // SelectedIndex is -1 when nothing is picked, which leaves "19-02" unchanged;
                // otherwise the zero-based index is stored, for example the third entry stores 2.
                if (cbox_RemoteIN3.SelectedIndex >= 0)
                {
                    property.param["19-02"].value = (ulong)cbox_RemoteIN3.SelectedIndex;
                }
                if (Error_Check() == false)
                {
                    return;
                }
            }
            // For every node in every network, the lookup into node_list uses the node's current
            // IP_Address, read before it is overwritten, and then copies address, logic name,
            // network address and the param dictionary reference.
            foreach (KeyValuePair<string, SortedDictionary<int, clsNodeProperty>> item0 in share.network_list)
            {

                foreach (KeyValuePair<int, clsNodeProperty> item1 in item0.Value)
                {
                    clsNodeProperty node = item1.Value;
                    node.IP_Address = node_list[item1.Value.IP_Address].IP_Address;
                    node.LogicName = node_list[item1.Value.IP_Address].LogicName;
                    node.Network_Address = node_list[item1.Value.IP_Address].Network_Address;
                    node.param = node_list[item1.Value.IP_Address].param;
                }
            }
            // If none of the three unit radio buttons is checked, Speed_Select_Mode keeps its
            // previous value.
            if (radioButton_pmin.Checked)
            {
                share.Speed_Select_Mode = 0;
            }
            else if (radioButton_psec.Checked)
            {
                share.Speed_Select_Mode = 1;
            }
            else if (radioButton_rpm.Checked)
            {
                share.Speed_Select_Mode = 2;
            }
            Close();

        }
        /// <summary>
        /// Same apply sequence as the save button, without validation or closing. Used before a
        /// write so the device gets the values shown on screen. Unlike the save path, IBE_Series
        /// and "30-32" are left unchanged when no series radio button is checked.
        /// </summary>
        private void Data_Set()
        {
            if (textBox_Node.Text != "-")
            {
                // Rebinds property to the node named in textBox_Node, so Error_Check and the
                // background write that follow work on this node.
                property = node_list[this.textBox_Node.Text];
                foreach (Control item1 in panel1.Controls)
                {
                    try
                    {
                        if (item1 is excombobox)
                        {
                            excombobox cb = (excombobox)item1;
                            int od = cb.Index;
                            int sd = cb.SubIndex;
                            string key = od.ToString("00") + "-" + sd.ToString("00");
                            property.param[key].value = cb.Get_Value();
                        }
                    }
                    catch
                    {

                    }
                }
                if (radioButton_ibe1.Checked)
                {
                    property.IBE_Series = 1;
                    property.param["30-32"].value = 1;
                }
                else if (radioButton_ibe2.Checked)
                {
                    property.IBE_Series = 2;
                    property.param["30-32"].value = 2;
                }
                else if (radioButton_ibe04FT.Checked)
                {
                    property.IBE_Series = 3;
                    property.param["30-32"].value = 3;
                }
                // Same order as the save path: helpers after the combo boxes, then logic name and
                // "19-02".
                Set_Motor_Parameter();
                Set_Error_Clear();
                Set_Correspondent_IP();
                Set_Motor_Acce_Dece();
                Set_DataGrid_Value();
                property.LogicName = comboBox_logic.Text;
                if (cbox_RemoteIN3.SelectedIndex >= 0)
                {
                    property.param["19-02"].value = (ulong)cbox_RemoteIN3.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Cancel handler. It restores IBE_Series, LogicName and every parameter value of every
        /// node in node_list from their old copies, then closes; share.network_list and
        /// Speed_Select_Mode are not touched.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, clsNodeProperty> item0 in node_list)
            {
                item0.Value.IBE_Series = item0.Value.IBE_Series_Old;
                item0.Value.LogicName = item0.Value.Logic_Name_Old;
                foreach (KeyValuePair<string, clsItem> item1 in item0.Value.param)
                {
                    item1.Value.value = item1.Value.old_value;
                }
            }
            Close();
        }
        /// <summary>
        /// Returns false after showing one message box, or true when all checks pass. Max and Min
        /// are LINQ calls, so an empty MotorA_RPM or MotorB_RPM throws.
        /// </summary>
        internal bool Error_Check()
        {
            // Later checks overwrite earlier ones, so only the last failing rule is reported. For
            // example, with motor A min 500 and max 4000 and "03-03" nonzero, the status goes 1
            // then 3 and the 3725 message is shown.
            int Speed_Error_Status = 0;
            ulong ma_max_rpm = MotorA_RPM.Max();
            ulong mb_max_rpm = MotorB_RPM.Max();
            ulong ma_min_rpm = MotorA_RPM.Min();
            ulong mb_min_rpm = MotorB_RPM.Min();

            if (ma_min_rpm < 600 || mb_min_rpm < 600)
            {
                Speed_Error_Status = 1;
            }
            // A zero in "03-03" (motor A) or "03-23" (motor B) allows up to 6000 rpm; any other
            // value lowers the limit to 3725.
            if (property.param["03-03"].value == 0)
            {
                if (ma_max_rpm > 6000)
                {
                    Speed_Error_Status = 2;

                }
            }
            else
            {
                if (ma_max_rpm > 3725)
                {
                    Speed_Error_Status = 3;
                }
            }
            if (property.param["03-23"].value == 0)
            {
                if (mb_max_rpm > 6000)
                {
                    Speed_Error_Status = 2;

                }
            }
            else
            {
                if (mb_max_rpm > 3725)
                {
                    Speed_Error_Status = 3;
                }
            }
            if (Speed_Error_Status != 0)
            {
                switch (Speed_Error_Status)
                {
                    case 1:
                        MessageBox.Show("Motor RPM must be set to 600 or over.", "Speed Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("Motor RPM must be set to 6000 or less.", "Speed Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 3:
                        MessageBox.Show("Motor RPM must be set to 3725 or less \r\n when Motor Complementaly setting is Enable.", "Speed Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }
                return false;
            }
            // Compares the combo-box indices, not the temperatures, so the check depends on both
            // lists having the same item order.
            if (Thermal_A.SelectedIndex < ThermalRelease_A.SelectedIndex)
            {
                MessageBox.Show("Invalid value.\r\nAlarm temperature value must be lower than reset value.", "PCB Thermal Alarm Setting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (Thermal_B.SelectedIndex < ThermalRelease_B.SelectedIndex)
            {
                MessageBox.Show("Invalid value.\r\nAlarm temperature value must be lower than reset value.'.", "PCB Thermal Alarm Setting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Converts a travel speed to motor rpm via wheel circumference and gear ratio, rounded to
        /// the nearest integer. Metric example: speed 60, gear 10, diameter 50 gives
        /// 60*1000*10/50/pi = 3819.7, returned as 3820.
        /// </summary>
        private ulong RPM_Calculation(double gear, double diameter, double speed)
        {
            try
            {
                double rpm;
                if (frmMain.unit_type)
                {
                    // Imperial branch: diameter is divided by 12 first, for example speed 100,
                    // gear 5, diameter 6 gives 100*5/0.5/pi = 318.3, returned as 318.
                    rpm = speed * gear / (diameter / 12) / System.Math.PI;
                }
                else
                {
                    rpm = speed * 1000 * gear / diameter / System.Math.PI;
                }
                // Convert.ToUInt64 throws on negative, infinite or NaN input, such as a zero
                // diameter, so those cases end in the catch and return 0.
                return Convert.ToUInt64(System.Math.Round(rpm));
            }
            catch { return 0; }
        }
        /// <summary>
        /// Inverse of RPM_Calculation. Metric example: rpm 3820, diameter 50, gear 10 gives
        /// 3820*50/1000*pi/10 = 60.0.
        /// </summary>
        private double Speed_Calculation(double gear, double diameter, ulong rpm)
        {
            try
            {
                double speed;
                if (frmMain.unit_type)
                {
                    // Imperial inverse, for example rpm 318, diameter 6, gear 5 gives 318*0.5*pi/5
                    // = 99.9.
                    speed = rpm * (diameter / 12) * System.Math.PI / gear;
                }
                else
                {
                    speed = rpm * diameter / 1000 * System.Math.PI / gear;
                }
                return speed;
            }
            catch { return 0; }

        }

        /// <summary>
        /// Suppresses the context menu when no tree node is selected or the selected node's text is
        /// "PLC".
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Text == "PLC")
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Only the form's direct child controls are toggled; nested controls follow their
        /// container's Enabled state.
        /// </summary>
        private void Control_Enable(bool on_off)
        {
            foreach (Control c in this.Controls)
            {
                c.Enabled = on_off;
            }
        }

        /// <summary>
        /// Write handler. The order is Data_Set, Error_Check, ping, ib_mode_chk; any failure stops
        /// before the form is locked.
        /// </summary>
        private void button_write_Click(object sender, EventArgs e)
        {
            Data_Set();
            if (Error_Check() == false)
            {
                return;
            }

            if (Monitorclass.ping(property.IP_Address))
            {

                if (ib_mode_chk() == false)
                {
                    return;
                }

                // The form is locked and the wait form's close button is shown but disabled;
                // RunWorkerCompleted enables both again. DoWork reports progress twelve times, and
                // each report calls frm.Increment once.
                Control_Enable(false);
                frm = new frmwait(12);
                frm.Size = new Size(frm.Size.Width, (int)(frm.Size.Height * 1.3));
                frm.Close_button_Visible = true;
                frm.Close_button_Enable = false;
                this.AddOwnedForm(frm);
                frm.Show();
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Connection Failed.");
            }
        }

        /// <summary>
        /// Read handler. It fetches blocks 1, 2 and 3 plus the header, closes the connection, then
        /// decodes. Any exception, including a null block1 or block2 or an index past a block's
        /// end, ends in "Read Failed".
        /// </summary>
        private void button_Read1p_Click(object sender, EventArgs e)
        {
            //ping確認
            if (Monitorclass.ping(property.IP_Address))
            {
                try
                {

                    clstcp_com tcp_obj = new clstcp_com(property.IP_Address);
                    tcp_obj.Connect();
                    var block1 = tcp_obj.Read_Parameter_All(1);
                    var block2 = tcp_obj.Read_Parameter_All(2);
                    var block3 = tcp_obj.Read_Parameter_All(3);
                    string logic_name;
                    DateTime when;
                    tcp_obj.Read_Header_Information(out logic_name, out when);

                    tcp_obj.Closed();
                    if (block1 != null && block2 != null)
                    {
                        // Decoding skips the first 4 bytes of each block and walks
                        // property.param.Values in enumeration order, taking item.Length bytes per
                        // item big-endian, so that order must match the device layout. For
                        // example, Length 2 with bytes 0x01, 0x2C gives 0x012C = 300.
                        int pos = 4;
                        foreach (clsItem item in property.param.Values)
                        {
                            int length = item.Length;
                            // OD 0 to 11 come from block 1, OD 30 from block 2, and OD 0x10 to
                            // 0x13 (16 to 19) from block 3; items in other ODs are left as they
                            // are.
                            if (item.OD <= 11)
                            {

                                ulong data = 0;
                                for (int i = 0; i < length; i++)
                                {
                                    data <<= 8;
                                    data |= block1[pos];
                                    pos++;
                                }
                                item.value = data;
                                System.Console.WriteLine(item.OD.ToString() + "-" + item.SubIndex.ToString() + ":" + item.value.ToString("X"));
                            }
                            else if (item.OD == 30)
                            {
                                // The offset restarts at 4 on the first item of block 2.
                                if (item.SubIndex == 1)
                                {
                                    pos = 4;
                                }

                                ulong data = 0;
                                for (int i = 0; i < length; i++)
                                {
                                    data <<= 8;
                                    data |= block2[pos];
                                    pos++;
                                }
                                item.value = data;
                                System.Console.WriteLine(item.OD.ToString() + "-" + item.SubIndex.ToString() + ":" + item.value.ToString("X"));
                            }
                            else if (0x10 <= item.OD && item.OD <= 0x13)
                            {
                                // Block 3 is decoded only when it is exactly 4*73 = 292 bytes;
                                // otherwise the OD 0x10 to 0x13 items keep their current values
                                // and no error is raised.
                                if (block3!=null && block3.Length == 4 * 73)
                                {
                                    if (item.OD == 0x10 && item.SubIndex == 1)
                                    {
                                        pos = 4;
                                    }
                                    ulong data = 0;
                                    for (int i = 0; i < length; i++)
                                    {
                                        data <<= 8;
                                        data |= block3[pos];
                                        pos++;
                                    }
                                    item.value = data;
                                    System.Console.WriteLine(item.OD.ToString() + "-" + item.SubIndex.ToString() + ":" + item.value.ToString("X"));
                                }

                            }
                        }
                        // The header's logic name is accepted only if the combo box lists it;
                        // otherwise it becomes "NA".
                        if (comboBox_logic.Items.Contains(logic_name))
                        {
                            property.LogicName = logic_name;
                        }
                        else
                        {
                            property.LogicName = "NA";
                        }
                        TreeView_Refresh();
                    }
                    else
                    {
                        throw new FormatException();
                    }
                    // Runs after decoding, so it works from the values just read.
                    Read_Parameter();
                    MessageBox.Show("Read completed successfully.");
                }
                catch
                {
                    MessageBox.Show("Read Failed");
                }
            }
        }

        /// <summary>
        /// Opens the download dialog only when the typed text matches a listed logic name. That
        /// name is stored on property before the dialog gets it, and any exception shows "Download
        /// Failed.".
        /// </summary>
        private void button_logicDL_Click(object sender, EventArgs e)
        {
            try
            {
                if (property != null)
                {
                    if (comboBox_logic.Items.Contains(comboBox_logic.Text))
                    {
                        property.LogicName = comboBox_logic.Text;
                        var dialog = new frmLogicDL_Single(share,property);
                        dialog.ShowDialog();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Download Failed.");
            }

        }

        /// <summary>
        /// Runs on the worker thread. Values are packed into the same three groups the read
        /// decodes: OD up to 0x0B, OD 30, and OD 0x10 to 0x13.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            List<byte> prm1 = new List<byte>();
            List<byte> prm2 = new List<byte>();
            List<byte> prm3 = new List<byte>();
            clstcp_com tcp_obj;
            bool ret;
            foreach (clsItem item in property.param.Values)
            {
                if (item.OD <= 0x0B)
                {
                    System.Console.Write(item.OD.ToString() + "-" + item.SubIndex.ToString() + ":" + item.value.ToString());

                    // Big-endian by Length, for example value 300 with Length 2 adds 0x01, 0x2C.
                    // Lengths other than 1, 2 or 4 add no bytes, which shifts every later item in
                    // that block.
                    switch (item.Length)
                    {
                        case 1:
                            // The byte cast keeps only the low 8 bits of the value.
                            prm1.Add((byte)item.value);
                            break;
                        case 2:
                            prm1.Add(Convert.ToByte((item.value >> 8) & 0xff));
                            prm1.Add(Convert.ToByte(item.value & 0xff));
                            break;
                        case 4:
                            prm1.Add(Convert.ToByte((item.value >> 24) & 0xff));
                            prm1.Add(Convert.ToByte((item.value >> 16) & 0xff));
                            prm1.Add(Convert.ToByte((item.value >> 8) & 0xff));
                            prm1.Add(Convert.ToByte(item.value & 0xff));
                            break;
                        default:
                            break;
                    }
                    continue;
                }
                else if (item.OD == 30)
                {
                    switch (item.Length)
                    {
                        case 1:
                            prm2.Add((byte)item.value);
                            break;
                        case 2:
                            prm2.Add(Convert.ToByte((item.value >> 8) & 0xff));
                            prm2.Add(Convert.ToByte(item.value & 0xff));
                            break;
                        case 4:
                            prm2.Add(Convert.ToByte((item.value >> 24) & 0xff));
                            prm2.Add(Convert.ToByte((item.value >> 16) & 0xff));
                            prm2.Add(Convert.ToByte((item.value >> 8) & 0xff));
                            prm2.Add(Convert.ToByte(item.value & 0xff));
                            break;
                        default:
                            break;
                    }
                    continue;
                }
                else if (0x10 <= item.OD && item.OD <= 0x13)
                {
                    switch (item.Length)
                    {
                        case 1:
                            prm3.Add((byte)item.value);
                            break;
                        case 2:
                            prm3.Add(Convert.ToByte((item.value >> 8) & 0xff));
                            prm3.Add(Convert.ToByte(item.value & 0xff));
                            break;
                        case 4:
                            prm3.Add(Convert.ToByte((item.value >> 24) & 0xff));
                            prm3.Add(Convert.ToByte((item.value >> 16) & 0xff));
                            prm3.Add(Convert.ToByte((item.value >> 8) & 0xff));
                            prm3.Add(Convert.ToByte(item.value & 0xff));
                            break;
                        default:
                            break;
                    }
                    continue;
                }
            }
            backgroundWorker1.ReportProgress(10);

            tcp_obj = new clstcp_com(property.IP_Address);

            tcp_obj.Connect();
            // Each block is sent only if the previous one succeeded, and the third group goes out
            // as block number 7. Reset and Closed run whatever ret is.
            ret = tcp_obj.Write_Parameter_All(1, prm1.ToArray());
            backgroundWorker1.ReportProgress(20);
            
            if (ret)
            {
                ret = tcp_obj.Write_Parameter_All(2, prm2.ToArray());
            }

            backgroundWorker1.ReportProgress(30);
            if (ret)
            {
                ret = tcp_obj.Write_Parameter_All(7, prm3.ToArray());
            }
            tcp_obj.Reset();

            tcp_obj.Closed();
            backgroundWorker1.ReportProgress(40);

            // Eight one-second waits follow the reset, stepping the progress bar; only the last
            // report carries ret as UserState.
            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(50);

            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(60);
           
            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(70);
            
            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(80);

            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(90);

            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(95);

            System.Threading.Thread.Sleep(1000);
            backgroundWorker1.ReportProgress(98);
            
            System.Threading.Thread.Sleep(1000);
            if (ret)
            {

                // If DoWork throws, for example on Connect, no 100 report is made.
                // RunWorkerCompleted still runs and re-enables the controls.
                backgroundWorker1.ReportProgress(100, true);
            }
            else
            {

                backgroundWorker1.ReportProgress(100, false);
            }
        }

        /// <summary>
        /// Runs on the UI thread. Reports below 100 carry no UserState, so the bool unbox is done
        /// only at 100, where the worker always passes one.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            frm.Increment();
            if (e.ProgressPercentage < 100)
            {
                frm.Label_Mode_Change(0);
                frm.Label_Change("Please wait");
            }
            else
            {
                if ((bool)e.UserState)
                {
                    frm.Label_Change("Write completed successfully.");
                    frm.Label_Mode_Change(1);
                }
                else
                {
                    frm.Label_Change("Write Failed.");
                    frm.Label_Mode_Change(2);
                }
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            frm.Close_button_Enable = true;
            Control_Enable(true);
        }

        /// <summary>
        /// Blocks closing while the worker is busy, because its progress handlers still use frm and
        /// the form's controls.
        /// </summary>
        private void frmProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Swallows typed characters, so the logic name changes only by picking an item from the
        /// list.
        /// </summary>
        private void comboBox_logic_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void chk_multicast_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_multicast.Checked)
            {
                string[] ipsplit = this.property.IP_Address.Split('.');
                this.Send_Address1.IP_1 = "225";
                this.Send_Address1.IP_2 = "0";
                this.Send_Address1.IP_3 = ipsplit[2];
                this.Send_Address1.IP_4 = ipsplit[3];
                for (int i = 1; i <= 4; i++)
                {
                    this.Send_Address1.Set_Read_Only(i, true);
                }
            }
            else
            {
                this.Send_Address1.Set_IP_Address("0.0.0.0");
                for (int i = 1; i <= 4; i++)
                {
                    this.Send_Address1.Set_Read_Only(i, false);
                }
            }
            // Grays the four fields whenever the control is disabled, whichever branch ran.
            if (this.Send_Address1.Enabled == false)
            {
                this.Send_Address1.textBox_IP1.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.Send_Address1.textBox_IP2.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.Send_Address1.textBox_IP3.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.Send_Address1.textBox_IP4.BackColor = System.Drawing.SystemColors.ButtonFace;
            }
        }

        /// <summary>
        /// Draws the legend once into a single bitmap shared by four picture boxes. The colours
        /// (DarkOrange, Red, DodgerBlue, ForestGreen) match the speed 1 to 4 lines drawn in
        /// cmb_ma_cw_mode_SelectedIndexChanged.
        /// </summary>
        private void PictureBox_Label_Set()
        {
            Bitmap tempBmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
            Graphics g = Graphics.FromImage(tempBmp);
            g.DrawString("Speed 1", new Font("MS UI Gothic", 7), Brushes.Black, new PointF(10, 5));
            g.DrawLine(new Pen(Brushes.DarkOrange, 2), new Point(5, 18), new Point(50, 18));
            g.DrawString("Speed 2", new Font("MS UI Gothic", 7), Brushes.Black, new PointF(10, 25));
            g.DrawLine(new Pen(Brushes.Red, 2), new Point(5, 38), new Point(50, 38));
            g.DrawString("Speed 3", new Font("MS UI Gothic", 7), Brushes.Black, new PointF(10, 45));
            g.DrawLine(new Pen(Brushes.DodgerBlue, 2), new Point(5, 58), new Point(50, 58));
            g.DrawString("Speed 4", new Font("MS UI Gothic", 7), Brushes.Black, new PointF(10, 65));
            g.DrawLine(new Pen(Brushes.ForestGreen, 2), new Point(5, 78), new Point(50, 78));

            pictureBox1.Image = tempBmp;
            pictureBox2.Image = tempBmp;
            pictureBox3.Image = tempBmp;
            pictureBox4.Image = tempBmp;
        }
        /// <summary>
        /// Redraws motor A's CW speed profile and its acceleration labels. The drawing assumes a
        /// box about 200 px wide with the baseline near y 90.
        /// </summary>
        private void cmb_ma_cw_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bitmap tempBmp = new Bitmap(pictureBox_MA_CW.Size.Width, pictureBox_MA_CW.Size.Height);
            Graphics g = Graphics.FromImage(tempBmp);
            Point[] ACdec = new Point[4];
            //変曲点を求める

            ACdec[0] = new Point(0, this.pictureBox_MA_CW.Height);
            // Corners sit at twice the selected index from each edge, for example acceleration
            // index 15 puts the top-left at x 30, and with width 200 and deceleration index 10 the
            // top-right is at x 178.
            ACdec[1] = new Point(this.cmb_Acc_ma_cw.SelectedIndex * 2, 10);
            ACdec[2] = new Point(this.pictureBox_MA_CW.Width - this.cmb_dec_ma_cw.SelectedIndex * 2 - 2, 10);
            ACdec[3] = new Point(this.pictureBox_MA_CW.Width - 2, this.pictureBox_MA_CW.Size.Height);
            g.DrawLines(new Pen(Brushes.DarkOrange, 2), ACdec);

            double cspeed = speedA[0] / 60;

            // Acceleration is speed divided by ramp time (index * 0.1). For example, cspeed 1.0
            // with index 5 gives 1.0/0.5 = 2.00. Index 0 divides by zero and yields infinity, so
            // the unit suffix is added only when the text lacks "Infinity".
            this.label66.Text = "Acceleration:" + (cspeed / (this.cmb_Acc_ma_cw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            this.label67.Text = "Deceleration:" + (cspeed / (this.cmb_dec_ma_cw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);

            if (frmMain.unit_type)
            {
                if (!label66.Text.Contains("Infinity"))
                {
                    this.label66.Text += " ft/s2";
                }
                if (!label67.Text.Contains("Infinity"))
                {
                    this.label67.Text += " ft/s2";
                }
            }
            else
            {
                if (!label66.Text.Contains("Infinity"))
                {
                    this.label66.Text += " m/s2";
                }
                if (!label67.Text.Contains("Infinity"))
                {
                    this.label67.Text += " m/s2";
                }
            }

            double speed1 = Convert.ToDouble(this.textBox_MA_speed1.Text, this.cultureinfo);
            double speed2 = Convert.ToDouble(this.textBox_MA_speed2.Text, this.cultureinfo);
            double speed3 = Convert.ToDouble(this.textBox_MA_speed3.Text, this.cultureinfo);
            double speed4 = Convert.ToDouble(this.textBox_MA_speed4.Text, this.cultureinfo);

            float[] ratio = new float[3];
            // Each of speeds 2 to 4 is scaled against speed 1, whose line sits at y 10. For
            // example, ratio 0.5 gives y = 90 - 40 = 50.
            ratio[0] = (float)speed2 / (float)speed1;
            ratio[1] = (float)speed3 / (float)speed1;
            ratio[2] = (float)speed4 / (float)speed1;

            Point[] tempPT = new Point[4];
            tempPT[0] = ACdec[0];
            tempPT[3] = ACdec[3];
            // In mode 0, every line keeps speed 1's corner x positions. Otherwise the ramps shrink
            // with the ratio so the slope stays the same; for example ratio 0.5 moves x 30 to 15
            // and x 178 to 200 - 22*0.5 = 189.
            if (cmb_ma_cw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)System.Math.Round(80 * ratio[0]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)System.Math.Round(80 * ratio[0]));
            }
            else
            {
                tempPT[1] = new Point((int)System.Math.Round(ACdec[1].X * ratio[0]), 90 - (int)System.Math.Round(80 * ratio[0]));
                tempPT[2] = new Point((int)System.Math.Round(200 - (200 - ACdec[2].X) * ratio[0]), 90 - (int)System.Math.Round(80 * ratio[0]));
            }
            g.DrawLines(new Pen(Brushes.Red, 2), tempPT);

            if (cmb_ma_cw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)System.Math.Round(80 * ratio[1]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)System.Math.Round(80 * ratio[1]));
            }
            else
            {
                tempPT[1] = new Point((int)System.Math.Round(ACdec[1].X * ratio[1]), 90 - (int)System.Math.Round(80 * ratio[1]));
                tempPT[2] = new Point((int)System.Math.Round(200 - (200 - ACdec[2].X) * ratio[1]), 90 - (int)System.Math.Round(80 * ratio[1]));
            }
            g.DrawLines(new Pen(Brushes.DodgerBlue, 2), tempPT);
            if (cmb_ma_cw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)System.Math.Round(80 * ratio[2]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)System.Math.Round(80 * ratio[2]));
            }
            else
            {
                tempPT[1] = new Point((int)System.Math.Round(ACdec[1].X * ratio[2]), 90 - (int)System.Math.Round(80 * ratio[2]));
                tempPT[2] = new Point((int)System.Math.Round(200 - (200 - ACdec[2].X) * ratio[2]), 90 - (int)System.Math.Round(80 * ratio[2]));
            }
            g.DrawLines(new Pen(Brushes.ForestGreen, 2), tempPT);

            //加減速特性目安の線

            Pen guide = new Pen(Color.Gray);
            guide.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // The dotted guides are vertical lines at x 10 to 50 and 148 to 188, plus horizontal
            // lines at the top level and at each scaled speed level.
            for (int i = 10; i <= 50; i += 10)
            {
                g.DrawLine(guide, new Point(i, 90), new Point(i, 0));
            }
            for (int i = 150; i <= 190; i += 10)
            {
                g.DrawLine(guide, new Point(i - 2, 90), new Point(i - 2, 0));
            }

            g.DrawLine(guide, new Point(0, ACdec[1].Y), new Point(200, ACdec[1].Y));
            g.DrawLine(guide, new Point(0, 90 - (int)System.Math.Round(80 * ratio[0])), new Point(200, 90 - (int)System.Math.Round(80 * ratio[0])));
            g.DrawLine(guide, new Point(0, 90 - (int)System.Math.Round(80 * ratio[1])), new Point(200, 90 - (int)System.Math.Round(80 * ratio[1])));
            g.DrawLine(guide, new Point(0, 90 - (int)System.Math.Round(80 * ratio[2])), new Point(200, 90 - (int)System.Math.Round(80 * ratio[2])));

            pictureBox_MA_CW.Image = tempBmp;
            // Refresh forces the new image to repaint immediately.
            this.pictureBox_MA_CW.Refresh();
            Bitmap captionBmp = new Bitmap(pictureBox5.Width, pictureBox5.Height);
            Graphics g2 = Graphics.FromImage(captionBmp);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;

            // 一行で出力するとき
            string text = textBox_MA_speed1.Text + this.label17.Text;

            // 改行して出力するとき
            SizeF layoutSize = g2.MeasureString(text, new Font("MS UI Gothic", 9));
            // The caption is right-aligned at the box's right edge and split onto two lines when
            // one line would be wider than pictureBox5.
            if (layoutSize.Width > this.pictureBox5.Width)
            {
                text = textBox_MA_speed1.Text + "\n" + this.label17.Text;
            }

            g2.DrawString(text, new Font("MS UI Gothic", 9), Brushes.Black, new PointF(this.pictureBox5.Width, 5), format);
            pictureBox5.Image = captionBmp;
        }


    }
}
