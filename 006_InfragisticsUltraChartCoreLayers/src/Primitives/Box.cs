using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A filled and outlined rectangle.
	/// </summary>
	public class Box : Primitive
	{
		/// <summary>
		/// The rectangle covered.
		/// </summary>
		public Rectangle rect;

		/// <summary>
		/// The color of the outline.
		/// </summary>
		public Color drawColor = Color.Black;

		/// <summary>
		/// The color inside.
		/// </summary>
		public Color fillColor = Color.White;

		/// <summary>
		/// The data row this box stands for, or -1.
		/// </summary>
		public int Row = -1;

		/// <summary>
		/// The data column this box stands for, or -1.
		/// </summary>
		public int Column = -1;

		/// <summary>
		/// What the chart may do with this box.
		/// </summary>
		public PCaps Caps = PCaps.None;

		public Box(Point location, int width, int height)
		{
			this.rect = new Rectangle(location, new Size(width, height));
		}
	}
}
