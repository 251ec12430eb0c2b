// Plain stand-in for a calendar details entry of a printed page.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// One appointment entry of a calendar details page, as the print manager measured it: the
	/// date header above it (for a date's first entry), its time range, subject and location, and
	/// the description (or the part of it that fits).
	/// </summary>
	internal partial class CalendarDetailItem : PrintItem
	{
		internal CalendarDetailItem( Appointment appointment, PrintManager printManager ) : base( appointment )
		{
		}

		/// <summary>The date header printed above the entry, or null.</summary>
		internal DateHeaderInfo DateHeader { get; set; }

		/// <summary>The width of the time range column.</summary>
		internal int AppointmentTimeRangeWidth { get; set; }

		/// <summary>The height of the time range and subject line (0 for a continued description).</summary>
		internal int AppointmentHeaderHeight { get; set; }

		/// <summary>The height of the description.</summary>
		internal int AppointmentDetailsHeight { get; set; }

		/// <summary>The height of the whole entry.</summary>
		internal int TotalAppointmentHeight { get; set; }

		/// <summary>False when the appointment was already printed on an earlier date.</summary>
		internal bool IsFirstInstance { get; set; }

		/// <summary>The time range text.</summary>
		internal string TimeRange { get; set; }

		/// <summary>The subject and location text.</summary>
		internal string AppointmentInfo { get; set; }

		/// <summary>The description text printed.</summary>
		internal string Description { get; set; }
	}
}
