using System;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The appearance of a chart's legend.
	/// </summary>
	public class LegendAppearance
	{
		private Font font = null;

		private Color fontColor = Color.Empty;

		private string formatString = null;

		public LegendAppearance()
		{
			this.Font = new Font(FontFamily.GenericSansSerif, 8);
			this.FontColor = Color.Black;
			this.FormatString = "<ITEM_LABEL>";
		}

		public Font Font
		{
			get { return this.font; }
			set { this.font = value; }
		}

		public Color FontColor
		{
			get { return this.fontColor; }
			set { this.fontColor = value; }
		}

		/// <summary>
		/// The format of each entry's label; see <see cref="Core.Util.LabelFormatter"/> for its keywords.
		/// </summary>
		public string FormatString
		{
			get { return this.formatString; }
			set { this.formatString = value; }
		}
	}

	/// <summary>
	/// The appearance of a pie chart.
	/// </summary>
	public class PieChartAppearance
	{
		private int columnIndex = 0;

		private double othersCategoryPercent = 0;

		public PieChartAppearance()
		{
			this.OthersCategoryPercent = 3;
		}

		/// <summary>
		/// The data column the pie shows.
		/// </summary>
		public int ColumnIndex
		{
			get { return this.columnIndex; }
			set { this.columnIndex = value; }
		}

		/// <summary>
		/// Rows whose share of the pie is below this percent are shown together as one "others"
		/// slice; 0 shows every row.
		/// </summary>
		public double OthersCategoryPercent
		{
			get { return this.othersCategoryPercent; }
			set { this.othersCategoryPercent = value; }
		}

		/// <summary>
		/// Sets the column the pie shows, where the chart finds it from its data.
		/// </summary>
		public void SetDataColumnIndex(int index)
		{
			this.ColumnIndex = index;
		}
	}

	/// <summary>
	/// The chart's default settings.
	/// </summary>
	public static class DefaultConstants
	{
		/// <summary>
		/// The column of <see cref="Data.ChartDemoData"/> that a pie chart shows.
		/// </summary>
		public const int D_PieChartDataColIndex = 0;
	}
}
