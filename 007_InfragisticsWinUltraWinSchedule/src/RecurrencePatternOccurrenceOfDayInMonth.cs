// Plain stand-in for a relative recurrence's day in the month.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Which day of the month a relative recurrence falls on.
	/// </summary>
	public enum RecurrencePatternOccurrenceOfDayInMonth
	{
		/// <summary>Not set.</summary>
		None,
		/// <summary>The first.</summary>
		First,
		/// <summary>The second.</summary>
		Second,
		/// <summary>The third.</summary>
		Third,
		/// <summary>The fourth.</summary>
		Fourth,
		/// <summary>The last.</summary>
		Last,
	}
}
