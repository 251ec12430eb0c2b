// Plain stand-in for the calendar's range of dates.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A range of whole dates, both ends included.
	/// </summary>
	public partial class DateRange
	{
		private readonly DateTime startDate;
		private readonly DateTime endDate;

		/// <summary>
		/// Creates the range of the dates from the earlier to the later of the two given.
		/// </summary>
		public DateRange( DateTime date1, DateTime date2 )
		{
			this.startDate = ( date1 <= date2 ? date1 : date2 ).Date;
			this.endDate = ( date1 <= date2 ? date2 : date1 ).Date;
		}

		/// <summary>
		/// The first date of the range.
		/// </summary>
		public DateTime StartDate
		{
			get { return this.startDate; }
		}

		/// <summary>
		/// The last date of the range.
		/// </summary>
		public DateTime EndDate
		{
			get { return this.endDate; }
		}
	}
}
