// Plain stand-in for the print document's tri-fold section styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// What a section of a tri-fold page shows.
	/// </summary>
	public enum TriFoldSectionStyle
	{
		/// <summary>The day in a day view.</summary>
		Daily,
		/// <summary>The day of every owner (not laid out).</summary>
		TeamDaily,
		/// <summary>The week in a week view.</summary>
		Weekly,
		/// <summary>The month in a month view.</summary>
		Monthly,
		/// <summary>The year's months.</summary>
		Yearly,
		/// <summary>A blank notes area.</summary>
		BlankNotes,
		/// <summary>A lined notes area.</summary>
		LinedNotes,
	}
}
