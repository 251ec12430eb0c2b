using System;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// What a primitive lets the chart do with it.
	/// </summary>
	[Flags]
	public enum PCaps
	{
		None = 0,

		/// <summary>
		/// The primitive is drawn with the chart's skin (its paint effects).
		/// </summary>
		Skin = 1
	}

	/// <summary>
	/// A shape in a chart's scene.
	/// </summary>
	public abstract class Primitive
	{
		/// <summary>
		/// The path of the layer that drew this primitive.
		/// </summary>
		public string Path;
	}
}
