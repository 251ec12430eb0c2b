using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The font, color and alignment of a label.
	/// </summary>
	public class LabelStyle
	{
		public LabelStyle()
		{
			this.Font = new Font(FontFamily.GenericSansSerif, 8);
			this.FontColor = Color.Black;
			this.HorizontalAlign = StringAlignment.Near;
			this.VerticalAlign = StringAlignment.Near;
		}

		public Font Font { get; set; }

		public Color FontColor { get; set; }

		public StringAlignment HorizontalAlign { get; set; }

		public StringAlignment VerticalAlign { get; set; }
	}
}
