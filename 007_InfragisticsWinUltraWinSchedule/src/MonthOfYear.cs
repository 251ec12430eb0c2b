// Plain stand-in for a month of the year's name.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The settings of a month of the year (stand-in holding its name only).
	/// </summary>
	public partial class MonthOfYear
	{
		private readonly int month;

		internal MonthOfYear( int month )
		{
			this.month = month;
		}

		/// <summary>
		/// The current culture's name of the month.
		/// </summary>
		public string LongDescriptionResolved
		{
			get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName( this.month ); }
		}
	}
}
