using System;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The layer of a pie chart. It gives its pie chart appearance to the legend.
	/// </summary>
	public class PieLayer : ChartLayer
	{
		public PieLayer(IChartComponent component, ChartCore core)
			: base(component, core)
		{
		}

		/// <summary>
		/// The chart's pie chart appearance.
		/// </summary>
		public override object GetAppearance()
		{
			return this.ChartCore.PieChart;
		}
	}
}
