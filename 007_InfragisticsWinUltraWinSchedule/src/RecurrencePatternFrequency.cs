// Plain stand-in for a recurrence's frequencies.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How often a recurrence repeats.
	/// </summary>
	public enum RecurrencePatternFrequency
	{
		/// <summary>Every n days or every weekday.</summary>
		Daily,
		/// <summary>Every n weeks on given days.</summary>
		Weekly,
		/// <summary>Every n months.</summary>
		Monthly,
		/// <summary>Every year.</summary>
		Yearly,
	}
}
