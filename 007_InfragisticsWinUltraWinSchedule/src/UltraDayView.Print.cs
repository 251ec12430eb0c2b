// Stand-in for the day view's printing members: the in-view column and group counts the print
// job reads, the sizes it sets, and the layout a day view set up for printing draws.
using System;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraDayView : IUltraControlElement
	{
		private int preferredInViewColumnCount;
		private int preferredInViewGroupCount;
		private int minimumColumnWidth = 40;
		private int minimumTimeSlotHeight;
		private int minimumHeadingAreaHeight;
		private bool showDayHeader = true;
		private AllDayEventManager allDayEventManager;
		private DayViewPrintUIElement printUIElement;

		#region Properties

		/// <summary>The columns to show at once; 0 lets the view decide.</summary>
		public int PreferredInViewColumnCount
		{
			get { return this.preferredInViewColumnCount; }
			set { this.preferredInViewColumnCount = Math.Max( 0, value ); }
		}

		/// <summary>The groups (dates or owners) to show at once; 0 lets the view decide.</summary>
		public int PreferredInViewGroupCount
		{
			get { return this.preferredInViewGroupCount; }
			set { this.preferredInViewGroupCount = Math.Max( 0, value ); }
		}

		/// <summary>The narrowest a column may be; fewer columns are shown when they don't fit.</summary>
		public int MinimumColumnWidth
		{
			get { return this.minimumColumnWidth; }
			set { this.minimumColumnWidth = Math.Max( 1, value ); }
		}

		/// <summary>The least height of a time slot.</summary>
		public int MinimumTimeSlotHeight
		{
			get { return this.minimumTimeSlotHeight; }
			set { this.minimumTimeSlotHeight = value; }
		}

		/// <summary>The least height of the area above the time slots.</summary>
		public int MinimumHeadingAreaHeight
		{
			get { return this.minimumHeadingAreaHeight; }
			set { this.minimumHeadingAreaHeight = value; }
		}

		/// <summary>True to show each column's date above it.</summary>
		public bool ShowDayHeader
		{
			get { return this.showDayHeader; }
			set { this.showDayHeader = value; }
		}

		/// <summary>The height of a time slot: a line of the font, or MinimumTimeSlotHeight.</summary>
		public int TimeSlotHeight
		{
			get { return Math.Max( this.minimumTimeSlotHeight, this.Font.Height + 2 ); }
		}

		/// <summary>The height of a day header.</summary>
		public int DayHeaderHeightMinimum
		{
			get { return this.Font.Height + 4; }
		}

		/// <summary>The height of the owner headers; 0 when the owners aren't grouped.</summary>
		public int OwnerHeaderHeight
		{
			get { return this.GroupingStyle == DayViewGroupingStyle.NoGrouping ? 0 : this.Font.Height + 4; }
		}

		/// <summary>
		/// The height of the area above the time slots: the day and owner headers and the all day
		/// event area, or MinimumHeadingAreaHeight.
		/// </summary>
		public int HeadingAreaHeight
		{
			get
			{
				int height = ( this.showDayHeader ? this.DayHeaderHeightMinimum : 0 ) + this.OwnerHeaderHeight + this.AllDayEventManager.AllDayEventAreaHeight;
				return Math.Max( this.minimumHeadingAreaHeight, height );
			}
		}

		/// <summary>The all day event area.</summary>
		public AllDayEventManager AllDayEventManager
		{
			get
			{
				if ( null == this.allDayEventManager )
					this.allDayEventManager = new AllDayEventManager( this );

				return this.allDayEventManager;
			}
		}

		/// <summary>The groups shown at once (see <see cref="InViewColumnCount"/>).</summary>
		public int InViewGroupCount
		{
			get
			{
				int groups, columns;
				this.GetInViewCounts( out groups, out columns );
				return groups;
			}
		}

		/// <summary>
		/// The columns shown at once: the preferred counts, or a column per visible day (times the
		/// owners when grouped), fewer when they don't fit at MinimumColumnWidth.
		/// </summary>
		public int InViewColumnCount
		{
			get
			{
				int groups, columns;
				this.GetInViewCounts( out groups, out columns );
				return columns;
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Shows <paramref name="dates"/> and lays the view out for printing from then on.
		/// </summary>
		public void InitializeVisibleDays( DateTime[] dates )
		{
			this.ReloadVisibleDays( true, true, dates );

			if ( null == this.printUIElement )
				this.printUIElement = new DayViewPrintUIElement( this );
		}

		/// <summary>
		/// The root element: the print layout once the view was set up for printing.
		/// </summary>
		UIElement IUltraControlElement.MainUIElement
		{
			get
			{
				if ( null == this.printUIElement )
					return this.UIElement;

				this.printUIElement.Rect = this.ClientRectangle;
				this.printUIElement.DirtyChildElements( false );
				return this.printUIElement;
			}
		}

		private void GetInViewCounts( out int groups, out int columns )
		{
			int days = Math.Max( 1, this.VisibleDays.Count );
			int owners = this.GroupingStyle == DayViewGroupingStyle.NoGrouping ? 1 : this.CalendarInfo.VisibleOwners.Count;
			int perGroup = this.GroupingStyle == DayViewGroupingStyle.DateWithinOwner ? days : owners;
			int fit = Math.Max( 1, ( this.Width - DayViewPrintUIElement.TimeRulerWidth ) / this.minimumColumnWidth );

			groups = this.preferredInViewGroupCount > 0 ? this.preferredInViewGroupCount
				: ( this.GroupingStyle == DayViewGroupingStyle.DateWithinOwner ? owners : days );
			columns = this.preferredInViewColumnCount > 0 ? this.preferredInViewColumnCount : groups * perGroup;

			if ( columns > fit )
			{
				groups = Math.Max( 1, Math.Min( groups, fit / perGroup ) );
				columns = fit >= perGroup ? groups * perGroup : fit;
			}
		}

		#endregion // Methods
	}
}
