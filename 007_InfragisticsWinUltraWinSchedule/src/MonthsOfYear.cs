// Plain stand-in for the calendar's months of the year.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The settings of the twelve months of the year, by month number.
	/// </summary>
	public partial class MonthsOfYear
	{
		private readonly MonthOfYear[] months = new MonthOfYear[ 12 ];

		internal MonthsOfYear( )
		{
			for ( int i = 0; i < this.months.Length; i++ )
				this.months[ i ] = new MonthOfYear( i + 1 );
		}

		/// <summary>
		/// The settings of month <paramref name="month"/> (1 to 12).
		/// </summary>
		public MonthOfYear this[ int month ]
		{
			get { return this.months[ month - 1 ]; }
		}
	}
}
