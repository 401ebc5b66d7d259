namespace LDProgrammer
{
	partial class frmInputDetailNode
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Label label26;
		internal System.Windows.Forms.ComboBox comboBox_MasterSlave;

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

		#region Windows フォーム デザイナによって生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label26 = new System.Windows.Forms.Label();
			this.comboBox_MasterSlave = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label26.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label26.Location = new System.Drawing.Point(8, 42);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(192, 31);
			this.label26.TabIndex = 33;
			this.label26.Text = "Mode";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBox_MasterSlave
			// 
			this.comboBox_MasterSlave.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBox_MasterSlave.FormattingEnabled = true;
			this.comboBox_MasterSlave.Items.AddRange(new object[] {
            "Master",
            "Slave(PLC)"});
			this.comboBox_MasterSlave.Location = new System.Drawing.Point(208, 42);
			this.comboBox_MasterSlave.Name = "comboBox_MasterSlave";
			this.comboBox_MasterSlave.Size = new System.Drawing.Size(288, 32);
			this.comboBox_MasterSlave.TabIndex = 32;
			// 
			// frmInputDetailNode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(889, 662);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.comboBox_MasterSlave);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "frmInputDetailNode";
			this.Text = "frmInputDetailNode";
			this.Controls.SetChildIndex(this.comboBox_MasterSlave, 0);
			this.Controls.SetChildIndex(this.label26, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
