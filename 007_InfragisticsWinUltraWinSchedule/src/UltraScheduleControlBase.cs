// Plain stand-in for the base class of the schedule controls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Base class of the schedule controls: a control that shows the data of an
	/// <see cref="UltraCalendarInfo"/>.
	/// </summary>
	public abstract partial class UltraScheduleControlBase : UltraControlBase
	{
		private UltraCalendarInfo calendarInfo;

		/// <summary>
		/// The calendar whose data the control shows; a control with none set creates its own.
		/// </summary>
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( null == this.calendarInfo )
				{
					this.calendarInfo = new UltraCalendarInfo( );
					this.OnCalendarInfoChanged( null );
				}

				return this.calendarInfo;
			}
			set
			{
				if ( value == this.calendarInfo )
					return;

				UltraCalendarInfo oldCalendarInfo = this.calendarInfo;
				this.calendarInfo = value;
				this.OnCalendarInfoChanged( oldCalendarInfo );
			}
		}

		/// <summary>
		/// Called after <see cref="CalendarInfo"/> changed, with the calendar it held before.
		/// </summary>
		protected virtual void OnCalendarInfoChanged( UltraCalendarInfo oldCalendarInfo )
		{
		}
	}
}
