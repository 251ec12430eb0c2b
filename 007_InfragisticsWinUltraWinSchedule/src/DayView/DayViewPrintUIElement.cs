// Plain stand-in for the day view's printed layout.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.Printing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The layout of a day view set up for printing: a time ruler, then a column per visible day
	/// (per day and owner of the page when grouped) with its headers, all day events and the time
	/// slots from the first visible one, each TimeSlotHeight high; an appointment is a box over
	/// the slots of its time.
	/// </summary>
	internal partial class DayViewPrintUIElement : UIElement
	{
		internal const int TimeRulerWidth = 50;

		private readonly UltraDayView dayView;

		internal DayViewPrintUIElement( UltraDayView dayView ) : base( null )
		{
			this.dayView = dayView;
		}

		public override Control Control
		{
			get { return this.dayView; }
		}

		protected override void PositionChildElements( )
		{
			this.ChildElements.Clear( );

			UltraDayView dv = this.dayView;
			Rectangle rect = this.Rect;
			Font font = dv.Font;
			int interval = (int)dv.TimeSlotInterval;
			int slotHeight = dv.TimeSlotHeight;
			int dayHeaderHeight = dv.ShowDayHeader ? dv.DayHeaderHeightMinimum : 0;
			int ownerHeaderHeight = dv.OwnerHeaderHeight;
			int allDayHeight = dv.HeadingAreaHeight - dayHeaderHeight - ownerHeaderHeight;
			int slotsTop = rect.Y + dv.HeadingAreaHeight;
			int slotCount = Math.Max( 0, Math.Min( ( rect.Bottom - slotsTop ) / slotHeight, dv.TimeSlotsPerDay - dv.FirstVisibleTimeSlotIndex ) );
			DateTime firstSlotTime = DateTime.MinValue.AddMinutes( dv.FirstVisibleTimeSlotIndex * interval );

			for ( int row = 0; row < slotCount; row++ )
				TextUIElement.Add( this, new Rectangle( rect.X, slotsTop + row * slotHeight, TimeRulerWidth, slotHeight ), firstSlotTime.AddMinutes( row * interval ).ToString( "t" ), font, Brushes.Gainsboro, UIElementBorderStyle.Solid );

			// the columns, owners inner when grouped by date and outer when grouped by owner
			ArrayList columns = new ArrayList( );
			Owner[] owners = this.Owners;

			if ( dv.GroupingStyle == DayViewGroupingStyle.DateWithinOwner )
			{
				foreach ( Owner owner in owners )
					foreach ( VisibleDay day in dv.VisibleDays )
						columns.Add( new object[] { day.Date, owner } );
			}
			else
			{
				foreach ( VisibleDay day in dv.VisibleDays )
					foreach ( Owner owner in owners )
						columns.Add( new object[] { day.Date, owner } );
			}

			int width = ( rect.Width - TimeRulerWidth ) / Math.Max( 1, columns.Count );

			for ( int c = 0; c < columns.Count; c++ )
			{
				DateTime date = (DateTime)( (object[])columns[ c ] )[ 0 ];
				Owner owner = (Owner)( (object[])columns[ c ] )[ 1 ];
				int x = rect.X + TimeRulerWidth + c * width;
				int y = rect.Y;

				if ( dayHeaderHeight > 0 )
					TextUIElement.Add( this, new Rectangle( x, y, width, dayHeaderHeight ), date.ToString( "ddd d MMM" ), font, Brushes.Gainsboro, UIElementBorderStyle.Solid );

				if ( ownerHeaderHeight > 0 )
					TextUIElement.Add( this, new Rectangle( x, y + dayHeaderHeight, width, ownerHeaderHeight ), owner.NameResolved, font, Brushes.LightSteelBlue, UIElementBorderStyle.Solid );

				Appointment[] appointments = dv.CalendarInfo.GetOwnerAppointments( date, owner );
				string allDay = "";

				for ( int row = 0; row < slotCount; row++ )
					TextUIElement.Add( this, new Rectangle( x, slotsTop + row * slotHeight, width, slotHeight ), null, font, null, UIElementBorderStyle.Solid );

				foreach ( Appointment appt in appointments )
				{
					if ( appt.AllDayEvent || appt.IsMultiDay )
					{
						allDay += ( allDay.Length > 0 ? ", " : "" ) + appt.Subject;
						continue;
					}

					DateTime start = appt.StartDateTime;
					double top = ( start - date - firstSlotTime.TimeOfDay ).TotalMinutes / interval * slotHeight;
					double height = Math.Max( slotHeight, ( appt.EndDateTime - appt.StartDateTime ).TotalMinutes / interval * slotHeight );
					Rectangle box = Rectangle.Intersect( new Rectangle( x + TimeSlotUIElement.COLOR_BAR_WIDTH, slotsTop + (int)top, width - TimeSlotUIElement.COLOR_BAR_WIDTH, (int)height ),
						new Rectangle( x, slotsTop, width, slotCount * slotHeight ) );

					if ( box.Height > 0 )
						TextUIElement.Add( this, box, start.ToString( "t" ) + " " + appt.Subject, font, Brushes.LightYellow, UIElementBorderStyle.Solid );
				}

				if ( allDayHeight > 0 )
					TextUIElement.Add( this, new Rectangle( x, y + dayHeaderHeight + ownerHeaderHeight, width, allDayHeight ), allDay, font, Brushes.White, UIElementBorderStyle.Solid );
			}
		}

		protected override void DrawElement( Graphics graphics )
		{
			graphics.FillRectangle( Brushes.White, this.Rect );
		}

		// the owners of the columns: null (every owner in one column) when not grouped, else the
		// owners of the page being printed
		private Owner[] Owners
		{
			get
			{
				UltraSchedulePrintControl printControl = this.dayView.Parent as UltraSchedulePrintControl;

				if ( this.dayView.GroupingStyle == DayViewGroupingStyle.NoGrouping || null == printControl )
					return new Owner[] { null };

				return printControl.PrintManager.OwnersInPage;
			}
		}
	}
}
