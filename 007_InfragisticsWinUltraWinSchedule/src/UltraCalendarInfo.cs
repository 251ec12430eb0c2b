// Plain stand-in for the calendar component the schedule controls show.
using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The calendar the schedule controls show: its appointments, owners, days of the week, the
	/// selected dates and the range of dates that may be used.
	/// </summary>
	public partial class UltraCalendarInfo : Component
	{
		private AppointmentsCollection appointments;
		private SelectedAppointmentsCollection selectedAppointments;
		private OwnersCollection owners;
		private DaysOfWeek daysOfWeek;
		private SelectedDateRanges selectedDateRanges;
		private DateTime minDate = new DateTime( 1900, 1, 1 );
		private DateTime maxDate = new DateTime( 2100, 12, 31 );
		private DateTime activeDate = DateTime.Today;
		private readonly Hashtable days = new Hashtable( );

		/// <summary>
		/// Raised after the selected date ranges changed.
		/// </summary>
		public event EventHandler AfterSelectedDateRangeChange;

		/// <summary>
		/// The appointments of the calendar.
		/// </summary>
		public AppointmentsCollection Appointments
		{
			get
			{
				if ( null == this.appointments )
					this.appointments = new AppointmentsCollection( this );

				return this.appointments;
			}
		}

		/// <summary>
		/// The appointments that are selected.
		/// </summary>
		public SelectedAppointmentsCollection SelectedAppointments
		{
			get
			{
				if ( null == this.selectedAppointments )
					this.selectedAppointments = new SelectedAppointmentsCollection( );

				return this.selectedAppointments;
			}
		}

		/// <summary>
		/// The owners (people or resources) the appointments belong to.
		/// </summary>
		public OwnersCollection Owners
		{
			get
			{
				if ( null == this.owners )
					this.owners = new OwnersCollection( );

				return this.owners;
			}
		}

		/// <summary>
		/// The owners that are visible (the unassigned owner when none is).
		/// </summary>
		public VisibleOwnersCollection VisibleOwners
		{
			get { return new VisibleOwnersCollection( this.Owners ); }
		}

		/// <summary>
		/// The settings of each day of the week.
		/// </summary>
		public DaysOfWeek DaysOfWeek
		{
			get
			{
				if ( null == this.daysOfWeek )
					this.daysOfWeek = new DaysOfWeek( );

				return this.daysOfWeek;
			}
		}

		/// <summary>
		/// The ranges of dates that are selected.
		/// </summary>
		public SelectedDateRanges SelectedDateRanges
		{
			get
			{
				if ( null == this.selectedDateRanges )
					this.selectedDateRanges = new SelectedDateRanges( this );

				return this.selectedDateRanges;
			}
		}

		/// <summary>
		/// The earliest date that may be used.
		/// </summary>
		public DateTime MinDate
		{
			get { return this.minDate; }
			set { this.minDate = value.Date; }
		}

		/// <summary>
		/// The latest date that may be used.
		/// </summary>
		public DateTime MaxDate
		{
			get { return this.maxDate; }
			set { this.maxDate = value.Date; }
		}

		/// <summary>
		/// The day that has the focus; today when none was set.
		/// </summary>
		public Day ActiveDay
		{
			get { return this.GetDay( this.activeDate ); }
			set { this.activeDate = value.Date; }
		}

		/// <summary>
		/// Returns the <see cref="Day"/> of <paramref name="date"/>.
		/// </summary>
		public Day GetDay( DateTime date )
		{
			Day day = (Day)this.days[ date.Date ];
			if ( null == day )
			{
				day = new Day( this, date.Date );
				this.days[ date.Date ] = day;
			}

			return day;
		}

		/// <summary>
		/// True when <paramref name="date"/> lies between MinDate and MaxDate and its day of the
		/// week is enabled.
		/// </summary>
		public bool IsDateSelectable( DateTime date )
		{
			return date.Date >= this.minDate && date.Date <= this.maxDate && this.DaysOfWeek[ date.DayOfWeek ].Enabled;
		}

		/// <summary>
		/// Deletes the whole series of a recurring appointment: its root and every appointment
		/// that has that root.
		/// </summary>
		public void DeleteRecurringAppointment( Appointment appointment )
		{
			Appointment root = appointment.RecurringAppointmentRoot;

			Appointment[] all = new Appointment[ this.Appointments.Count ];
			this.Appointments.CopyTo( all, 0 );

			foreach ( Appointment appt in all )
			{
				if ( appt == appointment || appt.RecurringAppointmentRoot == root )
					this.Appointments.Remove( appt );
			}
		}

		/// <summary>
		/// Raises <see cref="AfterSelectedDateRangeChange"/>.
		/// </summary>
		internal void OnAfterSelectedDateRangeChange( )
		{
			if ( null != this.AfterSelectedDateRangeChange )
				this.AfterSelectedDateRangeChange( this, EventArgs.Empty );
		}
	}
}
