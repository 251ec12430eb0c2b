// Plain stand-in for the views' week display modes.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Which days of a week a view shows.
	/// </summary>
	public enum WeekDisplayMode
	{
		/// <summary>Every visible day.</summary>
		AllVisibleDays,
		/// <summary>The first half of the visible days.</summary>
		FirstHalf,
		/// <summary>The rest of the visible days.</summary>
		SecondHalf,
	}
}
