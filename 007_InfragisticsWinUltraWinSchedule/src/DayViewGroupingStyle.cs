// Plain stand-in for the day view's grouping styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How a day view arranges its columns when it shows several owners.
	/// </summary>
	public enum DayViewGroupingStyle
	{
		/// <summary>One column per day, for the active owner.</summary>
		NoGrouping,
		/// <summary>Per day, one column for each owner.</summary>
		OwnerWithinDate,
		/// <summary>Per owner, one column for each day.</summary>
		DateWithinOwner,
	}
}
