// Plain stand-in for the day view's visible days collection.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The days a day view shows, in date order.
	/// </summary>
	public partial class VisibleDaysCollection : CollectionBase
	{
		/// <summary>
		/// The day at <paramref name="index"/>.
		/// </summary>
		public VisibleDay this[ int index ]
		{
			get { return (VisibleDay)this.InnerList[ index ]; }
		}

		/// <summary>
		/// The day of <paramref name="date"/>, or null when it is not shown.
		/// </summary>
		public VisibleDay this[ DateTime date ]
		{
			get
			{
				int index = this.IndexOf( date );
				return index < 0 ? null : this[ index ];
			}
		}

		/// <summary>
		/// The first day shown.
		/// </summary>
		public VisibleDay FirstVisibleDay
		{
			get { return this[ 0 ]; }
		}

		/// <summary>
		/// The last day shown.
		/// </summary>
		public VisibleDay LastVisibleDay
		{
			get { return this[ this.Count - 1 ]; }
		}

		/// <summary>
		/// The index of <paramref name="day"/>, or -1 when it is not shown.
		/// </summary>
		public int GetIndexOf( VisibleDay day )
		{
			return this.InnerList.IndexOf( day );
		}

		/// <summary>
		/// The index of the day of <paramref name="date"/>, or -1 when it is not shown.
		/// </summary>
		internal int IndexOf( DateTime date )
		{
			for ( int i = 0; i < this.Count; i++ )
			{
				if ( this[ i ].Date == date.Date )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Replaces the days shown with <paramref name="days"/>.
		/// </summary>
		internal void Reset( ICollection days )
		{
			this.InnerList.Clear( );
			this.InnerList.AddRange( days );
		}
	}
}
