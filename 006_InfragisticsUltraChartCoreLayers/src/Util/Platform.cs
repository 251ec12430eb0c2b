using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Util
{
	/// <summary>
	/// Text measuring with GDI+.
	/// </summary>
	public static class Platform
	{
		private static readonly Graphics measureGraphics = Graphics.FromImage(new Bitmap(1, 1));

		/// <summary>
		/// The size in pixels of a string drawn in the font.
		/// </summary>
		public static SizeF GetStringSizePixels(string text, Font font)
		{
			lock (measureGraphics)
			{
				return measureGraphics.MeasureString(text, font);
			}
		}

		/// <summary>
		/// The average width in pixels of the strings drawn in the font, each counted as at most
		/// <paramref name="maxWidth"/> pixels, so that one long string does not widen the result;
		/// 0 for no strings.
		/// </summary>
		public static int GetStringArrayAverageSizePixels(string[] texts, Font font, int maxWidth)
		{
			if (texts.Length == 0)
				return 0;

			double total = 0;
			foreach (string text in texts)
				total += Math.Min(GetStringSizePixels(text, font).Width, maxWidth);

			return (int)(total / texts.Length);
		}
	}
}
