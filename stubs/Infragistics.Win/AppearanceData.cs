// Stand-in for the framework's resolved appearance values: here only the font.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The values collected while resolving an appearance; the first value set for a property wins.
	/// </summary>
	public partial struct AppearanceData
	{
		private string fontName;
		private float fontSize;
		private DefaultableBoolean fontBold;

		/// <summary>
		/// True when any font value was resolved.
		/// </summary>
		public bool HasFontData
		{
			get { return null != this.fontName || this.fontSize > 0 || this.fontBold != DefaultableBoolean.Default; }
		}

		/// <summary>
		/// Sets the font values not resolved yet from those given (null, 0 and Default set nothing).
		/// </summary>
		public void MergeFontData( string name, float sizeInPoints, DefaultableBoolean bold )
		{
			if ( null == this.fontName )
				this.fontName = name;

			if ( this.fontSize <= 0 )
				this.fontSize = sizeInPoints;

			if ( this.fontBold == DefaultableBoolean.Default )
				this.fontBold = bold;
		}

		/// <summary>
		/// Creates a font from <paramref name="baseFont"/> with the resolved values applied.
		/// </summary>
		public Font CreateFont( Font baseFont )
		{
			FontStyle style = baseFont.Style;

			if ( this.fontBold == DefaultableBoolean.True )
				style |= FontStyle.Bold;
			else if ( this.fontBold == DefaultableBoolean.False )
				style &= ~FontStyle.Bold;

			return new Font( this.fontName ?? baseFont.FontFamily.Name, this.fontSize > 0 ? this.fontSize : baseFont.SizeInPoints, style );
		}
	}
}
