using System;
using System.Drawing;
using System.Linq;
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
        /// Text and value go both ways; a value whose text the combo does not hold (yet) is refused.
        /// </summary>
        [Fact]
        public void Excombobox_Maps_Text_And_Value()
        {
            var current = Combo(clsItemList.Type.CurrentLimit);
            Assert.Equal(15, current.Items.Count);
            Assert.Equal("0.50A", current.Items[0]);
            Assert.Equal("4.00A", current.Items[14]);
            Assert.True(current.Set_item(16));
            Assert.Equal("4.00A", current.Text);
            Assert.Equal(16UL, current.Get_Value());

            Assert.False(current.Set_item(28));         // 7.00A only with the 04FT series
            Assert.False(current.Set_item(999));
            Assert.Equal("4.00A", current.Text);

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
            Assert.False(ip.Error_chk());

            int low = 5;
            ip.Set_IP_Address((ulong)((-520093696) | (1 << 8) | low));
            Assert.Equal("225.0.1.5", ip.Get_IP_Address());

            ip.Set_IP_Address("10.0.3.44");
            Assert.Equal(0x0A00032CUL, ip.Get_IP_Value());
            ip.textBox_IP4.Text = "";
            Assert.True(ip.Error_chk());
            ip.textBox_IP4.Text = "256";
            Assert.True(ip.Error_chk());

            ip.Set_IP_Address("...");
            Assert.Equal(0UL, ip.Get_IP_Value());
            Assert.True(ip.Error_chk());
            ip.Set_IP_Address(0UL);
            Assert.Equal("...", ip.Get_IP_Address());
        }
    }
}
