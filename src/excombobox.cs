using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// Drop-down list of one parameter ("Index-SubIndex"): shows the texts of its clsItemList.Type
    /// and converts between the selected text and the value the node stores.
    /// </summary>
    public class excombobox : ComboBox
    {
        public int Index;
        public int SubIndex;
        public int Length;
        public clsItemList.Type ItemType;
        bool read_only;

        public excombobox(int index, int subIndex, int length, clsItemList.Type type, Size size)
        {
            Index = index;
            SubIndex = subIndex;
            Length = length;
            ItemType = type;
            DropDownStyle = ComboBoxStyle.DropDownList;
            Size = size;
            foreach (clsItemList.Item item in clsItemList.Get_List(type))
            {
                if (!item.Added)
                {
                    Items.Add(item.Text);
                }
            }
        }

        /// <summary>
        /// The user cannot change the selection; the program still can.
        /// </summary>
        public bool ReadOnly
        {
            get { return read_only; }
            set
            {
                read_only = value;
                TabStop = !value;
            }
        }

        /// <summary>
        /// Value of the selected text. Throws when nothing of the list is selected, so the caller
        /// keeps the stored value.
        /// </summary>
        public ulong Get_Value()
        {
            foreach (clsItemList.Item item in clsItemList.Get_List(ItemType))
            {
                if (item.Text == Text && Text != "")
                {
                    return item.Value;
                }
            }
            throw new InvalidOperationException(Index.ToString("00") + "-" + SubIndex.ToString("00") + ": no item selected");
        }

        /// <summary>
        /// Selects the text of value. False when the combo holds no text for it.
        /// </summary>
        public bool Set_item(int value)
        {
            foreach (clsItemList.Item item in clsItemList.Get_List(ItemType))
            {
                if (item.Value == (ulong)value && Items.Contains(item.Text))
                {
                    SelectedItem = item.Text;
                    return true;
                }
            }
            return false;
        }

        string shown_text = "";

        /// <summary>
        /// Selecting from code, with the mouse or with the keyboard changes the text and raises
        /// TextChanged, as on Windows (frmProperty follows motor type and gear stage through
        /// TextChanged). Mono's ComboBox does not raise it for a drop-down list; a selection that
        /// only moves because Items changed raises nothing on either.
        /// </summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value; Text_Changed(); }
        }

        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set { base.SelectedItem = value; Text_Changed(); }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            Text_Changed();
        }

        void Text_Changed()
        {
            if (Text != shown_text)
            {
                OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            shown_text = Text;
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (read_only)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
            Text_Changed();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (read_only)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
            Text_Changed();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (read_only)
            {
                HandledMouseEventArgs he = e as HandledMouseEventArgs;
                if (he != null)
                {
                    he.Handled = true;
                }
                return;
            }
            base.OnMouseWheel(e);
            Text_Changed();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (read_only)
            {
                BeginInvoke((MethodInvoker)delegate { DroppedDown = false; });
            }
        }
    }
}
