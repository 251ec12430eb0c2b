// Plain stand-in for the day view's appointment drag state.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The state of a drag of a day view's selected appointments: where it started, the
	/// appointments with their original times and the copies made while Control is down.
	/// </summary>
	internal partial class AppointmentDragData
	{
		internal readonly DateTime DragStartDateTime;
		internal readonly ArrayList HoldAppointmentInfo = new ArrayList( );
		internal readonly ArrayList DuplicatedAppointments = new ArrayList( );

		internal AppointmentDragData( DateTime dragStartDateTime, IEnumerable appointments )
		{
			this.DragStartDateTime = dragStartDateTime;

			foreach ( Appointment appt in appointments )
				this.HoldAppointmentInfo.Add( new AppointmentInfo( appt ) );
		}
	}
}
