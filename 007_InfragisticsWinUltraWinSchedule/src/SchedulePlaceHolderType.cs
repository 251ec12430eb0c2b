// Plain stand-in for the place holder types of a printed page.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The schedule control a place holder of the printed page stands for.
	/// </summary>
	public enum SchedulePlaceHolderType
	{
		/// <summary>The day view.</summary>
		DayView,
		/// <summary>The week view.</summary>
		WeekView,
		/// <summary>The month view.</summary>
		MonthViewSingle,
		/// <summary>The multi-month calendar.</summary>
		MonthViewMulti,
		/// <summary>The month calendar in the date header.</summary>
		MonthViewMultiDateHeader,
	}
}
