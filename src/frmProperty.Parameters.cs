/*
 * Loads a device's parameter table (property.param, keyed by "NN-NN" strings) into the property
 * form's controls, and writes the edited control values back into that table. frmmulticast_Load
 * fills the lists, then Read_Parameter drives the reads: IBE series, generic excombobox fields,
 * motor gear, diameter and speed, error-clear modes, correspondent addresses and acceleration
 * settings. The Set_ methods go the other way, each copying one group of controls into its
 * parameter keys. Gear ratios are stored times 100 and diameters and speeds times 10, with
 * imperial values converted through 25.4 and 0.3048 when frmMain.unit_type is set.
 * Motor_B_Value_Changed keeps motor B's gear list and ratio in step with the chosen motor type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Media;

using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Linq;

namespace LDProgrammer
{
	//****************************************************************************************************************************
	public partial class frmProperty : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reacts to a change of motor B or its gear stage. It picks the read-only gear ratio for
		/// the motor type, adds or removes the stage items that only FE and KT motors offer, and
		/// sets the lock-time choice. With "Other" the ratio box becomes editable and keeps
		/// whatever it holds.
		/// </summary>
		private void Motor_B_Value_Changed(object sender, EventArgs e)
		{
			bool is_kt = false;
			if (motorB_combo.Text == "Other")
			{
				textBox_gearB.ReadOnly = false;
			}
			else
			{
				// FE_flag_MB is a form field, and it is only updated here when the motor is not
				// "Other", so picking "Other" leaves its previous value.
				if (motorB_combo.Text == "FE")
					FE_flag_MB = true;
				else
					FE_flag_MB = false;

				if (motorB_combo.Text == "KT")
					is_kt = true;


				// The ratio comes from the gear text as it stands now, before the item list is
				// changed below. For example, "2-stage" gives 14.44 for KT, 12.64 for FE and 11.64
				// for any other motor.
				if (gearB_combo.Text == "1-stage(7.5)")
				{
					textBox_gearB.ReadOnly = true;
					textBox_gearB.Text = "7.50";
				}
				else
				{
					textBox_gearB.ReadOnly = true;
					if (gearB_combo.Text == "1-stage")
					{
						if(is_kt)
							textBox_gearB.Text = "3.80";
						else if (FE_flag_MB)
							textBox_gearB.Text = "3.56";
						else
							textBox_gearB.Text = "2.56";
					}
					else if (gearB_combo.Text == "2-stage")
					{
						if (is_kt)
							textBox_gearB.Text = "14.44";
						else if (FE_flag_MB)
							textBox_gearB.Text = "12.64";
						else
							textBox_gearB.Text = "11.64";
					}
					else if (gearB_combo.Text == "3-stage")
					{
						if (is_kt)
							textBox_gearB.Text = "54.87";
						else if (FE_flag_MB)
							textBox_gearB.Text = "44.93";
						else
							textBox_gearB.Text = "43.93";
					}
					else if (gearB_combo.Text == "1-stage(3.0)")
					{
						textBox_gearB.Text = "3.0";
					}
					else if (gearB_combo.Text == "2-stage(9.0)")
					{
						textBox_gearB.Text = "9.0";
					}
					else if (gearB_combo.Text == "3-stage(27.0)")
					{
						textBox_gearB.Text = "27.0";
					}
				}
			}
			// FE motors get an extra "1-stage(7.5)" at the top of the list. The current selection
			// is saved and restored because inserting at index 0 shifts the index of every other
			// item.
			if (motorB_combo.Text == "FE")
			{
				if (!(gearB_combo.Items.Contains("1-stage(7.5)")))
				{
					object stage = gearB_combo.SelectedItem;
					gearB_combo.Items.Insert(0, "1-stage(7.5)");
					gearB_combo.SelectedItem = stage;
				}
			}
			else
			{
				if (gearB_combo.Items.Contains("1-stage(7.5)"))
				{
					gearB_combo.Items.Remove("1-stage(7.5)");
				}
				// After a removal the box may have no text, for example when "1-stage(7.5)" was
				// the selected item, so the first item is chosen.
				if (gearB_combo.Text == "")
				{
					gearB_combo.SelectedIndex = 0;
				}

			}

			// KT motors get three fixed-ratio stages appended at the end. The check on the first
			// one stands for all three, since this method always adds and removes them together.
			if (motorB_combo.Text == "KT")
			{
				if (!(gearB_combo.Items.Contains("1-stage(3.0)")))
				{
					gearB_combo.Items.Add("1-stage(3.0)");
					gearB_combo.Items.Add("2-stage(9.0)");
					gearB_combo.Items.Add("3-stage(27.0)");
				}
			}
			else
			{
				if (gearB_combo.Items.Contains("1-stage(3.0)"))
				{
					gearB_combo.Items.Remove("1-stage(3.0)");
					gearB_combo.Items.Remove("2-stage(9.0)");
					gearB_combo.Items.Remove("3-stage(27.0)");
				}
				if (gearB_combo.Text == "")
				{
					gearB_combo.SelectedIndex = 0;
				}
			}

			// Lock time is index 0 for KT and index 1 for every other motor, including "Other".
			if (is_kt)
			{
				locktime_mb.SelectedIndex = 0;
			}
			else
			{
				locktime_mb.SelectedIndex = 1;
			}

		}
		/// <summary>
		/// Order matters here. Init runs first, even in the designer. The lists are filled before
		/// Read_Parameter sets their text. The comboBox_logic TextChanged handler is attached only
		/// after loading, so setting its text while reading does not invoke
		/// comboBox_logic_TextChanged.
		/// </summary>
		private void frmmulticast_Load(object sender, System.EventArgs e)
		{
			Init();

			if (this.DesignMode)
				return;

			TreeView_Refresh();
			// "NA" is always the first entry, and Read_Parameter shows it when LogicName is empty.
			comboBox_logic.Items.Add("NA");
			foreach (string ld_name in share.ld_list.Keys)
				comboBox_logic.Items.Add(ld_name);
			Init_DataGrid();
			// Without a property object nothing is read and tabControl1 keeps its designer state.
			if (property != null)
			{
				Read_Parameter();
				tabControl1.Enabled = true;
			}

			PictureBox_Label_Set();
			Get_DataGrid_Value();
			comboBox_logic.TextChanged += new System.EventHandler(comboBox_logic_TextChanged);

			Cursor.Current = Cursors.Default;
			this.Activate();
			// In basic address mode the transmit address group is hidden, and the correspondent
			// read and write methods also handle addresses differently.
			if (frmMain.ipaddress_basic)
			{
				groupBox_Transmit.Visible = false;
			}
		}

		/// <summary>
		/// Reads every parameter group into the controls. Any exception stops the remaining reads
		/// without a message, so a missing key early on leaves later controls unfilled.
		/// </summary>
		private void Read_Parameter()
		{
			try
			{
				radioButton_ibe1.Checked = false;
				radioButton_ibe2.Checked = false;
				radioButton_ibe04FT.Checked = false;
				excombobox ecbox;
				int index, sub_index;
				string index_key;
				ulong data;

				// Key 30-32 holds the series as 1 to 3, and any other value, including 0, falls
				// back to series 1. For example, 3 becomes case 2 and checks radioButton_ibe04FT.
				ulong ibe_series = property.param["30-32"].value;
				if((ibe_series > 0)&&(ibe_series < 4))
				switch (ibe_series-1)
				{
					case 0:
						radioButton_ibe1.Checked = true;
						property.IBE_Series = 1;
						break;
					case 1:
						radioButton_ibe2.Checked = true;
						property.IBE_Series = 2;
						break;
					case 2:
						radioButton_ibe04FT.Checked = true;
						property.IBE_Series = 3;
						break;
				}
				else
				{
					radioButton_ibe1.Checked = true;
					property.IBE_Series = 1;
				}

				textBox_Node.Text = property.IP_Address;
				if (property.LogicName == "")
					comboBox_logic.Text = "NA";
				else
					comboBox_logic.Text = property.LogicName;
				// Each excombobox carries its own Index and SubIndex, formatted as the table key;
				// Index 4 with SubIndex 1 gives "04-01". The per-control try means a missing key
				// or bad value skips only that control, and the result of Set_item is only written
				// to the console.
				foreach (object wcontrol in panel1.Controls)
				{
					try
					{
						if (wcontrol is excombobox)
						{
							ecbox = (excombobox)wcontrol;
							index = ecbox.Index;
							sub_index = ecbox.SubIndex;
							index_key = index.ToString("00") + "-" + sub_index.ToString("00");
							data = property.param[index_key].value;
							if (ecbox.Set_item((int)data))
								Console.WriteLine(index_key + ":OK");
							else
								Console.WriteLine(index_key + ":NG");
						}
					}
					catch
					{
					}
				}
				// Get_DataGrid_Value runs here and runs again after Read_Parameter in the load
				// handler.
				Read_Motor_Parameter();
				Read_Error_Clear();
				Read_Correspondent_IP();
				Get_Motor_Acce_Dece();
				Get_DataGrid_Value();
				if (property.param["19-02"].value >= 0)
					cbox_RemoteIN3.SelectedIndex = (int)property.param["19-02"].value;
				else
					cbox_RemoteIN3.SelectedIndex = 0;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Fills gear, diameter and the four speed fields of both motors. The gear boxes must be
		/// filled first, because the speed loop parses their text back as the ratio.
		/// </summary>
		private void Read_Motor_Parameter()
		{
			// Gear is stored as the ratio times 100, so a stored 256 shows as "2.56".
			textBox_gearA.Text = (property.param["30-01"].value / 100.0).ToString("0.00", cultureinfo);
			textBox_gearB.Text = (property.param["30-21"].value / 100.0).ToString("0.00", cultureinfo);

			MotorA_RPM[0] = property.param["09-01"].value;
			MotorA_RPM[1] = property.param["09-02"].value;
			MotorA_RPM[2] = property.param["09-03"].value;
			MotorA_RPM[3] = property.param["09-04"].value;

			MotorB_RPM[0] = property.param["09-21"].value;
			MotorB_RPM[1] = property.param["09-22"].value;
			MotorB_RPM[2] = property.param["09-23"].value;
			MotorB_RPM[3] = property.param["09-24"].value;

			// Diameter is stored in tenths of a millimetre. A stored 500 shows as 50.0 in metric,
			// and as 500/25.4/10 = 1.9685, shown "1.97", in imperial. The unrounded value stays in
			// diameterA/diameterB for Set_Motor_Parameter.
			if (frmMain.unit_type)
			{
				diameterA = property.param["30-02"].value / 25.4 / 10.0;
				diameterB = property.param["30-22"].value / 25.4 / 10.0;

				textBox_diameterA.Text = Math.Round(diameterA, 2).ToString("0.00", cultureinfo);
				textBox_diameterB.Text = Math.Round(diameterB, 2).ToString("0.00", cultureinfo);
			}
			else
			{
				diameterA = property.param["30-02"].value / 10.0;
				diameterB = property.param["30-22"].value / 10.0;

				textBox_diameterA.Text = Math.Round(diameterA, 1).ToString("0.0", cultureinfo);
				textBox_diameterB.Text = Math.Round(diameterB, 1).ToString("0.0", cultureinfo);
			}

			// speedA and speedB are filled for all four steps whatever the display mode, so they
			// hold Speed_Calculation results even when rpm is shown.
			for (int i = 0; i < 4; i++)
			{

				speedA[i] = Speed_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, MotorA_RPM[i]);
				speedB[i] = Speed_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, MotorB_RPM[i]);
			}
			// Per-minute mode shows one decimal. Per-second mode divides by 60 and shows two
			// decimals, so 90.0 becomes 1.50. Otherwise the raw rpm values are shown.
			if (radioButton_pmin.Checked)
			{

				textBox_MA_speed1.Text = Math.Round(speedA[0], 1).ToString("0.0", cultureinfo);
				textBox_MA_speed2.Text = Math.Round(speedA[1], 1).ToString("0.0", cultureinfo);
				textBox_MA_speed3.Text = Math.Round(speedA[2], 1).ToString("0.0", cultureinfo);
				textBox_MA_speed4.Text = Math.Round(speedA[3], 1).ToString("0.0", cultureinfo);

				textBox_MB_speed1.Text = Math.Round(speedB[0], 1).ToString("0.0", cultureinfo);
				textBox_MB_speed2.Text = Math.Round(speedB[1], 1).ToString("0.0", cultureinfo);
				textBox_MB_speed3.Text = Math.Round(speedB[2], 1).ToString("0.0", cultureinfo);
				textBox_MB_speed4.Text = Math.Round(speedB[3], 1).ToString("0.0", cultureinfo);

			}
			else if (radioButton_psec.Checked)
			{

				textBox_MA_speed1.Text = Math.Round(speedA[0] / 60.0, 2).ToString("0.00", cultureinfo);
				textBox_MA_speed2.Text = Math.Round(speedA[1] / 60.0, 2).ToString("0.00", cultureinfo);
				textBox_MA_speed3.Text = Math.Round(speedA[2] / 60.0, 2).ToString("0.00", cultureinfo);
				textBox_MA_speed4.Text = Math.Round(speedA[3] / 60.0, 2).ToString("0.00", cultureinfo);

				textBox_MB_speed1.Text = Math.Round(speedB[0] / 60.0, 2).ToString("0.00", cultureinfo);
				textBox_MB_speed2.Text = Math.Round(speedB[1] / 60.0, 2).ToString("0.00", cultureinfo);
				textBox_MB_speed3.Text = Math.Round(speedB[2] / 60.0, 2).ToString("0.00", cultureinfo);
				textBox_MB_speed4.Text = Math.Round(speedB[3] / 60.0, 2).ToString("0.00", cultureinfo);
			}
			else
			{
				textBox_MA_speed1.Text = MotorA_RPM[0].ToString();
				textBox_MA_speed2.Text = MotorA_RPM[1].ToString();
				textBox_MA_speed3.Text = MotorA_RPM[2].ToString();
				textBox_MA_speed4.Text = MotorA_RPM[3].ToString();

				textBox_MB_speed1.Text = MotorB_RPM[0].ToString();
				textBox_MB_speed2.Text = MotorB_RPM[1].ToString();
				textBox_MB_speed3.Text = MotorB_RPM[2].ToString();
				textBox_MB_speed4.Text = MotorB_RPM[3].ToString();
			}
		}

		/// <summary>
		/// Error-clear modes are stored as the combo index itself. A value outside a box's item
		/// range makes the SelectedIndex setter throw, and Read_Parameter catches that.
		/// </summary>
		private void Read_Error_Clear()
		{
			cmb_jam_clear.SelectedIndex = (int)property.param["01-01"].value;
			cmb_thermal_clear.SelectedIndex = (int)property.param["01-02"].value;
			cmb_lock_clear.SelectedIndex = (int)property.param["01-03"].value;
			cmb_disconnected_clear.SelectedIndex = (int)property.param["01-04"].value;
		}

		/// <summary>
		/// Shows auto IP, multicast, seven receive addresses (Address1..7, keys 11-01 to 11-07) and
		/// seven transmit addresses (Send_Address1..7, keys 11-08 to 11-14). Address controls that
		/// the group does not contain are skipped.
		/// </summary>
		private void Read_Correspondent_IP()
		{
			try
			{
				// Basic address mode writes 1 into 30-30 on the property itself, not just on the
				// form, before the checkboxes are set.
				if (frmMain.ipaddress_basic)
				{
					property.param["30-30"].value = 1;
				}
				System.Console.WriteLine("Auto IP  " + property.param["19-01"].value.ToString()); 
				// The multicast box is only updated when auto IP is off; with auto IP on it keeps
				// its previous state.
				if (property.param["19-01"].value == 1)
					chk_AutoIP.Checked = true;
				else
				{
					chk_AutoIP.Checked = false;
					if (property.param["30-30"].value == 1)
						chk_multicast.Checked = true;
					else
						chk_multicast.Checked = false;
				}

				for (int i = 1; i <= 7; i++)
				{
					string ci_name = "Address" + i.ToString();
					if (gbox_Correspondent.Controls.ContainsKey(ci_name))
					{
						uctlIPaddress ci = (uctlIPaddress)gbox_Correspondent.Controls[ci_name];
						ci.Set_IP_Address(property.param["11-0" + i.ToString()].value);
						// In basic mode a non-zero address takes its first two octets from the
						// node's own IP_Address, so only the last two come from the stored value.
						if(ci.Get_IP_Value()!=0 && frmMain.ipaddress_basic)
						{
							string[] ip_addr = property.IP_Address.Split('.');
							ci.IP_1 = ip_addr[0];
							ci.IP_2 = ip_addr[1];
						}
					}
				}

				for (int i = 1; i <= 7; i++)
				{
					string ci_name = "Send_Address" + i.ToString();
					if (groupBox_Transmit.Controls.ContainsKey(ci_name))
					{
						uctlIPaddress ci = (uctlIPaddress)groupBox_Transmit.Controls[ci_name];
						// Transmit slot i uses key 11-(i+7) written with two digits, so
						// Send_Address3 reads 11-10.
						ci.Set_IP_Address(property.param["11-" + (i + 7).ToString("00")].value);
					}
				}
			}
			catch
			{
				// On any failure every receive address control is set to empty octets, while the
				// transmit controls are left as they were.
				foreach (object wcontrol in gbox_Correspondent.Controls)
				{
					if (wcontrol is uctlIPaddress)
					{
						uctlIPaddress ci = (uctlIPaddress)wcontrol;
						ci.Set_IP_Address("...");
					}
				}
			}
		}


        /// <summary>
        /// Each box is set from the first key of its group of four: 04-01, 04-05, 04-09 and 04-13
        /// for motor A, and 04-21 onward for motor B. Key 30-31 holds one mode bit each: bit 0 A
        /// cw, bit 1 A ccw, bit 2 B cw, bit 3 B ccw. A set bit selects mode index 1.
        /// </summary>
        public void Get_Motor_Acce_Dece()
		{

			cmb_Acc_ma_cw.SelectedIndex = (int)property.param["04-01"].value;
			cmb_Acc_ma_ccw.SelectedIndex = (int)property.param["04-05"].value;
			cmb_dec_ma_cw.SelectedIndex = (int)property.param["04-09"].value;
			cmb_dec_ma_ccw.SelectedIndex = (int)property.param["04-13"].value;

			cmb_Acc_mb_cw.SelectedIndex = (int)property.param["04-21"].value;
			cmb_Acc_mb_ccw.SelectedIndex = (int)property.param["04-25"].value;
			cmb_dec_mb_cw.SelectedIndex = (int)property.param["04-29"].value;
			cmb_dec_mb_ccw.SelectedIndex = (int)property.param["04-33"].value;


			if ((property.param["30-31"].value & 0x01) == 0x01)
				cmb_ma_cw_mode.SelectedIndex = 1;
			else
				cmb_ma_cw_mode.SelectedIndex = 0;

			if ((property.param["30-31"].value & 0x02) == 0x02)
				cmb_ma_ccw_mode.SelectedIndex = 1;
			else
				cmb_ma_ccw_mode.SelectedIndex = 0;

			if ((property.param["30-31"].value & 0x04) == 0x04)
				cmb_mb_cw_mode.SelectedIndex = 1;
			else
				cmb_mb_cw_mode.SelectedIndex = 0;

			if ((property.param["30-31"].value & 0x08) == 0x08)
				cmb_mb_ccw_mode.SelectedIndex = 1;
			else
				cmb_mb_ccw_mode.SelectedIndex = 0;
		}

		/// <summary>
		/// Writes acceleration and deceleration for both motors as eight groups of four keys. In
		/// each group the first key takes the combo index, and the next three either copy it or
		/// scale it by speed. The mode bits are then rebuilt in 30-31. Deceleration uses the same
		/// cw/ccw mode boxes as acceleration.
		/// </summary>
		public void Set_Motor_Acce_Dece()
		{
			for(int i = 0;i<4;i++)
			{
				ulong absolute_acce = 0;
				ulong install_acce = 0;
				switch(i)
				{
					case 0:
						property.param["04-01"].value = (ulong)cmb_Acc_ma_cw.SelectedIndex;
						install_acce = property.param["04-01"].value;
						if (cmb_ma_cw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
					case 1:
						property.param["04-05"].value = (ulong)cmb_Acc_ma_ccw.SelectedIndex;
						install_acce = property.param["04-05"].value;
						if (cmb_ma_ccw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
					case 2:
						property.param["04-09"].value = (ulong)cmb_dec_ma_cw.SelectedIndex;
						install_acce = property.param["04-09"].value;
						if (cmb_ma_cw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
					case 3:
						property.param["04-13"].value = (ulong)cmb_dec_ma_ccw.SelectedIndex;
						install_acce = property.param["04-13"].value;
						if (cmb_ma_ccw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
				}
				// Group i starts at 04-(4i+1) and its three followers are 4i+2 to 4i+4, so i=2
				// writes 04-10, 04-11 and 04-12.
				if (absolute_acce == 0)
				{
					property.param["04-" + (i * 4 + 2).ToString("00")].value = install_acce;
					property.param["04-" + (i * 4 + 3).ToString("00")].value = install_acce;
					property.param["04-" + (i * 4 + 4).ToString("00")].value = install_acce;
				}
				else
				{
					// In mode 1 each follower is scaled by its speed step's ratio to step 1, using
					// whatever unit the boxes show, since a ratio is the same in any unit. For
					// example, a value of 10 with speeds 20 and 40 gives 20 for step 2.
					double sp1_vA = Convert.ToDouble(textBox_MA_speed1.Text, cultureinfo);
					double sp2_vA = Convert.ToDouble(textBox_MA_speed2.Text, cultureinfo);
					double sp3_vA = Convert.ToDouble(textBox_MA_speed3.Text, cultureinfo);
					double sp4_vA = Convert.ToDouble(textBox_MA_speed4.Text, cultureinfo);

					property.param["04-" + (i * 4 + 2).ToString("00")].value = (ulong)Math.Round(install_acce * sp2_vA / sp1_vA);
					property.param["04-" + (i * 4 + 3).ToString("00")].value = (ulong)Math.Round(install_acce * sp3_vA / sp1_vA);
					property.param["04-" + (i * 4 + 4).ToString("00")].value = (ulong)Math.Round(install_acce * sp4_vA / sp1_vA);

				}
			}
			for(int i = 0;i<4;i++)
			{
				ulong absolute_acce = 0;
				ulong install_acce = 0;
				switch(i)
				{
					case 0:
						property.param["04-21"].value = (ulong)cmb_Acc_mb_cw.SelectedIndex;
						install_acce = property.param["04-21"].value;
						if (cmb_mb_cw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
					case 1:
						property.param["04-25"].value = (ulong)cmb_Acc_mb_ccw.SelectedIndex;
						install_acce = property.param["04-25"].value;
						if (cmb_mb_ccw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
					case 2:
						property.param["04-29"].value = (ulong)cmb_dec_mb_cw.SelectedIndex;
						install_acce = property.param["04-29"].value;
						if (cmb_mb_cw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
					case 3:
						property.param["04-33"].value = (ulong)cmb_dec_mb_ccw.SelectedIndex;
						install_acce = property.param["04-33"].value;
						if (cmb_mb_ccw_mode.SelectedIndex == 1)
							absolute_acce = 1;
						break;
				}
				// Motor B groups start at 04-21, so the followers are 4i+22 to 4i+24; i=1 writes
				// 04-26 to 04-28.
				if (absolute_acce == 0)
				{
					property.param["04-" + (i * 4 + 22).ToString("00")].value = install_acce;
					property.param["04-" + (i * 4 + 23).ToString("00")].value = install_acce;
					property.param["04-" + (i * 4 + 24).ToString("00")].value = install_acce;
				}
				else
				{
					double sp1_vB = Convert.ToDouble(textBox_MB_speed1.Text, cultureinfo);
					double sp2_vB = Convert.ToDouble(textBox_MB_speed2.Text, cultureinfo);
					double sp3_vB = Convert.ToDouble(textBox_MB_speed3.Text, cultureinfo);
					double sp4_vB = Convert.ToDouble(textBox_MB_speed4.Text, cultureinfo);
					property.param["04-" + (i * 4 + 22).ToString("00")].value = (ulong)Math.Round(install_acce * sp2_vB / sp1_vB);
					property.param["04-" + (i * 4 + 23).ToString("00")].value = (ulong)Math.Round(install_acce * sp3_vB / sp1_vB);
					property.param["04-" + (i * 4 + 24).ToString("00")].value = (ulong)Math.Round(install_acce * sp4_vB / sp1_vB);
				}
			}
			// The first assignment replaces the whole of 30-31, clearing any earlier bits, and the
			// other three bits are then ORed in. For example, A cw off with A ccw and B ccw on
			// gives 2|8 = 10.
			if(cmb_ma_cw_mode.SelectedIndex == 0)
				property.param["30-31"].value = 0;
			else
				property.param["30-31"].value = 1;
			if (cmb_ma_ccw_mode.SelectedIndex != 0)
				property.param["30-31"].value |= 2;
			if(cmb_mb_cw_mode.SelectedIndex != 0)
				property.param["30-31"].value |= 4;
			if (cmb_mb_ccw_mode.SelectedIndex != 0)
				property.param["30-31"].value |= 8;
		}

		/// <summary>
		/// Writes gear, diameter, rpm and speed for both motors back into the table, reversing the
		/// scaling used by Read_Motor_Parameter.
		/// </summary>
		internal void Set_Motor_Parameter()
		{
			// Convert.ToUInt64 rounds to the nearest value rather than truncating. So "3.56" times
			// 100, which lands just under 356 in floating point, still stores 356.
			property.param["30-01"].value = Convert.ToUInt64(Convert.ToDouble(textBox_gearA.Text, cultureinfo) * 100.0);
			property.param["30-21"].value = Convert.ToUInt64(Convert.ToDouble(textBox_gearB.Text, cultureinfo) * 100.0);

			// In imperial mode the diameter comes from the diameterA/diameterB fields rather than
			// the boxes, converted back to tenths of a millimetre; 1.9685 in gives 500.
			if (frmMain.unit_type)
			{
				property.param["30-02"].value = Convert.ToUInt64(Math.Round(diameterA * 25.4*10));
				property.param["30-22"].value = Convert.ToUInt64(Math.Round(diameterB * 25.4*10));
			}
			else
			{
				property.param["30-02"].value = Convert.ToUInt64(Convert.ToDouble(textBox_diameterA.Text, cultureinfo) * 10.0);
				property.param["30-22"].value = Convert.ToUInt64(Convert.ToDouble(textBox_diameterB.Text, cultureinfo) * 10.0);
			}

			property.param["09-01"].value = MotorA_RPM[0];
			property.param["09-02"].value = MotorA_RPM[1];
			property.param["09-03"].value = MotorA_RPM[2];
			property.param["09-04"].value = MotorA_RPM[3];

			property.param["09-21"].value = MotorB_RPM[0];
			property.param["09-22"].value = MotorB_RPM[1];
			property.param["09-23"].value = MotorB_RPM[2];
			property.param["09-24"].value = MotorB_RPM[3];


			// Per-minute and per-second modes store the same thing: speedA and speedB times 10,
			// with an imperial value first multiplied by 0.3048. The unit shown on screen does not
			// change what is stored. If no speed radio is checked, the speed keys are left
			// unchanged.
			if (radioButton_pmin.Checked)
			{
				if (frmMain.unit_type)
				{
					property.param["30-03"].value = Convert.ToUInt64(Math.Round(speedA[0]*0.3048 * 10.0));
					property.param["30-04"].value = Convert.ToUInt64(Math.Round(speedA[1]*0.3048 * 10.0));
					property.param["30-05"].value = Convert.ToUInt64(Math.Round(speedA[2]*0.3048 * 10.0));
					property.param["30-06"].value = Convert.ToUInt64(Math.Round(speedA[3]*0.3048 * 10.0));

					property.param["30-23"].value = Convert.ToUInt64(Math.Round(speedB[0]*0.3048 * 10.0));
					property.param["30-24"].value = Convert.ToUInt64(Math.Round(speedB[1]*0.3048 * 10.0));
					property.param["30-25"].value = Convert.ToUInt64(Math.Round(speedB[2]*0.3048 * 10.0));
					property.param["30-26"].value = Convert.ToUInt64(Math.Round(speedB[3]*0.3048 * 10.0));

				}
				else
				{
					property.param["30-03"].value = Convert.ToUInt64(Math.Round(speedA[0] * 10.0));
					property.param["30-04"].value = Convert.ToUInt64(Math.Round(speedA[1] * 10.0));
					property.param["30-05"].value = Convert.ToUInt64(Math.Round(speedA[2] * 10.0));
					property.param["30-06"].value = Convert.ToUInt64(Math.Round(speedA[3] * 10.0));

					property.param["30-23"].value = Convert.ToUInt64(Math.Round(speedB[0] * 10.0));
					property.param["30-24"].value = Convert.ToUInt64(Math.Round(speedB[1] * 10.0));
					property.param["30-25"].value = Convert.ToUInt64(Math.Round(speedB[2] * 10.0));
					property.param["30-26"].value = Convert.ToUInt64(Math.Round(speedB[3] * 10.0));
				}
			}
			else
				if (radioButton_rpm.Checked)
			{
				ulong gearA = property.param["30-01"].value;
				ulong gearB = property.param["30-21"].value;

				// Speed in rpm mode is recomputed from rpm, roller diameter in mm (an imperial
				// diameter is held in inches) and the stored gear value, which is the ratio times
				// 100, e.g. 100 rpm, 50 mm, ratio 2.56 (256): 100*50*pi*10/256 ≈ 614.
				double mmA = frmMain.unit_type ? diameterA * 25.4 : diameterA;
				double mmB = frmMain.unit_type ? diameterB * 25.4 : diameterB;
				property.param["30-03"].value = (ulong)Math.Round((double)MotorA_RPM[0] * mmA * Math.PI * 10.0 / (double)gearA);
				property.param["30-04"].value = (ulong)Math.Round((double)MotorA_RPM[1] * mmA * Math.PI * 10.0 / (double)gearA);
				property.param["30-05"].value = (ulong)Math.Round((double)MotorA_RPM[2] * mmA * Math.PI * 10.0 / (double)gearA);
				property.param["30-06"].value = (ulong)Math.Round((double)MotorA_RPM[3] * mmA * Math.PI * 10.0 / (double)gearA);

				property.param["30-23"].value = (ulong)Math.Round((double)MotorB_RPM[0] * mmB * Math.PI * 10.0 / (double)gearB);
				property.param["30-24"].value = (ulong)Math.Round((double)MotorB_RPM[1] * mmB * Math.PI * 10.0 / (double)gearB);
				property.param["30-25"].value = (ulong)Math.Round((double)MotorB_RPM[2] * mmB * Math.PI * 10.0 / (double)gearB);
				property.param["30-26"].value = (ulong)Math.Round((double)MotorB_RPM[3] * mmB * Math.PI * 10.0 / (double)gearB);

			}
			else
				if (radioButton_psec.Checked)
			{
				if (frmMain.unit_type)
				{
					property.param["30-03"].value = Convert.ToUInt64(Math.Round(speedA[0] * 0.3048 * 10.0));
					property.param["30-04"].value = Convert.ToUInt64(Math.Round(speedA[1] * 0.3048 * 10.0));
					property.param["30-05"].value = Convert.ToUInt64(Math.Round(speedA[2] * 0.3048 * 10.0));
					property.param["30-06"].value = Convert.ToUInt64(Math.Round(speedA[3] * 0.3048 * 10.0));

					property.param["30-23"].value = Convert.ToUInt64(Math.Round(speedB[0] * 0.3048 * 10.0));
					property.param["30-24"].value = Convert.ToUInt64(Math.Round(speedB[1] * 0.3048 * 10.0));
					property.param["30-25"].value = Convert.ToUInt64(Math.Round(speedB[2] * 0.3048 * 10.0));
					property.param["30-26"].value = Convert.ToUInt64(Math.Round(speedB[3] * 0.3048 * 10.0));
				}
				else
				{
					property.param["30-03"].value = Convert.ToUInt64(Math.Round(speedA[0] * 10.0));
					property.param["30-04"].value = Convert.ToUInt64(Math.Round(speedA[1] * 10.0));
					property.param["30-05"].value = Convert.ToUInt64(Math.Round(speedA[2] * 10.0));
					property.param["30-06"].value = Convert.ToUInt64(Math.Round(speedA[3] * 10.0));

					property.param["30-23"].value = Convert.ToUInt64(Math.Round(speedB[0] * 10.0));
					property.param["30-24"].value = Convert.ToUInt64(Math.Round(speedB[1] * 10.0));
					property.param["30-25"].value = Convert.ToUInt64(Math.Round(speedB[2] * 10.0));
					property.param["30-26"].value = Convert.ToUInt64(Math.Round(speedB[3] * 10.0));
				}
			}


		}

		/// <summary>
		/// A box with no selection (index -1) leaves its key untouched.
		/// </summary>
		internal void Set_Error_Clear()
		{
			if (cmb_jam_clear.SelectedIndex >= 0)
			{
				property.param["01-01"].value = (ulong)cmb_jam_clear.SelectedIndex;
			}
			if (cmb_thermal_clear.SelectedIndex >= 0)
			{
				property.param["01-02"].value = (ulong)cmb_thermal_clear.SelectedIndex;
			}
			if (cmb_lock_clear.SelectedIndex >= 0)
			{
				property.param["01-03"].value = (ulong)cmb_lock_clear.SelectedIndex;
			}
			if (cmb_disconnected_clear.SelectedIndex >= 0)
			{

				property.param["01-04"].value = (ulong)cmb_disconnected_clear.SelectedIndex;
			}
		}

		/// <summary>
		/// Writes receive addresses 11-01 to 11-07 and transmit addresses 11-08 to 11-14 in one
		/// loop, then sets the auto-IP and multicast flags.
		/// </summary>
		internal void Set_Correspondent_IP()
		{
			for (int i = 1; i <= 7; i++)
			{
				string ci_name = "Address" + i.ToString();
				if (gbox_Correspondent.Controls.ContainsKey(ci_name))
				{
					uctlIPaddress ci = (uctlIPaddress)gbox_Correspondent.Controls[ci_name];
					// In basic mode only non-zero addresses are written, and a zero one leaves its
					// stored value. The stored value joins a fixed constant with octet 3 in bits 8
					// to 15 and octet 4 in bits 0 to 7, so octets 1 and 2 typed in the box are not
					// stored.
					if (frmMain.ipaddress_basic)
					{
						if (ci.Get_IP_Value() != 0)
						{
							ulong ipaddress = (ulong)((-520093696) | (Convert.ToByte(ci.IP_3) << 8) | Convert.ToByte(ci.IP_4));
							property.param["11-0" + i.ToString()].value = ipaddress;
						}
					}
					else
					{
						ulong ipaddress = ci.Get_IP_Value();
						property.param["11-0" + i.ToString()].value = ipaddress;
					}
				}
				ci_name = "Send_Address" + i.ToString();
				if (groupBox_Transmit.Controls.ContainsKey(ci_name))
				{
					uctlIPaddress ci = (uctlIPaddress)groupBox_Transmit.Controls[ci_name];
					ulong ipaddress = ci.Get_IP_Value();

					property.param["11-" + (i + 7).ToString("00")].value = ipaddress;
				}
			}
			if (chk_AutoIP.Checked)
				property.param["19-01"].value = 1;
			else
				property.param["19-01"].value = 0;

			// Multicast is written from its checkbox even when auto IP is on.
			if (chk_multicast.Checked)
				property.param["30-30"].value = 1;
			else
				property.param["30-30"].value = 0;
		}
	}
}
