using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmMasterSlave : Form
    {
        public frmMasterSlave(clsNodeProperty node, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> master_list, System.Collections.Generic.Dictionary<string, clsNodeProperty> node_list) { }
    }
}
