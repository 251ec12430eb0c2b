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
		private DateHeaderInfo						dateHeader;
		private int									appointmentTimeRangeWidth;
		private int									appointmentHeaderHeight;
		private int									appointmentDetailsHeight;
		private int									totalAppointmentHeight;
		private bool								isFirstInstance;
		private string								timeRange;
		private string								appointmentInfo;
		private string								description;

		internal CalendarDetailItem( Appointment appointment, PrintManager printManager ) : base( appointment )
		{
		}

		/// <summary>
		/// The date header printed above the entry, or null.
		/// </summary>
		internal DateHeaderInfo DateHeader
		{
			get
			{
				return this.dateHeader;
			}
			set
			{
				this.dateHeader = value;
			}
		}

		/// <summary>
		/// The width of the time range column.
		/// </summary>
		internal int AppointmentTimeRangeWidth
		{
			get
			{
				return this.appointmentTimeRangeWidth;
			}
			set
			{
				this.appointmentTimeRangeWidth = value;
			}
		}

		/// <summary>
		/// The height of the time range and subject line (0 for a continued description).
		/// </summary>
		internal int AppointmentHeaderHeight
		{
			get
			{
				return this.appointmentHeaderHeight;
			}
			set
			{
				this.appointmentHeaderHeight = value;
			}
		}

		/// <summary>
		/// The height of the description.
		/// </summary>
		internal int AppointmentDetailsHeight
		{
			get
			{
				return this.appointmentDetailsHeight;
			}
			set
			{
				this.appointmentDetailsHeight = value;
			}
		}

		/// <summary>
		/// The height of the whole entry.
		/// </summary>
		internal int TotalAppointmentHeight
		{
			get
			{
				return this.totalAppointmentHeight;
			}
			set
			{
				this.totalAppointmentHeight = value;
			}
		}

		/// <summary>
		/// False when the appointment was already printed on an earlier date.
		/// </summary>
		internal bool IsFirstInstance
		{
			get
			{
				return this.isFirstInstance;
			}
			set
			{
				this.isFirstInstance = value;
			}
		}

		/// <summary>
		/// The time range text.
		/// </summary>
		internal string TimeRange
		{
			get
			{
				return this.timeRange;
			}
			set
			{
				this.timeRange = value;
			}
		}

		/// <summary>
		/// The subject and location text.
		/// </summary>
		internal string AppointmentInfo
		{
			get
			{
				return this.appointmentInfo;
			}
			set
			{
				this.appointmentInfo = value;
			}
		}

		/// <summary>
		/// The description text printed.
		/// </summary>
		internal string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}
	}
}
