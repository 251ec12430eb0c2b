// Plain stand-in for the rest of the day view control: the state, events and members its keyboard
// actions (UltraDayView.cs) use, and a simple layout of one column per visible day (or per day and
// owner when grouped).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraDayView
	{
		#region Private Members

		private readonly DayViewUIElement controlUIElement;
		private readonly VisibleDaysCollection visibleDays = new VisibleDaysCollection( );
		private readonly SelectedVisibleDaysCollection selectedVisibleDays = new SelectedVisibleDaysCollection( );
		private VisibleDay visibleDayPivot;
		private VisibleDay firstVisibleDaySelected;
		private VisibleDay lastVisibleDaySelected;
		private SelectedTimeSlotRange selectedTimeSlotRange;
		private SelectableTimeSlot timeSlotPivot;
		private TimeSlotInterval timeSlotInterval = TimeSlotInterval.ThirtyMinutes;
		private DayViewGroupingStyle groupingStyle = DayViewGroupingStyle.NoGrouping;
		private Owner activeOwner;
		private int maximumVisibleDays;
		private int firstVisibleTimeSlotIndex;
		private AppointmentDragData appointmentDragData;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a day view that shows the selected dates of its calendar.
		/// </summary>
		public UltraDayView( )
		{
			this.controlUIElement = new DayViewUIElement( this );
			this.ReloadVisibleDays( true, false );
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised before the selected time slot range changes; cancelling keeps the current one.
		/// </summary>
		public event EventHandler<BeforeTimeSlotSelectionChangedEventArgs> BeforeTimeSlotSelectionChanged;

		/// <summary>
		/// Raised after the selected time slot range changed.
		/// </summary>
		public event EventHandler AfterTimeSlotSelectionChanged;

		/// <summary>
		/// Raised before the selected appointments are deleted.
		/// </summary>
		public event EventHandler<BeforeAppointmentsDeletedEventArgs> BeforeAppointmentsDeleted;

		/// <summary>
		/// Raised after the selected appointments were deleted.
		/// </summary>
		public event EventHandler AfterAppointmentsDeleted;

		/// <summary>
		/// Raises the event <paramref name="id"/> names.
		/// </summary>
		internal void FireEvent( DayViewEventIds id, EventArgs e )
		{
			switch ( id )
			{
				case DayViewEventIds.BeforeTimeSlotSelectionChanged:
					if ( null != this.BeforeTimeSlotSelectionChanged )
						this.BeforeTimeSlotSelectionChanged( this, (BeforeTimeSlotSelectionChangedEventArgs)e );
					break;
				case DayViewEventIds.AfterTimeSlotSelectionChanged:
					if ( null != this.AfterTimeSlotSelectionChanged )
						this.AfterTimeSlotSelectionChanged( this, e );
					break;
				case DayViewEventIds.BeforeAppointmentsDeleted:
					if ( null != this.BeforeAppointmentsDeleted )
						this.BeforeAppointmentsDeleted( this, (BeforeAppointmentsDeletedEventArgs)e );
					break;
				case DayViewEventIds.AfterAppointmentsDeleted:
					if ( null != this.AfterAppointmentsDeleted )
						this.AfterAppointmentsDeleted( this, e );
					break;
			}
		}

		#endregion

		#region Properties

		protected override UIElement ControlUIElement
		{
			get { return this.controlUIElement; }
		}

		/// <summary>
		/// The length of the time slots.
		/// </summary>
		public TimeSlotInterval TimeSlotInterval
		{
			get { return this.timeSlotInterval; }
			set
			{
				this.timeSlotInterval = value;
				this.firstVisibleTimeSlotIndex = 0;
				this.controlUIElement.DirtyChildElements( );
			}
		}

		/// <summary>
		/// How the columns are arranged when several owners are shown.
		/// </summary>
		public DayViewGroupingStyle GroupingStyle
		{
			get { return this.groupingStyle; }
			set
			{
				this.groupingStyle = value;
				this.controlUIElement.DirtyChildElements( );
			}
		}

		/// <summary>
		/// The most days shown at once; 0 for no limit.
		/// </summary>
		public int MaximumVisibleDays
		{
			get { return this.maximumVisibleDays; }
			set
			{
				this.maximumVisibleDays = value;
				this.ReloadVisibleDays( true, true );
			}
		}

		/// <summary>
		/// The limit of days shown at once; 0 or below for none.
		/// </summary>
		public int MaximumVisibleDaysResolved
		{
			get { return Math.Max( 0, this.maximumVisibleDays ); }
		}

		/// <summary>
		/// The days shown, in date order.
		/// </summary>
		public VisibleDaysCollection VisibleDays
		{
			get { return this.visibleDays; }
		}

		/// <summary>
		/// The visible days selected as whole days.
		/// </summary>
		public SelectedVisibleDaysCollection SelectedVisibleDays
		{
			get { return this.selectedVisibleDays; }
		}

		/// <summary>
		/// The selected range of time slots.
		/// </summary>
		public SelectedTimeSlotRange SelectedTimeSlotRange
		{
			get { return this.selectedTimeSlotRange; }
		}

		/// <summary>
		/// The owner whose column has the focus; the first shown owner when none was set.
		/// </summary>
		public Owner ActiveOwner
		{
			get
			{
				VisibleOwnersCollection owners = this.CalendarInfo.VisibleOwners;
				return owners.IndexOf( this.activeOwner ) < 0 ? owners[ 0 ] : this.activeOwner;
			}
			set
			{
				this.activeOwner = value;
				this.controlUIElement.DirtyChildElements( );
			}
		}

		/// <summary>
		/// The number of owners each day is split into: 1 without grouping.
		/// </summary>
		public int LogicalOwnerCount
		{
			get { return DayViewGroupingStyle.NoGrouping == this.groupingStyle ? 1 : this.CalendarInfo.VisibleOwners.Count; }
		}

		/// <summary>
		/// The number of columns: one per visible day and shown owner.
		/// </summary>
		public int LogicalColumnCount
		{
			get { return this.visibleDays.Count * this.LogicalOwnerCount; }
		}

		/// <summary>
		/// The number of time slots in a day.
		/// </summary>
		public int TimeSlotsPerDay
		{
			get { return 24 * 60 / (int)this.timeSlotInterval; }
		}

		/// <summary>
		/// The index of the time slot shown at the top.
		/// </summary>
		public int FirstVisibleTimeSlotIndex
		{
			get { return this.firstVisibleTimeSlotIndex; }
			set { this.firstVisibleTimeSlotIndex = Math.Max( 0, Math.Min( value, this.TimeSlotsPerDay - 1 ) ); this.controlUIElement.DirtyChildElements( ); }
		}

		/// <summary>
		/// The number of time slots the control's height shows.
		/// </summary>
		public int TotalVisibleTimeSlots
		{
			get { return Math.Min( this.TimeSlotsPerDay, Math.Max( 1, ( this.ClientSize.Height - MainUIElement.HeaderHeight ) / MainUIElement.TimeSlotHeight ) ); }
		}

		#endregion

		#region Logical columns

		/// <summary>
		/// The column of <paramref name="date"/> and <paramref name="owner"/>; -1 when the date is
		/// not shown.
		/// </summary>
		public int GetLogicalColumnIndex( DateTime date, Owner owner )
		{
			int dayIndex = this.visibleDays.IndexOf( date );
			if ( dayIndex < 0 || DayViewGroupingStyle.NoGrouping == this.groupingStyle )
				return dayIndex;

			int ownerIndex = Math.Max( 0, this.CalendarInfo.VisibleOwners.IndexOf( owner ) );
			if ( DayViewGroupingStyle.OwnerWithinDate == this.groupingStyle )
				return dayIndex * this.LogicalOwnerCount + ownerIndex;

			return ownerIndex * this.visibleDays.Count + dayIndex;
		}

		/// <summary>
		/// The date of column <paramref name="columnIndex"/>.
		/// </summary>
		public DateTime GetDateAtLogicalColumn( int columnIndex )
		{
			switch ( this.groupingStyle )
			{
				case DayViewGroupingStyle.OwnerWithinDate:
					return this.visibleDays[ columnIndex / this.LogicalOwnerCount ].Date;
				case DayViewGroupingStyle.DateWithinOwner:
					return this.visibleDays[ columnIndex % this.visibleDays.Count ].Date;
				default:
					return this.visibleDays[ columnIndex ].Date;
			}
		}

		/// <summary>
		/// The owner of column <paramref name="columnIndex"/>; the active owner without grouping.
		/// </summary>
		public Owner GetOwnerAtLogicalColumn( int columnIndex )
		{
			switch ( this.groupingStyle )
			{
				case DayViewGroupingStyle.OwnerWithinDate:
					return this.CalendarInfo.VisibleOwners[ columnIndex % this.LogicalOwnerCount ];
				case DayViewGroupingStyle.DateWithinOwner:
					return this.CalendarInfo.VisibleOwners[ columnIndex / this.visibleDays.Count ];
				default:
					return this.ActiveOwner;
			}
		}

		#endregion

		#region Visible days

		/// <summary>
		/// Loads the selected dates of a new calendar and follows its date selection.
		/// </summary>
		protected override void OnCalendarInfoChanged( UltraCalendarInfo oldCalendarInfo )
		{
			if ( null != oldCalendarInfo )
				oldCalendarInfo.AfterSelectedDateRangeChange -= this.OnCalendarSelectedDateRangeChange;

			this.CalendarInfo.AfterSelectedDateRangeChange += this.OnCalendarSelectedDateRangeChange;
			this.ReloadVisibleDays( true, true );
		}

		private void OnCalendarSelectedDateRangeChange( object sender, EventArgs e )
		{
			this.ReloadVisibleDays( true, true );
		}

		/// <summary>
		/// Shows <paramref name="dates"/>, keeping the VisibleDay of each date that was shown
		/// before. The whole-day selection keeps the days still shown (else the active day, or the
		/// first day, is selected); with <paramref name="verifySelectedTimeSlotRange"/> a time slot
		/// range that is not shown any more moves to the last selected day.
		/// </summary>
		private void ReloadVisibleDays( bool verifySelectedTimeSlotRange, bool updateUI, DateTime[] dates )
		{
			ArrayList days = new ArrayList( );
			foreach ( DateTime date in dates )
				days.Add( this.visibleDays[ date ] ?? new VisibleDay( date ) );

			this.visibleDays.Reset( days );

			foreach ( VisibleDay day in new ArrayList( this.selectedVisibleDays ) )
			{
				if ( this.visibleDays.GetIndexOf( day ) < 0 )
					this.selectedVisibleDays.Remove( day );
			}

			if ( this.visibleDays.GetIndexOf( this.lastVisibleDaySelected ) < 0 || this.visibleDays.GetIndexOf( this.visibleDayPivot ) < 0
				|| this.visibleDays.GetIndexOf( this.firstVisibleDaySelected ) < 0 )
			{
				VisibleDay day = this.visibleDays[ this.CalendarInfo.ActiveDay.Date ] ?? this.visibleDays.FirstVisibleDay;
				this.selectedVisibleDays.Clear( );
				this.selectedVisibleDays.Add( day );
				this.visibleDayPivot = this.firstVisibleDaySelected = this.lastVisibleDaySelected = day;
			}

			if ( verifySelectedTimeSlotRange && ( null == this.selectedTimeSlotRange
				|| this.visibleDays.IndexOf( this.selectedTimeSlotRange.StartDateTime ) < 0
				|| this.visibleDays.IndexOf( this.selectedTimeSlotRange.EndDateTime ) < 0 ) )
			{
				TimeSpan time = null != this.selectedTimeSlotRange
					? this.GetTimeSlotStart( this.selectedTimeSlotRange.StartDateTime ).TimeOfDay
					: this.CalendarInfo.DaysOfWeek[ this.lastVisibleDaySelected.Date.DayOfWeek ].WorkDayStartTime.TimeOfDay;
				this.timeSlotPivot = new SelectableTimeSlot( this.GetTimeSlotStart( this.lastVisibleDaySelected.Date + time ), this.timeSlotInterval );
				this.selectedTimeSlotRange = new SelectedTimeSlotRange( this, this.timeSlotPivot.StartDateTime, this.timeSlotPivot.EndDateTime );
			}

			this.controlUIElement.DirtyChildElements( updateUI );
		}

		/// <summary>
		/// Moves every visible day one day later or earlier; nothing moves when a day would pass
		/// MinDate or MaxDate. Returns whether the days moved.
		/// </summary>
		internal bool ScrollVisibleDays( bool forward, bool byPage, bool invalidate )
		{
			int count = this.visibleDays.Count;
			int offset = forward ? 1 : -1;

			DateTime[] dates = new DateTime[ count ];
			for ( int i = 0; i < count; i++ )
				dates[i] = this.visibleDays[ i ].Date.AddDays( offset );

			if ( dates[0] < this.CalendarInfo.MinDate.Date || dates[ count - 1 ] > this.CalendarInfo.MaxDate.Date )
				return false;

			this.ReloadVisibleDays( false, invalidate, dates );
			return true;
		}

		/// <summary>
		/// Scrolls the visible days until <paramref name="date"/> is shown, as far as MinDate and
		/// MaxDate allow.
		/// </summary>
		internal void EnsureColumnInView( DateTime date, Owner owner, bool invalidate )
		{
			while ( this.visibleDays.IndexOf( date ) < 0 )
			{
				bool forward = date.Date > this.visibleDays.LastVisibleDay.Date;
				if ( !forward && date.Date > this.visibleDays.FirstVisibleDay.Date )
					break;

				if ( !this.ScrollVisibleDays( forward, false, false ) )
					break;
			}
		}

		/// <summary>
		/// Scrolls the visible days so that the days of the selected time slot range are shown.
		/// </summary>
		private void VerifyAllDaysInSelectedTimeSlotRangeVisible( )
		{
			this.EnsureColumnInView( this.selectedTimeSlotRange.StartDateTime, this.ActiveOwner, false );
			this.EnsureColumnInView( this.selectedTimeSlotRange.EndDateTime, this.ActiveOwner, false );
		}

		#endregion

		#region Time slots

		/// <summary>
		/// The index within its day of the time slot that holds <paramref name="dateTime"/>.
		/// </summary>
		internal int GetTimeSlotIndex( DateTime dateTime )
		{
			return (int)dateTime.TimeOfDay.TotalMinutes / (int)this.timeSlotInterval;
		}

		/// <summary>
		/// When the time slot that holds <paramref name="dateTime"/> starts.
		/// </summary>
		private DateTime GetTimeSlotStart( DateTime dateTime )
		{
			return dateTime.Date.AddMinutes( this.GetTimeSlotIndex( dateTime ) * (int)this.timeSlotInterval );
		}

		/// <summary>
		/// The element of time slot <paramref name="index"/> of <paramref name="date"/> in the
		/// active owner's column; null when the date is not shown.
		/// </summary>
		internal TimeSlotUIElement TimeSlotFromDateAndIndex( DateTime date, int index )
		{
			this.controlUIElement.VerifyChildElements( true );

			DateTime start = date.Date.AddMinutes( index * (int)this.timeSlotInterval );
			Owner owner = this.ActiveOwner;
			foreach ( UIElement element in this.controlUIElement.GetDescendant( typeof( MainUIElement ) ).ChildElements )
			{
				TimeSlotUIElement timeSlot = element as TimeSlotUIElement;
				if ( null != timeSlot && timeSlot.Owner == owner && ( (SelectableTimeSlot)timeSlot.SelectableItem ).StartDateTime == start )
					return timeSlot;
			}

			return null;
		}

		/// <summary>
		/// Scrolls the time slots by <paramref name="timeSlots"/> (up when negative), within the day.
		/// </summary>
		public void ScrollBy( int timeSlots )
		{
			this.SetFirstVisibleTimeSlotIndex( this.firstVisibleTimeSlotIndex + timeSlots );
		}

		/// <summary>
		/// Scrolls time slot <paramref name="index"/> into view; returns false when it was visible
		/// already.
		/// </summary>
		internal bool EnsureTimeSlotVisible( int index, bool scrollToTop )
		{
			int total = this.TotalVisibleTimeSlots;
			if ( index >= this.firstVisibleTimeSlotIndex && index < this.firstVisibleTimeSlotIndex + total )
				return false;

			return this.SetFirstVisibleTimeSlotIndex( index < this.firstVisibleTimeSlotIndex ? index : index - total + 1 );
		}

		private bool SetFirstVisibleTimeSlotIndex( int index )
		{
			index = Math.Max( 0, Math.Min( index, this.TimeSlotsPerDay - this.TotalVisibleTimeSlots ) );
			if ( index == this.firstVisibleTimeSlotIndex )
				return false;

			this.firstVisibleTimeSlotIndex = index;
			this.InvalidateDayArea( true );
			return true;
		}

		#endregion

		#region Invalidation

		/// <summary>
		/// Lays out and repaints the day area.
		/// </summary>
		private void InvalidateDayArea( bool dirty )
		{
			this.InvalidateAllDayEventArea( dirty, true );
		}

		/// <summary>
		/// Repaints the all-day event area, which this day view draws with the day area.
		/// </summary>
		private void InvalidateAllDayEventArea( bool dirty, bool invalidate )
		{
			this.controlUIElement.GetDescendant( typeof( MainUIElement ) ).DirtyChildElements( invalidate );
		}

		#endregion
	}
}
