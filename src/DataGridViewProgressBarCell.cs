using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    public class DataGridViewProgressBarCell : DataGridViewTextBoxCell
    {
        public int Maximum = 100;
        public int Mimimum = 0;
    }
}
