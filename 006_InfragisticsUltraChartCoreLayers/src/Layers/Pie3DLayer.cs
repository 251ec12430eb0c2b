using System;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The layer of a 3D pie chart. It gives its pie chart appearance to the legend.
	/// </summary>
	public class Pie3DLayer : ChartLayer
	{
		public Pie3DLayer(IChartComponent component, ChartCore core)
			: base(component, core)
		{
		}

		/// <summary>
		/// The chart's pie chart appearance; the 3D pie takes the same settings.
		/// </summary>
		public override object GetAppearance()
		{
			return this.ChartCore.PieChart;
		}
	}
}
