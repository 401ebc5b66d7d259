using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;
        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem exitToolStripMenuItem;
        internal ToolStripMenuItem nodeToolStripMenuItem;
        internal ToolStripMenuItem addNodesToolStripMenuItem;
        internal ToolStripMenuItem propertyToolStripMenuItem;
        internal ToolStripMenuItem toolToolStripMenuItem;
        internal ToolStripMenuItem informationToolStripMenuItem;
        internal ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        internal ToolStripMenuItem optionToolStripMenuItem;
        internal ToolStripMenuItem inchToolStripMenuItem;
        internal ToolStripMenuItem basicIPAddressToolStripMenuItem;
        internal TreeView treeView1;
        internal Splitter splitter1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.nodeToolStripMenuItem = new ToolStripMenuItem();
            this.addNodesToolStripMenuItem = new ToolStripMenuItem();
            this.propertyToolStripMenuItem = new ToolStripMenuItem();
            this.toolToolStripMenuItem = new ToolStripMenuItem();
            this.informationToolStripMenuItem = new ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.optionToolStripMenuItem = new ToolStripMenuItem();
            this.inchToolStripMenuItem = new ToolStripMenuItem();
            this.basicIPAddressToolStripMenuItem = new ToolStripMenuItem();
            this.treeView1 = new TreeView();
            this.splitter1 = new Splitter();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem, this.nodeToolStripMenuItem, this.toolToolStripMenuItem, this.optionToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1024, 24);
            this.fileToolStripMenuItem.DropDownItems.Add(this.exitToolStripMenuItem);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            this.nodeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.addNodesToolStripMenuItem, this.propertyToolStripMenuItem });
            this.nodeToolStripMenuItem.Name = "nodeToolStripMenuItem";
            this.nodeToolStripMenuItem.Text = "&Node";
            this.addNodesToolStripMenuItem.Name = "addNodesToolStripMenuItem";
            this.addNodesToolStripMenuItem.Text = "&Add Nodes...";
            this.addNodesToolStripMenuItem.Click += new EventHandler(this.addNodesToolStripMenuItem_Click);
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            this.propertyToolStripMenuItem.Text = "&Property...";
            this.propertyToolStripMenuItem.Click += new EventHandler(this.propertyToolStripMenuItem_Click);
            this.toolToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.informationToolStripMenuItem, this.firmwareUpdateToolStripMenuItem });
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Text = "&Tool";
            this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            this.informationToolStripMenuItem.Text = "&Information";
            this.informationToolStripMenuItem.Click += new EventHandler(this.informationToolStripMenuItem_Click);
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Text = "&Firmware Update...";
            this.firmwareUpdateToolStripMenuItem.Click += new EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            this.optionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.inchToolStripMenuItem, this.basicIPAddressToolStripMenuItem });
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Text = "&Option";
            this.inchToolStripMenuItem.Name = "inchToolStripMenuItem";
            this.inchToolStripMenuItem.Text = "&Inch Units";
            this.inchToolStripMenuItem.Click += new EventHandler(this.inchToolStripMenuItem_Click);
            this.basicIPAddressToolStripMenuItem.Name = "basicIPAddressToolStripMenuItem";
            this.basicIPAddressToolStripMenuItem.Text = "&Basic IP Address";
            this.basicIPAddressToolStripMenuItem.Click += new EventHandler(this.basicIPAddressToolStripMenuItem_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(0, 24);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(240, 720);
            this.treeView1.TabIndex = 1;
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(240, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 720);
            // 
            // frmMain
            // 
            this.ClientSize = new Size(1024, 744);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LDProgrammer";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
