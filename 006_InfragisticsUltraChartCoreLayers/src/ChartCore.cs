using System;
using System.Collections;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The core of a chart: its type, data, color model and appearances, which its layers read.
	/// </summary>
	public class ChartCore
	{
		#region Members

		private static readonly Hashtable environment = new Hashtable();

		private IChartComponent component = null;

		#endregion

		#region Constructor

		public ChartCore(IChartComponent component)
		{
			this.component = component;
			this.Legend = new LegendAppearance();
			this.PieChart = new PieChartAppearance();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The values that label format strings are filled from (see <see cref="Util.LabelFormatter"/>).
		/// A layer sets them just before it formats a label.
		/// </summary>
		public static Hashtable Environment
		{
			get { return environment; }
		}

		/// <summary>
		/// The type of chart drawn.
		/// </summary>
		public ChartType ChartType { get; set; }

		/// <summary>
		/// The data the chart shows.
		/// </summary>
		public IChartData Data { get; set; }

		/// <summary>
		/// The colors of the chart's rows or columns.
		/// </summary>
		public IColorModel ColorModel { get; set; }

		/// <summary>
		/// The appearance of the legend.
		/// </summary>
		public LegendAppearance Legend { get; private set; }

		/// <summary>
		/// The appearance of pie charts.
		/// </summary>
		public PieChartAppearance PieChart { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// Creates the layer that draws the data for the chart type, or returns null where this
		/// part holds none for that type.
		/// </summary>
		public ChartLayer GetChartLayer()
		{
			switch (this.ChartType)
			{
				case ChartType.Pie:
					return new PieLayer(this.component, this);
				case ChartType.Pie3D:
					return new Pie3DLayer(this.component, this);
				default:
					return null;
			}
		}

		#endregion
	}
}
