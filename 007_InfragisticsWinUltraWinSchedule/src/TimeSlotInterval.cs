// Plain stand-in for the schedule's time slot intervals.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The length of a day view's time slots; each value is its number of minutes.
	/// </summary>
	public enum TimeSlotInterval
	{
		OneMinute = 1,
		TwoMinutes = 2,
		ThreeMinutes = 3,
		FourMinutes = 4,
		FiveMinutes = 5,
		SixMinutes = 6,
		TenMinutes = 10,
		TwelveMinutes = 12,
		FifteenMinutes = 15,
		TwentyMinutes = 20,
		ThirtyMinutes = 30,
		SixtyMinutes = 60,
	}
}
