using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmMain : Form
    {
        public static bool unit_type;
        public static bool ipadress_basic;
        public static string FilePass = "";
        public clsshare share = new clsshare();
        public void Tree_Reflesh() { }
        public void OldLogic_Addtional_Data(ref clsLDData ld) { }
    }
}
