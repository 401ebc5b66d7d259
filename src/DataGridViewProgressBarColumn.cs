using System;
using System.Windows.Forms;

namespace LDProgrammer
{
	/// <summary>
	/// プログレスバーを表示する列を表します。
	/// </summary>
	public class DataGridViewProgressBarColumn : DataGridViewTextBoxColumn
	{
		/// <summary>
		/// DataGridViewProgressBarColumn クラスの新しいインスタンスを初期化します。
		/// </summary>
		public DataGridViewProgressBarColumn()
		{
            this.CellTemplate = new DataGridViewProgressBarCell();
		}

		/// <summary>
		/// この列で使用するセルを取得または設定します。
		/// </summary>
		/// <value>ユーザーインタフェース (UI) でこの列のセルの表示とその他の動作を定義する DataGridViewCell。</value>
		/// <exception cref="System.InvalidCastException">
		///		DataGridViewProgressBarCell 以外を指定しようとしました。
		/// </exception>
        public override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set
			{
				// Only this cell type is accepted, because Maximum and Minimum cast the template
				// to it.
				if (!(value is DataGridViewProgressBarCell))
				{
					throw new InvalidCastException(
						"DataGridViewProgressBarCellオブジェクトを指定してください。");
				}
				base.CellTemplate = value;
			}
		}

		/// <summary>
		/// プログレスバーの最大の値を取得または設定します。
		/// </summary>
        /// <value>最大値を表す System.Int32。デフォルト値は 100。</value>
        public int Maximum
		{
            get { return ((DataGridViewProgressBarCell)this.CellTemplate).Maximum; }
			set
			{
				// Returning early on an unchanged value skips walking every row.
				if (this.Maximum == value) return;
                ((DataGridViewProgressBarCell)this.CellTemplate).Maximum = value;
				if (this.DataGridView != null)
				{
					int count = this.DataGridView.RowCount;
					for (int index = 0; index < count; index++)
					{
						// Existing cells are copies of the template, so each row is updated too.
						// SharedRow avoids unsharing rows.
						DataGridViewRow row =
							this.DataGridView.Rows.SharedRow(index);
                        ((DataGridViewProgressBarCell)row.Cells[this.Index]).Maximum =
							value;
					}
				}
			}
		}

		//=========================================
		// プロパティ
		//=========================================
		/// <summary>
		/// プログレスバーの最小の値を取得または設定します。
		/// </summary>
        /// <value>最小値を表す System.Int32。デフォルト値は 0。</value>
        public int Minimum
		{
			get { return ((DataGridViewProgressBarCell)this.CellTemplate).Minimum; }
			set
			{
				// Same rule as Maximum: unchanged values return early, and existing rows get the
				// new minimum.
				if (this.Minimum == value) return;
				((DataGridViewProgressBarCell)this.CellTemplate).Minimum = value;
				if (this.DataGridView != null)
				{
					int count = this.DataGridView.RowCount;
					for (int index = 0; index < count; index++)
					{
						DataGridViewRow row =
							this.DataGridView.Rows.SharedRow(index);
						((DataGridViewProgressBarCell)row.Cells[this.Index]).Minimum =
							value;
					}
				}
			}
		}
	}
}
