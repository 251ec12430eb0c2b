// Plain stand-in for the print document's print styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The layout of the printed pages of a calendar.
	/// </summary>
	public enum SchedulePrintStyle
	{
		/// <summary>One day per page, in a day view.</summary>
		Daily,
		/// <summary>One week per page.</summary>
		Weekly,
		/// <summary>One month per page.</summary>
		Monthly,
		/// <summary>One year per page.</summary>
		Yearly,
		/// <summary>Three sections side by side.</summary>
		TriFold,
		/// <summary>Each day's appointments as a list.</summary>
		CalendarDetails,
		/// <summary>One entry per appointment.</summary>
		Memo,
	}
}
