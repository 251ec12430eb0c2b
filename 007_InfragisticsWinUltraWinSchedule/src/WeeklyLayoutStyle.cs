// Plain stand-in for the print document's weekly layout styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The view a weekly page shows its week in.
	/// </summary>
	public enum WeeklyLayoutStyle
	{
		/// <summary>A day view with a column per day.</summary>
		DayView,
		/// <summary>A week view with a box per day.</summary>
		WeekView,
		/// <summary>One week of a month view.</summary>
		MonthView,
	}
}
