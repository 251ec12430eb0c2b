using System;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Shows the chosen columns of other chart data, in the order given.
	/// </summary>
	public class ChartDataFilter : IChartDataFilter
	{
		private IChartData raw;

		private int[] columns;

		/// <param name="columns">The raw data's columns to show.</param>
		public ChartDataFilter(IChartData raw, params int[] columns)
		{
			this.raw = raw;
			this.columns = columns;
		}

		public IChartData GetRawData()
		{
			return this.raw;
		}

		public int GetFilteredColumnNumber(int rawColumn)
		{
			return Array.IndexOf(this.columns, rawColumn);
		}

		public int GetRowCount()
		{
			return this.raw.GetRowCount();
		}

		public int GetColumnCount()
		{
			return this.columns.Length;
		}

		public double GetValue(int row, int column)
		{
			return this.raw.GetValue(row, this.columns[column]);
		}

		public string GetRowLabel(int row)
		{
			return this.raw.GetRowLabel(row);
		}

		public string GetColumnLabel(int column)
		{
			return this.raw.GetColumnLabel(this.columns[column]);
		}
	}
}
