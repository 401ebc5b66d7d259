/*
 * A property form, derived from frmProperty, that edits one set of node parameters as a side panel
 * of frmPropertyAddRange rather than for a chosen node. The two-argument constructor hides the
 * node-picking controls. OnLoad moves the tab control into the freed space and shrinks the form.
 * Set_Property copies every editor value into the shared clsNodeProperty and runs Error_Check
 * last.
 */
using System;
using System.Windows.Forms;

namespace LDProgrammer
{
	public partial class frmInputDetailNode : frmProperty
	{
		public frmInputDetailNode()
		{
			InitializeComponent();
           
		}
		/// <summary>
		/// Hides the node field, tree and panel (OnLoad narrows the form by 262), then moves label2
		/// and comboBox_logic up 32 to close the gap. Manual start position lets the caller's
		/// Location take effect.
		/// </summary>
		public frmInputDetailNode(clsshare share, clsNodeProperty property)
			: base(share, property)
		{
			InitializeComponent();

		    this.panel2.Visible = false;
		    this.label1.Visible = false;
		    this.textBox_Node.Visible = false;
		    this.treeView1.Visible = false;
		    this.label2.Location = new System.Drawing.Point(this.label2.Location.X, this.label2.Location.Y - 32);
		    this.comboBox_logic.Location = new System.Drawing.Point(this.comboBox_logic.Location.X, this.comboBox_logic.Location.Y - 32);
            this.StartPosition = FormStartPosition.Manual;

		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.tabControl1.Location = this.treeView1.Location;
			// Dropping the Right anchor while the width shrinks keeps the tab control's own width;
			// adding it back afterwards makes later resizes stretch it from the new right edge.
			this.tabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;

			this.Size = new System.Drawing.Size(this.Width - 262, this.Height);
			this.tabControl1.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;

			this.comboBox_MasterSlave.SelectedIndex = 0;
          
			// With no control box the user cannot close this form from its title bar.
			this.ControlBox = false;
			this.TopMost = true;
		}

        public bool Set_Property()
        {
			foreach (object ctrl in this.panel1.Controls)
			{
				try
				{
					if (ctrl is excombobox)
					{
						excombobox combo = (excombobox)ctrl;
						int index = combo.Index;
						int subindex = combo.SubIndex;
						// Each excombobox maps to a parameter key built from its two indices, e.g.
						// Index 3 and SubIndex 12 give "03-12"; a control whose key is absent or
						// whose value fails is skipped by the empty catch.
						string key = index.ToString("00") + "-" + subindex.ToString("00");
						property.param[key].value = combo.Get_Value();
					}
				}
				catch { }
			}
			property.LogicName = this.comboBox_logic.Text;
			if (this.radioButton_ibe1.Checked)
				property.IBE_Series = 1;
			else if(this.radioButton_ibe2.Checked)
				property.IBE_Series = 2;
			else if(this.radioButton_ibe04FT.Checked)
				property.IBE_Series = 3;
			else
				property.IBE_Series = 1;
			//------------------モータパラメータ------------------
			Set_Motor_Parameter();
			//------------------モータパラメータ------------------
			Set_Error_Clear();
			Set_Correspondent_IP();
			Set_Motor_Acce_Dece();
			//------------------DataGrid------------------
			Set_DataGrid_Value();
			//------------------DataGrid------------------
			if (this.radioButton_ibe1.Checked)
				property.param["30-32"].value = 1;
			else if (this.radioButton_ibe2.Checked)
				property.param["30-32"].value = 2;
			else if (this.radioButton_ibe04FT.Checked)
				property.param["30-32"].value = 3;
			else
				property.param["30-32"].value = 1;

			// Only "Slave(PLC)" writes 10-02 = 2 and 10-01 = 0; with "Master", selected by default
			// in OnLoad, both keys keep whatever they held.
			if (comboBox_MasterSlave.SelectedIndex == 1)
			{
				property.param["10-02"].value = 2;
				property.param["10-01"].value = 0;
			}
			property.LogicName = this.comboBox_logic.Text;
			// SelectedIndex is -1 when nothing is chosen, which leaves 19-02 unchanged.
			if (this.cbox_RemoteIN3.SelectedIndex >= 0)
				property.param["19-02"].value = (ulong)cbox_RemoteIN3.SelectedIndex;
            // Validation runs last, so on false the edited values are already stored in property.
            if (!Error_Check())
                return false;
            
			return true;
            
        }
    }
}
