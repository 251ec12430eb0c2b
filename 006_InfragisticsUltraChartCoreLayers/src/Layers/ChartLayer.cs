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

		private ChartCore chartCore = null;

		#endregion

		#region Constructor

		protected ChartLayer(IChartComponent component, ChartCore core)
		{
			this.chartCore = core;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The core of the chart this layer draws.
		/// </summary>
		public ChartCore ChartCore
		{
			get { return this.chartCore; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The appearance that sets how this layer draws.
		/// </summary>
		public abstract object GetAppearance();

		#endregion
	}
}
