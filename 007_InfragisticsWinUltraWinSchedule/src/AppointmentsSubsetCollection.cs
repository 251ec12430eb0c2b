// Plain stand-in for the calendar's collection of the appointments of some dates.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The appointments of a calendar that fall in some dates (a day's, or a range's), ordered by
	/// start.
	/// </summary>
	public partial class AppointmentsSubsetCollection : ReadOnlyCollectionBase
	{
		internal AppointmentsSubsetCollection( ICollection appointments )
		{
			this.InnerList.AddRange( appointments );
		}

		/// <summary>
		/// The appointment at <paramref name="index"/>.
		/// </summary>
		public Appointment this[ int index ]
		{
			get { return (Appointment)this.InnerList[ index ]; }
		}

		/// <summary>
		/// The appointments as an array.
		/// </summary>
		public Appointment[] All
		{
			get { return (Appointment[])this.InnerList.ToArray( typeof( Appointment ) ); }
		}

		/// <summary>
		/// Copies the appointments into <paramref name="array"/> from <paramref name="index"/>.
		/// </summary>
		public void CopyTo( Array array, int index )
		{
			this.InnerList.CopyTo( array, index );
		}
	}
}
