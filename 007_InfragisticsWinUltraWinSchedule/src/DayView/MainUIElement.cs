// Plain stand-in for the day view's main UI element and its layout.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The area of a day view under its root element: a header row naming each logical column,
	/// a column of times on the left and one <see cref="TimeSlotUIElement"/> per time slot of
	/// each logical column, scrolled to the first visible time slot.
	/// </summary>
	public partial class MainUIElement : UIElement
	{
		internal const int HeaderHeight = 20;
		internal const int TimeColumnWidth = 50;
		internal const int TimeSlotHeight = 20;

		internal MainUIElement( UIElement parent ) : base( parent )
		{
		}

		private UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		private int ColumnWidth
		{
			get { return Math.Max( 1, ( this.Rect.Width - TimeColumnWidth ) / Math.Max( 1, this.DayView.LogicalColumnCount ) ); }
		}

		protected override void PositionChildElements( )
		{
			UltraDayView dayView = this.DayView;
			int interval = (int)dayView.TimeSlotInterval;
			int width = this.ColumnWidth;

			this.ChildElements.Clear( );
			for ( int column = 0; column < dayView.LogicalColumnCount; column++ )
			{
				DateTime date = dayView.GetDateAtLogicalColumn( column );
				Owner owner = dayView.GetOwnerAtLogicalColumn( column );

				for ( int index = 0; index < dayView.TimeSlotsPerDay; index++ )
				{
					TimeSlotUIElement element = new TimeSlotUIElement( this, new SelectableTimeSlot( date.AddMinutes( index * interval ), dayView.TimeSlotInterval ), owner );
					element.Rect = new Rectangle( this.Rect.X + TimeColumnWidth + column * width,
						this.Rect.Y + HeaderHeight + ( index - dayView.FirstVisibleTimeSlotIndex ) * TimeSlotHeight, width, TimeSlotHeight );
					this.ChildElements.Add( element );
				}
			}
		}

		protected override void DrawElement( Graphics graphics )
		{
			UltraDayView dayView = this.DayView;
			Font font = dayView.Font;
			int width = this.ColumnWidth;

			graphics.FillRectangle( SystemBrushes.Control, this.Rect );

			// the headers: the date and, when grouped, the owner of each column; selected days highlighted
			for ( int column = 0; column < dayView.LogicalColumnCount; column++ )
			{
				DateTime date = dayView.GetDateAtLogicalColumn( column );
				Rectangle header = new Rectangle( this.Rect.X + TimeColumnWidth + column * width, this.Rect.Y, width, HeaderHeight );
				string text = date.ToString( "ddd d MMM" );
				if ( DayViewGroupingStyle.NoGrouping != dayView.GroupingStyle )
					text += " " + dayView.GetOwnerAtLogicalColumn( column ).NameResolved;

				if ( dayView.SelectedVisibleDays.Exists( date ) )
					graphics.FillRectangle( Brushes.LightSteelBlue, header );

				graphics.DrawRectangle( SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1 );
				graphics.DrawString( text, font, SystemBrushes.ControlText, header );
			}

			// the time of each visible time slot
			for ( int row = 0; row < dayView.TotalVisibleTimeSlots; row++ )
			{
				int index = dayView.FirstVisibleTimeSlotIndex + row;
				DateTime time = DateTime.MinValue.AddMinutes( index * (int)dayView.TimeSlotInterval );
				graphics.DrawString( time.ToString( "HH:mm" ), font, SystemBrushes.ControlText, this.Rect.X + 2, this.Rect.Y + HeaderHeight + row * TimeSlotHeight + 2 );
			}
		}
	}
}
