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
		private readonly PrintManager printManager;

		protected PrintItem( Appointment appointment, PrintManager printManager )
		{
			this.appointment = appointment;
			this.printManager = printManager;
		}

		/// <summary>The appointment.</summary>
		internal Appointment Appointment
		{
			get { return this.appointment; }
		}

		/// <summary>The print manager that laid the entry out.</summary>
		internal PrintManager PrintManager
		{
			get { return this.printManager; }
		}
	}
}
