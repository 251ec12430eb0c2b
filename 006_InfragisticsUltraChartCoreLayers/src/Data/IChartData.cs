using System;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// The data a chart shows: a table of values with a label for each row and column.
	/// </summary>
	public interface IChartData
	{
		int GetRowCount();

		int GetColumnCount();

		double GetValue(int row, int column);

		string GetRowLabel(int row);

		string GetColumnLabel(int column);
	}

	/// <summary>
	/// Chart data that shows some columns of other data.
	/// </summary>
	public interface IChartDataFilter : IChartData
	{
		/// <summary>
		/// The data before filtering.
		/// </summary>
		IChartData GetRawData();

		/// <summary>
		/// The position in this data of a column of the raw data, or -1 where it is filtered out.
		/// </summary>
		int GetFilteredColumnNumber(int rawColumn);
	}
}
