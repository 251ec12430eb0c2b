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
		private string longDescription;

		internal MonthOfYear( int month )
		{
			this.month = month;
		}

		/// <summary>
		/// The name of the month; null for the culture's name.
		/// </summary>
		public string LongDescription
		{
			get { return this.longDescription; }
		}

		/// <summary>
		/// The name of the month: LongDescription, or the current culture's name of the month.
		/// </summary>
		public string LongDescriptionResolved
		{
			get { return this.longDescription ?? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName( this.month ); }
		}
	}
}
