// Plain stand-in for the printed date header's caption formats and month choice.
using System;
using System.Collections;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Formats the captions of printed date headers and picks the months a header's calendar shows.
	/// </summary>
	internal static partial class DateHeaderFormatManager
	{
		/// <summary>
		/// The first dates of the months a date range mainly lies in, in order: every month it
		/// touches when it spans a week or less, else the months that hold a week or more of it.
		/// </summary>
		internal static DateTime[] GetPrimaryMonths( DateTime startDate, DateTime endDate )
		{
			ArrayList months = new ArrayList( );
			bool shortRange = ( endDate.Date - startDate.Date ).TotalDays < 7;
			DateTime month = new DateTime( startDate.Year, startDate.Month, 1 );

			for ( ; month <= endDate.Date; month = month.AddMonths( 1 ) )
			{
				DateTime first = month < startDate.Date ? startDate.Date : month;
				DateTime last = month.AddMonths( 1 ).AddDays( -1 ) > endDate.Date ? endDate.Date : month.AddMonths( 1 ).AddDays( -1 );

				if ( shortRange || ( last - first ).TotalDays >= 6 )
					months.Add( month );
			}

			if ( months.Count == 0 )
				months.Add( new DateTime( startDate.Year, startDate.Month, 1 ) );

			return (DateTime[])months.ToArray( typeof( DateTime ) );
		}

		/// <summary>
		/// The caption of a date range: the long date of a single day, the month of a whole
		/// month, the year of a whole year, else the first and last dates.
		/// </summary>
		internal static string GetCaption( DateTime startDate, DateTime endDate )
		{
			DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
			startDate = startDate.Date;
			endDate = endDate.Date;

			if ( startDate == endDate )
				return startDate.ToString( format.LongDatePattern );

			if ( startDate.Day == 1 && startDate.Month == 1 && endDate == startDate.AddYears( 1 ).AddDays( -1 ) )
				return startDate.Year.ToString( );

			if ( startDate.Day == 1 && endDate == startDate.AddMonths( 1 ).AddDays( -1 ) )
				return startDate.ToString( format.YearMonthPattern );

			return string.Format( "{0} - {1} {2}", startDate.ToString( format.MonthDayPattern ), endDate.ToString( format.MonthDayPattern ), endDate.Year );
		}
	}
}
