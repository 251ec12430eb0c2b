// Stand-in for the framework's drawing helpers: border widths and plain borders.
using System.Drawing;
using System.Drawing.Drawing2D;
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
			int width = GetBorderWidth( borderStyle );

			if ( width == 0 )
				return;

			using ( Pen pen = new Pen( borderStyle == UIElementBorderStyle.Raised ? Color.Gray : Color.Black, width ) )
			{
				pen.Alignment = PenAlignment.Inset;

				if ( borderStyle == UIElementBorderStyle.Dashed )
					pen.DashStyle = DashStyle.Dash;

				int half = width / 2;

				if ( ( sides & Border3DSide.Left ) != 0 )
					graphics.DrawLine( pen, rect.Left + half, rect.Top, rect.Left + half, rect.Bottom - 1 );

				if ( ( sides & Border3DSide.Top ) != 0 )
					graphics.DrawLine( pen, rect.Left, rect.Top + half, rect.Right - 1, rect.Top + half );

				if ( ( sides & Border3DSide.Right ) != 0 )
					graphics.DrawLine( pen, rect.Right - 1 - half, rect.Top, rect.Right - 1 - half, rect.Bottom - 1 );

				if ( ( sides & Border3DSide.Bottom ) != 0 )
					graphics.DrawLine( pen, rect.Left, rect.Bottom - 1 - half, rect.Right - 1, rect.Bottom - 1 - half );
			}
		}

		private static int GetBorderWidth( UIElementBorderStyle borderStyle )
		{
			switch ( borderStyle )
			{
				case UIElementBorderStyle.Solid:
				case UIElementBorderStyle.Dashed:
					return 1;

				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.Inset:
					return 2;
			}

			return 0;
		}
	}
}
