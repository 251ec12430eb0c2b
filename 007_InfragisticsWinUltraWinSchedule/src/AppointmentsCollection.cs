// Plain stand-in for the calendar's appointments collection.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The appointments of a calendar.
	/// </summary>
	public partial class AppointmentsCollection : CollectionBase
	{
		private readonly UltraCalendarInfo calendarInfo;

		internal AppointmentsCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// The appointment at <paramref name="index"/>.
		/// </summary>
		public Appointment this[ int index ]
		{
			get { return (Appointment)this.InnerList[ index ]; }
		}

		/// <summary>
		/// Adds <paramref name="appointment"/> to the calendar.
		/// </summary>
		public Appointment Add( Appointment appointment )
		{
			appointment.InitCalendarInfo( this.calendarInfo );
			this.InnerList.Add( appointment );
			return appointment;
		}

		/// <summary>
		/// Removes <paramref name="appointment"/> from the calendar and from the selection.
		/// </summary>
		public void Remove( Appointment appointment )
		{
			this.InnerList.Remove( appointment );
			this.calendarInfo.SelectedAppointments.Remove( appointment );
		}

		/// <summary>
		/// Copies the appointments into <paramref name="array"/> from <paramref name="index"/> on.
		/// </summary>
		public void CopyTo( Appointment[] array, int index )
		{
			this.InnerList.CopyTo( array, index );
		}
	}
}
