// Stand-in for the framework's UI element, its printing part: the border an element draws and
// drawing the element tree onto a printer page.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public abstract partial class UIElement
	{
		/// <summary>
		/// True when the element holds child elements.
		/// </summary>
		public bool HasChildElements
		{
			get { return this.ChildElements.Count > 0; }
		}

		/// <summary>
		/// The style of the border drawn inside the element's rectangle; none by default.
		/// </summary>
		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.None; }
		}

		/// <summary>
		/// The sides of the element that have a border.
		/// </summary>
		public virtual Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
		}

		/// <summary>
		/// Draws the element, its border and then its children onto <paramref name="graphics"/> (a
		/// printer page); with <paramref name="clipText"/> each element's drawing is kept inside
		/// its rectangle.
		/// </summary>
		public void Print( Graphics graphics, bool clipText )
		{
			GraphicsState state = graphics.Save( );

			if ( clipText )
				graphics.IntersectClip( this.Rect );

			this.DrawElement( graphics );
			DrawUtility.DrawBorders( graphics, this.Rect, this.BorderStyle, this.BorderSides );

			foreach ( UIElement child in this.ChildElements )
				child.Print( graphics, clipText );

			graphics.Restore( state );
		}
	}
}
