using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmLogicDL_Single : Form
    {
        public frmLogicDL_Single(clsshare share, clsNodeProperty property) { }
    }
}
