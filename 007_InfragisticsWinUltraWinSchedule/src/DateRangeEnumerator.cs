// Plain stand-in for the enumerator of the calendar's selected date ranges.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Enumerates date ranges.
	/// </summary>
	public partial class DateRangeEnumerator : IEnumerator
	{
		private readonly IEnumerator inner;

		internal DateRangeEnumerator( IEnumerable ranges )
		{
			this.inner = ranges.GetEnumerator( );
		}

		/// <summary>
		/// The current range.
		/// </summary>
		public DateRange Current
		{
			get { return (DateRange)this.inner.Current; }
		}

		object IEnumerator.Current
		{
			get { return this.inner.Current; }
		}

		/// <summary>
		/// Moves to the next range; false after the last.
		/// </summary>
		public bool MoveNext( )
		{
			return this.inner.MoveNext( );
		}

		/// <summary>
		/// Moves back before the first range.
		/// </summary>
		public void Reset( )
		{
			this.inner.Reset( );
		}
	}
}
