/*
 * Drives the schedule library's day view through key presses, mouse events and PerformAction, and
 * its print document through preview printing, then asserts on selection, visible days,
 * appointments and what each printed page held. The day view tests build a fresh calendar info and
 * view with Create, then call protected event hooks through the DayView subclass, so no window or
 * focus is needed. The print tests build a calendar with two owners, five weekday appointments and
 * a recurring lunch. They print it through a PreviewPrintController, while the Document subclass
 * records the print manager's state for each page body it draws. Pages accumulates across prints
 * of the same document, so tests clear it before a reprint whose pages they inspect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Printing;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Part 007: the day view's keyboard actions, reached through key presses and PerformAction.
	/// </summary>
	public class UltraWinScheduleTests
	{
		/// <summary>
		/// All dates are offsets from this day; the tests treat it as a Monday, so day 1 takes
		/// Tuesday's work hours and days 5 and 6 are the weekend.
		/// </summary>
		private static readonly DateTime Monday = new DateTime( 2026, 12, 14 );

		/// <summary>
		/// A day view whose keys and mouse are pressed as the user's would be.
		/// </summary>
		private sealed class DayView : UltraDayView
		{
			/// <summary>
			/// Calls the protected OnKeyDown directly, so keys reach the control's handling without
			/// focus; modifiers are combined into one Keys value, such as Keys.Right | Keys.Shift.
			/// </summary>
			public void Press( Keys keys ) { this.OnKeyDown( new KeyEventArgs( keys ) ); }
			/// <summary>
			/// Only raises key up; the drag test uses it to end the Control copy.
			/// </summary>
			public void Release( Keys keys ) { this.OnKeyUp( new KeyEventArgs( keys ) ); }
			/// <summary>
			/// Points are client coordinates; the left button with a click count of 1 starts a
			/// press.
			/// </summary>
			public void MouseDown( Point p ) { this.OnMouseDown( new MouseEventArgs( MouseButtons.Left, 1, p.X, p.Y, 0 ) ); }
			/// <summary>
			/// Reports the left button still down with a click count of 0, so the view treats the
			/// move as a drag.
			/// </summary>
			public void MouseMove( Point p ) { this.OnMouseMove( new MouseEventArgs( MouseButtons.Left, 0, p.X, p.Y, 0 ) ); }
			public void MouseUp( Point p ) { this.OnMouseUp( new MouseEventArgs( MouseButtons.Left, 1, p.X, p.Y, 0 ) ); }
		}

		/// <summary>
		/// A day view 750x420 (20 half-hour slots shown) over <paramref name="days"/> days from Monday.
		/// </summary>
		private static DayView Create( int days, out UltraCalendarInfo calendar )
		{
			// A fresh calendar on each call, handed back through out so tests can set limits,
			// owners and appointments after the view exists.
			calendar = new UltraCalendarInfo( );
			calendar.ActiveDay = calendar.GetDay( Monday );
			// The selected range decides which days the view shows: days = 3 selects Monday
			// through Wednesday, with Monday active.
			calendar.SelectedDateRanges.Add( Monday, Monday.AddDays( days - 1 ) );

			// Size is set after CalendarInfo; the summary's 20 visible slots are what the paging
			// test counts with.
			DayView dayView = new DayView( );
			dayView.CalendarInfo = calendar;
			dayView.Size = new Size( 750, 420 );
			return dayView;
		}

		/// <summary>
		/// At(1, 7.5) is Tuesday 07:30; a negative day reaches before Monday.
		/// </summary>
		private static DateTime At( int day, double hours )
		{
			return Monday.AddDays( day ).AddHours( hours );
		}

		/// <summary>
		/// VisibleDays and SelectedVisibleDays are enumerated untyped and cast to VisibleDay, so
		/// their dates can be compared as arrays.
		/// </summary>
		private static DateTime[] Dates( System.Collections.IEnumerable days )
		{
			return days.Cast<VisibleDay>( ).Select( d => d.Date ).ToArray( );
		}

		[Fact]
		public void SameTimeSlotNextAndPreviousDay_MoveExtendScrollStopAtLimitsAndHonourCancel( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );
			// Limits moves to Monday through Thursday (day 3), so moving by day must stop at both
			// ends.
			calendar.MinDate = Monday;
			calendar.MaxDate = Monday.AddDays( 3 );

			// Home selects the work day's first slot, 08:00 by default as the assert expects.
			dayView.Press( Keys.Home );
			// At MinDate there is no previous day: the action returns false and the selection
			// stays at Monday 08:00.
			Assert.False( dayView.PerformAction( UltraDayViewAction.SameTimeSlotPreviousDay, false, false ) );
			Assert.Equal( At( 0, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// Three presses reach Tuesday, Wednesday, then Thursday; the third leaves the three
			// shown days, so the view scrolls by one to show Tuesday to Thursday.
			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			Assert.Equal( At( 3, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( new[] { At( 1, 0 ), At( 2, 0 ), At( 3, 0 ) }, Dates( dayView.VisibleDays ) );

			// Thursday is MaxDate, so the move fails and keeps the slot.
			Assert.False( dayView.PerformAction( UltraDayViewAction.SameTimeSlotNextDay, false, false ) );
			Assert.Equal( At( 3, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// Shift extends instead of moving: the range runs from Wednesday 08:00 to 08:29 on
			// Thursday, the end of the half-hour slot it started from.
			dayView.Press( Keys.Left | Keys.Shift );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( At( 3, 8 ).AddMinutes( 29 ), dayView.SelectedTimeSlotRange.EndDateTime );

			// Cancelling the before-change event makes the action report false and leaves the
			// range untouched.
			dayView.BeforeTimeSlotSelectionChanged += ( s, e ) => e.Cancel = true;
			Assert.False( dayView.PerformAction( UltraDayViewAction.SameTimeSlotPreviousDay, false, false ) );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
		}

		[Fact]
		public void HomeEndAndPaging_UseTheDaysWorkingHoursAndTheVisibleSlotCount( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );
			// Only Tuesday's work day changes, to 07:30 to 15:00; Monday's day part in these
			// values is expected not to matter.
			calendar.DaysOfWeek[ System.DayOfWeek.Tuesday ].WorkDayStartTime = At( 0, 7.5 );
			calendar.DaysOfWeek[ System.DayOfWeek.Tuesday ].WorkDayEndTime = At( 0, 15 );
			// Moves to Tuesday so Home and End use its hours.
			dayView.Press( Keys.Right );

			dayView.Press( Keys.Home );
			Assert.Equal( At( 1, 7.5 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// End selects the slot starting at the work day's end, 15:00.
			dayView.Press( Keys.End );
			Assert.Equal( At( 1, 15 ), dayView.SelectedTimeSlotRange.StartDateTime );
			// 15:00 is half-hour slot 30 (15 × 2); scrolling just far enough to show it among 20
			// visible slots makes the first one 30 - 20 + 1 = 11.
			Assert.Equal( 30 - 20 + 1, dayView.FirstVisibleTimeSlotIndex );

			// A page is 20 slots; going up from 11 clamps at 0.
			dayView.Press( Keys.PageUp );
			Assert.Equal( 0, dayView.FirstVisibleTimeSlotIndex );
			dayView.Press( Keys.PageDown );
			Assert.Equal( 20, dayView.FirstVisibleTimeSlotIndex );
			// Another page would start at 40, but a day has 48 half-hour slots, so scrolling stops
			// at 48 - 20 = 28.
			dayView.Press( Keys.PageDown );
			Assert.Equal( 48 - 20, dayView.FirstVisibleTimeSlotIndex );
		}

		[Fact]
		public void NextAndPreviousVisibleDay_SelectWholeDaysExtendWithShiftAndScroll( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );

			// Control+Right selects the whole next day, Tuesday, not a slot.
			dayView.Press( Keys.Right | Keys.Control );
			Assert.Equal( new[] { At( 1, 0 ) }, Dates( dayView.SelectedVisibleDays ) );

			// Control+Shift extends the day selection: two presses add Wednesday and Thursday, and
			// the view scrolls to show Thursday.
			dayView.Press( Keys.Right | Keys.Control | Keys.Shift );
			dayView.Press( Keys.Right | Keys.Control | Keys.Shift );
			Assert.Equal( new[] { At( 1, 0 ), At( 2, 0 ), At( 3, 0 ) }, Dates( dayView.VisibleDays ) );
			Assert.Equal( new[] { At( 1, 0 ), At( 2, 0 ), At( 3, 0 ) }, Dates( dayView.SelectedVisibleDays ) );

			// Without Shift the selection collapses to one day, the one before Thursday.
			dayView.Press( Keys.Left | Keys.Control );
			Assert.Equal( new[] { At( 2, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			// Two more presses reach Monday, and the view scrolls back so Monday is first.
			dayView.Press( Keys.Left | Keys.Control );
			dayView.Press( Keys.Left | Keys.Control );
			Assert.Equal( new[] { At( 0, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			Assert.Equal( At( 0, 0 ), dayView.VisibleDays.FirstVisibleDay.Date );

			// No MinDate is set here, so Sunday (day -1) joins the selection and becomes the first
			// visible day.
			dayView.Press( Keys.Left | Keys.Control | Keys.Shift );
			Assert.Equal( new[] { At( -1, 0 ), At( 0, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			Assert.Equal( At( -1, 0 ), dayView.VisibleDays.FirstVisibleDay.Date );
		}

		[Fact]
		public void Columns_WhenGroupedMoveAcrossOwnersThenDays( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 2, out calendar );
			Owner ann = calendar.Owners.Add( "ann", "Ann" );
			Owner bob = calendar.Owners.Add( "bob", "Bob" );
			// With two days shown, the columns run Ann Monday, Bob Monday, Ann Tuesday, Bob
			// Tuesday.
			dayView.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate;

			// Right moves one column, from Ann to Bob on the same date, keeping 08:00.
			dayView.Press( Keys.Right );
			Assert.Same( bob, dayView.ActiveOwner );
			Assert.Equal( At( 0, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// Three more columns: Ann Tuesday, Bob Tuesday, then Ann Wednesday, which scrolls the
			// two shown days to Tuesday and Wednesday.
			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			Assert.Same( ann, dayView.ActiveOwner );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( At( 1, 0 ), dayView.VisibleDays.FirstVisibleDay.Date );

			// Tab goes to Bob on Wednesday; the second Tab comes back to Ann, with Wednesday the
			// selected whole day.
			dayView.Press( Keys.Tab );
			Assert.Same( bob, dayView.ActiveOwner );
			dayView.Press( Keys.Tab );
			Assert.Same( ann, dayView.ActiveOwner );
			Assert.Equal( new[] { At( 2, 0 ) }, Dates( dayView.SelectedVisibleDays ) );

			dayView.Press( Keys.Tab | Keys.Shift );
			Assert.Same( bob, dayView.ActiveOwner );
			// The action form of the same move returns true and keeps the 08:00 slot.
			Assert.True( dayView.PerformAction( UltraDayViewAction.SameTimeSlotPreviousColumn, false, false ) );
			Assert.Same( ann, dayView.ActiveOwner );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// Ann Tue, Ann Wed, Bob Tue, Bob Wed: past either end the days scroll onto the new day
			dayView.GroupingStyle = DayViewGroupingStyle.DateWithinOwner;
			// From Bob's columns, two Tabs run past the last column and the days scroll until
			// Thursday is selected.
			dayView.ActiveOwner = bob;
			dayView.Press( Keys.Tab );
			dayView.Press( Keys.Tab );
			Assert.Equal( new[] { At( 3, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			// From Ann, two Shift+Tabs scroll back the other way to Tuesday, and Ann stays active.
			dayView.ActiveOwner = ann;
			dayView.Press( Keys.Tab | Keys.Shift );
			dayView.Press( Keys.Tab | Keys.Shift );
			Assert.Equal( new[] { At( 1, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			Assert.Same( ann, dayView.ActiveOwner );

			dayView.ActiveOwner = bob;
			// Right from Bob's last column goes on to Thursday 08:00.
			dayView.Press( Keys.Right );
			Assert.Equal( At( 3, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			dayView.ActiveOwner = ann;
			// Two Lefts from Ann reach Tuesday 08:00.
			dayView.Press( Keys.Left );
			dayView.Press( Keys.Left );
			Assert.Equal( At( 1, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
		}

		[Fact]
		public void Delete_RemovesTheUnlockedSelectedAppointmentsUnlessCancelled( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			// Plain and locked overlap from 9 to 10; recurring has a recurrence; other is never
			// selected.
			Appointment plain = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 10 ) ) );
			Appointment locked = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 10 ) ) { Locked = true } );
			Appointment recurring = calendar.Appointments.Add( new Appointment( At( 0, 11 ), At( 0, 12 ) ) { Recurrence = new AppointmentRecurrence( ) } );
			Appointment other = calendar.Appointments.Add( new Appointment( At( 0, 13 ), At( 0, 14 ) ) );

			// Starts true, so the first delete is vetoed. The handler counts calls, records
			// whether a prompt was asked for, then turns the prompt off so no dialog shows.
			bool cancel = true;
			int before = 0, after = 0;
			bool prompted = false;
			dayView.BeforeAppointmentsDeleted += ( s, e ) => { before++; prompted = e.DisplayPromptMsg; e.DisplayPromptMsg = false; e.Cancel = cancel; };
			dayView.AfterAppointmentsDeleted += ( s, e ) => after++;

			// With nothing selected the action returns false and the before event is not raised.
			Assert.False( dayView.PerformAction( UltraDayViewAction.DeleteSelectedAppointments, false, false ) );
			Assert.Equal( 0, before );

			calendar.SelectedAppointments.Add( plain );
			calendar.SelectedAppointments.Add( locked );
			// The vetoed delete leaves all 4 appointments.
			dayView.Press( Keys.Delete );
			Assert.Equal( 4, calendar.Appointments.Count );

			// Now allowed, with recurring added: a prompt is asked for, plain and recurring go,
			// locked stays, and the after event fires once.
			cancel = false;
			calendar.SelectedAppointments.Add( recurring );
			dayView.Press( Keys.Delete );
			Assert.True( prompted );
			Assert.Equal( new[] { locked, other }, calendar.Appointments.Cast<Appointment>( ).ToArray( ) );
			Assert.Equal( 1, after );

			// Nothing deletable remains selected, so the action returns false without raising the
			// before event; the count stays at 2.
			Assert.False( dayView.PerformAction( UltraDayViewAction.DeleteSelectedAppointments, false, false ) );
			Assert.Equal( 2, before );
		}

		[Fact]
		public void Delete_OfRecurringAppointmentsOnlyRemovesTheSeriesWithoutThePrompt( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			Appointment recurring = calendar.Appointments.Add( new Appointment( At( 0, 11 ), At( 0, 12 ) ) { Recurrence = new AppointmentRecurrence( ) } );
			// Starts true, so the assert passes only if the event reports that no prompt is
			// wanted.
			bool prompted = true;
			dayView.BeforeAppointmentsDeleted += ( s, e ) => { prompted = e.DisplayPromptMsg; e.DisplayPromptMsg = false; };

			calendar.SelectedAppointments.Add( recurring );
			// A selection of only a recurring appointment removes the series and empties the
			// selection, without a prompt.
			dayView.Press( Keys.Delete );

			Assert.False( prompted );
			Assert.Empty( calendar.Appointments );
			Assert.Empty( calendar.SelectedAppointments );
		}

		[Fact]
		public void VisibleDays_FollowTheSelectedDateRanges( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			// Weekends are disabled, and MaxDate is day 8, the following Tuesday.
			calendar.DaysOfWeek[ System.DayOfWeek.Saturday ].Enabled = false;
			calendar.DaysOfWeek[ System.DayOfWeek.Sunday ].Enabled = false;
			calendar.MaxDate = Monday.AddDays( 8 );

			calendar.SelectedDateRanges.Clear( );
			// Friday (day 4) through the next Thursday: the weekend is skipped and the days stop
			// at MaxDate, leaving Friday, Monday and Tuesday. The selected slot moves to Friday
			// 08:00.
			calendar.SelectedDateRanges.Add( Monday.AddDays( 4 ), Monday.AddDays( 10 ) );
			Assert.Equal( new[] { At( 4, 0 ), At( 7, 0 ), At( 8, 0 ) }, Dates( dayView.VisibleDays ) );
			Assert.Equal( At( 4, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// A cap of 2 keeps the first two of those days.
			dayView.MaximumVisibleDays = 2;
			Assert.Equal( new[] { At( 4, 0 ), At( 7, 0 ) }, Dates( dayView.VisibleDays ) );

			calendar.SelectedDateRanges.Clear( );
			// A range of only the disabled Saturday and Sunday shows no day of its own; the view
			// falls back to Monday.
			calendar.SelectedDateRanges.Add( Monday.AddDays( 5 ), Monday.AddDays( 6 ) );
			Assert.Equal( new[] { At( 0, 0 ) }, Dates( dayView.VisibleDays ) );

			// added out of date order and overlapping: the days come once each, in date order
			dayView.MaximumVisibleDays = 0;
			// Together with the days 5 to 6 range already there, the union is days 2 to 8 less the
			// weekend: 2, 3, 4, 7, 8. With a cap of 0 all five show.
			calendar.SelectedDateRanges.Add( Monday.AddDays( 7 ), Monday.AddDays( 8 ) );
			calendar.SelectedDateRanges.Add( Monday.AddDays( 2 ), Monday.AddDays( 7 ) );
			Assert.Equal( new[] { At( 2, 0 ), At( 3, 0 ), At( 4, 0 ), At( 7, 0 ), At( 8, 0 ) }, Dates( dayView.VisibleDays ) );
		}

		[Fact]
		public void ControlDuringADrag_CopiesTheUnlockedAppointmentsAtTheirStartAndReleaseRemovesThem( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			// Only the selected, unlocked appointment moves with the drag.
			Appointment moved = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 10 ) ) { Subject = "Standup" } );
			Appointment locked = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 9.5 ) ) { Locked = true } );
			calendar.SelectedAppointments.Add( moved );
			calendar.SelectedAppointments.Add( locked );

			// slot 18 (9:00) and slot 17 (8:30) of the only column: header 20, slots 20 high
			dayView.MouseDown( new Point( 100, 20 + 18 * 20 + 10 ) );
			// Moving up one slot (20 pixels) moves the 9:00 appointment to 8:30; the locked one
			// stays at 9:00.
			dayView.MouseMove( new Point( 100, 20 + 17 * 20 + 10 ) );
			Assert.Equal( At( 0, 8.5 ), moved.StartDateTime );
			Assert.Equal( At( 0, 9 ), locked.StartDateTime );

			// Pressing Control during the drag adds a copy of the moved appointment at its
			// original 9 to 10 time, with its subject; the locked one gets no copy, so there are
			// 3.
			dayView.Press( Keys.ControlKey | Keys.Control );
			Assert.Equal( 3, calendar.Appointments.Count );
			Appointment copy = calendar.Appointments[ 2 ];
			Assert.Equal( "Standup", copy.Subject );
			Assert.Equal( At( 0, 9 ), copy.StartDateTime );
			Assert.Equal( At( 0, 10 ), copy.EndDateTime );

			// Releasing Control removes the copy, leaving the original two in order.
			dayView.Release( Keys.ControlKey );
			Assert.Equal( new[] { moved, locked }, calendar.Appointments.Cast<Appointment>( ).ToArray( ) );

			// After the mouse is released no drag is in progress, so Control adds nothing.
			dayView.MouseUp( new Point( 100, 20 + 17 * 20 + 10 ) );
			dayView.Press( Keys.ControlKey | Keys.Control );
			Assert.Equal( 2, calendar.Appointments.Count );
		}
	}

	/// <summary>
	/// Part 007's printing: calendars printed through UltraSchedulePrintDocument.Print() into a
	/// print preview (the printer is the cups-pdf one .ci/run installs), checking what each page's
	/// layout holds.
	/// </summary>
	public class UltraWinSchedulePrintTests
	{
		private static readonly DateTime Monday = new DateTime( 2026, 12, 14 );

		/// <summary>What the print manager and print control held when a page was drawn.</summary>
		private sealed class Page
		{
			/// <summary>
			/// The print manager's date range for the page; a daily page has Start equal to End.
			/// </summary>
			public DateTime Start, End;
			/// <summary>
			/// Indexes of the first and last owner on the page.
			/// </summary>
			public int FirstOwner, LastOwner;
			/// <summary>
			/// The placeholder types in the order they are children of the page's main element.
			/// </summary>
			public SchedulePlaceHolderType[] Holders;
			public bool Notes;
			/// <summary>
			/// Filled only when the page has a day view; otherwise these keep their defaults.
			/// </summary>
			public TimeSlotInterval Interval;
			public int FirstSlot, SlotHeight, DayViewHeight;
			public DateTime[] DayViewDates, MonthViewDates;
			/// <summary>
			/// Taken from the week view, or from the single month view when there is no week view.
			/// </summary>
			public WeekDisplayMode WeekMode;
			public CalendarDetailItem[] Details;
			public MemoItem[] Memos;
		}

		/// <summary>A print document that records each page it draws.</summary>
		private sealed class Document : UltraSchedulePrintDocument
		{
			/// <summary>
			/// Grows with every page body drawn and is never cleared by printing itself.
			/// </summary>
			public readonly List<Page> Pages = new List<Page>( );
			/// <summary>
			/// Runs on each schedule control the document creates, so a test can change it before
			/// it is laid out.
			/// </summary>
			public Action<UltraScheduleControlBase> Created;

			protected internal override void OnScheduleControlCreated( UltraScheduleControlBase control )
			{
				// Base runs first, so anything the hook sets overrides what the base applied.
				base.OnScheduleControlCreated( control );
				this.Created?.Invoke( control );
			}

			protected override void OnPrintPageBody( PrintPageEventArgs e )
			{
				// The base draws first, so the snapshot reflects the page just drawn.
				base.OnPrintPageBody( e );
				PrintManager pm = this.PrintManager;
				// The cast reaches the print control's main UI element; its direct children are
				// the placeholders and the notes area.
				UIElement main = ( (IUltraControlElement)pm.PrintControl ).MainUIElement;
				Page page = new Page
				{
					Start = pm.PageStartDate, End = pm.PageEndDate, FirstOwner = pm.FirstOwnerInPage, LastOwner = pm.LastOwnerInPage,
					Holders = main.ChildElements.OfType<ScheduleControlPlaceHolderUIElement>( ).Select( h => h.PlaceHolderType ).ToArray( ),
					Notes = main.ChildElements.OfType<NotesAreaUIElement>( ).Any( ),
					Details = pm.CurrentCalendarDetails, Memos = pm.CurrentMemoItems,
				};
				if ( page.Holders.Contains( SchedulePlaceHolderType.DayView ) )
				{
					page.Interval = pm.DayView.TimeSlotInterval;
					page.FirstSlot = pm.DayView.FirstVisibleTimeSlotIndex;
					page.SlotHeight = pm.DayView.TimeSlotHeight;
					// The placeholder's height, against which the slot heights are checked for
					// stretching.
					page.DayViewHeight = main.ChildElements.OfType<ScheduleControlPlaceHolderUIElement>( ).First( h => h.PlaceHolderType == SchedulePlaceHolderType.DayView ).Rect.Height;
					page.DayViewDates = pm.DayView.VisibleDays.Cast<VisibleDay>( ).Select( d => d.Date ).ToArray( );
				}
				if ( page.Holders.Contains( SchedulePlaceHolderType.WeekView ) )
					page.WeekMode = pm.WeekView.WeekDisplayMode;
				else if ( page.Holders.Contains( SchedulePlaceHolderType.MonthViewSingle ) )
				{
					page.WeekMode = pm.MonthViewSingle.WeekDisplayMode;
					// DayUIElement children of the month view; Distinct keeps each date once, in
					// first-seen order.
					page.MonthViewDates = ( (IUltraControlElement)pm.MonthViewSingle ).MainUIElement.ChildElements.OfType<DayUIElement>( ).Select( d => d.Date ).Distinct( ).ToArray( );
				}
				this.Pages.Add( page );
			}
		}

		/// <summary>
		/// Two owners, a week of appointments (Monday to Friday) and a recurring one every weekday;
		/// Monday to Friday selected.
		/// </summary>
		private static Document Create( SchedulePrintStyle style )
		{
			UltraCalendarInfo calendar = new UltraCalendarInfo( );
			// Weeks run Sunday to Saturday, which is why a weekly page starts on day -1.
			calendar.FirstDayOfWeek = System.DayOfWeek.Sunday;
			Owner ann = calendar.Owners.Add( "ann", "Ann" );
			Owner bob = calendar.Owners.Add( "bob", "Bob" );
			string[] subjects = { "Standup", "Review", "Board", "Planning", "Retro" };
			// Appointment i falls on day i from 9+i to 10+i: Standup Monday 9 to 10 through Retro
			// Friday 13 to 14; even i belong to Ann, odd i to Bob, each in "Room i".
			for ( int i = 0; i < subjects.Length; i++ )
				calendar.Appointments.Add( new Appointment( At( i, 9 + i ), At( i, 10 + i ) ) { Subject = subjects[ i ], Location = "Room " + i, Owner = i % 2 == 0 ? ann : bob, Description = "About " + subjects[ i ] } );

			// Lunch recurs every weekday at 12:00 for 30 minutes, owned by Bob.
			AppointmentRecurrence weekdays = new AppointmentRecurrence { PatternFrequency = RecurrencePatternFrequency.Daily, PatternDaysOfWeek = RecurrencePatternDaysOfWeek.AllWeekdays,
				OccurrenceStartTime = At( 0, 12 ), OccurrenceDuration = TimeSpan.FromMinutes( 30 ) };
			calendar.Appointments.Add( new Appointment( At( 0, 12 ), At( 0, 12.5 ) ) { Subject = "Lunch", Owner = bob, Description = "About Lunch", Recurrence = weekdays } );
			calendar.ActiveDay = calendar.GetDay( Monday );
			// Monday to Friday selected; with the default print range the pages follow this
			// selection.
			calendar.SelectedDateRanges.Add( Monday, Monday.AddDays( 4 ) );

			return new Document { CalendarInfo = calendar, PrintStyle = style };
		}

		private static DateTime At( int day, double hours )
		{
			return Monday.AddDays( day ).AddHours( hours );
		}

		/// <summary>Prints into a preview; returns the number of sheets.</summary>
		private static int Print( Document document )
		{
			// A preview controller renders the pages in memory; the length of its page info is the
			// number of sheets.
			PreviewPrintController controller = new PreviewPrintController( );
			document.PrintController = controller;
			document.Print( );
			return controller.GetPreviewPageInfo( ).Length;
		}

		[Fact]
		public void Daily_OneDayPerPage_DayViewFitsTheWorkDaysTimeSlots_NotesOnASecondPage( )
		{
			Document document = Create( SchedulePrintStyle.Daily );
			// Five selected days give five sheets, one day each.
			Assert.Equal( 5, Print( document ) );
			Assert.Equal( Enumerable.Range( 0, 5 ).Select( i => Monday.AddDays( i ) ), document.Pages.Select( p => p.Start ) );

			Page monday = document.Pages[ 0 ];
			Assert.Equal( monday.Start, monday.End );
			Assert.Equal( new[] { Monday }, monday.DayViewDates );
			Assert.Equal( new[] { SchedulePlaceHolderType.MonthViewMultiDateHeader, SchedulePlaceHolderType.DayView }, monday.Holders );
			// 08:00 to 17:00 in half hours: 18 slots, stretched to the day view's height
			Assert.Equal( TimeSlotInterval.ThirtyMinutes, monday.Interval );
			// 08:00 is half-hour slot 16 (8 × 2).
			Assert.Equal( 16, monday.FirstSlot );
			// 18 slots fill the day view's height, leaving at most 60 pixels over.
			Assert.InRange( monday.DayViewHeight - 18 * monday.SlotHeight, 0, 60 );

			// a whole day does not fit in half hours: the slots get coarser
			document = Create( SchedulePrintStyle.Daily );
			// Asking for all 24 hours on a body shrunk by a 300 top margin; the view is set to
			// five-minute slots, yet the page is expected to use sixty.
			document.StartTime = TimeSpan.Zero;
			document.EndTime = TimeSpan.FromHours( 24 );
			document.PageBody.Margins.Top = 300;
			document.Created = c => { if ( c is UltraDayView ) ( (UltraDayView)c ).TimeSlotInterval = TimeSlotInterval.FiveMinutes; };
			Print( document );
			Assert.Equal( TimeSlotInterval.SixtyMinutes, document.Pages[ 0 ].Interval );

			document = Create( SchedulePrintStyle.Daily );
			// Two pages a day with lined notes: 10 sheets, the second page of each day holding the
			// notes and no day view.
			document.MaximumPagesPerDay = 2;
			document.IncludeLinedNotesArea = true;
			Assert.Equal( 10, Print( document ) );
			Assert.Equal( document.Pages[ 0 ].Start, document.Pages[ 1 ].Start );
			Assert.Contains( SchedulePlaceHolderType.DayView, document.Pages[ 0 ].Holders );
			Assert.True( document.Pages[ 1 ].Notes );
			Assert.DoesNotContain( SchedulePlaceHolderType.DayView, document.Pages[ 1 ].Holders );
		}

		[Fact]
		public void Daily_OwnersThatDontFitSplitEvenlyOverPages( )
		{
			Document document = Create( SchedulePrintStyle.Daily );
			// Three more owners make five.
			for ( int i = 0; i < 3; i++ )
				document.CalendarInfo.Owners.Add( "o" + i, "Owner " + i );
			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			document.StartDate = document.EndDate = Monday;
			// 4 of the 5 owners fit a page: spread evenly, 2 + 2 + 1 rather than 4 + 1
			document.Created = c => { UltraDayView dv = c as UltraDayView; if ( dv != null ) { dv.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate; dv.MinimumColumnWidth = 140; } };

			Assert.Equal( 3, Print( document ) );
			// Owner indexes per page: 0 to 1, 2 to 3, then 4 alone.
			Assert.Equal( new[] { "0-1", "2-3", "4-4" }, document.Pages.Select( p => p.FirstOwner + "-" + p.LastOwner ) );
		}

		[Fact]
		public void WeeklyMonthlyYearly_AWeekMonthOrYearPerPage_InEachLayout( )
		{
			Document document = Create( SchedulePrintStyle.Weekly );
			// One page from the Sunday before Monday through Saturday, with the week view last.
			Assert.Equal( 1, Print( document ) );
			Assert.Equal( Monday.AddDays( -1 ), document.Pages[ 0 ].Start );
			Assert.Equal( Monday.AddDays( 5 ), document.Pages[ 0 ].End );
			Assert.Equal( SchedulePlaceHolderType.WeekView, document.Pages[ 0 ].Holders.Last( ) );

			// more than 3 days a week on 2 pages: a half each
			document = Create( SchedulePrintStyle.Weekly );
			document.MaximumPagesPerWeek = 2;
			Assert.Equal( 2, Print( document ) );
			Assert.Equal( new[] { WeekDisplayMode.FirstHalf, WeekDisplayMode.SecondHalf }, document.Pages.Select( p => p.WeekMode ).ToArray( ) );

			document = Create( SchedulePrintStyle.Weekly );
			document.WeeklyLayoutStyle = WeeklyLayoutStyle.DayView;
			Print( document );
			// Range(-1, 7) is Sunday through Saturday.
			Assert.Equal( Enumerable.Range( -1, 7 ).Select( i => Monday.AddDays( i ) ), document.Pages[ 0 ].DayViewDates );

			// the month view layout draws the page's one week
			document = Create( SchedulePrintStyle.Weekly );
			document.WeeklyLayoutStyle = WeeklyLayoutStyle.MonthView;
			Print( document );
			Assert.Equal( Enumerable.Range( -1, 7 ).Select( i => Monday.AddDays( i ) ), document.Pages[ 0 ].MonthViewDates );

			document = Create( SchedulePrintStyle.Monthly );
			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			// A range crossing a month boundary gives one page per month, each starting on its
			// month's first day and ending on its last.
			document.StartDate = new DateTime( 2026, 12, 20 );
			document.EndDate = new DateTime( 2027, 1, 10 );
			Assert.Equal( 2, Print( document ) );
			Assert.Equal( new[] { new DateTime( 2026, 12, 1 ), new DateTime( 2027, 1, 1 ) }, document.Pages.Select( p => p.Start ) );
			Assert.Equal( new DateTime( 2026, 12, 31 ), document.Pages[ 0 ].End );

			// two visible days with compressed weekends fit one page; else a page per visible day
			document = Create( SchedulePrintStyle.Monthly );
			document.MaximumPagesPerMonth = 3;
			// Hides DayOfWeek values 1 to 5, Monday to Friday, leaving Saturday and Sunday
			// visible.
			for ( int i = 1; i < 6; i++ )
				document.CalendarInfo.DaysOfWeek[ (System.DayOfWeek)i ].Visible = false;
			document.CompressWeekends = DefaultableBoolean.True;
			Assert.Equal( 1, Print( document ) );
			document.CompressWeekends = DefaultableBoolean.False;
			document.Pages.Clear( );
			Assert.Equal( 2, Print( document ) );

			document = Create( SchedulePrintStyle.Yearly );
			// One page covering the whole year of the selection, drawn by a single multi-month
			// view.
			Assert.Equal( 1, Print( document ) );
			Assert.Equal( new DateTime( 2026, 1, 1 ), document.Pages[ 0 ].Start );
			Assert.Equal( new DateTime( 2026, 12, 31 ), document.Pages[ 0 ].End );
			Assert.Equal( new[] { SchedulePlaceHolderType.MonthViewMulti }, document.Pages[ 0 ].Holders );
		}

		[Fact]
		public void WeeklyDayView_StartsOnTheCalendarsFirstDayOfWeek( )
		{
			Document document = Create( SchedulePrintStyle.Weekly );
			document.WeeklyLayoutStyle = WeeklyLayoutStyle.DayView;
			// With Monday first, a single Sunday (day 6) prints the week from Monday to that
			// Sunday.
			document.CalendarInfo.FirstDayOfWeek = System.DayOfWeek.Monday;
			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			document.StartDate = document.EndDate = Monday.AddDays( 6 );

			Print( document );
			Assert.Equal( Monday, document.Pages[ 0 ].Start );
			Assert.Equal( Monday.AddDays( 6 ), document.Pages[ 0 ].End );
		}

		[Fact]
		public void TriFold_ThreeSections_TheFinestDateSectionDecidesThePages( )
		{
			Document document = Create( SchedulePrintStyle.TriFold );
			document.TriFoldStyleLeft = TriFoldSectionStyle.Monthly;
			document.TriFoldStyleCenter = TriFoldSectionStyle.Daily;
			document.TriFoldStyleRight = TriFoldSectionStyle.LinedNotes;
			// The daily center section gives a page per selected day, five in all; the month view
			// comes first, then the day view, and the right section adds notes.
			Assert.Equal( 5, Print( document ) );
			Assert.Equal( Monday.AddDays( 4 ), document.Pages[ 4 ].Start );
			Assert.Equal( new[] { SchedulePlaceHolderType.MonthViewSingle, SchedulePlaceHolderType.DayView }, document.Pages[ 0 ].Holders );
			Assert.True( document.Pages[ 0 ].Notes );

			document = Create( SchedulePrintStyle.TriFold );
			document.TriFoldStyleLeft = TriFoldSectionStyle.Weekly;
			document.StartDate = Monday;
			document.EndDate = Monday.AddDays( 12 );
			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			// Days 0 to 12 with Sunday-first weeks span days -1 to 5 and 6 to 12: two weekly
			// pages.
			Assert.Equal( 2, Print( document ) );

			// no date section: one page
			document.TriFoldStyleLeft = document.TriFoldStyleRight = TriFoldSectionStyle.BlankNotes;
			document.TriFoldStyleCenter = TriFoldSectionStyle.TeamDaily;
			Assert.Equal( 1, Print( document ) );
		}

		[Fact]
		public void CalendarDetails_EachDaysAppointments_DescriptionsContinue_NoActivityNoPage( )
		{
			Document document = Create( SchedulePrintStyle.CalendarDetails );
			// The default break mode puts all five days on one page; breaking by day gives five.
			Assert.Equal( 1, Print( document ) );
			document.CalendarDetailsBreakMode = CalendarDetailsBreakMode.Day;
			document.Pages.Clear( );
			Assert.Equal( 5, Print( document ) );
			CalendarDetailItem[] monday = document.Pages[ 0 ].Details;
			// Standup shows its location in parentheses; Lunch has none.
			Assert.Equal( new[] { "Standup (Room 0)", "Lunch" }, monday.Select( i => i.AppointmentInfo ) );
			// The time range uses the short time format of the current culture.
			Assert.Equal( string.Format( "{0:t} - {1:t}", At( 0, 9 ), At( 0, 10 ) ), monday[ 0 ].TimeRange );
			Assert.Equal( "About Standup", monday[ 0 ].Description );
			Assert.NotNull( monday[ 0 ].DateHeader );
			// each occurrence of the recurring appointment prints its description
			Assert.All( document.Pages, p => Assert.Equal( "About Lunch", p.Details.Single( i => i.AppointmentInfo == "Lunch" ).Description ) );

			document = Create( SchedulePrintStyle.CalendarDetails );
			Appointment standup = document.CalendarInfo.Appointments[ 0 ];
			// 400 repeats force the description past one page.
			standup.Description = string.Join( " ", Enumerable.Repeat( "A long description that goes on.", 400 ) );
			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			document.StartDate = document.EndDate = Monday;
			Assert.True( Print( document ) >= 2 );
			// The pieces joined rebuild the description exactly, so nothing is lost or repeated
			// across pages.
			Assert.Equal( standup.Description, string.Concat( document.Pages.SelectMany( p => p.Details ).Where( i => i.Appointment == standup ).Select( i => i.Description ) ) );
			// The continued item on the second page has no appointment header.
			Assert.Equal( 0, document.Pages[ 1 ].Details[ 0 ].AppointmentHeaderHeight );

			// The Sunday before Monday has no appointments, so nothing prints.
			document.StartDate = document.EndDate = Monday.AddDays( -1 );
			Assert.Equal( 0, Print( document ) );
		}

		[Fact]
		public void Memo_AnItemPerAppointment_RecurrenceInWords_LongItemsContinue( )
		{
			Document document = Create( SchedulePrintStyle.Memo );
			Print( document );
			MemoItem[] items = document.Pages.SelectMany( p => p.Memos ).ToArray( );
			// the active day's appointments when none is selected
			Assert.Equal( new[] { "Standup", "Lunch" }, items.Select( i => i.Subject ) );
			Assert.Equal( "Room 0", items[ 0 ].Location );
			// Start is the appointment's start in full date and short time format.
			Assert.Equal( At( 0, 9 ).ToString( "f" ), items[ 0 ].Start );
			Assert.Equal( "Bob", items[ 1 ].OwnerName );
			Assert.Equal( "Daily", items[ 1 ].Recurrence );
			Assert.Equal( string.Format( "every weekday from {0:t} to {1:t}", At( 0, 12 ), At( 0, 12.5 ) ), items[ 1 ].RecurrencePattern );

			document = Create( SchedulePrintStyle.Memo );
			Appointment review = document.CalendarInfo.Appointments[ 1 ];
			// Selecting Review prints only its memo, repeated on each page it spills onto.
			document.CalendarInfo.SelectedAppointments.Add( review );
			review.Description = string.Join( " ", Enumerable.Repeat( "Go through every open change.", 400 ) );
			Assert.True( Print( document ) >= 2 );
			Assert.All( document.Pages, p => Assert.Same( review, p.Memos.Single( ).Appointment ) );
			Assert.Equal( review.Description, string.Concat( document.Pages.Select( p => p.Memos[ 0 ].Description ) ) );

			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			document.StartDate = Monday.AddDays( 3 );
			document.EndDate = Monday.AddDays( 4 );
			document.Pages.Clear( );
			Print( document );
			// Each of Thursday and Friday gives its Lunch occurrence, then that day's own
			// appointment.
			Assert.Equal( new[] { "Lunch", "Planning", "Lunch", "Retro" }, document.Pages.SelectMany( p => p.Memos ).Select( i => i.Subject ) );
		}

		/// <summary>
		/// Each row gives frequency, type, interval, days, occurrence in month, duration in
		/// minutes, and the expected text, where {0} is the start and {1} the end.
		/// </summary>
		[Theory]
		[InlineData( RecurrencePatternFrequency.Weekly, RecurrencePatternType.Weekly, 2, RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Wednesday | RecurrencePatternDaysOfWeek.Friday, RecurrencePatternOccurrenceOfDayInMonth.None, 1500, "every 2 weeks on Monday, Wednesday, and Friday from {0:t} for 1500 minutes" )]
		[InlineData( RecurrencePatternFrequency.Monthly, RecurrencePatternType.MonthlyRelative, 1, RecurrencePatternDaysOfWeek.AllWeekdays, RecurrencePatternOccurrenceOfDayInMonth.Last, 0, "the last weekday of every 1 month at {0:t}" )]
		[InlineData( RecurrencePatternFrequency.Yearly, RecurrencePatternType.Monthly, 1, RecurrencePatternDaysOfWeek.All, RecurrencePatternOccurrenceOfDayInMonth.None, 0, "every December 14 at {0:t}" )]
		public void Memo_RecurrencePatternWording( RecurrencePatternFrequency frequency, RecurrencePatternType type, int interval, RecurrencePatternDaysOfWeek days, RecurrencePatternOccurrenceOfDayInMonth occurrence, int minutes, string expected )
		{
			Document document = Create( SchedulePrintStyle.Memo );
			Appointment appt = document.CalendarInfo.Appointments[ 0 ];
			// Day 14 of month 12 feeds the yearly row; the duration is 0 in the other two rows,
			// which word only a start time.
			appt.Recurrence = new AppointmentRecurrence { PatternFrequency = frequency, PatternType = type, PatternInterval = interval, PatternDaysOfWeek = days,
				PatternOccurrenceOfDayInMonth = occurrence, PatternDayOfMonth = 14, PatternMonthOfYear = 12, OccurrenceStartTime = At( 0, 9 ), OccurrenceDuration = TimeSpan.FromMinutes( minutes ) };
			document.CalendarInfo.SelectedAppointments.Add( appt );

			Print( document );
			// The month name is swapped for the calendar's resolved name and formatted with the
			// current culture, so the expectation follows the machine's language.
			Assert.Equal( string.Format( System.Globalization.CultureInfo.CurrentCulture, expected.Replace( "December", document.CalendarInfo.MonthsOfYear[ 12 ].LongDescriptionResolved ), At( 0, 9 ), At( 0, 9 ).AddMinutes( minutes ) ),
				document.Pages[ 0 ].Memos[ 0 ].RecurrencePattern );
		}

		[Fact]
		public void PrintRange_SelectionActiveDaySpecifiedDates_HiddenWeekdaysSkipped_NothingGivesNoPage( )
		{
			Document document = Create( SchedulePrintStyle.Daily );
			// With no selection, the active day, Wednesday, prints alone.
			document.CalendarInfo.SelectedDateRanges.Clear( );
			document.CalendarInfo.ActiveDay = document.CalendarInfo.GetDay( Monday.AddDays( 2 ) );
			Assert.Equal( 1, Print( document ) );
			Assert.Equal( Monday.AddDays( 2 ), document.Pages[ 0 ].Start );

			document = Create( SchedulePrintStyle.Daily );
			// Tuesday hidden and MaxDate Thursday leave Monday, Wednesday and Thursday.
			document.CalendarInfo.DaysOfWeek[ System.DayOfWeek.Tuesday ].Visible = false;
			document.CalendarInfo.MaxDate = Monday.AddDays( 3 );
			Assert.Equal( 3, Print( document ) );
			Assert.Equal( new[] { 0, 2, 3 }.Select( i => Monday.AddDays( i ) ), document.Pages.Select( p => p.Start ) );

			document = Create( SchedulePrintStyle.Daily );
			// A specified range with no dates set prints nothing.
			document.PrintRange = SchedulePrintRange.SpecifiedDateRange;
			Assert.Equal( 0, Print( document ) );
			document.StartDate = Monday.AddDays( 7 );
			document.EndDate = Monday.AddDays( 8 );
			Assert.Equal( 2, Print( document ) );
			Assert.Equal( Monday.AddDays( 8 ), document.Pages[ 1 ].Start );
		}

		[Fact]
		public void SkippedPageIsLaidOutSoTheNextSheetGoesOn_ReprintedPageComesAgain( )
		{
			Document document = Create( SchedulePrintStyle.Daily );
			int page = 0;
			bool reprinted = false;
			// The second page (Tuesday) is cancelled, so the next sheet continues with Wednesday.
			document.PagePrinting += ( sender, e ) => e.Cancel = ++page == 2;
			// The third page (Wednesday) is reprinted once, so the sheets hold Monday, Wednesday,
			// Wednesday, Thursday, Friday: five in all.
			document.PagePrinted += ( sender, e ) => { e.ReprintPage = page == 3 && !reprinted; reprinted |= e.ReprintPage; };

			Assert.Equal( 5, Print( document ) );
			Assert.Equal( new[] { 0, 2, 2, 3, 4 }.Select( i => Monday.AddDays( i ) ), document.Pages.Select( p => p.Start ) );
		}

		[Fact]
		public void AppearanceChangedWhilePrinting_RebuildsTheFontsItAffects( )
		{
			Document document = Create( SchedulePrintStyle.Memo );
			// One page per memo item: Standup and Lunch give two.
			document.MemoBreakMode = MemoBreakMode.BreakAfterEachItem;
			int page = 0;
			// The title font grows before the second page; its title height must rise by more than
			// 10, while the subject height stays the same.
			document.PagePrinting += ( sender, e ) => { if ( ++page == 2 ) document.MemoTitleAppearance.FontData.SizeInPoints = 24; };

			Assert.Equal( 2, Print( document ) );
			Assert.True( document.Pages[ 1 ].Memos[ 0 ].TitleHeight > document.Pages[ 0 ].Memos[ 0 ].TitleHeight + 10 );
			Assert.Equal( document.Pages[ 0 ].Memos[ 0 ].SubjectHeight, document.Pages[ 1 ].Memos[ 0 ].SubjectHeight );
		}
	}
}
