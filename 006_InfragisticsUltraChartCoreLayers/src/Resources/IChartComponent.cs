using System;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The chart component (control) that a chart's core and layers belong to; the program that
	/// shows the chart hands it in.
	/// </summary>
	public interface IChartComponent
	{
	}
}
