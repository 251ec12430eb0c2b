// Stand-in for the framework's spacing of a page section (its margins or its padding).
using System.Drawing;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Space kept on each side of a page section.
	/// </summary>
	public partial class SectionMargins
	{
		/// <summary>The left side.</summary>
		public int Left;
		/// <summary>The top side.</summary>
		public int Top;
		/// <summary>The right side.</summary>
		public int Right;
		/// <summary>The bottom side.</summary>
		public int Bottom;

		/// <summary>
		/// True when any side is set.
		/// </summary>
		public bool IsSet
		{
			get { return this.Left != 0 || this.Top != 0 || this.Right != 0 || this.Bottom != 0; }
		}

		/// <summary>
		/// Shrinks <paramref name="rect"/> by the spacing, or grows it when <paramref name="expand"/>.
		/// </summary>
		public Rectangle AdjustRect( Rectangle rect, bool expand )
		{
			int sign = expand ? -1 : 1;

			return Rectangle.FromLTRB( rect.Left + sign * this.Left, rect.Top + sign * this.Top,
				rect.Right - sign * this.Right, rect.Bottom - sign * this.Bottom );
		}
	}
}
