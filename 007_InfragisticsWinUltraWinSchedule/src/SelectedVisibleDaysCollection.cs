// Plain stand-in for the day view's selected visible days.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The visible days of a day view that are selected as whole days.
	/// </summary>
	public partial class SelectedVisibleDaysCollection : CollectionBase
	{
		/// <summary>
		/// Selects <paramref name="day"/>.
		/// </summary>
		public void Add( VisibleDay day )
		{
			if ( !this.InnerList.Contains( day ) )
				this.InnerList.Add( day );
		}

		/// <summary>
		/// Deselects <paramref name="day"/>.
		/// </summary>
		public void Remove( VisibleDay day )
		{
			this.InnerList.Remove( day );
		}

		/// <summary>
		/// True when the day of <paramref name="date"/> is selected.
		/// </summary>
		public bool Exists( DateTime date )
		{
			foreach ( VisibleDay day in this.InnerList )
			{
				if ( day.Date == date.Date )
					return true;
			}

			return false;
		}
	}
}
