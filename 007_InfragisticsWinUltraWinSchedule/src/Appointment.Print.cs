// Plain stand-in for the appointment's printed fields: location, description, multi-day and recurrence root.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class Appointment
	{
		private string location;
		private string description;

		/// <summary>
		/// Where the appointment takes place.
		/// </summary>
		public string Location
		{
			get { return this.location; }
			set { this.location = value; }
		}

		/// <summary>
		/// The appointment's text.
		/// </summary>
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		/// <summary>
		/// True when the appointment ends on a later date than it starts (an end at midnight ends
		/// the day before).
		/// </summary>
		public bool IsMultiDay
		{
			get { return this.EndDateTime.AddTicks( -1 ).Date > this.StartDateTime.Date; }
		}

		/// <summary>
		/// True for the appointment that holds a recurrence.
		/// </summary>
		public bool IsRecurringAppointmentRoot
		{
			get { return null != this.Recurrence; }
		}

		/// <summary>
		/// The start the appointment was created with (a recurrence's first occurrence).
		/// </summary>
		public DateTime OriginalStartDateTime
		{
			get { return this.StartDateTime; }
		}
	}
}
