using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.ColorModel
{
	/// <summary>
	/// Gives the colors of a chart's items.
	/// </summary>
	public interface IColorModel
	{
		/// <summary>
		/// The fill color of the item at the row and column, drawn by the given layer.
		/// </summary>
		Color getFillColor(int row, int column, int layer);

		/// <summary>
		/// The outline color of the item at the row and column, drawn by the given layer.
		/// </summary>
		Color getOutlineColor(int row, int column, int layer);
	}

	/// <summary>
	/// A color model that takes its colors in turn from a list, one a row or one a column; every
	/// layer gets the same colors. Outlines are a darker shade of the fill.
	/// </summary>
	public class SimpleColorModel : IColorModel
	{
		private Color[] colors;

		private bool colorByRow;

		public SimpleColorModel(Color[] colors, bool colorByRow)
		{
			this.colors = colors;
			this.colorByRow = colorByRow;
		}

		/// <summary>
		/// True when each row has its color, false when each column has.
		/// </summary>
		public bool GetColorByRow()
		{
			return this.colorByRow;
		}

		public Color getFillColor(int row, int column, int layer)
		{
			int item = this.colorByRow ? row : column;
			return this.colors[item % this.colors.Length];
		}

		public Color getOutlineColor(int row, int column, int layer)
		{
			Color fill = this.getFillColor(row, column, layer);
			return Color.FromArgb(fill.A, fill.R * 2 / 3, fill.G * 2 / 3, fill.B * 2 / 3);
		}
	}
}
