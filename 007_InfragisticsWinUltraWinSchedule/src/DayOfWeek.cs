// Plain stand-in for the calendar's settings of one day of the week.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The settings of one day of the week: whether it may be selected and its working hours.
	/// </summary>
	public partial class DayOfWeek
	{
		private readonly System.DayOfWeek dayOfTheWeek;
		private bool enabled = true;
		private DateTime workDayStartTime = DateTime.MinValue.AddHours( 8 );
		private DateTime workDayEndTime = DateTime.MinValue.AddHours( 17 );

		internal DayOfWeek( System.DayOfWeek dayOfTheWeek )
		{
			this.dayOfTheWeek = dayOfTheWeek;
		}

		/// <summary>
		/// The day of the week these settings are for.
		/// </summary>
		public System.DayOfWeek DayOfTheWeek
		{
			get { return this.dayOfTheWeek; }
		}

		/// <summary>
		/// False when dates on this day of the week may not be selected.
		/// </summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		/// <summary>
		/// When the working hours start (the time of day is used).
		/// </summary>
		public DateTime WorkDayStartTime
		{
			get { return this.workDayStartTime; }
			set { this.workDayStartTime = DateTime.MinValue.Add( value.TimeOfDay ); }
		}

		/// <summary>
		/// When the working hours end (the time of day is used).
		/// </summary>
		public DateTime WorkDayEndTime
		{
			get { return this.workDayEndTime; }
			set { this.workDayEndTime = DateTime.MinValue.Add( value.TimeOfDay ); }
		}
	}
}
