// Stand-in for the month view's base class: the weeks, owners and activity dates a printed
// month page shows, laid out as a grid of day boxes.
using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A view of whole weeks: a row per week, a column per visible day of the week (Saturday and
	/// Sunday sharing one when weekends are compressed), a block of rows per owner in view.
	/// </summary>
	public abstract partial class UltraMonthViewSingleBase : UltraScheduleControlBase
	{
		private readonly ViewUIElement element;
		private DateTime firstDate = DateTime.Today;
		private int visibleWeeks = 5;
		private WeekDisplayMode weekDisplayMode = WeekDisplayMode.AllVisibleDays;
		private DateTime earliestActivityDateToDisplay = DateTime.MinValue;
		private DateTime latestActivityDateToDisplay = DateTime.MaxValue;
		private bool compressWeekends;

		/// <summary>
		/// Creates the view.
		/// </summary>
		protected UltraMonthViewSingleBase( )
		{
			this.element = new ViewUIElement( this );
		}

		protected override UIElement ControlUIElement
		{
			get { return this.element; }
		}

		/// <summary>The number of weeks shown.</summary>
		public int VisibleWeeks
		{
			get { return this.visibleWeeks; }
			set { this.visibleWeeks = Math.Max( 1, value ); this.element.DirtyChildElements( false ); }
		}

		/// <summary>Which days of each week are shown.</summary>
		public WeekDisplayMode WeekDisplayMode
		{
			get { return this.weekDisplayMode; }
			set { this.weekDisplayMode = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>No appointments are shown on dates before this one.</summary>
		public DateTime EarliestActivityDateToDisplay
		{
			get { return this.earliestActivityDateToDisplay; }
			set { this.earliestActivityDateToDisplay = value.Date; this.element.DirtyChildElements( false ); }
		}

		/// <summary>No appointments are shown on dates after this one.</summary>
		public DateTime LatestActivityDateToDisplay
		{
			get { return this.latestActivityDateToDisplay; }
			set { this.latestActivityDateToDisplay = value.Date; this.element.DirtyChildElements( false ); }
		}

		/// <summary>True to show Saturday and Sunday in one column.</summary>
		public bool CompressWeekends
		{
			get { return this.compressWeekends; }
			set { this.compressWeekends = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>
		/// Scrolls the view so that its first week is the one holding <paramref name="date"/>.
		/// </summary>
		public void ScrollDayIntoView( DateTime date, bool invalidate )
		{
			this.firstDate = this.GetFirstVisibleDateInWeekFromDate( date );
			this.element.DirtyChildElements( invalidate );
		}

		internal override void PositionViewElements( UIElement element )
		{
			Rectangle rect = element.Rect;
			Font font = this.Font;

			// the columns as day offsets from each week's first date
			ArrayList columns = new ArrayList( );
			foreach ( DateTime date in this.GetDatesToDisplay( this.firstDate, this.weekDisplayMode ) )
			{
				int offset = ( date - this.firstDate ).Days;
				int[] weekend = null;

				if ( this.compressWeekends && ( date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday ) )
				{
					foreach ( int[] column in columns )
					{
						System.DayOfWeek day = this.firstDate.AddDays( column[ 0 ] ).DayOfWeek;
						if ( column.Length == 1 && day != date.DayOfWeek && ( day == System.DayOfWeek.Saturday || day == System.DayOfWeek.Sunday ) )
							weekend = column;
					}
				}

				if ( null != weekend )
					columns[ columns.IndexOf( weekend ) ] = new int[] { weekend[ 0 ], offset };
				else
					columns.Add( new int[] { offset } );
			}

			if ( columns.Count == 0 )
				return;

			int width = rect.Width / columns.Count;
			int top = rect.Y + font.Height + 4;

			for ( int c = 0; c < columns.Count; c++ )
			{
				string name = "";
				foreach ( int offset in (int[])columns[ c ] )
					name += ( name.Length > 0 ? "/" : "" ) + this.firstDate.AddDays( offset ).ToString( "ddd" );

				TextUIElement.Add( element, new Rectangle( rect.X + c * width, rect.Y, width, top - rect.Y ), name, font, Brushes.Gainsboro, UIElementBorderStyle.Solid );
			}

			Owner[] owners = this.OwnersInView;
			int blockHeight = ( rect.Bottom - top ) / Math.Max( 1, owners.Length );

			foreach ( Owner owner in owners )
			{
				int y = top;

				if ( null != owner )
				{
					TextUIElement.Add( element, new Rectangle( rect.X, y, width * columns.Count, font.Height + 4 ), owner.NameResolved, font, Brushes.LightSteelBlue, UIElementBorderStyle.Solid );
					y += font.Height + 4;
				}

				int rowHeight = ( top + blockHeight - y ) / this.visibleWeeks;

				for ( int week = 0; week < this.visibleWeeks; week++ )
				{
					for ( int c = 0; c < columns.Count; c++ )
					{
						int[] offsets = (int[])columns[ c ];

						for ( int i = 0; i < offsets.Length; i++ )
						{
							DateTime date = this.firstDate.AddDays( week * 7 + offsets[ i ] );
							bool showActivity = date >= this.earliestActivityDateToDisplay && date <= this.latestActivityDateToDisplay;
							Rectangle cell = new Rectangle( rect.X + c * width, y + week * rowHeight + i * rowHeight / offsets.Length, width, rowHeight / offsets.Length );

							element.ChildElements.Add( new DayUIElement( element, cell, date, owner, showActivity ) );
						}
					}
				}

				top += blockHeight;
			}
		}
	}
}
