/*
 * Draws an int cell value as a bar with a percentage on it. Clone passes the template cell's
 * Minimum and Maximum to each row's cell, and Paint reads them on every draw. Paint coerces the
 * value to int and clamps it, then turns it into a rate from 0 to 1. It lets the base class paint
 * all but the text and error icon, then draws the bar, outline and percent itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDProgrammer
{
	/// <summary>
	/// プログレスバーを表示するセル。Value (int) を Minimum から Maximum の範囲でバーとして描画します。
	/// </summary>
	public class DataGridViewProgressBarCell : DataGridViewTextBoxCell
	{
		/// <summary>
		/// プログレスバーの最大値 (デフォルト 100)。
		/// </summary>
		public int Maximum = 100;
		/// <summary>
		/// プログレスバーの最小値 (デフォルト 0)。
		/// </summary>
		public int Minimum = 0;

		public DataGridViewProgressBarCell()
		{
			this.ValueType = typeof(int);
		}

		public override object DefaultNewRowValue
		{
			get { return 0; }
		}

		/// <summary>
		/// 列の CellTemplate から各行のセルを作るときに最大値・最小値も写します。
		/// </summary>
		public override object Clone()
		{
			// base.Clone builds a fresh instance of this type, whose fields start at 100 and 0, so
			// without these copies every row would ignore a changed range.
			DataGridViewProgressBarCell cell = (DataGridViewProgressBarCell)base.Clone();
			cell.Maximum = this.Maximum;
			cell.Minimum = this.Minimum;
			return cell;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			int val = 0;
			if (value is int)
			{
				val = (int)value;
			}
			// 範囲外の値は端で止める
			val = Math.Max(this.Minimum, Math.Min(this.Maximum, val));
			// For Minimum 0, Maximum 200 and value 50, the rate is 0.25. When Maximum is not above
			// Minimum the rate is 0 rather than a division by zero or by a negative span.
			double rate = (this.Maximum > this.Minimum) ? (double)(val - this.Minimum) / (this.Maximum - this.Minimum) : 0.0;

			// 背景と枠は標準の描画、文字はここで描く
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
				cellStyle, advancedBorderStyle, paintParts & ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon));

			Rectangle border = this.BorderWidths(advancedBorderStyle);
			Rectangle area = new Rectangle(cellBounds.X + border.Left + 2, cellBounds.Y + border.Top + 2,
				cellBounds.Width - border.Left - border.Right - 5, cellBounds.Height - border.Top - border.Bottom - 5);
			if (area.Width <= 0 || area.Height <= 0)
			{
				return;
			}
			if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
			{
				graphics.FillRectangle(Brushes.White, area);
				int bar_width = (int)(area.Width * rate);
				if (bar_width > 0)
				{
					graphics.FillRectangle(Brushes.LimeGreen, area.X, area.Y, bar_width, area.Height);
				}
				graphics.DrawRectangle(Pens.Gray, area);
				// The text comes from the rate, not the raw value, and Math.Round rounds halves to
				// even: value 1 in a range of 0 to 8 gives 12.5, shown as "12%".
				string text = ((int)Math.Round(rate * 100)).ToString() + "%";
				TextRenderer.DrawText(graphics, text, cellStyle.Font, area, Color.Black,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}
	}
}
