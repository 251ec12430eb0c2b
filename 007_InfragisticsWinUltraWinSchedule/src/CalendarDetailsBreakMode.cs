// Plain stand-in for the print document's calendar details break modes.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// When a calendar details page ends before it is full.
	/// </summary>
	public enum CalendarDetailsBreakMode
	{
		/// <summary>Only when the page is full.</summary>
		None,
		/// <summary>After each day.</summary>
		Day,
		/// <summary>When the week changes.</summary>
		Week,
		/// <summary>When the month changes.</summary>
		Month,
		/// <summary>When the year changes.</summary>
		Year,
	}
}
