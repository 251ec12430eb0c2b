// Plain stand-in for the print document's monthly layout styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The dates a monthly page covers.
	/// </summary>
	public enum MonthlyLayoutStyle
	{
		/// <summary>The calendar month, in whole weeks.</summary>
		OneMonthPerPage,
		/// <summary>The calendar month, in whole weeks, with no activity shown outside the month.</summary>
		OneMonthPerPageExact,
		/// <summary>Five weeks from the week of the current date.</summary>
		FiveWeeksPerPage,
	}
}
