// Plain stand-in for the calendar's weeks, months, first day of the week and appointment queries.
using System;
using System.Collections;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo
	{
		private System.DayOfWeek? firstDayOfWeek;
		private bool allowAllDayEvents = true;
		private bool allowRecurringAppointments = true;
		private MonthsOfYear monthsOfYear;

		#region Properties

		/// <summary>
		/// The day weeks start on; null for the current culture's.
		/// </summary>
		public System.DayOfWeek? FirstDayOfWeek
		{
			get { return this.firstDayOfWeek; }
			set { this.firstDayOfWeek = value; }
		}

		/// <summary>
		/// The day weeks start on: FirstDayOfWeek, or the current culture's.
		/// </summary>
		public System.DayOfWeek FirstDayOfWeekResolved
		{
			get { return this.firstDayOfWeek ?? CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek; }
		}

		/// <summary>
		/// True when the views show an area for all day events.
		/// </summary>
		public bool AllowAllDayEvents
		{
			get { return this.allowAllDayEvents; }
			set { this.allowAllDayEvents = value; }
		}

		/// <summary>
		/// True when appointments may recur.
		/// </summary>
		public bool AllowRecurringAppointments
		{
			get { return this.allowRecurringAppointments; }
			set { this.allowRecurringAppointments = value; }
		}

		/// <summary>
		/// The settings of the months of the year.
		/// </summary>
		public MonthsOfYear MonthsOfYear
		{
			get
			{
				if ( null == this.monthsOfYear )
					this.monthsOfYear = new MonthsOfYear( );

				return this.monthsOfYear;
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the <see cref="Day"/> of <paramref name="date"/>; without
		/// <paramref name="create"/>, null for a date outside MinDate to MaxDate.
		/// </summary>
		public Day GetDay( DateTime date, bool create )
		{
			if ( !create && ( date.Date < this.MinDate || date.Date > this.MaxDate ) )
				return null;

			return this.GetDay( date );
		}

		/// <summary>
		/// The week that holds <paramref name="date"/>.
		/// </summary>
		public Week GetWeek( DateTime date )
		{
			int offset = ( (int)date.DayOfWeek - (int)this.FirstDayOfWeekResolved + 7 ) % 7;
			return new Week( date.Date.AddDays( -offset ) );
		}

		/// <summary>
		/// The month that holds <paramref name="date"/>.
		/// </summary>
		public Month GetMonth( DateTime date )
		{
			return new Month( date );
		}

		/// <summary>
		/// Month <paramref name="month"/> of <paramref name="year"/>.
		/// </summary>
		public Month GetMonth( int month, int year )
		{
			return new Month( new DateTime( year, month, 1 ) );
		}

		/// <summary>
		/// The number of the week of its year <paramref name="date"/> lies in.
		/// </summary>
		public int GetWeekNumberForDate( DateTime date )
		{
			return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear( date, CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule, this.FirstDayOfWeekResolved );
		}

		/// <summary>
		/// True when an appointment falls on <paramref name="date"/>.
		/// </summary>
		public bool DoesDateRangeHaveActivity( DateTime date )
		{
			return this.GetAppointmentsInRange( date, date ).Count > 0;
		}

		/// <summary>
		/// The appointments that fall on a date from <paramref name="startDate"/> to
		/// <paramref name="endDate"/>: those whose time overlaps the dates, and for a recurring one
		/// its occurrence on each of the dates it occurs on; ordered by start.
		/// </summary>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDate, DateTime endDate )
		{
			DateTime first = startDate.Date;
			DateTime last = endDate.Date;
			ArrayList list = new ArrayList( );

			foreach ( Appointment appt in this.Appointments )
			{
				if ( null != appt.Recurrence && this.allowRecurringAppointments )
				{
					for ( DateTime date = first; date <= last; date = date.AddDays( 1 ) )
					{
						if ( appt.Recurrence.OccursOn( date, appt.StartDateTime ) )
							list.Add( appt.CreateOccurrence( date ) );
					}
				}
				else if ( appt.StartDateTime < last.AddDays( 1 ) &&
					( appt.EndDateTime > first || ( appt.EndDateTime == appt.StartDateTime && appt.StartDateTime >= first ) ) )
				{
					list.Add( appt );
				}
			}

			list.Sort( new AppointmentStartComparer( ) );
			return new AppointmentsSubsetCollection( list );
		}

		/// <summary>
		/// The appointments that fall on <paramref name="date"/> and belong to
		/// <paramref name="owner"/> (every owner's when null).
		/// </summary>
		internal Appointment[] GetOwnerAppointments( DateTime date, Owner owner )
		{
			ArrayList list = new ArrayList( );

			foreach ( Appointment appt in this.GetAppointmentsInRange( date, date ) )
			{
				if ( null == owner || appt.Owner == owner )
					list.Add( appt );
			}

			return (Appointment[])list.ToArray( typeof( Appointment ) );
		}

		/// <summary>
		/// The first date, on or before <paramref name="date"/>, of the week that holds it; moved on
		/// past the days of the week that aren't visible.
		/// </summary>
		internal DateTime GetFirstVisibleDateInWeek( DateTime date )
		{
			DateTime first = this.GetWeek( date ).FirstDate;

			for ( int i = 0; i < 6 && !this.DaysOfWeek[ first.DayOfWeek ].Visible; i++ )
				first = first.AddDays( 1 );

			return first;
		}

		#endregion // Methods

		#region AppointmentStartComparer

		// orders appointments by start, then by subject
		private class AppointmentStartComparer : IComparer
		{
			public int Compare( object x, object y )
			{
				int result = ( (Appointment)x ).StartDateTime.CompareTo( ( (Appointment)y ).StartDateTime );
				return result != 0 ? result : string.Compare( ( (Appointment)x ).Subject, ( (Appointment)y ).Subject, StringComparison.CurrentCulture );
			}
		}

		#endregion // AppointmentStartComparer
	}
}
