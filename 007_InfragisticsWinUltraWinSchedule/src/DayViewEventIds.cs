// Plain stand-in for the day view's event ids.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The events a day view raises through FireEvent.
	/// </summary>
	public enum DayViewEventIds
	{
		BeforeTimeSlotSelectionChanged,
		AfterTimeSlotSelectionChanged,
		BeforeAppointmentsDeleted,
		AfterAppointmentsDeleted,
	}
}
