// Plain stand-in for the day view's time slot UI element.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// One time slot of one logical column of a day view. It draws the slot, selected or not, and
	/// the appointments of its owner that take its time.
	/// </summary>
	public partial class TimeSlotUIElement : UIElement
	{
		private readonly SelectableTimeSlot timeSlot;
		private readonly Owner owner;

		internal TimeSlotUIElement( UIElement parent, SelectableTimeSlot timeSlot, Owner owner ) : base( parent )
		{
			this.timeSlot = timeSlot;
			this.owner = owner;
		}

		/// <summary>
		/// The time slot as an item of the day view's selection.
		/// </summary>
		public ISelectableItem SelectableItem
		{
			get { return this.timeSlot; }
		}

		/// <summary>
		/// The owner of the slot's column.
		/// </summary>
		public Owner Owner
		{
			get { return this.owner; }
		}

		/// <summary>
		/// True when <paramref name="appointment"/> takes time in this slot and, when the day view
		/// groups by owner, belongs to the slot's owner.
		/// </summary>
		internal bool HoldsAppointment( Appointment appointment )
		{
			UltraDayView dayView = (UltraDayView)this.Control;

			return appointment.StartDateTime <= this.timeSlot.EndDateTime
				&& appointment.EndDateTime > this.timeSlot.StartDateTime
				&& ( DayViewGroupingStyle.NoGrouping == dayView.GroupingStyle || appointment.Owner == this.owner );
		}

		protected override void DrawElement( Graphics graphics )
		{
			UltraDayView dayView = (UltraDayView)this.Control;
			Rectangle rect = this.Rect;

			// slots scrolled above the first visible one lie under the header
			if ( rect.Top < this.Parent.Rect.Top + MainUIElement.HeaderHeight )
				return;

			bool selected = dayView.SelectedTimeSlotRange.Contains( this.timeSlot.StartDateTime )
				&& ( DayViewGroupingStyle.NoGrouping == dayView.GroupingStyle || this.owner == dayView.ActiveOwner );

			graphics.FillRectangle( selected ? SystemBrushes.Highlight : Brushes.White, rect );
			graphics.DrawRectangle( Pens.LightGray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1 );

			foreach ( Appointment appt in dayView.CalendarInfo.Appointments )
			{
				if ( !this.HoldsAppointment( appt ) )
					continue;

				Rectangle band = new Rectangle( rect.X + 6, rect.Y, rect.Width - 8, rect.Height );
				graphics.FillRectangle( Brushes.LightYellow, band );
				graphics.FillRectangle( dayView.CalendarInfo.SelectedAppointments.Contains( appt ) ? Brushes.Blue : Brushes.Gray, rect.X + 2, rect.Y, 4, rect.Height );

				if ( appt.StartDateTime >= this.timeSlot.StartDateTime )
					graphics.DrawString( appt.StartDateTime.ToString( "HH:mm" ) + " " + appt.Subject, dayView.Font, Brushes.Black, band );
			}
		}
	}
}
