/*
 * Holds the settings a label is drawn with; a new style starts with an 8-point generic sans-serif
 * font, black text and Near alignment both ways, and each property stores whatever it is given, a
 * null font included, without checks.
 */
using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The font, color and alignment of a label.
	/// </summary>
	public class LabelStyle
	{
		private Font font = null;

		private Color fontColor = Color.Empty;

		/// <summary>
		/// Near is the start edge of the layout rectangle: the left for left-to-right text
		/// horizontally, the top vertically.
		/// </summary>
		private StringAlignment horizontalAlign = StringAlignment.Near;

		private StringAlignment verticalAlign = StringAlignment.Near;

		public LabelStyle()
		{
			this.Font = new Font(FontFamily.GenericSansSerif, 8);
			this.FontColor = Color.Black;
			this.HorizontalAlign = StringAlignment.Near;
			this.VerticalAlign = StringAlignment.Near;
		}

		public Font Font
		{
			get { return this.font; }
			set { this.font = value; }
		}

		public Color FontColor
		{
			get { return this.fontColor; }
			set { this.fontColor = value; }
		}

		public StringAlignment HorizontalAlign
		{
			get { return this.horizontalAlign; }
			set { this.horizontalAlign = value; }
		}

		public StringAlignment VerticalAlign
		{
			get { return this.verticalAlign; }
			set { this.verticalAlign = value; }
		}
	}
}
