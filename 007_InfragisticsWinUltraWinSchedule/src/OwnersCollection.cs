// Plain stand-in for the calendar's owners collection.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The owners of a calendar, and the unassigned owner of the appointments that have none.
	/// </summary>
	public partial class OwnersCollection : CollectionBase
	{
		private readonly Owner unassignedOwner = new Owner( string.Empty, "(Unassigned)" );

		/// <summary>
		/// The owner of the appointments that are assigned to none.
		/// </summary>
		public Owner UnassignedOwner
		{
			get { return this.unassignedOwner; }
		}

		/// <summary>
		/// The owner at <paramref name="index"/>.
		/// </summary>
		public Owner this[ int index ]
		{
			get { return (Owner)this.InnerList[ index ]; }
		}

		/// <summary>
		/// The owner with <paramref name="key"/>, or null when there is none.
		/// </summary>
		public Owner this[ string key ]
		{
			get
			{
				foreach ( Owner owner in this.InnerList )
				{
					if ( owner.Key == key )
						return owner;
				}

				return null;
			}
		}

		/// <summary>
		/// Adds an owner.
		/// </summary>
		public Owner Add( string key, string name )
		{
			Owner owner = new Owner( key, name );
			this.InnerList.Add( owner );
			return owner;
		}
	}
}
