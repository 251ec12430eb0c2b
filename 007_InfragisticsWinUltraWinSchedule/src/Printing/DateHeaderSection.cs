// Plain stand-in for the print styles a date header belongs to.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The print style a date header belongs to.
	/// </summary>
	internal enum DateHeaderSection
	{
		/// <summary>Daily.</summary>
		Daily,
		/// <summary>Weekly.</summary>
		Weekly,
		/// <summary>Monthly.</summary>
		Monthly,
		/// <summary>Yearly.</summary>
		Yearly,
		/// <summary>A day of the calendar details.</summary>
		CalendarDetails,
	}
}
