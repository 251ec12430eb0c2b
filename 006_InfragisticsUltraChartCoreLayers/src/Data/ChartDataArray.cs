using System;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Chart data held in an array of values, with its row and column labels.
	/// </summary>
	public class ChartDataArray : IChartData
	{
		private double[,] values;

		private string[] rowLabels;

		private string[] columnLabels;

		/// <param name="values">The values by row, then column.</param>
		public ChartDataArray(double[,] values, string[] rowLabels, string[] columnLabels)
		{
			this.values = values;
			this.rowLabels = rowLabels;
			this.columnLabels = columnLabels;
		}

		public int GetRowCount()
		{
			return this.values.GetLength(0);
		}

		public int GetColumnCount()
		{
			return this.values.GetLength(1);
		}

		public double GetValue(int row, int column)
		{
			return this.values[row, column];
		}

		public string GetRowLabel(int row)
		{
			return this.rowLabels[row];
		}

		public string GetColumnLabel(int column)
		{
			return this.columnLabels[column];
		}
	}
}
