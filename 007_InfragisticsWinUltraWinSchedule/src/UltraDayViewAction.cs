// Plain stand-in for the day view's actions.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The actions a day view performs through PerformAction.
	/// </summary>
	public enum UltraDayViewAction
	{
		/// <summary>The same time slot on the next day.</summary>
		SameTimeSlotNextDay,
		/// <summary>The same time slot on the previous day.</summary>
		SameTimeSlotPreviousDay,
		/// <summary>The time slot where the working hours start.</summary>
		FirstWorkingHourTimeSlot,
		/// <summary>The time slot where the working hours end.</summary>
		LastWorkingHourTimeSlot,
		/// <summary>Scrolls the time slots up by a page.</summary>
		PageUp,
		/// <summary>Scrolls the time slots down by a page.</summary>
		PageDown,
		/// <summary>Selects the next visible day.</summary>
		NextVisibleDay,
		/// <summary>Selects the previous visible day.</summary>
		PreviousVisibleDay,
		/// <summary>Deletes the selected appointments.</summary>
		DeleteSelectedAppointments,
		/// <summary>Selects the day of the next column.</summary>
		NextColumn,
		/// <summary>Selects the day of the previous column.</summary>
		PreviousColumn,
		/// <summary>The same time slot in the next column.</summary>
		SameTimeSlotNextColumn,
		/// <summary>The same time slot in the previous column.</summary>
		SameTimeSlotPreviousColumn,
	}
}
