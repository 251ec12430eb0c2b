// Plain stand-in for the day view's record of a dragged appointment.
using System;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// An appointment being dragged, with the times it had when the drag started.
	/// </summary>
	internal partial class AppointmentInfo
	{
		internal readonly Appointment Appt;
		internal readonly DateTime OriginalStartDateTime;
		internal readonly DateTime OriginalEndDateTime;
		internal readonly bool OriginalAllDayEvent;

		internal AppointmentInfo( Appointment appt )
		{
			this.Appt = appt;
			this.OriginalStartDateTime = appt.StartDateTime;
			this.OriginalEndDateTime = appt.EndDateTime;
			this.OriginalAllDayEvent = appt.AllDayEvent;
		}
	}
}
