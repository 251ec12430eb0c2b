// Plain stand-in for a text element of the views and printed pages.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An element that shows a text (wrapped within its rectangle), with an optional background
	/// and border; the printed pages and views are built from these.
	/// </summary>
	internal partial class TextUIElement : UIElement
	{
		private readonly string text;
		private readonly Font font;
		private readonly Brush background;
		private readonly UIElementBorderStyle borderStyle;

		internal TextUIElement( UIElement parent, Rectangle rect, string text, Font font, Brush background, UIElementBorderStyle borderStyle ) : base( parent )
		{
			this.Rect = rect;
			this.text = text;
			this.font = font;
			this.background = background;
			this.borderStyle = borderStyle;
		}

		/// <summary>
		/// The border drawn around the text.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
		}

		protected override void DrawElement( Graphics graphics )
		{
			if ( null != this.background )
				graphics.FillRectangle( this.background, this.Rect );

			if ( !string.IsNullOrEmpty( this.text ) )
			{
				Rectangle rect = this.Rect;

				if ( this.borderStyle != UIElementBorderStyle.None )
					rect.Inflate( -2, -1 );

				graphics.DrawString( this.text, this.font ?? this.Control.Font, Brushes.Black, rect );
			}
		}

		/// <summary>
		/// Adds a text element to <paramref name="parent"/>'s children.
		/// </summary>
		internal static TextUIElement Add( UIElement parent, Rectangle rect, string text, Font font, Brush background, UIElementBorderStyle borderStyle )
		{
			TextUIElement element = new TextUIElement( parent, rect, text, font, background, borderStyle );
			parent.ChildElements.Add( element );
			return element;
		}
	}
}
