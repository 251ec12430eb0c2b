// Plain stand-in for the sections of a tri-fold page.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// A section of a tri-fold page.
	/// </summary>
	internal enum TriFoldArea
	{
		/// <summary>The left (top) section.</summary>
		Left,
		/// <summary>The middle section.</summary>
		Center,
		/// <summary>The right (bottom) section.</summary>
		Right,
	}
}
