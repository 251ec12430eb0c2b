// Stand-in for the multi-month calendar control: a grid of small month calendars whose dates
// with appointments (of the owners it is filtered by) are printed bold.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Small month calendars, MonthDimensions wide and high, from FirstMonth on.
	/// </summary>
	public partial class UltraMonthViewMulti : UltraScheduleControlBase
	{
		private readonly ViewUIElement element;
		private Month firstMonth;
		private Size monthDimensions = new Size( 1, 1 );
		private ResizeMode resizeMode = ResizeMode.UseControlSize;
		private string[] filteredByOwnerKeys;

		/// <summary>
		/// Creates the view.
		/// </summary>
		public UltraMonthViewMulti( )
		{
			this.element = new ViewUIElement( this );
		}

		protected override UIElement ControlUIElement
		{
			get { return this.element; }
		}

		/// <summary>The first month shown (this month when not set).</summary>
		public Month FirstMonth
		{
			get { return this.firstMonth ?? this.CalendarInfo.GetMonth( DateTime.Today ); }
			set { this.firstMonth = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>The months shown across and down (with ResizeMode UseMonthDimensions).</summary>
		public Size MonthDimensions
		{
			get { return this.monthDimensions; }
			set { this.monthDimensions = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>Whether the months shown follow MonthDimensions or the control's size.</summary>
		public ResizeMode ResizeMode
		{
			get { return this.resizeMode; }
			set { this.resizeMode = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>The keys of the owners whose appointments mark dates; null for every owner.</summary>
		public string[] FilteredByOwnerKeys
		{
			get { return this.filteredByOwnerKeys; }
			set { this.filteredByOwnerKeys = value; this.element.DirtyChildElements( false ); }
		}

		/// <summary>
		/// The size that shows <paramref name="columns"/> by <paramref name="rows"/> months.
		/// </summary>
		public Size GetControlSize( int columns, int rows )
		{
			Size month = this.MonthSize;
			return new Size( month.Width * columns, month.Height * rows );
		}

		// a month: a title row, a weekday row and six week rows of seven cells
		private Size MonthSize
		{
			get { return new Size( 7 * this.Font.Height * 2 + 8, 8 * ( this.Font.Height + 2 ) + 8 ); }
		}

		internal override void DrawView( UIElement element, Graphics graphics )
		{
			Size month = this.MonthSize;
			Size dimensions = this.resizeMode == ResizeMode.UseMonthDimensions ? this.monthDimensions
				: new Size( Math.Max( 1, element.Rect.Width / month.Width ), Math.Max( 1, element.Rect.Height / month.Height ) );

			using ( Font bold = new Font( this.Font, FontStyle.Bold ) )
			{
				for ( int i = 0; i < dimensions.Width * dimensions.Height; i++ )
				{
					Point origin = new Point( element.Rect.X + i % dimensions.Width * month.Width + 4, element.Rect.Y + i / dimensions.Width * month.Height + 4 );
					this.DrawMonth( graphics, this.FirstMonth.FirstDate.AddMonths( i ), origin, bold );
				}
			}
		}

		private void DrawMonth( Graphics graphics, DateTime first, Point origin, Font bold )
		{
			int cellWidth = this.Font.Height * 2, cellHeight = this.Font.Height + 2;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			DateTime weekStart = calendarInfo.GetWeek( first ).FirstDate;

			graphics.DrawString( first.ToString( "MMMM yyyy" ), bold, Brushes.Black, origin );

			for ( int i = 0; i < 7; i++ )
				graphics.DrawString( weekStart.AddDays( i ).ToString( "ddd" ).Substring( 0, 2 ), this.Font, Brushes.Gray, origin.X + i * cellWidth, origin.Y + cellHeight );

			for ( DateTime date = first; date.Month == first.Month; date = date.AddDays( 1 ) )
			{
				int cell = ( date - weekStart ).Days;
				graphics.DrawString( date.Day.ToString( ), this.HasActivity( date ) ? bold : this.Font, Brushes.Black,
					origin.X + cell % 7 * cellWidth, origin.Y + ( cell / 7 + 2 ) * cellHeight );
			}
		}

		private bool HasActivity( DateTime date )
		{
			foreach ( Appointment appt in this.CalendarInfo.GetAppointmentsInRange( date, date ) )
			{
				if ( null == this.filteredByOwnerKeys || Array.IndexOf( this.filteredByOwnerKeys, appt.Owner.Key ) >= 0 )
					return true;
			}

			return false;
		}
	}
}
