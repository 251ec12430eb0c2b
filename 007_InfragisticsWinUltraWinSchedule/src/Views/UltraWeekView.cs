// Stand-in for the week view control: a week of a calendar as a day box per visible day, in a
// block per owner in view.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A week view: the visible days of one week, each a box listing its appointments.
	/// </summary>
	public partial class UltraWeekView : UltraScheduleControlBase
	{
		private readonly ViewUIElement element;
		private Week visibleWeek;
		private WeekDisplayMode weekDisplayMode = WeekDisplayMode.AllVisibleDays;

		/// <summary>
		/// Creates the view.
		/// </summary>
		public UltraWeekView( )
		{
			this.element = new ViewUIElement( this );
		}

		protected override UIElement ControlUIElement
		{
			get { return this.element; }
		}

		/// <summary>The week shown (this week's when not set).</summary>
		public Week VisibleWeek
		{
			get { return this.visibleWeek ?? this.CalendarInfo.GetWeek( DateTime.Today ); }
			set { this.visibleWeek = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>Which days of the week are shown.</summary>
		public WeekDisplayMode WeekDisplayMode
		{
			get { return this.weekDisplayMode; }
			set { this.weekDisplayMode = value; this.element.DirtyChildElements( false ); }
		}

		internal override void PositionViewElements( UIElement element )
		{
			Rectangle rect = element.Rect;
			Font font = this.Font;
			DateTime[] dates = this.GetDatesToDisplay( this.VisibleWeek.FirstDate, this.weekDisplayMode );
			Owner[] owners = this.OwnersInView;
			int blockHeight = rect.Height / Math.Max( 1, owners.Length );
			int top = rect.Y;

			foreach ( Owner owner in owners )
			{
				int y = top;

				if ( null != owner )
				{
					TextUIElement.Add( element, new Rectangle( rect.X, y, rect.Width, font.Height + 4 ), owner.NameResolved, font, Brushes.LightSteelBlue, UIElementBorderStyle.Solid );
					y += font.Height + 4;
				}

				int rowHeight = ( top + blockHeight - y ) / Math.Max( 1, dates.Length );

				for ( int i = 0; i < dates.Length; i++ )
					element.ChildElements.Add( new DayUIElement( element, new Rectangle( rect.X, y + i * rowHeight, rect.Width, rowHeight ), dates[ i ], owner, true ) );

				top += blockHeight;
			}
		}
	}
}
