using System;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The appearance of a chart's legend.
	/// </summary>
	public class LegendAppearance
	{
		public LegendAppearance()
		{
			this.Font = new Font(FontFamily.GenericSansSerif, 8);
			this.FontColor = Color.Black;
			this.FormatString = "<ITEM_LABEL>";
		}

		public Font Font { get; set; }

		public Color FontColor { get; set; }

		/// <summary>
		/// The format of each entry's label; see <see cref="Core.Util.LabelFormatter"/> for its keywords.
		/// </summary>
		public string FormatString { get; set; }
	}

	/// <summary>
	/// The appearance of a pie chart.
	/// </summary>
	public class PieChartAppearance
	{
		public PieChartAppearance()
		{
			this.OthersCategoryPercent = 3;
		}

		/// <summary>
		/// The data column the pie shows.
		/// </summary>
		public int ColumnIndex { get; set; }

		/// <summary>
		/// Rows whose share of the pie is below this percent are shown together as one "others"
		/// slice; 0 shows every row.
		/// </summary>
		public double OthersCategoryPercent { get; set; }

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
