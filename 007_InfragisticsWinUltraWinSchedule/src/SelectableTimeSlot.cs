// Plain stand-in for the day view's selectable time slot.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// One time slot of a day view as an item of its selection.
	/// </summary>
	public partial class SelectableTimeSlot : ISelectableItem
	{
		private DateTime startDateTime;
		private readonly TimeSlotInterval interval;

		/// <summary>
		/// Creates the slot that starts at <paramref name="startDateTime"/>.
		/// </summary>
		public SelectableTimeSlot( DateTime startDateTime, TimeSlotInterval interval )
		{
			this.startDateTime = startDateTime;
			this.interval = interval;
		}

		/// <summary>
		/// When the slot starts.
		/// </summary>
		public DateTime StartDateTime
		{
			get { return this.startDateTime; }
		}

		/// <summary>
		/// The last minute of the slot.
		/// </summary>
		public DateTime EndDateTime
		{
			get { return this.startDateTime.AddMinutes( (int)this.interval - 1 ); }
		}

		/// <summary>
		/// Moves the slot by <paramref name="days"/> days.
		/// </summary>
		public void OffsetTimeSlot( double days )
		{
			this.startDateTime = this.startDateTime.AddDays( days );
		}
	}
}
