// Plain stand-in for the calendar's appointment (times, subject, owner, lock, recurrence).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An appointment of a calendar: its times, subject, owner and, for a recurring one, its
	/// recurrence. Serializable so that it can be copied.
	/// </summary>
	[Serializable]
	public partial class Appointment
	{
		private DateTime startDateTime;
		private DateTime endDateTime;
		private bool allDayEvent;
		private string subject = string.Empty;
		private bool locked;
		private string ownerKey;
		private AppointmentRecurrence recurrence;

		[NonSerialized]
		private UltraCalendarInfo calendarInfo;

		[NonSerialized]
		private Appointment recurringAppointmentRoot;

		/// <summary>
		/// Creates an appointment from <paramref name="startDateTime"/> to <paramref name="endDateTime"/>.
		/// </summary>
		public Appointment( DateTime startDateTime, DateTime endDateTime )
		{
			this.startDateTime = startDateTime;
			this.endDateTime = endDateTime;
		}

		/// <summary>
		/// When the appointment starts.
		/// </summary>
		public DateTime StartDateTime
		{
			get { return this.startDateTime; }
			set { this.startDateTime = value; }
		}

		/// <summary>
		/// When the appointment ends.
		/// </summary>
		public DateTime EndDateTime
		{
			get { return this.endDateTime; }
			set { this.endDateTime = value; }
		}

		/// <summary>
		/// True when the appointment takes whole days.
		/// </summary>
		public bool AllDayEvent
		{
			get { return this.allDayEvent; }
			set { this.allDayEvent = value; }
		}

		/// <summary>
		/// What the appointment is about.
		/// </summary>
		public string Subject
		{
			get { return this.subject; }
			set { this.subject = value; }
		}

		/// <summary>
		/// True when the appointment may not be moved or deleted.
		/// </summary>
		public bool Locked
		{
			get { return this.locked; }
			set { this.locked = value; }
		}

		/// <summary>
		/// Whether the appointment is locked, itself or through its recurring root.
		/// </summary>
		public bool LockedResolved
		{
			get
			{
				Appointment root = this.RecurringAppointmentRoot;
				return this.locked || ( null != root && root.locked );
			}
		}

		/// <summary>
		/// The owner the appointment belongs to; the calendar's unassigned owner when none is set.
		/// </summary>
		public Owner Owner
		{
			get
			{
				Owner owner = null != this.ownerKey && null != this.calendarInfo ? this.calendarInfo.Owners[ this.ownerKey ] : null;
				return null != owner || null == this.calendarInfo ? owner : this.calendarInfo.Owners.UnassignedOwner;
			}
			set { this.ownerKey = null != value ? value.Key : null; }
		}

		/// <summary>
		/// How the appointment recurs; null for an appointment that does not recur.
		/// </summary>
		public AppointmentRecurrence Recurrence
		{
			get { return this.recurrence; }
			set { this.recurrence = value; }
		}

		/// <summary>
		/// The appointment whose recurrence this one belongs to: the appointment itself when it
		/// recurs, the recurring appointment of an occurrence, else null.
		/// </summary>
		public Appointment RecurringAppointmentRoot
		{
			get { return null != this.recurrence ? this : this.recurringAppointmentRoot; }
		}

		/// <summary>
		/// Attaches the appointment to <paramref name="calendarInfo"/>.
		/// </summary>
		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// The occurrence of this recurring appointment on <paramref name="date"/>: a copy at this
		/// appointment's times of day, without the recurrence, whose root is this appointment.
		/// </summary>
		internal Appointment CreateOccurrence( DateTime date )
		{
			Appointment occurrence = (Appointment)this.MemberwiseClone( );
			occurrence.startDateTime = date.Date + this.startDateTime.TimeOfDay;
			occurrence.endDateTime = occurrence.startDateTime + ( this.endDateTime - this.startDateTime );
			occurrence.recurrence = null;
			occurrence.recurringAppointmentRoot = this;
			return occurrence;
		}

		/// <summary>
		/// True when <paramref name="appointment"/> is this appointment.
		/// </summary>
		public bool IsSameAppointment( Appointment appointment )
		{
			return object.ReferenceEquals( this, appointment );
		}
	}
}
