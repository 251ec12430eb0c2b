// Plain stand-in for the calendar's selected appointments collection.
using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The appointments of a calendar that are selected.
	/// </summary>
	public partial class SelectedAppointmentsCollection : CollectionBase
	{
		/// <summary>
		/// Selects <paramref name="appointment"/>.
		/// </summary>
		public void Add( Appointment appointment )
		{
			if ( !this.InnerList.Contains( appointment ) )
				this.InnerList.Add( appointment );
		}

		/// <summary>
		/// Deselects <paramref name="appointment"/>.
		/// </summary>
		public void Remove( Appointment appointment )
		{
			this.InnerList.Remove( appointment );
		}

		/// <summary>
		/// True when <paramref name="appointment"/> is selected.
		/// </summary>
		public bool Contains( Appointment appointment )
		{
			return this.InnerList.Contains( appointment );
		}

		/// <summary>
		/// Copies the selected appointments into <paramref name="array"/> from <paramref name="index"/> on.
		/// </summary>
		public void CopyTo( Appointment[] array, int index )
		{
			this.InnerList.CopyTo( array, index );
		}
	}
}
