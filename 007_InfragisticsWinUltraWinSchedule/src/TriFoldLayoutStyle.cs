// Plain stand-in for the print document's tri-fold layout styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How the three sections of a tri-fold page lie.
	/// </summary>
	public enum TriFoldLayoutStyle
	{
		/// <summary>Side by side, every owner on each page.</summary>
		Horizontal,
		/// <summary>One above the other, one owner per page.</summary>
		Vertical,
	}
}
