using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    public class excombobox : ComboBox
    {
        public int Index;
        public int SubIndex;
        public bool ReadOnly;
        public excombobox(int index, int subIndex, int length, clsItemList.Type type, Size size) { }
        public ulong Get_Value() { return 0; }
        public bool Set_item(int value) { return false; }
    }
}
