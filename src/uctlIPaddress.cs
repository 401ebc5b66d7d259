using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    /// <summary>
    /// IPv4 address entry: four octet boxes. As a number the first octet is the high byte
    /// (192.168.0.1 = 0xC0A80001), as the node stores 10-01 and 11-xx. An empty control is 0.
    /// </summary>
    public class uctlIPaddress : UserControl
    {
        public TextBox textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4;
        TextBox[] boxes;

        public uctlIPaddress()
        {
            textBox_IP1 = new TextBox();
            textBox_IP2 = new TextBox();
            textBox_IP3 = new TextBox();
            textBox_IP4 = new TextBox();
            boxes = new TextBox[] { textBox_IP1, textBox_IP2, textBox_IP3, textBox_IP4 };
            SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                TextBox tb = boxes[i];
                tb.Name = "textBox_IP" + (i + 1).ToString();
                tb.BorderStyle = BorderStyle.None;
                tb.MaxLength = 3;
                tb.TextAlign = HorizontalAlignment.Center;
                tb.KeyPress += textBox_IP_KeyPress;
                // A drop on an octet box counts as a drop on this control.
                tb.DragEnter += (s, e) => OnDragEnter(e);
                tb.DragDrop += (s, e) => OnDragDrop(e);
                Controls.Add(tb);
                if (i < 3)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.AutoSize = false;
                    dot.TextAlign = ContentAlignment.BottomCenter;
                    dot.Name = "label_dot" + (i + 1).ToString();
                    Controls.Add(dot);
                }
            }
            Size = new Size(152, 19);
            ResumeLayout(false);
        }

        public string IP_1 { get { return textBox_IP1.Text; } set { textBox_IP1.Text = value; } }
        public string IP_2 { get { return textBox_IP2.Text; } set { textBox_IP2.Text = value; } }
        public string IP_3 { get { return textBox_IP3.Text; } set { textBox_IP3.Text = value; } }
        public string IP_4 { get { return textBox_IP4.Text; } set { textBox_IP4.Text = value; } }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                foreach (TextBox tb in boxes)
                {
                    tb.AllowDrop = value;
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (boxes == null)
            {
                return;
            }
            int dot_w = 6;
            int w = Math.Max(1, (ClientSize.Width - dot_w * 3) / 4);
            int x = 0;
            foreach (Control c in Controls)
            {
                int cw = (c is TextBox) ? w : dot_w;
                c.SetBounds(x, 1, cw, Math.Max(1, ClientSize.Height - 2));
                x += cw;
            }
        }

        /// <summary>
        /// "a.b.c.d" fills the four octets; "..." empties them. Text of another form is ignored.
        /// </summary>
        public void Set_IP_Address(string ip)
        {
            string[] octets = ip.Split('.');
            if (octets.Length != 4)
            {
                return;
            }
            for (int i = 0; i < 4; i++)
            {
                boxes[i].Text = octets[i].Trim();
            }
        }

        /// <summary>
        /// Address from its number (low 32 bits, first octet high); 0 empties the control.
        /// </summary>
        public void Set_IP_Address(ulong ip)
        {
            if ((ip & 0xffffffff) == 0)
            {
                Set_IP_Address("...");
                return;
            }
            for (int i = 0; i < 4; i++)
            {
                boxes[i].Text = ((ip >> (24 - 8 * i)) & 0xff).ToString();
            }
        }

        /// <summary>
        /// The address as a number; an empty octet counts as 0.
        /// </summary>
        public ulong Get_IP_Value()
        {
            ulong value = 0;
            foreach (TextBox tb in boxes)
            {
                ulong octet;
                if (!ulong.TryParse(tb.Text, out octet))
                {
                    octet = 0;
                }
                value = (value << 8) | (octet & 0xff);
            }
            return value;
        }

        public string Get_IP_Address()
        {
            return IP_1 + "." + IP_2 + "." + IP_3 + "." + IP_4;
        }

        /// <summary>
        /// Text of one octet, 0-based.
        /// </summary>
        public string Get_Octet(int octet)
        {
            return boxes[octet].Text;
        }

        /// <summary>
        /// Makes one octet (1-based) read only or editable.
        /// </summary>
        public void Set_Read_Only(int octet, bool read_only)
        {
            boxes[octet - 1].ReadOnly = read_only;
            boxes[octet - 1].TabStop = !read_only;
        }

        /// <summary>
        /// True when an octet is empty or not a number from 0 to 255.
        /// </summary>
        public bool Error_chk()
        {
            foreach (TextBox tb in boxes)
            {
                int octet;
                if (!int.TryParse(tb.Text, out octet) || octet < 0 || octet > 255)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Digits only; "." moves to the next octet.
        /// </summary>
        void textBox_IP_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                int i = Array.IndexOf(boxes, tb);
                if (i < 3 && tb.Text != "")
                {
                    boxes[i + 1].Focus();
                    boxes[i + 1].SelectAll();
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
