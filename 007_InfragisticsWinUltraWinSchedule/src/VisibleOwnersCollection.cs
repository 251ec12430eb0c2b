// Plain stand-in for the calendar's collection of the owners the schedule controls show.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The owners of a calendar, in order (every owner is visible); the unassigned owner alone when
	/// the calendar has none.
	/// </summary>
	public partial class VisibleOwnersCollection : CollectionBase
	{
		internal VisibleOwnersCollection( OwnersCollection owners )
		{
			foreach ( Owner owner in owners )
				this.InnerList.Add( owner );

			if ( this.Count == 0 )
				this.InnerList.Add( owners.UnassignedOwner );
		}

		/// <summary>
		/// The visible owner at <paramref name="index"/>.
		/// </summary>
		public Owner this[ int index ]
		{
			get { return (Owner)this.InnerList[ index ]; }
		}

		/// <summary>
		/// The index of <paramref name="owner"/>, or -1 when it is not one of them.
		/// </summary>
		public int IndexOf( Owner owner )
		{
			return this.InnerList.IndexOf( owner );
		}
	}
}
