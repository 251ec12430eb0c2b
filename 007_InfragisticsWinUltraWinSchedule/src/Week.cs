// Plain stand-in for a week of the calendar.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A week of a calendar, starting on the calendar's first day of the week.
	/// </summary>
	public partial class Week
	{
		private readonly DateTime firstDate;

		internal Week( DateTime firstDate )
		{
			this.firstDate = firstDate.Date;
		}

		/// <summary>
		/// The first date of the week.
		/// </summary>
		public DateTime FirstDate
		{
			get { return this.firstDate; }
		}
	}
}
