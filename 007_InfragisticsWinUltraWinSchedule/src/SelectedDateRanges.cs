// Plain stand-in for the calendar's selected date ranges.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The ranges of dates selected in a calendar; each change is reported to the calendar.
	/// </summary>
	public partial class SelectedDateRanges : CollectionBase
	{
		private readonly UltraCalendarInfo calendarInfo;

		internal SelectedDateRanges( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// Selects the dates from <paramref name="startDate"/> to <paramref name="endDate"/>.
		/// </summary>
		public DateRange Add( DateTime startDate, DateTime endDate )
		{
			DateRange range = new DateRange( startDate, endDate );
			this.List.Add( range );
			return range;
		}

		/// <summary>
		/// Enumerates the ranges in the order they were selected.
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
