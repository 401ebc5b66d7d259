/*
 * Backs the timer, counter and PC tabs of the property form and the node tree beside them.
 * Init_DataGrid builds the three grids and the maps from parameter number to value cell, and it
 * must run first because the other grid methods index those maps and rows. Get_DataGrid_Value
 * copies parameters "16-", "17-" and "18-" into the cells. ProcessCmdKey and the grid handlers
 * steer the keyboard and keep edits in range, and Set_DataGrid_Value writes the cells back.
 * TreeView_Refresh rebuilds the tree and master_list from node_list, using each node's mode in
 * "10-02", its master in "10-01" and its seven slave slots "11-15" to "11-21". Tree_Click switches
 * the form's current property to the chosen node, and two helpers convert IP addresses between
 * dotted text and packed numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmProperty : Form
    {
        /// <summary>
        /// Intercepts keys before the grids see them and picks the grid by tab index: 3 is the
        /// timer grid, 4 the counter grid and 5 the PC grid. The timer and counter grids show two
        /// halves side by side, with value column 1 on the left and 6 on the right, and the keys
        /// jump between those value columns. Returning true consumes the key, and the false at the
        /// end reports it as not handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 3:
                    // Right moves from the left half to the right value column of the same row,
                    // and Left does the reverse. Tab walks in reading order: from the left value
                    // to the right value of the row, then to the next row's left value.
                    if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Tab)
                    {
                        DataGridViewCell cell;
                        try
                        {
                            // SelectedCells[0] throws when nothing is selected, and the indexer
                            // throws when the target row does not exist; the empty catch turns
                            // both into a no-op.
                            cell = this.dataGridView_TON.SelectedCells[0];

                            if (keyData == Keys.Right)
                            {
                                // Columns 0-3 are the left half (name, value, unit, comment), so
                                // any index below 4 counts as left.
                                if (cell.ColumnIndex < 4)
                                {
                                    //右方向Key T0-T31
                                    //右方向Key  T31->T32
                                    this.dataGridView_TON[6, cell.RowIndex].Selected = true;
                                }
                            }
                            else if (keyData == Keys.Left)
                            {
                                if (cell.ColumnIndex >= 4)
                                {
                                    //左方向Key T32-T36
                                    //左方向Key T32->T31
                                    this.dataGridView_TON[1, cell.RowIndex].Selected = true;
                                }
                            }
                            else
                            {
                                if (cell.ColumnIndex < 4)
                                {
                                    //T0-T31
                                    //T31->T32
                                    this.dataGridView_TON[6, cell.RowIndex].Selected = true;
                                }
                                else
                                {
                                    //T32-T36
                                    //T36->T33
                                    this.dataGridView_TON[1, cell.RowIndex + 1].Selected = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                        // The key is consumed even when the move failed, so Tab never moves focus
                        // out of the grid on this tab.
                        return true;
                    }
                    else if (keyData == (Keys.Shift | Keys.Tab))
                    {
                        DataGridViewCell cell;
                        try
                        {
                            cell = this.dataGridView_TON.SelectedCells[0];

                            // Shift+Tab is Tab in reverse: from the left half it goes to the
                            // previous row's right value, and from the right half to the same
                            // row's left value. On row 0's left half the index -1 throws and is
                            // ignored.
                            if (cell.ColumnIndex < 4)
                            {
                                //T33-T64
                                //T33->T32
                                this.dataGridView_TON[6, cell.RowIndex - 1].Selected = true;
                            }
                            else
                            {
                                //T0-T31
                                //T32->T31
                                this.dataGridView_TON[1, cell.RowIndex].Selected = true;
                            }
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    else if (keyData == Keys.Return)
                    {
                        // Return is not consumed here, so after this normalisation the method
                        // still reaches the final return false.
                        try
                        {
                            DataGridViewCell cell;
                            cell = this.dataGridView_TON.SelectedCells[0];
                            if (cell.ColumnIndex == 1)
                            {
                                // The edited, not yet committed text is accepted only if its
                                // two-decimal form is one of the 10 ms steps in timer_10m.
                                // Example: typing 1.5 gives "1.50", found at index 150, so the
                                // cell becomes "1.50". Typing 3 gives "3.00", which is past the
                                // last step "2.55", so the cell is left as typed for
                                // dataGridView_TON_CellValidated to handle.
                                double val = Convert.ToDouble(cell.EditedFormattedValue);
                                if (Array.IndexOf(this.timer_10m, val.ToString("0.00")) >= 0)
                                {
                                    cell.Value = Convert.ToDouble(cell.EditedFormattedValue).ToString("0.00");
                                }

                            }
                            else if (cell.ColumnIndex == 6)
                            {
                                double val = Convert.ToDouble(cell.EditedFormattedValue);
                                // Same check for the 100 ms column with one decimal: 12.3 becomes
                                // "12.3", and anything above "25.5" is left alone.
                                if (Array.IndexOf(this.timer_100m, val.ToString("0.0")) >= 0)
                                {
                                    cell.Value = Convert.ToDouble(cell.EditedFormattedValue).ToString("0.0");
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    break;

                case 4:
                    // The counter grid uses the timer grid's layout and the same Right, Left, Tab
                    // and Shift+Tab moves, with C0-C31 on the left and C32-C63 on the right.
                    if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Tab)
                    {
                        DataGridViewCell cell;
                        try
                        {
                            cell = this.dataGridView_CTU.SelectedCells[0];
                            if (keyData == Keys.Right)
                            {
                                if (cell.ColumnIndex < 4)
                                {
                                    //右方向Key C0-C31->C32
                                    this.dataGridView_CTU[6, cell.RowIndex].Selected = true;
                                }
                            }
                            else if (keyData == Keys.Left)
                            {
                                if (cell.ColumnIndex >= 4)
                                {
                                    //左方向Key C32-C36->C32
                                    this.dataGridView_CTU[1, cell.RowIndex].Selected = true;
                                }
                            }
                            else if (keyData == Keys.Tab)
                            {
                                if (cell.ColumnIndex < 4)
                                {
                                    //C0-C31
                                    //C31->C32
                                    this.dataGridView_CTU[6, cell.RowIndex].Selected = true;
                                }
                                else
                                {
                                    //C32-C36
                                    //C36->C33
                                    this.dataGridView_CTU[1, cell.RowIndex + 1].Selected = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    else if (keyData == (Keys.Shift | Keys.Tab))
                    {
                        DataGridViewCell cell;
                        try
                        {
                            cell = this.dataGridView_CTU.SelectedCells[0];
                            if (cell.ColumnIndex < 4)
                            {
                                //C33-C64
                                //C33->C32
                                this.dataGridView_CTU[6, cell.RowIndex - 1].Selected = true;
                            }
                            else
                            {
                                //C0-C31
                                //C32->C31
                                this.dataGridView_CTU[1, cell.RowIndex].Selected = true;
                            }
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    // The counter tab has no Return handling; range checks happen only in
                    // dataGridView_CTU_CellValidated.
                    break;

                // The PC grid has a single value column 1, so Tab and Shift+Tab just move one row
                // down or up in that column. A target row that does not exist throws, and the
                // throw is swallowed.
                case 5:
                    if (keyData == Keys.Tab)
                    {
                        DataGridViewCell cell;
                        try
                        {
                            cell = this.dataGridView_PCT.SelectedCells[0];
                            this.dataGridView_PCT[1, cell.RowIndex + 1].Selected = true;
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    else if (keyData == (Keys.Shift | Keys.Tab))
                    {
                        DataGridViewCell cell;
                        try
                        {
                            cell = this.dataGridView_PCT.SelectedCells[0];
                            this.dataGridView_PCT[1, (cell.RowIndex - 1)].Selected = true;
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    else if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Tab)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// Builds the fixed rows of the three grids, maps each device number to its value cell,
        /// fills the timer drop-down lists and wires the edit handlers.
        /// </summary>
        private void Init_DataGrid()
        {
            int cnt = 0;
            //TON
            for (cnt = 0; cnt < 32; cnt++)
            {
                // Each row holds two timers: cells 0-2 are the name, value and unit of Tn, cell 3
                // is Tn's comment, cell 4 is left blank, and cells 5-7 are the name, value and
                // unit of Tn+32. Row 5 therefore shows T5 and T37, and Update_DataGrid_Comment
                // puts T37's comment in cell 8.
                string[] rows = { "T" + cnt.ToString(), "", "sec", "", "", "T" + (cnt + 32).ToString(), "", "sec" };
                this.dataGridView_TON.Rows.Add(rows);
            }

            //プロパティーのcomboとparam名を対応づけ
            for (cnt = 0; cnt < 32; cnt++)
            {
                // Keys 0-31 map to the left value cells and keys 32-63 to the right ones, the
                // order Get_DataGrid_Value and Set_DataGrid_Value use with parameters "16-01" to
                // "16-64".
                this.cmb_list_TMR.Add(cnt, (DataGridViewComboBoxCell)this.dataGridView_TON[1, cnt]);
                this.cmb_list_TMR.Add(cnt + 32, (DataGridViewComboBoxCell)this.dataGridView_TON[6, cnt]);
            }

            //タイマの設定値リスト(10msリスト)
            this.timer_10m[0] = "0.00";
            // Index n of each list holds n steps as text, so the stored parameter is simply the
            // index. n = 150 gives "1.50" in the 10 ms list and "15.0" in the 100 ms list, and n =
            // 255 gives the largest entries "2.55" and "25.5". Formatting with cultureinfo keeps
            // the decimal separator the same as the text dataGridView_TON_CellValidated produces.
            this.timer_100m[0] = "0.0";
            for (cnt = 1; cnt <= 255; cnt++)
            {
                //タイマの設定値リスト(100msリスト)
                this.timer_100m[cnt] = ((double)cnt * 0.1).ToString("0.0", cultureinfo);

                //タイマの設定値リスト(10msリスト)
                this.timer_10m[cnt] = ((double)cnt * 0.01).ToString("0.00", cultureinfo);
            }

            //タイマ１０ｍｓ、１００ｍｓのコンボボックスにtimer_10m, timer_100mを読み込む
            this.Column_TMR1.Items.AddRange(this.timer_10m);
            // The drop-down items are exactly these strings, and the validator's Items.IndexOf
            // lookup needs typed values formatted the same way to find them.
            this.TMR2.Items.AddRange(timer_100m);

            // A click on any timer cell goes straight into drop-down editing, and the
            // EditingControlShowing handler then lets the user type a value.
            this.dataGridView_TON.CellClick += dataGridView_TON_CellClick;
            this.dataGridView_TON.EditingControlShowing += dataGridView_TON_EditingControlShowing;
            // The same handler serves CellValidated and CellEndEdit, so a typed value is corrected
            // both when the edit ends and when the cell is left.
            this.dataGridView_TON.CellValidated += dataGridView_TON_CellValidated;
            this.dataGridView_TON.CellEndEdit += dataGridView_TON_CellValidated;

            //CTU
            for (cnt = 0; cnt < 32; cnt++)
            {
                // Counter rows follow the timer layout with C0-C31 and C32-C63, but their value
                // cells are plain text boxes. Their map uses the same keys: 0-31 for the left
                // cells and 32-63 for the right.
                string[] rows = { "C" + cnt.ToString(), "", "count", "", "", "C" + (cnt + 32).ToString(), "", "count" };
                dataGridView_CTU.Rows.Add(rows);
            }

            //プロパティーのtextboxとparam名を対応づけ
            for (cnt = 0; cnt < 32; cnt++)
            {
                this.cmb_list_CTU.Add(cnt, (DataGridViewTextBoxCell)this.dataGridView_CTU[1, cnt]);
                this.cmb_list_CTU.Add(cnt + 32, (DataGridViewTextBoxCell)this.dataGridView_CTU[6, cnt]);
            }

            // Counter values are clamped to 0-255 by this handler, on both events.
            this.dataGridView_CTU.CellValidated += dataGridView_CTU_CellValidated;
            this.dataGridView_CTU.CellEndEdit += dataGridView_CTU_CellValidated;

            //PCT
            for (cnt = 0; cnt < 16; cnt++)
            {
                // PC rows fill only the name, value and unit cells, and Update_DataGrid_Comment
                // writes each comment into cell 3. Keys 0-15 map to the value cells in column 1.
                string[] rows = { "PC" + cnt.ToString(), "", "count" };
                this.dataGridView_PCT.Rows.Add(rows);
                //プロパティーのtextboxとparam名を対応づけ
                this.cmb_list_PCT.Add(cnt, (DataGridViewTextBoxCell)this.dataGridView_PCT[1, cnt]);
            }

            this.dataGridView_PCT.CellValidated += dataGridView_PCT_CellValidated;
            this.dataGridView_PCT.CellEndEdit += dataGridView_PCT_CellValidated;
        }
        /// <summary>
        /// Copies the current property's parameters into the grids and then refreshes the comments.
        /// Each value also goes into the cell's Tag, and for timer cells
        /// dataGridView_TON_CellValidated restores that Tag when a typed value is rejected.
        /// </summary>
        private void Get_DataGrid_Value()
        {
            //// ----- プロパティータブ(T) -----
            int cnt;
            DataGridViewComboBoxCell cell;
            for (cnt = 0; cnt < 64; cnt++)
            {
                //プロパティーの各commboboxの読み込み
                cell = this.cmb_list_TMR[cnt];
                // Timer n reads parameter "16-" followed by n+1 in two digits, so T0 reads "16-01"
                // and T63 reads "16-64". The stored value is an index into the cell's item list,
                // so 150 on T0 selects "1.50", and a value past the last item makes the Items
                // lookup throw.
                int idx = (int)property.param["16-" + (cnt + 1).ToString("00")].value;
                cell.Value = cell.Items[idx];
                cell.Tag = cell.Items[idx];
            }

            //// ----- プロパティーのタブ(C) -----
            DataGridViewTextBoxCell cell2;
            int value2;
            for (cnt = 0; cnt < 64; cnt++)
            {
                //プロパティーの各ｔｅｘｔｂｏｘの読み込み
                cell2 = this.cmb_list_CTU[cnt];

                // Counters read "17-01" to "17-64" and are shown as plain decimal numbers.
                value2 = (int)this.property.param["17-" + (cnt + 1).ToString("00")].value;
                cell2.Value = value2.ToString();
                cell2.Tag = value2.ToString();
            }

            //// ----- プロパティーのタブ(PC) -----
            DataGridViewTextBoxCell cell3;
            int value3;
            for (cnt = 0; cnt < 16; cnt++)
            {
                //プロパティーの各ｔｅｘｔｂｏｘの読み込み
                cell3 = this.cmb_list_PCT[cnt];

                // PC values read "18-01" to "18-16".
                value3 = (int)this.property.param["18-" + (cnt + 1).ToString("00")].value;
                cell3.Value = value3.ToString();
                cell3.Tag = value3.ToString();
            }

            //ｏＫラング名からコメントを取得して表示
            this.Update_DataGrid_Comment();
        }
        /// <summary>
        /// The reverse of Get_DataGrid_Value: it turns each cell's text back into a parameter
        /// value. Timer text is stored as its position in the column's list, timer_10m for keys
        /// 0-31 and timer_100m for keys 32-63, so "1.50" on T0 and "15.0" on T32 both store 150.
        /// </summary>
        internal void Set_DataGrid_Value()
        {
            //// ----- プロパティーのタブ(T0-T31) 10m -----
            DataGridViewComboBoxCell cell;
            for (int cnt = 0; cnt < 32; cnt++)
            {
                cell = this.cmb_list_TMR[cnt];
                this.property.param["16-" + (cnt + 1).ToString("00")].value = (UInt64)Array.IndexOf(this.timer_10m, this.cmb_list_TMR[cnt].Value.ToString());
            }
            for (int cnt = 32; cnt < 64; cnt++)
            {
                cell = this.cmb_list_TMR[cnt];
                this.property.param["16-" + (cnt + 1).ToString("00")].value = (UInt64)Array.IndexOf(this.timer_100m, this.cmb_list_TMR[cnt].Value.ToString());
            }

            //// ----- プロパティーのタブ(C) -----
            DataGridViewTextBoxCell cell2;
            for (int cnt = 0; cnt < 64; cnt++)
            {
                cell2 = this.cmb_list_CTU[cnt];
                // Counter text goes through Convert.ToByte, which throws for text that is
                // non-numeric or outside 0-255. dataGridView_CTU_CellValidated clamps committed
                // cells to that range.
                this.property.param["17-" + (cnt + 1).ToString("00")].value = Convert.ToByte(cell2.Value.ToString());
            }

            //// ----- プロパティーのタブ(PC) -----
            DataGridViewTextBoxCell cell3;
            for (int cnt = 0; cnt < 16; cnt++)
            {
                cell3 = this.cmb_list_PCT[cnt];
                // PC text goes through Convert.ToUInt32, and the PC validator clamps committed
                // cells to 0-65535.
                this.property.param["18-" + (cnt + 1).ToString("00")].value = Convert.ToUInt32(cell3.Value.ToString());
            }
        }
        /// <summary>
        /// Shows the comments of the program named in comboBox_logic. Each comment cell is white
        /// when that timer, counter or PC is referenced in the program and grey (Gainsboro)
        /// otherwise. When share.ld_list has no such program, every comment is cleared and greyed.
        /// </summary>
        private void Update_DataGrid_Comment()
        {
            //ＯＫラング名からラングデータを取得
            if (share.ld_list.ContainsKey(this.comboBox_logic.Text))
            {
                //ラング上で使用されているタイマ、カウンタのリスト作成
                List<string> used_list = new List<string>();
                // A device counts as used when the element at index 9 of a line is an FB block
                // whose label2 is "K0" or "H0". Its label, such as "T5" or "C40", is collected
                // once.
                foreach (lien_parmeter lp in share.ld_list[this.comboBox_logic.Text].Logic_param)
                {
                    block_parm bp = lp.lien_parm[9];
                    if (bp.mode == clsItemList.Func.FB)
                    {
                        //FB定義に使用中
                        if (bp.label2 == "K0" || bp.label2 == "H0")
                        {
                            if (!used_list.Contains(bp.label)) used_list.Add(bp.label);
                        }
                    }
                }

                //コメント表示――
                //TON T0-T63
                for (int cnt = 0; cnt < 32; cnt++)
                {
                    // Row n carries device n in cell 3 and device n+32 in cell 8, so the comment
                    // arrays are read at n and n+32. For example, "T40" in used_list whitens cell
                    // 8 of row 8.
                    this.dataGridView_TON.Rows[cnt].Cells[3].Value = share.ld_list[this.comboBox_logic.Text].Comment_T[cnt];
                    this.dataGridView_TON.Rows[cnt].Cells[8].Value = share.ld_list[this.comboBox_logic.Text].Comment_T[cnt + 32];

                    //使用中は白、使用してない場合はグレーで表示
                    if (used_list.Contains("T" + cnt.ToString()))
                    {
                        this.dataGridView_TON.Rows[cnt].Cells[3].Style.BackColor = Color.White;
                    }
                    else
                    {
                        this.dataGridView_TON.Rows[cnt].Cells[3].Style.BackColor = Color.Gainsboro;
                    }
                    //使用中は白、使用してない場合はグレーで表示
                    if (used_list.Contains("T" + (cnt + 32).ToString()))
                    {
                        this.dataGridView_TON.Rows[cnt].Cells[8].Style.BackColor = Color.White;
                    }
                    else
                    {
                        this.dataGridView_TON.Rows[cnt].Cells[8].Style.BackColor = Color.Gainsboro;
                    }
                }

                //CTU C0-C63
                for (int cnt = 0; cnt < 32; cnt++)
                {
                    //コメント転送
                    this.dataGridView_CTU.Rows[cnt].Cells[3].Value = share.ld_list[this.comboBox_logic.Text].Comment_C[cnt];
                    this.dataGridView_CTU.Rows[cnt].Cells[8].Value = share.ld_list[this.comboBox_logic.Text].Comment_C[cnt + 32];

                    //使用中は白、使用してない場合はグレーで表示
                    if (used_list.Contains("C" + cnt.ToString()))
                    {
                        this.dataGridView_CTU.Rows[cnt].Cells[3].Style.BackColor = Color.White;
                    }
                    else
                    {
                        this.dataGridView_CTU.Rows[cnt].Cells[3].Style.BackColor = Color.Gainsboro;
                    }
                    //使用中は白、使用してない場合はグレーで表示
                    if (used_list.Contains("C" + (cnt + 32).ToString()))
                    {
                        this.dataGridView_CTU.Rows[cnt].Cells[8].Style.BackColor = Color.White;
                    }
                    else
                    {
                        this.dataGridView_CTU.Rows[cnt].Cells[8].Style.BackColor = Color.Gainsboro;
                    }
                }

                //PCT PC0-PC15
                for (int cnt = 0; cnt < 16; cnt++)
                {
                    //コメント転送
                    this.dataGridView_PCT.Rows[cnt].Cells[3].Value = share.ld_list[this.comboBox_logic.Text].Comment_PC[cnt];

                    //使用中は白、使用してない場合はグレーで表示
                    if (used_list.Contains("PC" + cnt.ToString()))
                    {
                        this.dataGridView_PCT.Rows[cnt].Cells[3].Style.BackColor = Color.White;
                    }
                    else
                    {
                        this.dataGridView_PCT.Rows[cnt].Cells[3].Style.BackColor = Color.Gainsboro;
                    }
                }
            }
            else
            {
                //コメントをクリア――
                //TON T0-T63
                for (int cnt = 0; cnt < 32; cnt++)
                {
                    // The clear branch walks the 32 rows once and clears the 16 PC rows inside the
                    // same loop.
                    this.dataGridView_TON.Rows[cnt].Cells[3].Value = "";
                    this.dataGridView_TON.Rows[cnt].Cells[8].Value = "";
                    this.dataGridView_TON.Rows[cnt].Cells[3].Style.BackColor = Color.Gainsboro;
                    this.dataGridView_TON.Rows[cnt].Cells[8].Style.BackColor = Color.Gainsboro;

                    //CTU C0-C63
                    this.dataGridView_CTU.Rows[cnt].Cells[3].Value = "";
                    this.dataGridView_CTU.Rows[cnt].Cells[8].Value = "";
                    this.dataGridView_CTU.Rows[cnt].Cells[3].Style.BackColor = Color.Gainsboro;
                    this.dataGridView_CTU.Rows[cnt].Cells[8].Style.BackColor = Color.Gainsboro;

                    //PCT PC0-PC15
                    if (cnt < 16)
                    {
                        this.dataGridView_PCT.Rows[cnt].Cells[3].Value = "";
                        this.dataGridView_PCT.Rows[cnt].Cells[3].Style.BackColor = Color.Gainsboro;
                    }

                }

            }
        }
        /// <summary>
        /// SendWait sends F4 to the focused control and waits until it is processed. F4 opens a
        /// combo box's list, so a single click opens the drop-down of a timer value cell.
        /// </summary>
        private void dataGridView_TON_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SendKeys.SendWait("{F4}");
        }
        /// <summary>
        /// The DropDown style lets the user type any number instead of only picking one, and
        /// SelectAll makes the typing replace the old text. dataGridView_TON_CellValidated checks
        /// the result.
        /// </summary>
        private void dataGridView_TON_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridViewComboBoxEditingControl comboBox = (DataGridViewComboBoxEditingControl)e.Control;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.SelectAll();

            }
        }
        /// <summary>
        /// Normalises a timer value cell after an edit. The text is parsed with cultureinfo,
        /// reformatted to the column's precision and accepted only if that string is one of the
        /// cell's items. The handler reads CurrentCell rather than the event's indices.
        /// </summary>
        private void dataGridView_TON_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView_TON.CurrentCell != null)
            {
                if (this.dataGridView_TON.CurrentCell.ColumnIndex == 1 ||
             this.dataGridView_TON.CurrentCell.ColumnIndex == 6)
                {
                    try
                    {
                        // 10m 100mでスケールを合せて
                        var cell_cb = this.dataGridView_TON.CurrentCell as DataGridViewComboBoxCell;
                        var uval = "";
                        // Example: "1.5" in column 1 becomes "1.50", which is in the list, so
                        // Value and Tag both become "1.50". "30" in column 6 becomes "30.0", above
                        // the last item "25.5", so the cell goes back to the last accepted value
                        // in Tag.
                        var cval = Convert.ToDouble(cell_cb.Value.ToString(), cultureinfo);
                        {
                            if (this.dataGridView_TON.CurrentCell.ColumnIndex == 6)
                            {
                                var _dval = Convert.ToDouble(cval);
                                uval = _dval.ToString("0.0", cultureinfo);
                            }
                            else
                            {
                                uval = (Convert.ToDouble(cval)).ToString("0.00", cultureinfo);
                            }
                        }
                        var idx = cell_cb.Items.IndexOf(uval);
                        if (idx == -1)
                        {
                            // Tag holds the value last loaded by Get_DataGrid_Value or accepted
                            // below. A null Tag throws here and lands in the catch.
                            this.dataGridView_TON.CurrentCell.Value = this.dataGridView_TON.CurrentCell.Tag.ToString();
                        }
                        else
                        {
                            if (this.dataGridView_TON.CurrentCell != null)
                            {
                                this.dataGridView_TON.CurrentCell.Value = uval;
                                this.dataGridView_TON.CurrentCell.Tag = uval;
                            }
                        }
                    }
                    catch
                    {
                        // Text that does not parse, an empty value or a cell that is not a combo
                        // box ends up here, and the cell is reset to zero in the column's format.
                        if (this.dataGridView_TON.CurrentCell.ColumnIndex == 6) this.dataGridView_TON.CurrentCell.Value = "0.0";
                        else this.dataGridView_TON.CurrentCell.Value = "0.00";
                    }
                }
            }
        }
        /// <summary>
        /// Clamps counter values to 0-255 and replaces text that does not parse with "0". For
        /// example, "300" becomes "255", "-4" becomes "0" and "abc" becomes "0". Values already in
        /// range are left as typed.
        /// </summary>
        private void dataGridView_CTU_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView_CTU.CurrentCell != null)
            {
                if (this.dataGridView_CTU.CurrentCell.ColumnIndex == 1 ||
                 this.dataGridView_CTU.CurrentCell.ColumnIndex == 6)
                {
                    try
                    {
                        int val = Convert.ToInt32(this.dataGridView_CTU.CurrentCell.Value.ToString());
                        if (val < 0) this.dataGridView_CTU.CurrentCell.Value = "0";
                        else if (val > 255) this.dataGridView_CTU.CurrentCell.Value = "255";
                    }
                    catch
                    {
                        this.dataGridView_CTU.CurrentCell.Value = "0";
                    }
                }
            }
        }
        /// <summary>
        /// The same clamp for PC values, over 0-65535 and only in column 1; for example, "70000"
        /// becomes "65535".
        /// </summary>
        private void dataGridView_PCT_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView_PCT.CurrentCell != null)
            {
                if (this.dataGridView_PCT.CurrentCell.ColumnIndex == 1)
                {
                    try
                    {
                        int val = Convert.ToInt32(this.dataGridView_PCT.CurrentCell.Value.ToString());
                        if (val < 0) this.dataGridView_PCT.CurrentCell.Value = "0";
                        else if (val > 65535) this.dataGridView_PCT.CurrentCell.Value = "65535";
                    }
                    catch
                    {
                        this.dataGridView_PCT.CurrentCell.Value = "0";
                    }
                }
            }
        }
        /// <summary>
        /// Opens frmMasterSlave for the node whose IP is the selected tree text and rebuilds the
        /// tree after OK. It needs a selected node whose text is a key of node_list, and with no
        /// selection node.Text throws.
        /// </summary>
        private void masterSlaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            var selectedIP = node.Text;

            var selectedNode = node_list[selectedIP];
            // The dialog receives the master_list built by the last TreeView_Refresh.
            frmMasterSlave fms = new frmMasterSlave(selectedNode, master_list, node_list);
            if (DialogResult.OK == fms.ShowDialog(this))
            {
                TreeView_Refresh();
            }

        }
        /// <summary>
        /// Switches the form to the selected node. The "PLC" root and the node already shown in
        /// textBox_Node are ignored. Otherwise every top-level control is disabled and Data_Set
        /// runs; only when Error_Check returns true does property switch to the chosen node and
        /// Read_Parameter load it. Exceptions are swallowed, and after a 500 ms pause on the UI
        /// thread the controls are enabled again whether or not the switch happened.
        /// </summary>
        private void Tree_Click()
        {
            if (this.treeView1.SelectedNode != null)
            {
                if (this.treeView1.SelectedNode.Text == "PLC" || this.treeView1.SelectedNode.Text == this.textBox_Node.Text)
                {
                    //同じ選択なら何もしない
                    return;
                }
                else
                {
                    foreach (Control con in this.Controls)
                    {
                        con.Enabled = false;
                    };

                    try
                    {
                        Data_Set();
                        if (Error_Check())
                        {
                            TreeNode ctn = this.treeView1.SelectedNode;
                            property = node_list[ctn.Text];
                            Read_Parameter();
                        }
                    }
                    catch
                    {
                    }
                    Thread.Sleep(500);
                    foreach (Control con in this.Controls)
                    {
                        con.Enabled = true;
                    };
                }
            }
        }
        /// <summary>
        /// A double-click is what selects a node for editing. tabControl1 is enabled afterwards
        /// even when Tree_Click returned early without touching it.
        /// </summary>
        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Tree_Click();
            if (this.tabControl1.Enabled == false)
            {
                this.tabControl1.Enabled = true;
            }
        }
        private string Get_strIP(ulong ip_value)
        {
            string ip;
            ulong work;
            work = ip_value & 0xff000000;
            work >>= 24;
            ip = work.ToString() + ".";
            work = ip_value & 0x00ff0000;
            work >>= 16;
            ip += work.ToString() + ".";
            work = ip_value & 0x0000ff00;
            work >>= 8;
            ip += work.ToString() + ".";
            work = (ip_value & 0x000000ff);
            ip += work.ToString();
            return (ip);
        }
        public ulong Get_IP_Value(string str_ip)
        {
            try
            {
                string[] ip = str_ip.Split('.');
                ulong value;
                value = Convert.ToUInt64(ip[0]);
                value <<= 8;
                value |= Convert.ToUInt64(ip[1]);
                value <<= 8;
                value |= Convert.ToUInt64(ip[2]);
                value <<= 8;
                value |= Convert.ToUInt64(ip[3]);
                return (value);
            }
            catch
            {
                return (0);
            }
        }
        /// <summary>
        /// Rebuilds the whole tree and master_list from node_list. Masters become top-level nodes
        /// with their confirmed slaves as children, mode-2 nodes go under a "PLC" root, and slaves
        /// that no master lists are added at top level with image 9. Slots that point at a node
        /// that is missing, is not a slave or belongs to another master are cleared to 0 on the
        /// master's property, so this method changes parameters as well as the view.
        /// </summary>
        private void TreeView_Refresh()
        {
            // Only top-level expansion is remembered, by text, and it is restored near the end.
            List<string> exp_tree = new List<string>();
            foreach (TreeNode item in this.treeView1.Nodes)
            {
                //展開状態を保持
                if (item.IsExpanded) exp_tree.Add(item.Text);
            }
            master_list.Clear();

            // BeginUpdate holds repainting until the EndUpdate at the end.
            this.treeView1.BeginUpdate();
            this.treeView1.Nodes.Clear();

            TreeNode tree;
            List<string> orphan_list = new List<string>();

            // Non-master nodes are collected here by IP and placed only after every node has been
            // visited, because orphan_list is complete only then. The SortedDictionary orders them
            // by IP string, and Add throws if two nodes share an IP.
            SortedDictionary<string, string> parent_of = new SortedDictionary<string, string>();
            foreach (clsNodeProperty property in this.node_list.Values)
            {
                // Mode 0 is handled as a master, mode 1 as a slave whose master IP is in "10-01",
                // and mode 2 as a node under "PLC". Any other value adds no tree node.
                ulong mode = property.param["10-02"].value;
                switch (mode)
                {
                    case 0:
                        // Master
                        tree = new TreeNode();
                        tree.Text = property.IP_Address;
                        tree.ImageIndex = 0;
                        tree.SelectedImageIndex = 0;
                        tree.Tag = property.IP_Address;
                        // Name is set to the IP so that Nodes[ip], ContainsKey and IndexOfKey
                        // below can find the node.
                        tree.Name = property.IP_Address;
                        treeView1.Nodes.Add(tree);

                        //-- master list
                        if (!master_list.Keys.Contains(property.IP_Address))
                        {
                            master_list.Add(property.IP_Address, new List<string>());
                        }
                        // Slave images count up from 1 in slot order: the first confirmed slave
                        // gets image 1, the second image 2.
                        int img = 1;
                        for (int cnt = 15; cnt <= 21; cnt++)
                        {
                            // Slots "11-15" to "11-21" hold up to seven packed slave IPs. The walk
                            // stops at the first 0, so a slot after a gap is neither checked nor
                            // shown in this pass, but Update_Slave_List below moves it up for the
                            // next pass.
                            ulong slave_ip = property.param["11-" + cnt.ToString()].value;
                            if (slave_ip == 0)
                            {
                                break;
                            }
                            else
                            {
                                string slave = Get_strIP(slave_ip);
                                if (this.node_list.ContainsKey(slave))
                                {
                                    // A slave is shown under this master only when it exists, is
                                    // in mode 1 and its own "10-01" points back to this master.
                                    if (this.node_list[slave].param["10-02"].value == 1)
                                    {
                                        string master = Get_strIP(node_list[slave].param["10-01"].value);
                                        if (master == property.IP_Address)
                                        {
                                            tree = new TreeNode();
                                            tree.Text = slave;
                                            tree.ImageIndex = img;
                                            tree.SelectedImageIndex = img;
                                            tree.Tag = slave;
                                            tree.Name = slave;
                                            treeView1.Nodes[property.IP_Address].Nodes.Add(tree);
                                            img++;
                                        }
                                        else
                                        {
                                            // A mismatch clears the slot and marks the slave as an
                                            // orphan, which later places it at top level with
                                            // image 9.
                                            property.param["11-" + cnt.ToString()].value = 0;
                                            if (!orphan_list.Contains(slave))
                                            {
                                                orphan_list.Add(slave);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        property.param["11-" + cnt.ToString()].value = 0;
                                        if (!orphan_list.Contains(slave))
                                        {
                                            orphan_list.Add(slave);
                                        }
                                    }
                                }
                                else
                                {
                                    // An IP that is not in node_list is dropped from the slots,
                                    // but it has no tree node to mark.
                                    property.param["11-" + cnt.ToString()].value = 0;
                                }
                            }
                        }

                        // Compacts the slots after the clearing so the remaining slaves sit
                        // together at the front.
                        Update_Slave_List(property);
                        break;
                    case 1:
                        // Each slave registers itself in master_list under its master's IP. If
                        // that master is not in node_list, the slave is also marked as an orphan.
                        string master_ip = Get_strIP(property.param["10-01"].value);
                        parent_of.Add(property.IP_Address, master_ip);
                        if (!master_list.Keys.Contains(master_ip))
                        {
                            master_list.Add(master_ip, new List<string>());
                        }

                        if (!this.node_list.ContainsKey(master_ip) && !orphan_list.Contains(property.IP_Address))
                        {
                            orphan_list.Add(property.IP_Address);
                        }
                        master_list[master_ip].Add(property.IP_Address);
                        break;
                    case 2:
                        parent_of.Add(property.IP_Address, "PLC");
                        break;
                }
            }
            // The "PLC" root is added after the masters, so it follows them at the top level.
            this.treeView1.Nodes.Add("PLC", "PLC");
            foreach (var node in parent_of)
            {
                TreeNode ch = new TreeNode();
                ch.Text = node.Key;

                ch.ImageIndex = 8;
                ch.SelectedImageIndex = 8;
                ch.Tag = node.Key;
                ch.Name = node.Key.ToString();
                if (node.Value == "PLC")
                {
                    treeView1.Nodes["PLC"].Nodes.Add(ch);
                }
                else
                {
                    if (orphan_list.Contains(node.Key))
                    {
                        ch.ImageIndex = 9;
                        ch.SelectedImageIndex = 9;
                        treeView1.Nodes.Add(ch);
                    }
                    else
                    {
                        // A slave that is not an orphan is placed only if its master did not
                        // already add it as a child; if it is found there, ch is discarded.
                        // Otherwise it goes to top level with image 9, as happens when the master
                        // exists but its slots do not list the slave.
                        bool missing_from_parent = true;
                        string parent = node.Value;
                        if (this.treeView1.Nodes.ContainsKey(parent))
                        {
                            foreach (TreeNode childNode in this.treeView1.Nodes[parent].Nodes)
                            {
                                if (childNode.Text == node.Key)
                                {
                                    missing_from_parent = false;
                                    break;
                                }
                            }
                        }
                        if (missing_from_parent == true)
                        {
                            ch.ImageIndex = 9;
                            ch.SelectedImageIndex = 9;
                            treeView1.Nodes.Add(ch);
                        }
                    }
                }
            }

            //展開状態を戻す
            foreach (TreeNode item in this.treeView1.Nodes)
            {
                if (exp_tree.Contains(item.Text)) item.Expand();
            }

            //プロパティー
            if (property != null)
            {
                // Reselects the node being edited, looking first at the top level and then one
                // level down, and expands the parent so the selection is visible.
                int idx = this.treeView1.Nodes.IndexOfKey(property.IP_Address);
                if (idx >= 0)
                {
                    this.treeView1.SelectedNode = this.treeView1.Nodes[idx];
                }
                else
                {
                    //親の下を検索
                    foreach (TreeNode item in this.treeView1.Nodes)
                    {
                        idx = item.Nodes.IndexOfKey(property.IP_Address);
                        if (idx >= 0)
                        {
                            this.treeView1.SelectedNode = item.Nodes[idx];
                            item.Expand();
                            break;
                        }
                    }
                }
            }
            this.treeView1.EndUpdate();

        }
        private string[] Get_Slave_List(clsNodeProperty node)
        {
            List<string> slave_list = new List<string>();
            for (int cnt = 15; cnt <= 21; cnt++)
            {
                if (node.param["11-" + cnt.ToString()].value != 0)
                {
                    string slave = Get_strIP(node.param["11-" + cnt.ToString()].value);
                    if (!slave_list.Contains(slave))
                    {
                        slave_list.Add(slave);
                    }
                }
            }
            return (slave_list.ToArray());
        }
        /// <summary>
        /// Writes up to seven dotted IPs into slots "11-15" to "11-21" in order and returns the
        /// entries that did not fit. Short lists are padded with empty strings, which Get_IP_Value
        /// turns into 0, and text that does not parse also becomes 0 and leaves a gap. Example:
        /// nine entries fill the seven slots and return the last two, while three entries fill
        /// three slots, zero the other four and return an empty array.
        /// </summary>
        private string[] Set_SlaveList(clsNodeProperty node, string[] slave_list)
        {
            List<string> tmp = slave_list.ToList();
            while (tmp.Count < 7) tmp.Add("");

            for (int cnt = 15; cnt <= 21; cnt++)
            {
                node.param["11-" + cnt.ToString()].value = Get_IP_Value(tmp.First());
                tmp.RemoveAt(0);
            }
            return (tmp.ToArray());
        }
        /// <summary>
        /// Moves the non-zero slots to the front in their original order and zero-fills the rest,
        /// so A, 0, B, 0, 0, 0, 0 becomes A, B, 0, 0, 0, 0, 0. TreeView_Refresh relies on this
        /// because its slot walk stops at the first zero.
        /// </summary>
        private void Update_Slave_List(clsNodeProperty node)
        {
            List<ulong> tmp = new List<ulong>();
            for (int cnt = 15; cnt <= 21; cnt++)
            {
                ulong slave = node.param["11-" + cnt.ToString()].value;
                if (slave != 0)
                {
                    tmp.Add(slave);
                }
            }
            while (tmp.Count < 7) tmp.Add(0);

            for (int cnt = 15; cnt <= 21; cnt++)
            {
                node.param["11-" + cnt.ToString()].value = tmp.First();
                tmp.RemoveAt(0);
            }
        }
    }
}
