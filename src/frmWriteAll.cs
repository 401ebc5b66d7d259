using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmWriteAll : Form
    {
        public frmWriteAll(clsshare share) { }
    }
}
