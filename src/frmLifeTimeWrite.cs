using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmLifeTimeWrite : Form
    {
        public frmLifeTimeWrite(string ip, string ma, string mb) { }
    }
}
