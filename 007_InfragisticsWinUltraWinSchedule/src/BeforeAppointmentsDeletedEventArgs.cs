// Plain stand-in for the day view's BeforeAppointmentsDeleted event data.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Data of the BeforeAppointmentsDeleted event: a handler can cancel the deletion or say
	/// whether the user is asked first.
	/// </summary>
	public partial class BeforeAppointmentsDeletedEventArgs : CancelEventArgs
	{
		private readonly Appointment[] appointments;
		private bool displayPromptMsg;

		/// <summary>
		/// Creates the data for deleting <paramref name="appointments"/>.
		/// </summary>
		public BeforeAppointmentsDeletedEventArgs( Appointment[] appointments, bool displayPromptMsg )
		{
			this.appointments = appointments;
			this.displayPromptMsg = displayPromptMsg;
		}

		/// <summary>
		/// The appointments that are to be deleted.
		/// </summary>
		public Appointment[] Appointments
		{
			get { return this.appointments; }
		}

		/// <summary>
		/// True when the user is asked to confirm the deletion.
		/// </summary>
		public bool DisplayPromptMsg
		{
			get { return this.displayPromptMsg; }
			set { this.displayPromptMsg = value; }
		}
	}
}
