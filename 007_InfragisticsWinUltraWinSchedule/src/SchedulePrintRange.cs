// Plain stand-in for the print document's print ranges.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Which dates or appointments are printed.
	/// </summary>
	public enum SchedulePrintRange
	{
		/// <summary>The calendar's selected dates (the active day when none), or the selected appointments.</summary>
		Selection,
		/// <summary>The dates from StartDate to EndDate.</summary>
		SpecifiedDateRange,
	}
}
