// Plain stand-in for a printed page's notes area.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// A notes area of a printed page: a header, then blank or ruled space to write in.
	/// </summary>
	internal partial class NotesAreaUIElement : UIElement
	{
		private readonly Font font;
		private readonly bool lined;

		internal NotesAreaUIElement( UIElement parent, Rectangle rect, Font font, bool lined ) : base( parent )
		{
			this.Rect = rect;
			this.font = font;
			this.lined = lined;
		}

		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		protected override void DrawElement( Graphics graphics )
		{
			Rectangle rect = this.Rect;
			int lineHeight = this.font.Height + 4;

			graphics.FillRectangle( Brushes.Gainsboro, rect.X, rect.Y, rect.Width, lineHeight );
			graphics.DrawString( SR.GetString( "PrintNotesAreaHeader" ), this.font, Brushes.Black, rect.X + 2, rect.Y + 2 );

			for ( int y = rect.Y + 2 * lineHeight; this.lined && y < rect.Bottom; y += lineHeight )
				graphics.DrawLine( Pens.Gray, rect.X + 4, y, rect.Right - 4, y );
		}
	}
}
