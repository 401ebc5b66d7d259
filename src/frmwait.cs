using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmwait : Form
    {
        public frmwait(int max) { }
        public void Increment() { }
        public void Bar_Max() { }
        public void Label_Change(string text) { }
        public void Label_Mode_Change(int mode) { }
        public bool Close_button_Visible { get; set; }
        public bool Close_button_Enable { get; set; }
    }
}
