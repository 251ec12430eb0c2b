using System;
using System.Drawing;

using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The base of the legend layers: the legend's rectangle and the chart's data, color model and
	/// chart layer, which a legend reads to draw its entries.
	/// </summary>
	public class LegendLayer : ChartLayer
	{
		#region Members

		/// <summary>
		/// The chart's data, as of the last <see cref="FillSceneGraph"/>.
		/// </summary>
		protected IChartData data = null;

		/// <summary>
		/// The chart's color model, as of the last <see cref="FillSceneGraph"/>.
		/// </summary>
		protected IColorModel colorModel = null;

		/// <summary>
		/// The layer that draws the chart's data, as of the last <see cref="FillSceneGraph"/>.
		/// </summary>
		protected ChartLayer chart = null;

		/// <summary>
		/// The space in pixels kept free inside each edge of the legend's rectangle.
		/// </summary>
		protected int boundsBuffer = 5;

		private Rectangle outerDrawRect = Rectangle.Empty;

		private string path = null;

		#endregion

		#region Constructor

		public LegendLayer(IChartComponent component, ChartCore core)
			: base(component, core)
		{
			this.Path = "Legend";
		}

		#endregion

		#region Properties

		/// <summary>
		/// The path that the legend's primitives carry, naming the layer they come from.
		/// </summary>
		public string Path
		{
			get { return this.path; }
			set { this.path = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The rectangle the legend is drawn in, buffer included.
		/// </summary>
		public Rectangle GetOuterDrawRect()
		{
			return this.outerDrawRect;
		}

		/// <summary>
		/// Sets the rectangle the legend is drawn in; the chart sets it when it lays out its layers.
		/// </summary>
		public void SetOuterDrawRect(Rectangle rect)
		{
			this.outerDrawRect = rect;
		}

		/// <summary>
		/// The chart's legend appearance.
		/// </summary>
		public override object GetAppearance()
		{
			return this.ChartCore.Legend;
		}

		/// <summary>
		/// Reads the chart's current data, color model and chart layer. Derived legends then add
		/// their entries to the scene.
		/// </summary>
		public virtual void FillSceneGraph(SceneGraph scene)
		{
			this.data = this.ChartCore.Data;
			this.colorModel = this.ChartCore.ColorModel;
			this.chart = this.ChartCore.GetChartLayer();
		}

		#endregion
	}
}
