/*
 * Handles the property form's input events for two motor channels (A and B), the IP address fields
 * and logic backup retrieval. Mode radio buttons rebuild the motor-type and current combo boxes.
 * The Enter handlers save each field's text in Tag, and the matching Leave handlers use it to
 * restore bad input or to detect a change. A change to gear, diameter or speed recomputes the
 * shared speedA/speedB and MotorA_RPM/MotorB_RPM arrays in the direction radioButton_rpm selects.
 * Tree nodes dragged onto address labels, and the auto-IP option, fill the uctlIPaddress controls.
 * The backup button reads a zipped logic image from the device over TCP, unpacks and deserializes
 * it, and adds it to share.ld_list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace LDProgrammer
{
    public partial class frmProperty : Form
    {
        /// <summary>
        /// Shared CheckedChanged handler: radioButton_ibe1 puts FE/FS/FP on both motors and trims
        /// both current lists at 4.00A; any other button wired here puts FH/KT on both motors and
        /// appends the 4.25A–7.00A block to both current lists.
        /// </summary>
        private void radioButton_ibe1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            // CheckedChanged fires for the button losing the check as well as the one gaining it,
            // so only the newly checked button may rebuild the lists; otherwise the unchecked
            // button would apply its own mode afterwards.
            if (rbtn.Checked == true)
            {
                // IBE-01/04モードにする
                if (rbtn == radioButton_ibe1)
                {
                    // デフォルトタイプ受信に入れる
                    if (this.motorA_combo.Items.Contains("FE") == false) this.motorA_combo.Items.Insert(1, "FE");  // インサート
                    if (this.motorA_combo.Items.Contains("FS") == false) this.motorA_combo.Items.Insert(2, "FS");  // インサート
                    if (this.motorA_combo.Items.Contains("FP") == false) this.motorA_combo.Items.Insert(3, "FP");  // インサート
                    // フルクラトタイプ
                    if (this.motorA_combo.Items.Contains("KT") == true) this.motorA_combo.Items.Remove("KT");             // 引く
                    // Removing FH/KT and inserting FE/FS/FP are independent guards, so switching
                    // modes repeatedly converges to the same list rather than growing it.
                    if (this.motorA_combo.Items.Contains("FH") == true) this.motorA_combo.Items.Remove("FH");

                    // デフォルトタイプ受信に入れる
                    if (this.motorB_combo.Items.Contains("FE") == false) this.motorB_combo.Items.Insert(1, "FE");
                    if (this.motorB_combo.Items.Contains("FS") == false) this.motorB_combo.Items.Insert(2, "FS");
                    if (this.motorB_combo.Items.Contains("FP") == false) this.motorB_combo.Items.Insert(3, "FP");
                    // フルクラトタイプ
                    if (this.motorB_combo.Items.Contains("KT") == true) this.motorB_combo.Items.Remove("KT");
                    if (this.motorB_combo.Items.Contains("FH") == true) this.motorB_combo.Items.Remove("FH");

                    // コンボボックスアイテムを個数指定で削除
                    if (this.current_A.Items.Contains("4.25A") == true)
                    {
                        this.current_A.Items.Remove("4.25A");
                        this.current_A.Items.Remove("4.50A");
                        this.current_A.Items.Remove("4.75A");
                        this.current_A.Items.Remove("5.00A");
                        this.current_A.Items.Remove("5.25A");
                        this.current_A.Items.Remove("5.50A");
                        this.current_A.Items.Remove("5.75A");
                        this.current_A.Items.Remove("6.00A");
                        this.current_A.Items.Remove("6.25A");
                        this.current_A.Items.Remove("6.50A");
                        this.current_A.Items.Remove("6.75A");
                        this.current_A.Items.Remove("7.00A");
                    }
                    // An empty current entry falls back to 4.00A, the step just below the removed
                    // block.
                    if (current_A.Text == "") current_A.Text = "4.00A";

                    if (this.current_B.Items.Contains("4.25A") == true)
                    {
                        this.current_B.Items.Remove("4.25A");
                        this.current_B.Items.Remove("4.50A");
                        this.current_B.Items.Remove("4.75A");
                        this.current_B.Items.Remove("5.00A");
                        this.current_B.Items.Remove("5.25A");
                        this.current_B.Items.Remove("5.50A");
                        this.current_B.Items.Remove("5.75A");
                        this.current_B.Items.Remove("6.00A");
                        this.current_B.Items.Remove("6.25A");
                        this.current_B.Items.Remove("6.50A");
                        this.current_B.Items.Remove("6.75A");
                        this.current_B.Items.Remove("7.00A");
                    }
                    // Channel B gets the same fallback as channel A.
                    if (current_B.Text == "") current_B.Text = "4.00A";
                }
                else
                {
                    // デフォルトタイプ削除
                    if (this.motorA_combo.Items.Contains("FE") == true) this.motorA_combo.Items.Remove("FE");
                    if (this.motorA_combo.Items.Contains("FS") == true) this.motorA_combo.Items.Remove("FS");
                    if (this.motorA_combo.Items.Contains("FP") == true) this.motorA_combo.Items.Remove("FP");
                    // フルクラトタイプ
                    if (this.motorA_combo.Items.Contains("FH") == false) this.motorA_combo.Items.Insert(1, "FH");
                    if (this.motorA_combo.Items.Contains("KT") == false) this.motorA_combo.Items.Insert(2, "KT");

                    // デフォルトタイプ削除
                    if (this.motorB_combo.Items.Contains("FE") == true) this.motorB_combo.Items.Remove("FE");
                    if (this.motorB_combo.Items.Contains("FS") == true) this.motorB_combo.Items.Remove("FS");
                    if (this.motorB_combo.Items.Contains("FP") == true) this.motorB_combo.Items.Remove("FP");
                    // フルクラトタイプ
                    if (this.motorB_combo.Items.Contains("FH") == false) this.motorB_combo.Items.Insert(1, "FH");
                    if (this.motorB_combo.Items.Contains("KT") == false) this.motorB_combo.Items.Insert(2, "KT");

                    // Items.Add appends, so the block is placed at the end of the list in
                    // ascending order after whatever current values remain.
                    if (this.current_A.Items.Contains("4.25A") == false)
                    {
                        this.current_A.Items.Add("4.25A");
                        this.current_A.Items.Add("4.50A");
                        this.current_A.Items.Add("4.75A");
                        this.current_A.Items.Add("5.00A");
                        this.current_A.Items.Add("5.25A");
                        this.current_A.Items.Add("5.50A");
                        this.current_A.Items.Add("5.75A");
                        this.current_A.Items.Add("6.00A");
                        this.current_A.Items.Add("6.25A");
                        this.current_A.Items.Add("6.50A");
                        this.current_A.Items.Add("6.75A");
                        this.current_A.Items.Add("7.00A");
                    }
                    if (this.current_B.Items.Contains("4.25A") == false)
                    {
                        this.current_B.Items.Add("4.25A");
                        this.current_B.Items.Add("4.50A");
                        this.current_B.Items.Add("4.75A");
                        this.current_B.Items.Add("5.00A");
                        this.current_B.Items.Add("5.25A");
                        this.current_B.Items.Add("5.50A");
                        this.current_B.Items.Add("5.75A");
                        this.current_B.Items.Add("6.00A");
                        this.current_B.Items.Add("6.25A");
                        this.current_B.Items.Add("6.50A");
                        this.current_B.Items.Add("6.75A");
                        this.current_B.Items.Add("7.00A");
                    }
                }
                // Both motors are reset to index 1 after the lists change; in the first branch
                // that is FE and in the second branch it is FH.
                this.motorA_combo.SelectedIndex = 1;
                this.motorB_combo.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Mixed mode: motor A gets the FH/KT types and the full current range up to 7.00A, while
        /// motor B gets FE/FS/FP and is trimmed at 4.00A.
        /// </summary>
        private void radioButton_ibe04FT_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            if (rbtn.Checked == true)
            {
                // デフォルトタイプ削除
                if (this.motorA_combo.Items.Contains("FE") == true) this.motorA_combo.Items.Remove("FE");
                if (this.motorA_combo.Items.Contains("FS") == true) this.motorA_combo.Items.Remove("FS");
                if (this.motorA_combo.Items.Contains("FP") == true) this.motorA_combo.Items.Remove("FP");
                // フルクラトタイプ
                if (this.motorA_combo.Items.Contains("FH") == false) this.motorA_combo.Items.Insert(1, "FH");
                if (this.motorA_combo.Items.Contains("KT") == false) this.motorA_combo.Items.Insert(2, "KT");
                // Same whole-block test as above; 4.25A alone decides whether the extended
                // currents are appended.
                if (this.current_A.Items.Contains("4.25A") == false)
                {
                    this.current_A.Items.Add("4.25A");
                    this.current_A.Items.Add("4.50A");
                    this.current_A.Items.Add("4.75A");
                    this.current_A.Items.Add("5.00A");
                    this.current_A.Items.Add("5.25A");
                    this.current_A.Items.Add("5.50A");
                    this.current_A.Items.Add("5.75A");
                    this.current_A.Items.Add("6.00A");
                    this.current_A.Items.Add("6.25A");
                    this.current_A.Items.Add("6.50A");
                    this.current_A.Items.Add("6.75A");
                    this.current_A.Items.Add("7.00A");
                }

                // デフォルトタイプ受信に入れる
                if (this.motorB_combo.Items.Contains("FE") == false) this.motorB_combo.Items.Insert(1, "FE");
                if (this.motorB_combo.Items.Contains("FS") == false) this.motorB_combo.Items.Insert(2, "FS");
                if (this.motorB_combo.Items.Contains("FP") == false) this.motorB_combo.Items.Insert(3, "FP");
                // フルクラトタイプ
                if (this.motorB_combo.Items.Contains("KT") == true) this.motorB_combo.Items.Remove("KT");
                if (this.motorB_combo.Items.Contains("FH") == true) this.motorB_combo.Items.Remove("FH");

                // フルクラトタイプを削除
                if (this.current_B.Items.Contains("4.25A") == true)
                {
                    this.current_B.Items.Remove("4.25A");
                    this.current_B.Items.Remove("4.50A");
                    this.current_B.Items.Remove("4.75A");
                    this.current_B.Items.Remove("5.00A");
                    this.current_B.Items.Remove("5.25A");
                    this.current_B.Items.Remove("5.50A");
                    this.current_B.Items.Remove("5.75A");
                    this.current_B.Items.Remove("6.00A");
                    this.current_B.Items.Remove("6.25A");
                    this.current_B.Items.Remove("6.50A");
                    this.current_B.Items.Remove("6.75A");
                    this.current_B.Items.Remove("7.00A");
                }
                if (current_B.Text == "") current_B.Text = "4.00A";
                // The fixed index 26 needs current_A to hold at least 27 items, which relies on
                // the extended block having been appended just above.
                current_A.SelectedIndex = 26;
                // Index 2 on motor A is KT (FH at 1, KT at 2), and index 1 on motor B is FE.
                this.motorA_combo.SelectedIndex = 2;
                this.motorB_combo.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Stores the form's input through Data_Set and stops if Error_Check rejects it. Otherwise
        /// it opens frmWriteAll modally on the same share object, then reloads parameters and the
        /// tree once the dialog closes.
        /// </summary>
        private void button_All_Click(object sender, EventArgs e)
        {
            // データ設定
            this.Data_Set();
            if (this.Error_Check() == false) return;

            // フォーム生成
            frmWriteAll fc = new frmWriteAll(share);
            fc.ShowDialog();
            Read_Parameter();                         // バックアップ情報読み込み
            this.TreeView_Refresh();

            // 量産チェック反映
            this.chkBackup.Checked = share.backup_flag;
        }

        /// <summary>
        /// Starts a drag whose payload is the TreeNode itself; the drop targets below accept it
        /// only as Copy.
        /// </summary>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item != null)
            {
                DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Only a TreeNode payload gets the Copy effect; any other data leaves the effect at None,
        /// so Windows Forms refuses the drop.
        /// </summary>
        private void label32_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// The drop target is either an address control itself or a numbered label whose text 1 to
        /// 7 picks Address1 to Address7. The dragged node's Text is then written into that control
        /// as the address string.
        /// </summary>
        private void label32_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)) == true)
            {
                e.Effect = DragDropEffects.Copy;
                TreeNode nd = (TreeNode)e.Data.GetData(typeof(TreeNode));

                uctlIPaddress ipctrl = null;

                if (sender is uctlIPaddress)
                {
                    ipctrl = (uctlIPaddress)sender;
                }
                else if (sender is Label)
                {
                    Label lbl = (Label)sender;
                    // The label text must parse as an integer; a number outside 1 to 7 leaves
                    // ipctrl null and the drop does nothing.
                    switch (Convert.ToInt32(lbl.Text))
                    {
                        case 1:
                            ipctrl = Address1;
                            break;
                        case 2:
                            ipctrl = Address2;
                            break;
                        case 3:
                            ipctrl = Address3;
                            break;
                        case 4:
                            ipctrl = Address4;
                            break;
                        case 5:
                            ipctrl = Address5;
                            break;
                        case 6:
                            ipctrl = Address6;
                            break;
                        case 7:
                            ipctrl = Address7;
                            break;
                    }
                }
                if (ipctrl != null) ipctrl.Set_IP_Address(nd.Text);

            }
        }
        /// <summary>
        /// Same lookup as label32_DragDrop, but the numbered labels map to the Send_Address1 to
        /// Send_Address7 controls.
        /// </summary>
        private void label45_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)) == true)
            {
                e.Effect = DragDropEffects.Copy;
                TreeNode nd = (TreeNode)e.Data.GetData(typeof(TreeNode));

                uctlIPaddress ipctrl = null;

                if (sender is uctlIPaddress)
                {
                    ipctrl = (uctlIPaddress)sender;
                }
                else if (sender is Label)
                {
                    Label lbl = (Label)sender;
                    switch (Convert.ToInt32(lbl.Text))
                    {
                        case 1:
                            ipctrl = Send_Address1;
                            break;
                        case 2:
                            ipctrl = Send_Address2;
                            break;
                        case 3:
                            ipctrl = Send_Address3;
                            break;
                        case 4:
                            ipctrl = Send_Address4;
                            break;
                        case 5:
                            ipctrl = Send_Address5;
                            break;
                        case 6:
                            ipctrl = Send_Address6;
                            break;
                        case 7:
                            ipctrl = Send_Address7;
                            break;
                    }
                }
                // While chk_multicast is checked, Send_Address1 is never overwritten by a drop,
                // whether the drop came from its label or from the control itself.
                if (chk_multicast.Checked == true && ipctrl == Send_Address1) ipctrl = null;

                if (ipctrl != null) ipctrl.Set_IP_Address(nd.Text);

            }
        }
        /// <summary>
        /// Saves the text on focus entry; the Leave handler uses this Tag both to restore invalid
        /// input and to tell whether the value changed.
        /// </summary>
        private void textBox_diameterA_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.Tag = tb.Text;
        }

        /// <summary>
        /// Validates a numeric entry on focus loss and, when it changed, recomputes the related
        /// speed or RPM values. The diameter boxes update all four steps of their motor; each speed
        /// box updates its own step only.
        /// </summary>
        private void textBox_diameterA_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            try
            {
                // Commas become dots before the parse, so an entry typed as 12,5 is read as 12.5
                // and the box keeps the dotted form.
                tb.Text = tb.Text.Replace(",", ".");
                // The result is discarded; the parse only tests the text, and any failure drops
                // into the catch.
                Convert.ToDouble(tb.Text, this.cultureinfo);
            }
            catch
            {
                // Any failed parse restores the text saved on entry, which also makes the
                // comparison below report no change.
                tb.Text = (string)tb.Tag;
            }

            // ディファレンシャル
            if (tb.Text != (string)tb.Tag)
            {
                if (tb == this.textBox_diameterA)
                {
                    // Diameter-A
                    diameterA = Convert.ToDouble(tb.Text, cultureinfo);
                    // With radioButton_rpm checked the RPM values are held fixed and speeds are
                    // derived from them; otherwise speeds are held fixed and RPMs are derived. The
                    // gear text is parsed here outside the try block, so it must already hold a
                    // number.
                    if (this.radioButton_rpm.Checked == true)
                    {
                        for (int ii = 0; ii < 4; ii++)
                        {
                            speedA[ii] = Speed_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, MotorA_RPM[ii]);
                        }
                    }
                    else
                    {
                        for (int ii = 0; ii < 4; ii++)
                        {
                            MotorA_RPM[ii] = RPM_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, speedA[ii]);
                        }
                    }
                }
                else if (tb == this.textBox_diameterB)
                {
                    // Diameter-B
                    diameterB = Convert.ToDouble(tb.Text, cultureinfo);
                    if (this.radioButton_rpm.Checked == true)
                    {
                        for (int ii = 0; ii < 4; ii++)
                        {
                            speedB[ii] = Speed_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, MotorB_RPM[ii]);
                        }
                    }
                    else
                    {
                        for (int ii = 0; ii < 4; ii++)
                        {
                            MotorB_RPM[ii] = RPM_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, speedB[ii]);
                        }
                    }
                }
                else if (tb == this.textBox_MA_speed1)
                {
                    // With radioButton_psec checked the entry is multiplied by 60 before storing,
                    // so 2.5 is stored as 150. Otherwise it is stored as typed, and the matching
                    // RPM is derived from the stored value.
                    if (this.radioButton_psec.Checked == true) speedA[0] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedA[0] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorA_RPM[0] = this.RPM_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, speedA[0]);
                }
                else if (tb == this.textBox_MA_speed2)
                {
                    if (this.radioButton_psec.Checked == true) speedA[1] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedA[1] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorA_RPM[1] = this.RPM_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, speedA[1]);
                }
                else if (tb == this.textBox_MA_speed3)
                {
                    if (this.radioButton_psec.Checked == true) speedA[2] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedA[2] = Convert.ToDouble(tb.Text,this.cultureinfo);
                    this.MotorA_RPM[2] = this.RPM_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, speedA[2]);
                }
                else if (tb == this.textBox_MA_speed4)
                {
                    if (this.radioButton_psec.Checked == true) speedA[3] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedA[3] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorA_RPM[3] = this.RPM_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, speedA[3]);
                }
                else if (tb == this.textBox_MB_speed1)
                {
                    if (this.radioButton_psec.Checked == true) speedB[0] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedB[0] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorB_RPM[0] = this.RPM_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, speedB[0]);
                }
                else if (tb == this.textBox_MB_speed2)
                {
                    if (this.radioButton_psec.Checked == true) speedB[1] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedB[1] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorB_RPM[1] = this.RPM_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, speedB[1]);
                }
                else if (tb == this.textBox_MB_speed3)
                {
                    if (this.radioButton_psec.Checked == true) speedB[2] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedB[2] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorB_RPM[2] = this.RPM_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, speedB[2]);
                }
                else if (tb == this.textBox_MB_speed4)
                {
                    if (this.radioButton_psec.Checked == true) speedB[3] = Convert.ToDouble(tb.Text, this.cultureinfo) * 60; else speedB[3] = Convert.ToDouble(tb.Text, this.cultureinfo);
                    this.MotorB_RPM[3] = this.RPM_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, speedB[3]);
                }
            }
        }

        /// <summary>
        /// Remembers the combo box text on entry so that Leave can restore it.
        /// </summary>
        private void cmb_Acc_ma_cw_Enter(object sender, EventArgs e)
        {
            ComboBox tb = (ComboBox)sender;
            tb.Tag = tb.Text;
        }
        /// <summary>
        /// Text typed into a combo box is accepted only when it exactly matches a list item; a
        /// match is turned into a real selection. A mismatch restores the saved text, or picks item
        /// 0 when no text was saved because Enter never ran.
        /// </summary>
        private void cmb_Acc_ma_cw_Leave(object sender, EventArgs e)
        {
            ComboBox tb = (ComboBox)sender;
            if (tb.Items.IndexOf(tb.Text) == -1)
            {
                if (tb.Tag != null) tb.Text = tb.Tag.ToString(); else tb.SelectedIndex = 0;
            }
            else tb.SelectedIndex = tb.Items.IndexOf(tb.Text);
        }




        /// <summary>
        /// Saves the logic combo text so that Leave can undo free-typed text that is not in the
        /// list.
        /// </summary>
        private void comboBox_logic_Enter(object sender, EventArgs e)
        {
            comboBox_logic.Tag = comboBox_logic.Text;
        }
        private void comboBox_logic_Leave(object sender, EventArgs e)
        {
            // Only exact list entries are kept; anything else reverts to the text held when focus
            // arrived.
            if (comboBox_logic.Items.IndexOf(comboBox_logic.Text) == -1)
            {
                comboBox_logic.Text = (string)comboBox_logic.Tag;
            }
        }

        /// <summary>
        /// Fires on every text change, including the revert done in Leave, so the grid comment
        /// always follows the displayed logic text.
        /// </summary>
        private void comboBox_logic_TextChanged(object sender, EventArgs e)
        {
            this.Update_DataGrid_Comment();
        }
        /// <summary>
        /// Always returns true.
        /// </summary>
        private Boolean ib_mode_chk()
        {
            return true;
        }

        /// <summary>
        /// Runs on every keystroke in the gear box. The text is parsed before the first assignment,
        /// so an entry that cannot be parsed yet, such as an empty box, throws at once and the
        /// empty catch leaves all four values as they were.
        /// </summary>
        private void textBox_gearA_TextChanged(object sender, EventArgs e)
        {
            if (this.radioButton_rpm.Checked == true)
            {
                try
                {
                    for (int ii = 0; ii < 4; ii++)
                    {
                        speedA[ii] = Speed_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, MotorA_RPM[ii]);
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    for (int ii = 0; ii < 4; ii++)
                    {
                        MotorA_RPM[ii] = RPM_Calculation(Convert.ToDouble(textBox_gearA.Text, cultureinfo), diameterA, speedA[ii]);
                    }
                }
                catch { }
            }
        }

        private void textBox_gearB_TextChanged(object sender, EventArgs e)
        {
            // Same direction rule as gear A: RPM mode derives speedB from MotorB_RPM, and the
            // other mode derives MotorB_RPM from speedB.
            if (this.radioButton_rpm.Checked == true)
            {
                try
                {
                    for (int ii = 0; ii < 4; ii++)
                    {
                        speedB[ii] = Speed_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, MotorB_RPM[ii]);
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    for (int ii = 0; ii < 4; ii++)
                    {
                        MotorB_RPM[ii] = RPM_Calculation(Convert.ToDouble(textBox_gearB.Text, cultureinfo), diameterB, speedB[ii]);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Auto IP clears entries 2 to 7 of both address groups, forces multicast on and builds
        /// Address1 and Address2 from the device's own address. It then locks both group boxes;
        /// unchecking only unlocks them and leaves the values in place.
        /// </summary>
        private void check_AutoIP_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_AutoIP.Checked == true)
            {
                for (int ii = 2; ii <= 7; ii++)
                {
                    string cm = "Send_Address" + ii.ToString();
                    // Controls are looked up by name inside their group box, so a missing control
                    // is skipped instead of raising an error.
                    if (this.groupBox_Transmit.Controls.ContainsKey(cm) == true)
                    {
                        uctlIPaddress ipctrl = (uctlIPaddress)this.groupBox_Transmit.Controls[cm];
                        ipctrl.Set_IP_Address("0.0.0.0");
                    }
                    cm = "Address" + ii.ToString();
                    if (this.gbox_Correspondent.Controls.ContainsKey(cm) == true)
                    {
                        uctlIPaddress ipctrl = (uctlIPaddress)this.gbox_Correspondent.Controls[cm];
                        ipctrl.Set_IP_Address("0.0.0.0");
                    }
                }

                chk_multicast.Checked = true;

                // property.IP_Address must be dotted with at least four parts whose fourth part is
                // an integer, or the indexing and conversion below throw.
                string[] ip_array = property.IP_Address.Split('.');
                int ip_plus = 0;
                int ip_minus = 0;

                // The neighbours wrap within 1 to 254: a last octet of 254 gives ip_plus 1 and
                // ip_minus 253, and a last octet of 1 gives ip_plus 2 and ip_minus 254.
                ip_plus = Convert.ToInt32(ip_array[3]) + 1;
                if (ip_plus > 254) ip_plus = 1;
                ip_minus = Convert.ToInt32(ip_array[3]) - 1;
                if (ip_minus == 0) ip_minus = 254;

                // Address1
                if (frmMain.ipaddress_basic)
                {
                    this.Address1.IP_1 = ip_array[0];
                    this.Address1.IP_2 = ip_array[1];
                }
                else
                {
                    this.Address1.IP_1 = "225";
                    this.Address1.IP_2 = "0";
                }
                this.Address1.IP_3 = ip_array[2];
                // Address1 takes the lower neighbour.
                this.Address1.IP_4 = ip_minus.ToString();

                // Address2
                if (frmMain.ipaddress_basic)
                {
                    this.Address2.IP_1 = ip_array[0];
                    this.Address2.IP_2 = ip_array[1];
                }
                else
                {
                    this.Address2.IP_1 = "225";
                    this.Address2.IP_2 = "0";
                }
                this.Address2.IP_3 = ip_array[2];
                // Address2 was zeroed by the loop above and is rebuilt here with the upper
                // neighbour.
                this.Address2.IP_4 = ip_plus.ToString();

                // Both groups are disabled so that the generated addresses cannot be edited while
                // auto IP is on.
                this.gbox_Correspondent.Enabled = false;
                this.groupBox_Transmit.Enabled = false;
            }
            else
            {
                this.gbox_Correspondent.Enabled = true;
                this.groupBox_Transmit.Enabled = true;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the check state straight into share.backup_flag; button_All_Click copies it
            // back after its dialog closes.
            if (chkBackup.Checked == true)
            {
                share.backup_flag = true;
            }
            else
            {
                share.backup_flag = false;
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit Dispose, then lets the
        /// base Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pulls the logic backup from the device at property.IP_Address. It reads the memory and
        /// backup headers, confirms with the user, downloads the zip in blocks, unpacks and
        /// deserializes it, and stores the result in share.ld_list, replacing or renaming on a name
        /// clash.
        /// </summary>
        private void button_UpL_Click(object sender, EventArgs e)
        {
            string str = "";
            string str2 = "";
            Boolean flag = false;

            // 対地先情報取得

            str = property.IP_Address;

            // When the ping fails the handler ends without any message.
            if (Monitorclass.ping(str)) {
                string str_logic_name = "";
                DateTime dt_build_time = DateTime.MinValue;
                DateTime dt_back_time = DateTime.Now;
                string str_backup_name = "";
                int backup_size = 0;
                clstcp_com com = new clstcp_com(str);
                com.Connect();
                // The first connection reads only the names and build times and is closed before
                // any dialog, so a second Connect is needed before downloading.
                com.Read_Header_Information(out str2, out dt_build_time);
                flag = com.Read_Zip_Information(out str_backup_name, out dt_back_time, out backup_size);
                Console.WriteLine(str_backup_name + ", " + backup_size);
                com.Closed();
                // A false result from Read_Zip_Information is reported as an unsupported firmware
                // and ends the handler; past this point flag is always true.
                if (flag == false) {
                    MessageBox.Show("Logic backup is not supported for this firmware version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (flag) {
                    // An empty backup name or NA means that nothing is stored on the device.
                    if ((str_backup_name == "") || (str_backup_name == "NA")) {
                        MessageBox.Show("There is no logic that can be loaded.", str);
                    } else {
                        str_logic_name = frmMain.FilePath + @"\logic\" + str2;
                        // バックアップとメモリ情報が違ったら
                        if ((str2 != str_backup_name) || (dt_build_time != dt_back_time)) {
                            if (MessageBox.Show("Logic" + "\n  Logic name : " + str2 + "\n  Build time : " + dt_build_time + "\nBackup" + "\n  Logic name : " + str_backup_name + "\n  Build time : " + dt_back_time + "\n\nThere is a possibility that the logic and the backup are different.\nDo you want to load \"" + str_backup_name + "\" ?", "Confirm load ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                str2 = str_backup_name;
                                str_logic_name = frmMain.FilePath + @"\logic\" + str2;
                            } else {
                                return;
                            }
                        } else if (MessageBox.Show("Logic name : " + str2 + "\n" + "Build time : " + dt_build_time + "\n\nDo you want to load \"" + str2 + "\" ?", str, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
                            return;
                        }

                        // ロジックのダウンロード
                        com.Connect();
                        List<Byte> zip_bytes = new List<byte>();
                        // The loop makes as many reads as the size needs, rounded up: a size of
                        // 2.5 blocks gives i = 0, 1, 2 and so three reads. Each double index is
                        // cast to short as the block number, and a null block stops the download
                        // early.
                        for (double i = 0; i < backup_size / (double)clstcp_com.ZIP_BLOCK; i = i + 1) {
                            Byte[] tmp_bytes = com.Read_Zip((short)i);
                            if (tmp_bytes == null) break;   // 失敗
                            zip_bytes.AddRange(tmp_bytes);
                        }
                        if (zip_bytes.Any() == true) {
                            // The download is accepted only when the blocks together hold exactly
                            // backup_size bytes, so a short read from an early stop is rejected
                            // here.
                            if (backup_size == zip_bytes.Count) {

                                using (FileStream fs = new FileStream(str_logic_name + "_READ.zip", FileMode.Create)) {
                                    fs.Write(zip_bytes.ToArray(), 0, backup_size);
                                    fs.Close();
                                    fs.Dispose();
                                }
                                // flag now carries the decompression result, and the downloaded
                                // archive is deleted whether or not it unpacked.
                                flag = clsZip.Decompression(str_logic_name + "_READ.zip", str_logic_name + "_tmp", "");
                                System.IO.File.Delete(str_logic_name + "_READ.zip");
                            } else {
                                Console.WriteLine("ダウンロードしたデータ数が一致していない");
                                flag = false;
                            }
                        } else {
                            Console.WriteLine("データがない");
                            flag = false;
                        }
                        com.Closed();

                        clsLDData ld_data = null;

                        if (flag == true) {

                            // The binder controls how type names in the stream are resolved while
                            // deserializing. Any exception, including a failed cast to clsLDData,
                            // sets flag to false.
                            BinaryFormatter bf = new BinaryFormatter();
                            bf.Binder = new clsLDDataBinder();
                            try {
                                using (FileStream fs = new FileStream(str_logic_name + "_tmp", FileMode.Open)) {
                                    ld_data = (clsLDData)bf.Deserialize(fs);
                                    // The final name comes from the deserialized object rather
                                    // than from the header read earlier.
                                    str2 = ld_data.Name;
                                    Program.App.OldLogic_Additional_Data(ref ld_data);//アドディショナルロジックの追加。
                                    fs.Close();
                                    // The temporary file is deleted only after a successful read,
                                    // inside the using block.
                                    System.IO.File.Delete(str_logic_name + "_tmp");
                                }
                            } catch {
                                flag = false;
                            }
                        }

                        if (flag == true) {
                            // choice 2 means add under a free name, 1 means replace the existing
                            // entry and 0 means abort. The loop repeats while the name is taken,
                            // so every rename made through frmInformation is checked again.
                            int choice = 2;
                            while (share.ld_list.ContainsKey(str2) == true) {
                                DialogResult answer = MessageBox.Show("Logic name : \"" + str2 + "\"\n" + "The logic with the same name already exists.\nDo you want to replace it?", "Confirm File Replace", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (answer == DialogResult.Yes) {
                                    choice = 1;
                                    break;
                                } else if (answer == DialogResult.No) {
                                    // No opens frmInformation to choose another name; the new name
                                    // is written into ld_data.Name as well, so the dictionary key
                                    // and the object stay in step.
                                    using (frmInformation f = new frmInformation(ld_data.Name, ld_data.created_date, ld_data.build_date, ld_data.logic_size, ld_data.writer_name, true)) {
                                        if (f.ShowDialog() == DialogResult.OK) {
                                            str2 = f.logic_name;
                                            ld_data.Name = str2;
                                        } else {
                                            choice = 0;
                                            break;
                                        }
                                    }
                                } else {
                                    choice = 0;
                                    break;

                                }
                            }

                            switch (choice) {
                                case 1://既存のファイルを削除して上書きして読み出す。
                                    // Open MDI child windows captioned with this logic name are
                                    // closed before their data is replaced.
                                    foreach (Form frm in Program.App.MdiChildren) {
                                        if (frm.Text == str2) {
                                            frm.Close();
                                        }
                                    }
                                    share.ld_list[str2] = ld_data;
                                    MessageBox.Show("Completed.");
                                    break;
                                case 2://上書き無しで読み込む
                                    // Add is reached only after the loop has found no entry under
                                    // this name, and ld_data.Name equals str2 at this point.
                                    share.ld_list.Add(ld_data.Name, ld_data);
                                    MessageBox.Show("Completed.");
                                    Program.App.Tree_Refresh();
                                    break;
                                default:
                                    break;
                            }
                        } else {
                            MessageBox.Show("Faild.");
                        }
                    }
                }
            }
        }

    }
}
