// Plain stand-in for a month of the calendar.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A month of a calendar.
	/// </summary>
	public partial class Month
	{
		private readonly DateTime firstDate;

		internal Month( DateTime date )
		{
			this.firstDate = new DateTime( date.Year, date.Month, 1 );
		}

		/// <summary>
		/// The first date of the month.
		/// </summary>
		public DateTime FirstDate
		{
			get { return this.firstDate; }
		}
	}
}
