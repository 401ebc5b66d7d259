using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmInformation : Form
    {
        public string logic_name = "";
        public frmInformation(string name, DateTime created, DateTime built, int size, string writer, bool rename) { }
    }
}
