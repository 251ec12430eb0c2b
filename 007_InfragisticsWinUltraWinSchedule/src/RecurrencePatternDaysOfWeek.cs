// Plain stand-in for a recurrence's days of the week.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The days of the week a recurrence falls on; bit i stands for System.DayOfWeek value i.
	/// </summary>
	[Flags]
	public enum RecurrencePatternDaysOfWeek
	{
		/// <summary>No day.</summary>
		None = 0,
		/// <summary>Sunday.</summary>
		Sunday = 1,
		/// <summary>Monday.</summary>
		Monday = 2,
		/// <summary>Tuesday.</summary>
		Tuesday = 4,
		/// <summary>Wednesday.</summary>
		Wednesday = 8,
		/// <summary>Thursday.</summary>
		Thursday = 16,
		/// <summary>Friday.</summary>
		Friday = 32,
		/// <summary>Saturday.</summary>
		Saturday = 64,
		/// <summary>Monday to Friday.</summary>
		AllWeekdays = Monday | Tuesday | Wednesday | Thursday | Friday,
		/// <summary>Saturday and Sunday.</summary>
		AllWeekendDays = Saturday | Sunday,
		/// <summary>Every day.</summary>
		All = AllWeekdays | AllWeekendDays,
	}
}
