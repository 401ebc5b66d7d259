using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public class uctlIPaddress : UserControl
    {
        public TextBox textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4;
        public string IP_1, IP_2, IP_3, IP_4;
        public void Set_IP_Address(string ip) { }
        public void Set_IP_Address(ulong ip) { }
        public ulong Get_IP_Value() { return 0; }
        public string Get_IP_Address() { return ""; }
        public string Get_Address(int octet) { return ""; }
        public void Set_Read_Only(int octet, bool read_only) { }
        public bool Error_chk() { return false; }
    }
}
