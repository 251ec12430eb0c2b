// Plain stand-in for a recurrence's pattern types.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Whether a monthly or yearly recurrence falls on a day number or on a day of a week.
	/// </summary>
	public enum RecurrencePatternType
	{
		/// <summary>Daily.</summary>
		Daily,
		/// <summary>Weekly.</summary>
		Weekly,
		/// <summary>On day PatternDayOfMonth.</summary>
		Monthly,
		/// <summary>On the PatternOccurrenceOfDayInMonth PatternDaysOfWeek.</summary>
		MonthlyRelative,
	}
}
