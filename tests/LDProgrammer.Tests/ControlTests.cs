using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LDProgrammer.Tests
{
    public class ControlTests
    {
        static excombobox Combo(clsItemList.Type type)
        {
            return new excombobox(7, 1, 8, type, new Size(80, 20));
        }

        /// <summary>
        /// Text and value go both ways; a value whose text the combo does not hold (yet) is refused,
        /// and the texts frmProperty adds map to their own values.
        /// </summary>
        [Fact]
        public void Excombobox_Maps_Text_And_Value()
        {
            var current = Combo(clsItemList.Type.CurrentLimit);
            Assert.Equal(ComboBoxStyle.DropDownList, current.DropDownStyle);
            Assert.Equal(15, current.Items.Count);
            Assert.Equal("0.50A", current.Items[0]);
            Assert.Equal("4.00A", current.Items[14]);
            Assert.True(current.Set_item(16));
            Assert.Equal("4.00A", current.Text);
            Assert.Equal(16UL, current.Get_Value());

            Assert.False(current.Set_item(28));         // 7.00A only with the 04FT series
            Assert.False(current.Set_item(999));
            Assert.Equal("4.00A", current.Text);
            foreach (string a in new[] { "4.25A", "4.50A", "4.75A", "5.00A", "5.25A", "5.50A", "5.75A", "6.00A", "6.25A", "6.50A", "6.75A", "7.00A" })
                current.Items.Add(a);
            current.SelectedIndex = 26;
            Assert.Equal("7.00A", current.Text);
            Assert.Equal(28UL, current.Get_Value());

            var gear = Combo(clsItemList.Type.Gear);
            Assert.False(gear.Set_item(4));
            gear.Items.Insert(0, "1-stage(7.5)");
            Assert.True(gear.Set_item(4));
            Assert.Equal("1-stage(7.5)", gear.Text);
            gear.SelectedIndex = 1;
            Assert.Equal(1UL, gear.Get_Value());

            var motor = Combo(clsItemList.Type.MotorType);
            Assert.DoesNotContain(motor.Items[0], new object[] { "FE", "FS", "FP", "FH", "KT" });
            Assert.Contains("Other", motor.Items.Cast<string>());
            Assert.True(Combo(clsItemList.Type.MotorLockTime).Items.Count >= 2);
            Assert.Equal(Combo(clsItemList.Type.PCBDetection).Items.Cast<string>(), Combo(clsItemList.Type.PCBRelease).Items.Cast<string>());

            // Nothing selected: the caller's try/catch keeps the stored value.
            Assert.ThrowsAny<Exception>(() => Combo(clsItemList.Type.Direction).Get_Value());
        }

        /// <summary>
        /// The number form has the first octet high, as frmProperty's Get_strIP reads 10-01/11-xx;
        /// the sign-extended basic-mode value shows as 225.0.x.y; empty is 0 and an error.
        /// </summary>
        [Fact]
        public void IPaddress_Conversions_And_Error_chk()
        {
            var ip = new uctlIPaddress();
            ip.Set_IP_Address(0xC0A8010AUL);
            Assert.Equal("192.168.1.10", ip.Get_IP_Address());
            Assert.Equal("192", ip.Get_Address(0));
            Assert.Equal("10", ip.textBox_IP4.Text);
            Assert.False(ip.Error_chk());

            int low = 5;
            ip.Set_IP_Address((ulong)((-520093696) | (1 << 8) | low));
            Assert.Equal("225.0.1.5", ip.Get_IP_Address());

            ip.Set_IP_Address("10.0.3.44");
            Assert.Equal(0x0A00032CUL, ip.Get_IP_Value());
            ip.IP_4 = "";
            Assert.True(ip.Error_chk());
            ip.IP_4 = "256";
            Assert.True(ip.Error_chk());

            ip.Set_IP_Address("...");
            Assert.Equal(0UL, ip.Get_IP_Value());
            Assert.True(ip.Error_chk());
            ip.Set_IP_Address(0UL);
            Assert.Equal("...", ip.Get_IP_Address());

            ip.Set_Read_Only(4, true);
            Assert.True(ip.textBox_IP4.ReadOnly);
            Assert.False(ip.textBox_IP1.ReadOnly);
        }

        /// <summary>
        /// Job 27: a DataGridViewProgressBarColumn draws each row's int value as a bar.
        /// </summary>
        [Fact]
        public void ProgressBarColumn_Draws_The_Bar()
        {
            using (var form = new Form { ClientSize = new Size(300, 100) })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, ColumnHeadersVisible = false, AllowUserToAddRows = false };
                var col = new DataGridViewProgressBarColumn { Width = 200 };
                grid.Columns.Add(col);
                form.Controls.Add(grid);
                form.Show();
                grid.Rows.Add();
                grid.Rows[0].Cells[0].Value = 50;
                col.Maximum = 200;
                Assert.Equal(200, ((DataGridViewProgressBarCell)grid.Rows[0].Cells[0]).Maximum);
                col.Maximum = 100;
                Application.DoEvents();
                Rectangle r = grid.GetCellDisplayRectangle(0, 0, false);
                using (var bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                    int y = r.Top + 4;
                    Assert.Equal(Color.LimeGreen.ToArgb(), bmp.GetPixel(r.Left + r.Width / 5, y).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(r.Left + r.Width * 9 / 10, y).ToArgb());
                }
            }
        }
    }
}
