// Plain stand-in for the calendar's selected date ranges.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The ranges of dates selected in a calendar, in date order, with overlapping or touching
	/// ranges merged; each change is reported to the calendar.
	/// </summary>
	public partial class SelectedDateRanges : CollectionBase
	{
		private readonly UltraCalendarInfo calendarInfo;

		internal SelectedDateRanges( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// Selects the dates from <paramref name="startDate"/> to <paramref name="endDate"/>. The
		/// ranges they overlap or touch are merged with them; the range returned holds them all.
		/// </summary>
		public DateRange Add( DateTime startDate, DateTime endDate )
		{
			DateRange range = new DateRange( startDate, endDate );
			int index = 0;

			// Ranges ending more than a day before the new one are passed, the first starting more
			// than a day after it is where it goes, and those between are merged into it.
			while ( index < this.InnerList.Count )
			{
				DateRange selected = (DateRange)this.InnerList[ index ];

				if ( ( range.StartDate - selected.EndDate ).Days > 1 )
					index++;
				else if ( ( selected.StartDate - range.EndDate ).Days > 1 )
					break;
				else
				{
					range = new DateRange( selected.StartDate < range.StartDate ? selected.StartDate : range.StartDate, selected.EndDate > range.EndDate ? selected.EndDate : range.EndDate );
					this.InnerList.RemoveAt( index );
				}
			}

			this.List.Insert( index, range );
			return range;
		}

		/// <summary>
		/// Enumerates the ranges in date order.
		/// </summary>
		public new DateRangeEnumerator GetEnumerator( )
		{
			return new DateRangeEnumerator( this.InnerList );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			this.calendarInfo.OnAfterSelectedDateRangeChange( );
		}

		protected override void OnClearComplete( )
		{
			this.calendarInfo.OnAfterSelectedDateRangeChange( );
		}
	}
}
