// Plain stand-in for a day's appointments.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Day
	{
		/// <summary>
		/// The appointments that fall on the day, ordered by start.
		/// </summary>
		public AppointmentsSubsetCollection Appointments
		{
			get { return this.CalendarInfo.GetAppointmentsInRange( this.Date, this.Date ); }
		}
	}
}
