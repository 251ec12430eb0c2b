// Plain stand-in for a day box of the week and month views.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A day box of the week and month views: the date, then a line per appointment of the owner
	/// (or of every owner) with its start time and subject.
	/// </summary>
	internal partial class DayUIElement : UIElement
	{
		private readonly DateTime date;
		private readonly Owner owner;
		private readonly bool showActivity;

		internal DayUIElement( UIElement parent, Rectangle rect, DateTime date, Owner owner, bool showActivity ) : base( parent )
		{
			this.Rect = rect;
			this.date = date;
			this.owner = owner;
			this.showActivity = showActivity;
		}

		/// <summary>The date shown.</summary>
		internal DateTime Date
		{
			get { return this.date; }
		}

		/// <summary>The appointments shown.</summary>
		internal Appointment[] Appointments
		{
			get
			{
				UltraScheduleControlBase control = (UltraScheduleControlBase)this.Control;
				return this.showActivity ? control.CalendarInfo.GetOwnerAppointments( this.date, this.owner ) : new Appointment[ 0 ];
			}
		}

		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		protected override void DrawElement( Graphics graphics )
		{
			Font font = this.Control.Font;
			Rectangle rect = this.Rect;
			int y = rect.Y + 1;

			graphics.FillRectangle( Brushes.Gainsboro, rect.X, y, rect.Width, font.Height );
			graphics.DrawString( this.date.ToString( "ddd d MMM" ), font, Brushes.Black, rect.X + 2, y );
			y += font.Height + 1;

			foreach ( Appointment appt in this.Appointments )
			{
				if ( y + font.Height > rect.Bottom )
					break;

				graphics.DrawString( appt.StartDateTime.ToString( "t" ) + " " + appt.Subject, font, Brushes.Black, new RectangleF( rect.X + 2, y, rect.Width - 4, font.Height ) );
				y += font.Height;
			}
		}
	}
}
