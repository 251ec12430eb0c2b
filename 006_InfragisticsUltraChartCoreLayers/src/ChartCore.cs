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

		private ChartType chartType = ChartType.Column;

		private IChartData data = null;

		private IColorModel colorModel = null;

		private LegendAppearance legend = null;

		private PieChartAppearance pieChart = null;

		#endregion

		#region Constructor

		public ChartCore(IChartComponent component)
		{
			this.legend = new LegendAppearance();
			this.pieChart = new PieChartAppearance();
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
		public ChartType ChartType
		{
			get { return this.chartType; }
			set { this.chartType = value; }
		}

		/// <summary>
		/// The data the chart shows.
		/// </summary>
		public IChartData Data
		{
			get { return this.data; }
			set { this.data = value; }
		}

		/// <summary>
		/// The colors of the chart's rows or columns.
		/// </summary>
		public IColorModel ColorModel
		{
			get { return this.colorModel; }
			set { this.colorModel = value; }
		}

		/// <summary>
		/// The appearance of the legend.
		/// </summary>
		public LegendAppearance Legend
		{
			get { return this.legend; }
		}

		/// <summary>
		/// The appearance of pie charts.
		/// </summary>
		public PieChartAppearance PieChart
		{
			get { return this.pieChart; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates the layer that draws the data for the chart type, or returns null where this
		/// part holds none for that type.
		/// </summary>
		public ChartLayer GetChartLayer()
		{
			// The layers keep no component, so none is handed on.
			switch (this.ChartType)
			{
				case ChartType.Pie:
					return new PieLayer(null, this);
				case ChartType.Pie3D:
					return new Pie3DLayer(null, this);
				default:
					return null;
			}
		}

		#endregion
	}
}
