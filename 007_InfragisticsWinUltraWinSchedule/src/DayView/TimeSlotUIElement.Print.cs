// Plain stand-in for the time slot's color bar width.
using System;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	public partial class TimeSlotUIElement
	{
		/// <summary>
		/// The width of the bar at the left of a time slot that shows an appointment's extent.
		/// </summary>
		internal const int COLOR_BAR_WIDTH = 6;
	}
}
