using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The types of chart.
	/// </summary>
	public enum ChartType
	{
		Column,
		Bar,
		Area,
		Line,
		Pie,
		Pie3D,
		Surface,
		Surface3D
	}

	/// <summary>
	/// Where a label is drawn; a layer puts it into the environment as LABEL_RENDER_LOCATION.
	/// </summary>
	public enum LabelRenderLocation
	{
		Legend
	}
}
