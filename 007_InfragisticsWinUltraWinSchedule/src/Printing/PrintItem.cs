// Plain stand-in for an appointment entry of a printed page.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// An appointment's entry of a printed page (a calendar details entry or a memo item).
	/// </summary>
	internal abstract partial class PrintItem
	{
		private readonly Appointment appointment;

		protected PrintItem( Appointment appointment )
		{
			this.appointment = appointment;
		}

		/// <summary>The appointment.</summary>
		internal Appointment Appointment
		{
			get { return this.appointment; }
		}
	}
}
