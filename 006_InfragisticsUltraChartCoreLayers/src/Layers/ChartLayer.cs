using System;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A layer of a chart: it belongs to a chart component and reads the chart's core.
	/// </summary>
	public abstract class ChartLayer
	{
		#region Members

		protected IChartComponent component = null;

		#endregion

		#region Constructor

		protected ChartLayer(IChartComponent component, ChartCore core)
		{
			this.component = component;
			this.ChartCore = core;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The core of the chart this layer draws.
		/// </summary>
		public ChartCore ChartCore { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// The appearance that sets how this layer draws.
		/// </summary>
		public abstract object GetAppearance();

		#endregion
	}
}
