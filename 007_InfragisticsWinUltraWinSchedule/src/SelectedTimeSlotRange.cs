// Plain stand-in for the day view's selected time slot range.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The range of time slots selected in a day view. It keeps the ends in the order the user
	/// selected them; StartDateTime and EndDateTime give them in time order.
	/// </summary>
	public partial class SelectedTimeSlotRange
	{
		private readonly UltraDayView dayView;
		private DateTime startAsSelectedByUser;
		private DateTime endAsSelectedByUser;

		/// <summary>
		/// Creates the range selected from <paramref name="startDateTime"/> to <paramref name="endDateTime"/>.
		/// </summary>
		public SelectedTimeSlotRange( UltraDayView dayView, DateTime startDateTime, DateTime endDateTime )
		{
			this.dayView = dayView;
			this.startAsSelectedByUser = startDateTime;
			this.endAsSelectedByUser = endDateTime;
		}

		/// <summary>
		/// The earlier end of the range.
		/// </summary>
		public DateTime StartDateTime
		{
			get { return this.startAsSelectedByUser <= this.endAsSelectedByUser ? this.startAsSelectedByUser : this.endAsSelectedByUser; }
		}

		/// <summary>
		/// The later end of the range.
		/// </summary>
		public DateTime EndDateTime
		{
			get { return this.startAsSelectedByUser <= this.endAsSelectedByUser ? this.endAsSelectedByUser : this.startAsSelectedByUser; }
		}

		/// <summary>
		/// The end the selection started from.
		/// </summary>
		public DateTime StartDateTimeAsSelectedByUser
		{
			get { return this.startAsSelectedByUser; }
		}

		/// <summary>
		/// The end the selection was extended to.
		/// </summary>
		public DateTime EndDateTimeAsSelectedByUser
		{
			get { return this.endAsSelectedByUser; }
		}

		/// <summary>
		/// The index within its day of the time slot that holds StartDateTime.
		/// </summary>
		public int StartDateTimeSlotIndex
		{
			get { return this.dayView.GetTimeSlotIndex( this.StartDateTime ); }
		}

		/// <summary>
		/// The index of the time slot the selection started from.
		/// </summary>
		public int StartDateTimeSlotIndexAsSelectedByUser
		{
			get { return this.dayView.GetTimeSlotIndex( this.startAsSelectedByUser ); }
		}

		/// <summary>
		/// The index of the time slot the selection was extended to.
		/// </summary>
		public int EndDateTimeSlotIndexAsSelectedByUser
		{
			get { return this.dayView.GetTimeSlotIndex( this.endAsSelectedByUser ); }
		}

		/// <summary>
		/// True when <paramref name="dateTime"/> lies in the range.
		/// </summary>
		public bool Contains( DateTime dateTime )
		{
			return dateTime >= this.StartDateTime && dateTime <= this.EndDateTime;
		}

		/// <summary>
		/// Returns a copy of the range.
		/// </summary>
		public SelectedTimeSlotRange Clone( )
		{
			return (SelectedTimeSlotRange)this.MemberwiseClone( );
		}

		/// <summary>
		/// Moves both ends by <paramref name="days"/> days.
		/// </summary>
		public void OffsetStartAndEndDates( double days )
		{
			this.startAsSelectedByUser = this.startAsSelectedByUser.AddDays( days );
			this.endAsSelectedByUser = this.endAsSelectedByUser.AddDays( days );
		}
	}
}
