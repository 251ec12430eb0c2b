using System;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// The sample data a chart shows while it has no data of its own.
	/// </summary>
	public class ChartDemoData : ChartDataArray
	{
		public ChartDemoData()
			: base(
				new double[,] { { 40, 25, 10 }, { 30, 35, 20 }, { 20, 15, 30 }, { 10, 25, 40 } },
				new string[] { "Item A", "Item B", "Item C", "Item D" },
				new string[] { "Series 1", "Series 2", "Series 3" })
		{
		}
	}
}
