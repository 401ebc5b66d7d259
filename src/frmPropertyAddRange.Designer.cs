namespace LDProgrammer
{
	partial class frmPropertyAddRange
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_small = new System.Windows.Forms.Panel();
			this.button_detail = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.textBox_Node = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label_Network = new System.Windows.Forms.Label();
			this.uctlIPaddress1 = new LDProgrammer.uctlIPaddress();
			this.panel_small.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_small
			// 
			this.panel_small.Controls.Add(this.button_detail);
			this.panel_small.Controls.Add(this.label2);
			this.panel_small.Controls.Add(this.button_Cancel);
			this.panel_small.Controls.Add(this.button_OK);
			this.panel_small.Controls.Add(this.textBox_Node);
			this.panel_small.Controls.Add(this.label1);
			this.panel_small.Controls.Add(this.label_Network);
			this.panel_small.Controls.Add(this.uctlIPaddress1);
			this.panel_small.Location = new System.Drawing.Point(0, 0);
			this.panel_small.Name = "panel_small";
			this.panel_small.Size = new System.Drawing.Size(296, 148);
			this.panel_small.TabIndex = 34;
			// 
			// button_detail
			// 
			this.button_detail.Location = new System.Drawing.Point(49, 116);
			this.button_detail.Name = "button_detail";
			this.button_detail.Size = new System.Drawing.Size(75, 23);
			this.button_detail.TabIndex = 1;
			this.button_detail.Text = "Details";
			this.button_detail.UseVisualStyleBackColor = true;
			this.button_detail.Click += new System.EventHandler(this.button_detail_Click);
			// 
			// label2
			// 
			this.label2.AutoEllipsis = true;
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.label2.Location = new System.Drawing.Point(9, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 28);
			this.label2.TabIndex = 12;
			this.label2.Text = "Type node numbers and/or node ranges separated by commas.For example,\r\n type 1," +
    "3,5-12.\r\n";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(209, 116);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(129, 116);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 2;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// textBox_Node
			// 
			this.textBox_Node.Location = new System.Drawing.Point(109, 46);
			this.textBox_Node.Name = "textBox_Node";
			this.textBox_Node.Size = new System.Drawing.Size(80, 19);
			this.textBox_Node.TabIndex = 0;
			this.textBox_Node.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Node.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Node_KeyUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.label1.Location = new System.Drawing.Point(53, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 12);
			this.label1.TabIndex = 7;
			this.label1.Text = "Node ID";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Network
			// 
			this.label_Network.AutoSize = true;
			this.label_Network.Location = new System.Drawing.Point(12, 16);
			this.label_Network.Name = "label_Network";
			this.label_Network.Size = new System.Drawing.Size(93, 12);
			this.label_Network.TabIndex = 8;
			this.label_Network.Text = "Network Address";
			// 
			// uctlIPaddress1
			// 
			this.uctlIPaddress1.BackColor = System.Drawing.SystemColors.Window;
			this.uctlIPaddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uctlIPaddress1.IP_3 = "1";
			this.uctlIPaddress1.Location = new System.Drawing.Point(109, 12);
			this.uctlIPaddress1.Name = "uctlIPaddress1";
			this.uctlIPaddress1.Size = new System.Drawing.Size(152, 19);
			this.uctlIPaddress1.TabIndex = 6;
			// 
			// frmPropertyAddRange
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(298, 148);
			this.Controls.Add(this.panel_small);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmPropertyAddRange";
			this.Text = "Input Address";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPropertyAddRange_FormClosed);
			this.panel_small.ResumeLayout(false);
			this.panel_small.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Panel panel_small;
        private System.Windows.Forms.Button button_detail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TextBox textBox_Node;
        private System.Windows.Forms.Label label1;
        private uctlIPaddress uctlIPaddress1;
        private System.Windows.Forms.Label label_Network;
	}
}
