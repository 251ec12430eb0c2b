// Stand-in for the framework's drawing helpers: border widths and plain borders.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Drawing helpers.
	/// </summary>
	public static partial class DrawUtility
	{
		/// <summary>
		/// The width of each side of a border of <paramref name="borderStyle"/> drawn on
		/// <paramref name="sides"/>.
		/// </summary>
		public static UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle borderStyle, Border3DSide sides )
		{
			int width = GetBorderWidth( borderStyle );
			UIElementBorderWidths widths = new UIElementBorderWidths( );

			widths.Left = ( sides & Border3DSide.Left ) != 0 ? width : 0;
			widths.Top = ( sides & Border3DSide.Top ) != 0 ? width : 0;
			widths.Right = ( sides & Border3DSide.Right ) != 0 ? width : 0;
			widths.Bottom = ( sides & Border3DSide.Bottom ) != 0 ? width : 0;
			return widths;
		}

		/// <summary>
		/// The border widths of <paramref name="element"/>'s border.
		/// </summary>
		public static UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle borderStyle, Border3DSide sides, UIElement element )
		{
			return CalculateBorderWidths( borderStyle, sides );
		}

		/// <summary>
		/// Draws the border inside <paramref name="rect"/>.
		/// </summary>
		public static void DrawBorders( Graphics graphics, Rectangle rect, UIElementBorderStyle borderStyle, Border3DSide sides )
		{
			if ( GetBorderWidth( borderStyle ) == 0 )
				return;

			if ( ( sides & Border3DSide.Left ) != 0 )
				graphics.DrawLine( Pens.Black, rect.Left, rect.Top, rect.Left, rect.Bottom - 1 );

			if ( ( sides & Border3DSide.Top ) != 0 )
				graphics.DrawLine( Pens.Black, rect.Left, rect.Top, rect.Right - 1, rect.Top );

			if ( ( sides & Border3DSide.Right ) != 0 )
				graphics.DrawLine( Pens.Black, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1 );

			if ( ( sides & Border3DSide.Bottom ) != 0 )
				graphics.DrawLine( Pens.Black, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1 );
		}

		private static int GetBorderWidth( UIElementBorderStyle borderStyle )
		{
			return borderStyle == UIElementBorderStyle.Solid ? 1 : 0;
		}
	}
}
