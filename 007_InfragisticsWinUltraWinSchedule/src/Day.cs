// Plain stand-in for the calendar's day object.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// One date of a calendar.
	/// </summary>
	public partial class Day
	{
		private readonly UltraCalendarInfo calendarInfo;
		private readonly DateTime date;

		internal Day( UltraCalendarInfo calendarInfo, DateTime date )
		{
			this.calendarInfo = calendarInfo;
			this.date = date.Date;
		}

		/// <summary>
		/// The date.
		/// </summary>
		public DateTime Date
		{
			get { return this.date; }
		}

		/// <summary>
		/// The calendar the day belongs to.
		/// </summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}
	}
}
