/*
 * Lets the user review and edit per-node settings for two motors, labelled A and B, plus the
 * timer, counter and pulse-counter tables. The constructor walks every node in share.network_list,
 * copies each current value into its "old" field as the baseline for this session, and indexes the
 * nodes by IP address in node_list. It also applies the shared speed mode and backup flag and
 * sizes the grid columns. Init builds the settings panel row by row through Add_Item, which pairs
 * an A combo and a B combo on one row and keeps references to the combos that
 * Motor_A_Value_Changed reads. That handler fills in the gear ratio, trims the gear list and picks
 * the lock timeout, so all of those combos must exist before motor A's text changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace LDProgrammer
{
    public partial class frmProperty : Form
    {
        /// <summary>
        /// Shared application state; the constructor reads network_list, Speed_Select_Mode and
        /// backup_flag from it.
        /// </summary>
        clsshare share;
        /// <summary>
        /// The node handed in by the caller; the form keeps it as the node being shown.
        /// </summary>
        internal clsNodeProperty property;
        /// <summary>
        /// A fixed en-US culture, so number formatting does not depend on the machine's regional
        /// settings.
        /// </summary>
        System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Every node of every network, keyed by IP address and filled once in the constructor;
        /// Dictionary.Add throws on a duplicate key, so IP addresses must be unique across all
        /// networks.
        /// </summary>
        Dictionary<string, clsNodeProperty> node_list = new Dictionary<string, clsNodeProperty>();
        ulong[] MotorA_RPM = new ulong[4];
        ulong[] MotorB_RPM = new ulong[4];
        double[] speedA = new double[4];
        double[] speedB = new double[4];
        /// <summary>
        /// Whether motor A's type is "FE", as of the last motor A change; it starts true and keeps
        /// its old value while the type is "Other".
        /// </summary>
        bool FE_flag_MA = true;
        bool FE_flag_MB = true;
        /// <summary>
        /// References to specific combos, captured by Add_Item from the item title; they are null
        /// until Init has created them.
        /// </summary>
        excombobox gearA_combo;
        excombobox gearB_combo;
        excombobox motorA_combo;
        excombobox motorB_combo;
        excombobox locktime_ma;
        excombobox locktime_mb;
        excombobox current_A;
        excombobox current_B;
        excombobox Thermal_A;
        excombobox Thermal_B;
        excombobox ThermalRelease_A;
        excombobox ThermalRelease_B;
        double diameterA;
        double diameterB;
        /// <summary>
        /// Layout cursor for Add_Item: the top-left point of the current row and the number of
        /// finished rows, each row 20 pixels tall.
        /// </summary>
        Point Item_Point = new Point(0, 0);
        int Item_count;
        string[] timer_10m = new string[256];
        string[] timer_100m = new string[256];
        Dictionary<int, DataGridViewComboBoxCell> cmb_list_TMR = new Dictionary<int, DataGridViewComboBoxCell>();
        Dictionary<int, DataGridViewTextBoxCell> cmb_list_CTU = new Dictionary<int, DataGridViewTextBoxCell>();
        Dictionary<int, DataGridViewTextBoxCell> cmb_list_PCT = new Dictionary<int, DataGridViewTextBoxCell>();
        Dictionary<string, List<string>> master_list = new Dictionary<string, List<string>>();
        frmwait frm;

        private IContainer components;
        internal Panel panel2;
        internal TreeView treeView1;
        internal ImageList imageList1;
        internal ContextMenuStrip contextMenuStrip1;
        internal ToolStripMenuItem masterSlaveToolStripMenuItem;
        internal ComboBox comboBox_logic;
        internal TabControl tabControl1;
        internal TabPage tabPage1;
        internal GroupBox groupBox1;
        internal TextBox textBox_MA_speed4;
        internal TextBox textBox_MA_speed3;
        internal TextBox textBox_MA_speed2;
        internal TextBox textBox_gearA;
        internal TextBox textBox_diameterA;
        internal TextBox textBox_MA_speed1;
        internal GroupBox groupBox2;
        internal TextBox textBox_MB_speed4;
        internal TextBox textBox_MB_speed3;
        internal TextBox textBox_MB_speed2;
        internal TextBox textBox_gearB;
        internal TextBox textBox_diameterB;
        internal TextBox textBox_MB_speed1;
        internal TabPage tabPage2;
        internal GroupBox gbox_Correspondent;
        internal uctlIPaddress Address7;
        internal uctlIPaddress Address6;
        internal uctlIPaddress Address5;
        internal uctlIPaddress Address4;
        internal uctlIPaddress Address3;
        internal uctlIPaddress Address2;
        internal uctlIPaddress Address1;
        internal Button button1;
        internal Button button2;
        internal Panel panel1;
        internal GroupBox gbox_error;
        internal ComboBox cmb_jam_clear;
        internal ComboBox cmb_disconnected_clear;
        internal ComboBox cmb_lock_clear;
        internal ComboBox cmb_thermal_clear;
        internal Button button_write;
        internal Button button_Read;
        internal TextBox textBox_rpmB1;
        internal TextBox textBox_rpmB2;
        internal TextBox textBox_rpmB3;
        internal TextBox textBox_rpmB4;
        internal Button button_logicDL;
        internal GroupBox groupBox_Transmit;
        internal uctlIPaddress Send_Address7;
        internal uctlIPaddress Send_Address6;
        internal uctlIPaddress Send_Address5;
        internal uctlIPaddress Send_Address4;
        internal uctlIPaddress Send_Address3;
        internal uctlIPaddress Send_Address2;
        internal uctlIPaddress Send_Address1;
        internal BackgroundWorker backgroundWorker1;
        internal Label label1;
        internal Label label2;
        internal Label textBox_Node;
        internal Label label8;
        internal Label label7;
        internal Label label6;
        internal Label label5;
        internal Label label4;
        internal Label label19;
        internal Label label18;
        internal Label label17;
        internal Label label16;
        internal Label label15;
        internal Label label3;
        internal Label label20;
        internal Label label21;
        internal Label label22;
        internal Label label23;
        internal Label label9;
        internal Label label10;
        internal Label label24;
        internal Label label11;
        internal Label label12;
        internal Label label13;
        internal Label label14;
        internal Label label_property_mb;
        internal Label label_property_ma;
        internal Label label_property_name;
        internal Label label31;
        internal Label label29;
        internal Label label30;
        internal Label label28;
        internal Label label45;
        internal Label label44;
        internal Label label43;
        internal Label label42;
        internal Label label41;
        internal Label label40;
        internal Label label39;
        internal Label label38;
        internal Label label37;
        internal Label label36;
        internal Label label35;
        internal Label label34;
        internal Label label33;
        internal Label label32;
        internal CheckBox chk_multicast;
        internal TabPage tabPage3;
        internal GroupBox groupBox3;
        internal ComboBox cmb_dec_mb_ccw;
        internal ComboBox cmb_Acc_mb_ccw;
        internal ComboBox cmb_dec_mb_cw;
        internal ComboBox cmb_Acc_mb_cw;
        internal ComboBox cmb_dec_ma_ccw;
        internal ComboBox cmb_Acc_ma_ccw;
        internal ComboBox cmb_mb_ccw_mode;
        internal ComboBox cmb_mb_cw_mode;
        internal ComboBox cmb_ma_ccw_mode;
        internal ComboBox cmb_ma_cw_mode;
        internal ComboBox cmb_dec_ma_cw;
        internal ComboBox cmb_Acc_ma_cw;
        internal Label label54;
        internal Label label47;
        internal Label label46;
        internal PictureBox pictureBox_MA_CW;
        internal GroupBox groupBox6;
        internal PictureBox pictureBox_MB_CCW;
        internal Label label57;
        internal Label label58;
        internal Label label59;
        internal GroupBox groupBox5;
        internal PictureBox pictureBox_MB_CW;
        internal Label label49;
        internal Label label55;
        internal Label label56;
        internal GroupBox groupBox4;
        internal PictureBox pictureBox_MA_CCW;
        internal Label label48;
        internal Label label50;
        internal Label label52;
        internal Label label51;
        internal Label label53;
        internal PictureBox pictureBox1;
        internal Label label65;
        internal Label label63;
        internal PictureBox pictureBox4;
        internal Label label64;
        internal Label label62;
        internal PictureBox pictureBox3;
        internal Label label61;
        internal Label label60;
        internal PictureBox pictureBox2;
        internal GroupBox groupBox_Speed;
        internal RadioButton radioButton_rpm;
        internal RadioButton radioButton_pmin;
        internal RadioButton radioButton_psec;
        internal GroupBox groupBox7;
        internal RadioButton radioButton_ibe2;
        internal RadioButton radioButton_ibe1;
        internal Label label67;
        internal Label label66;
        internal PictureBox pictureBox5;
        internal PictureBox pictureBox8;
        internal PictureBox pictureBox7;
        internal PictureBox pictureBox6;
        internal Button button_All;
        internal Label label73;
        internal Label label72;
        internal Label label71;
        internal Label label70;
        internal Label label69;
        internal Label label68;
        internal TabPage tabPage4;
        internal Label label_timer10ms;
        internal DataGridView dataGridView_TON;
        internal Label label_timer100ms;
        internal TabPage tabPage5;
        internal Label label_counter;
        internal DataGridView dataGridView_CTU;
        internal TabPage tabPage6;
        internal Label label_pulse_counter;
        internal DataGridView dataGridView_PCT;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        internal CheckBox chk_AutoIP;
        internal GroupBox groupBox8;
        internal CheckBox chkBackup;
        internal Button button_logicUpL;
        internal ToolTip toolTip1;
        internal Label label25;
        internal DataGridViewTextBoxColumn Column10;
        internal DataGridViewComboBoxColumn Column_TMR1;
        internal DataGridViewTextBoxColumn sec;
        internal DataGridViewTextBoxColumn col_timer_comment1;
        internal DataGridViewTextBoxColumn line;
        internal DataGridViewTextBoxColumn Index2;
        internal DataGridViewComboBoxColumn TMR2;
        internal DataGridViewTextBoxColumn sec2;
        internal DataGridViewTextBoxColumn col_timer_comment2;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        internal DataGridViewTextBoxColumn dataGridViewComboBoxColumn1;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        internal DataGridViewTextBoxColumn col_counter_comment1;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        internal DataGridViewTextBoxColumn dataGridViewComboBoxColumn2;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        internal DataGridViewTextBoxColumn col_counter_comment2;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        internal DataGridViewTextBoxColumn col_pulse_comment;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        internal GroupBox groupBox9;
        internal Label label26;
        internal ComboBox cbox_RemoteIN3;
        internal RadioButton radioButton_ibe04FT;

        public frmProperty()
        {
            InitializeComponent();
        }
        public frmProperty(clsshare _share, clsNodeProperty _property)
        {
            // Shows the wait cursor while the form is built and every node table is walked.
            Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();
            share = _share;
            property = _property;

            // Start time, used only to write the constructor's elapsed time to the console further
            // down.
            DateTime dt = DateTime.Now;

            // For each param of each node in each network, old_value takes the current value, and
            // the IBE series and logic name are saved the same way, so this form opening becomes
            // the reference point for later comparison.
            foreach (KeyValuePair<string, SortedDictionary<int, clsNodeProperty>> network in share.network_list)
            {
                foreach (KeyValuePair<int, clsNodeProperty> each_node in network.Value)
                {
                    foreach (KeyValuePair<string, clsItem> each_param in each_node.Value.param)
                    {
                        each_param.Value.old_value = each_param.Value.value;
                    }
                    each_node.Value.IBE_Series_Old = each_node.Value.IBE_Series;
                    each_node.Value.Logic_Name_Old = each_node.Value.LogicName;
                    // Add throws if two nodes report the same IP address, which would abort
                    // building the form.
                    node_list.Add(each_node.Value.IP_Address, each_node.Value);
                }
            }
            // Maps the stored mode 0, 1 or 2 to the pulses-per-minute, pulses-per-second or rpm
            // radio button; any other value leaves the designer's default checked.
            switch (share.Speed_Select_Mode)
            {
                case 0:
                    radioButton_pmin.Checked = true;
                    break;
                case 1:
                    radioButton_psec.Checked = true;
                    break;
                case 2:
                    radioButton_rpm.Checked = true;
                    break;
            }

            // Only sets the box when the flag is true; a false flag leaves the designer's initial
            // state untouched.
            if (share.backup_flag)
            {
                chkBackup.Checked = true;
            }

            // Only the timer, counter and pulse-counter tabs are resized, and each grid's columns
            // are scaled from label_counter's width.
            foreach (TabPage each_page in tabControl1.TabPages)
            {
                if (each_page == tabPage4 || each_page == tabPage5 || each_page == tabPage6)
                {
                    foreach (Control each_ctrl in each_page.Controls)
                    {
                        if (each_ctrl is DataGridView)
                        {
                            foreach (DataGridViewColumn column in ((DataGridView)each_ctrl).Columns)
                            {
                                // Header text is tested in this order, so a header holding both
                                // "Index" and "sec" gets the Index width; columns matching no test
                                // keep their designer width. With label_counter 1000 wide, Index
                                // becomes 65, TMR 105 and sec 70.
                                if (column.HeaderText.Contains("Index"))
                                {
                                    column.Width = (int)(label_counter.Width * 0.065);
                                }
                                else if (column.HeaderText.Contains("TMR"))
                                {
                                    column.Width = (int)(label_counter.Width * 0.105);
                                }
                                else if (column.HeaderText.Contains("sec"))
                                {
                                    column.Width = (int)(label_counter.Width * 0.07);
                                }
                            }
                        }
                    }
                }
            }

            // Half of the space left between label_counter and the summed width of the counter
            // grid's columns; integer division drops any odd pixel. With label 1000 and columns
            // totalling 600, each comment column below grows by 200. If the columns are already
            // wider than the label, the value is negative and the comment columns shrink.
            int extra_width = (label_counter.Width - dataGridView_CTU.Columns.GetColumnsWidth(DataGridViewElementStates.None)) / 2;
            col_timer_comment1.Width += extra_width;
            col_timer_comment2.Width += extra_width;
            col_counter_comment1.Width += extra_width;
            col_counter_comment2.Width += extra_width;
            col_pulse_comment.Width += extra_width;
            this.WindowState = FormWindowState.Normal;

            Console.WriteLine(DateTime.Now - dt);

            // In basic IP address mode, groupBox8 is widened to 20 pixels more than the error
            // group.
            if (frmMain.ipaddress_basic)
            {
                groupBox8.Width = gbox_error.Width + 20;
            }
        }
        void Init()
        {
            DateTime dt = DateTime.Now;
            // Each setting is added as an A call followed by a B call whose sub-index is the A
            // sub-index plus 20. The A call draws the title and the left combo, and the B call
            // draws the right combo and moves to the next row. The pair order must be kept or rows
            // misalign.
            Add_Item(2, 1, 1, false, "Sensor Setting", clsItemList.Type.dark_light);
            Add_Item(2, 21, 1, true, "Sensor Setting", clsItemList.Type.dark_light);
            Add_Item(2, 2, 1, false, "Sensor Alarm Setting", clsItemList.Type.dark_light);
            Add_Item(2, 22, 1, true, "Sensor Alarm Setting", clsItemList.Type.dark_light);

            // Motor type and gear stage for each motor both hook the change handler for that
            // motor; the gear combo is created after the motor type combo here.
            Add_Item(3, 1, 1, false, "Motor Type", clsItemList.Type.MotorType);
            Add_Item(3, 21, 1, true, "Motor Type", clsItemList.Type.MotorType);
            Add_Item(3, 2, 1, false, "Direction", clsItemList.Type.Direction);
            Add_Item(3, 22, 1, true, "Direction", clsItemList.Type.Direction);
            Add_Item(3, 3, 1, false, "Motor Complementary", clsItemList.Type.Enable_Disable);
            Add_Item(3, 23, 1, true, "Motor Complementary", clsItemList.Type.Enable_Disable);
            Add_Item(3, 4, 1, false, "Gear Stage", clsItemList.Type.Gear);
            Add_Item(3, 24, 1, true, "Gear Stage", clsItemList.Type.Gear);
            Add_Item(3, 5, 1, false, "Mechanical Brake", clsItemList.Type.EMBrake);
            Add_Item(3, 25, 1, true, "Mechanical Brake", clsItemList.Type.EMBrake);
            Add_Item(3, 6, 1, false, "Brake", clsItemList.Type.Brake);
            Add_Item(3, 26, 1, true, "Brake", clsItemList.Type.Brake);
            Add_Item(3, 7, 1, false, "Motor Port Setting", clsItemList.Type.Motor_port_type);
            Add_Item(3, 27, 1, true, "Motor Port Setting", clsItemList.Type.Motor_port_type);

            // Lengths here are 8 rather than 1; Add_Item passes the length on to excombobox
            // unchanged.
            Add_Item(5, 1, 8, false, "Motor Lock Timeout", clsItemList.Type.MotorLockTime);
            Add_Item(5, 21, 8, true, "Motor Lock Timeout", clsItemList.Type.MotorLockTime);
            Add_Item(6, 1, 8, false, "Servo brake Current Limit", clsItemList.Type.ServoCurrentLimit);
            Add_Item(6, 21, 8, true, "Servo brake Current Limit", clsItemList.Type.ServoCurrentLimit);
            Add_Item(7, 1, 8, false, "Motor Current Limit", clsItemList.Type.CurrentLimit);
            Add_Item(7, 21, 8, true, "Motor Current Limit", clsItemList.Type.CurrentLimit);
            Add_Item(8, 1, 8, false, "PCB Thermal Alarm Set", clsItemList.Type.PCBDetection);
            Add_Item(8, 21, 8, true, "PCB Thermal Alarm Set", clsItemList.Type.PCBDetection);
            Add_Item(8, 2, 8, false, "PCB Thermal Alarm Clear", clsItemList.Type.PCBRelease);
            Add_Item(8, 22, 8, true, "PCB Thermal Alarm Clear", clsItemList.Type.PCBRelease);

            //single(inch)
            if (frmMain.unit_type)
            {
                label15.Text = "inch";
                label24.Text = "inch";

                // The speed labels switch to ft/min only when pulses per minute is selected; other
                // speed modes keep their current label text.
                if (radioButton_pmin.Checked)
                {
                    label16.Text = "ft/min";
                    label17.Text = "ft/min";
                    label18.Text = "ft/min";
                    label19.Text = "ft/min";
                    label20.Text = "ft/min";
                    label21.Text = "ft/min";
                    label22.Text = "ft/min";
                    label23.Text = "ft/min";
                }
                // Each of the four acceleration mode lists swaps "m/s2" for "ft/s2". The Contains
                // check stops a second run from changing anything, and the new entry goes to the
                // end of the list, so its position changes.
                if (cmb_ma_cw_mode.Items.Contains("m/s2"))
                {
                    cmb_ma_cw_mode.Items.Remove("m/s2");
                    cmb_ma_cw_mode.Items.Add("ft/s2");
                }
                if (cmb_ma_ccw_mode.Items.Contains("m/s2"))
                {
                    cmb_ma_ccw_mode.Items.Remove("m/s2");
                    cmb_ma_ccw_mode.Items.Add("ft/s2");
                }
                if (cmb_mb_cw_mode.Items.Contains("m/s2"))
                {
                    cmb_mb_cw_mode.Items.Remove("m/s2");
                    cmb_mb_cw_mode.Items.Add("ft/s2");
                }
                if (cmb_mb_ccw_mode.Items.Contains("m/s2"))
                {
                    cmb_mb_ccw_mode.Items.Remove("m/s2");
                    cmb_mb_ccw_mode.Items.Add("ft/s2");
                }
            }
            // Writes Init's duration in milliseconds to the console.
            Console.WriteLine("Init:" + (DateTime.Now - dt).TotalMilliseconds.ToString());
        }

        void Add_Item (int index, int SubIndex, int Length, bool MB, string title, clsItemList.Type type)
        {
            // The combo takes the size of the A column header label, so every combo matches that
            // column's width.
            excombobox cmb = new excombobox(index, SubIndex, Length, type, label_property_ma.Size);
            
            // An A item starts a row: a read-only, non-tabbable title box at the row cursor, sized
            // like the name header, with the combo placed just to its right.
            if (!MB)
            {
                TextBox tbName = new TextBox();
                tbName.Text = title;
                tbName.ReadOnly = true;
                tbName.BackColor = Color.LightGoldenrodYellow;
                tbName.TextAlign = HorizontalAlignment.Center;
                tbName.Location = Item_Point;
                tbName.Size = label_property_name.Size;
                tbName.TabStop = false;
                tbName.Show();
                panel1.Controls.Add(tbName);
                cmb.Location = new Point(Item_Point.X + tbName.Size.Width, Item_Point.Y);
                cmb.Show();
            }
            else
            {
                // A B item skips both the name column and the A column. With a name width of 150
                // and an A width of 100, the B combo sits at X + 250 on the same row.
                cmb.Location = new Point(Item_Point.X + label_property_name.Size.Width + label_property_ma.Size.Width, Item_Point.Y);
                cmb.Show();
            }

            // Titles are matched by exact string, so renaming a title in Init stops that combo
            // from being captured or wired up.
            if (title == "Gear Stage")
            {
                if (!MB)
                {
                    gearA_combo = cmb;
                    // Both gear stage and motor type changes trigger the same per-motor handler,
                    // so changing either one recalculates the ratio and the gear list.
                    cmb.TextChanged += new EventHandler(Motor_A_Value_Changed);
                }
                else
                {
                    gearB_combo = cmb;
                    cmb.TextChanged += new EventHandler(Motor_B_Value_Changed);
                }
            }
            else if (title == "Motor Type")
            {
                if (!MB)
                {
                    motorA_combo = cmb;
                    cmb.TextChanged += new EventHandler(Motor_A_Value_Changed);
                }
                else
                {
                    motorB_combo = cmb;
                    cmb.TextChanged += new EventHandler(Motor_B_Value_Changed);
                }
            }
            else if (title == "Motor Lock Timeout")
            {
                if (!MB)
                {
                    locktime_ma = cmb;
                }
                else
                {
                    locktime_mb = cmb;
                }
                // Lock timeout is read-only; its value is chosen by the motor change handler from
                // the motor type.
                cmb.ReadOnly = true;
            }
            else if (title == "Motor Current Limit")
            {
                if (!MB)
                {
                    current_A = cmb;
                }
                else
                {
                    current_B = cmb;
                }
            }
            else if (title == "PCB Thermal Alarm Set")
            {
                if (!MB)
                {
                    Thermal_A = cmb;
                }
                else
                {
                    Thermal_B = cmb;
                }
            }
            else if (title == "PCB Thermal Alarm Clear")
            {
                if (!MB)
                {
                    ThermalRelease_A = cmb;
                }
                else
                {
                    ThermalRelease_B = cmb;
                }
            }
            
            // Every combo, A or B and captured or not, ends up on the panel.
            panel1.Controls.Add(cmb);

            // The row advances only after the B item. Starting from Item_count 0, the first pair
            // leaves the cursor at (0, 20) and the next at (0, 40), whatever height the controls
            // have.
            if (MB)
            {
                Item_count++;
                Item_Point = new Point(0, 20 * Item_count);
            }
        }

        /// <summary>
        /// Recomputes motor A's gear ratio text from the selected motor type and gear stage, then
        /// adjusts which gear stages are offered and sets the lock timeout.
        /// </summary>
        private void Motor_A_Value_Changed(object sender, EventArgs e)
        {
            bool KT_flag = false;
            // With "Other", the ratio box becomes editable and no ratio is filled in, so a value
            // typed by the user is kept.
            if (motorA_combo.Text == "Other")
            {
                textBox_gearA.ReadOnly = false;
            }
            else
            {
                if (motorA_combo.Text == "FE")
                {
                    FE_flag_MA = true;
                }
                else
                {
                    FE_flag_MA = false;
                }
                if (motorA_combo.Text == "KT")
                {
                    KT_flag = true;
                }
                // The ratio depends on both combos. For example, a KT motor with "2-stage" gives
                // 14.44, FE gives 12.64, and any other type gives 11.64. A gear text matching no
                // branch leaves the ratio box read-only with its previous text.
                if (gearA_combo.Text == "1-stage(7.5)")
                {
                    textBox_gearA.ReadOnly = true;
                    textBox_gearA.Text = "7.50";
                }
                else
                {
                    textBox_gearA.ReadOnly = true;
                    if (gearA_combo.Text == "1-stage")
                    {
                        if (KT_flag)
                        {
                            textBox_gearA.Text = "3.80";
                        }
                        else if (FE_flag_MA)
                        {
                            textBox_gearA.Text = "3.56";
                        }
                        else
                        {
                            textBox_gearA.Text = "2.56";
                        }
                    }
                    else if (gearA_combo.Text == "2-stage")
                    {
                        if (KT_flag)
                        {
                            textBox_gearA.Text = "14.44";
                        }
                        else if (FE_flag_MA)
                        {
                            textBox_gearA.Text = "12.64";
                        }
                        else
                        {
                            textBox_gearA.Text = "11.64";
                        }
                    }
                    else if (gearA_combo.Text == "3-stage")
                    {
                        if (KT_flag)
                        {
                            textBox_gearA.Text = "54.87";
                        }
                        else if (FE_flag_MA)
                        {
                            textBox_gearA.Text = "44.93";
                        }
                        else
                        {
                            textBox_gearA.Text = "43.93";
                        }
                    }
                    else if (gearA_combo.Text == "1-stage(3.0)")
                    {
                        // The three stages with the ratio in their name give the same text
                        // whatever the motor type.
                        textBox_gearA.Text = "3.0";
                    }
                    else if (gearA_combo.Text == "2-stage(9.0)")
                    {
                        textBox_gearA.Text = "9.0";
                    }
                    else if (gearA_combo.Text == "3-stage(27.0)")
                    {
                        textBox_gearA.Text = "27.0";
                    }
                }
            }
            // The stage "1-stage(7.5)" is offered only for FE motors and goes at the top of the
            // list.
            if (motorA_combo.Text == "FE")
            {
                if (!gearA_combo.Items.Contains("1-stage(7.5)"))
                {
                    // Inserting at index 0 shifts every index, so the selected item is saved and
                    // restored to keep the user's choice.
                    object stage = gearA_combo.SelectedItem;
                    gearA_combo.Items.Insert(0, "1-stage(7.5)");
                    gearA_combo.SelectedItem = stage;
                }
            }
            else
            {
                if (gearA_combo.Items.Contains("1-stage(7.5)"))
                {
                    gearA_combo.Items.Remove("1-stage(7.5)");
                }
                // If removing the stage cleared the selection, the first remaining stage is
                // selected so the gear combo is never left blank.
                if (gearA_combo.Text == "")
                {
                    gearA_combo.SelectedIndex = 0;
                }
            }
            // The three fixed-ratio stages are offered only for KT motors and are added or removed
            // as a group. The check on the first of them alone stops duplicates, which relies on
            // the three always changing together.
            if (motorA_combo.Text == "KT")
            {
                if (!gearA_combo.Items.Contains("1-stage(3.0)"))
                {
                    gearA_combo.Items.Add("1-stage(3.0)");
                    gearA_combo.Items.Add("2-stage(9.0)");
                    gearA_combo.Items.Add("3-stage(27.0)");
                }
            }
            else
            {
                if (gearA_combo.Items.Contains("1-stage(3.0)"))
                {
                    gearA_combo.Items.Remove("1-stage(3.0)");
                    gearA_combo.Items.Remove("2-stage(9.0)");
                    gearA_combo.Items.Remove("3-stage(27.0)");
                }
                if (gearA_combo.Text == "")
                {
                    gearA_combo.SelectedIndex = 0;
                }
            }
            // Lock timeout goes to the first entry for KT motors and to the second for any other
            // type, including "Other", so the lock timeout list needs at least two items.
            if (KT_flag)
            {
                locktime_ma.SelectedIndex = 0;
            }
            else
            {
                locktime_ma.SelectedIndex = 1;
            }
        }

    }
}
