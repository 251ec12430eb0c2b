using System;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A string drawn at a point or inside a rectangle.
	/// </summary>
	public class Text : Primitive
	{
		/// <summary>
		/// Where the text is drawn: an empty size means at the location, unbounded.
		/// </summary>
		public Rectangle bounds;

		/// <summary>
		/// The string drawn.
		/// </summary>
		public string text;

		/// <summary>
		/// The font, color and alignment of the text.
		/// </summary>
		public LabelStyle labelStyle;

		public Text(Point location, string text)
			: this(new Rectangle(location, Size.Empty), text, new LabelStyle())
		{
		}

		public Text(Rectangle bounds, string text, LabelStyle labelStyle)
		{
			this.bounds = bounds;
			this.text = text;
			this.labelStyle = labelStyle;
		}

		/// <summary>
		/// The font, color and alignment of the text.
		/// </summary>
		public LabelStyle GetLabelStyle()
		{
			return this.labelStyle;
		}
	}
}
