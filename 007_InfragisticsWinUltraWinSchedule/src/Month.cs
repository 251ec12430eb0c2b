// Plain stand-in for a month of the calendar.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A month of a calendar.
	/// </summary>
	public partial class Month
	{
		private readonly UltraCalendarInfo calendarInfo;
		private readonly DateTime firstDate;

		internal Month( UltraCalendarInfo calendarInfo, DateTime date )
		{
			this.calendarInfo = calendarInfo;
			this.firstDate = new DateTime( date.Year, date.Month, 1 );
		}

		/// <summary>
		/// The first date of the month.
		/// </summary>
		public DateTime FirstDate
		{
			get { return this.firstDate; }
		}

		/// <summary>
		/// The calendar the month belongs to.
		/// </summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}
	}
}
