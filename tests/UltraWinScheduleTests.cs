using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Part 007: the day view's keyboard actions, reached through key presses and PerformAction.
	/// </summary>
	public class UltraWinScheduleTests
	{
		private static readonly DateTime Monday = new DateTime( 2026, 12, 14 );

		/// <summary>
		/// A day view whose keys and mouse are pressed as the user's would be.
		/// </summary>
		private sealed class DayView : UltraDayView
		{
			public void Press( Keys keys ) { this.OnKeyDown( new KeyEventArgs( keys ) ); }
			public void Release( Keys keys ) { this.OnKeyUp( new KeyEventArgs( keys ) ); }
			public void MouseDown( Point p ) { this.OnMouseDown( new MouseEventArgs( MouseButtons.Left, 1, p.X, p.Y, 0 ) ); }
			public void MouseMove( Point p ) { this.OnMouseMove( new MouseEventArgs( MouseButtons.Left, 0, p.X, p.Y, 0 ) ); }
			public void MouseUp( Point p ) { this.OnMouseUp( new MouseEventArgs( MouseButtons.Left, 1, p.X, p.Y, 0 ) ); }
		}

		/// <summary>
		/// A day view 750x420 (20 half-hour slots shown) over <paramref name="days"/> days from Monday.
		/// </summary>
		private static DayView Create( int days, out UltraCalendarInfo calendar )
		{
			calendar = new UltraCalendarInfo( );
			calendar.ActiveDay = calendar.GetDay( Monday );
			calendar.SelectedDateRanges.Add( Monday, Monday.AddDays( days - 1 ) );

			DayView dayView = new DayView( );
			dayView.CalendarInfo = calendar;
			dayView.Size = new Size( 750, 420 );
			return dayView;
		}

		private static DateTime At( int day, double hours )
		{
			return Monday.AddDays( day ).AddHours( hours );
		}

		private static DateTime[] Dates( System.Collections.IEnumerable days )
		{
			return days.Cast<VisibleDay>( ).Select( d => d.Date ).ToArray( );
		}

		[Fact]
		public void SameTimeSlotNextAndPreviousDay_MoveExtendScrollStopAtLimitsAndHonourCancel( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );
			calendar.MinDate = Monday;
			calendar.MaxDate = Monday.AddDays( 3 );

			dayView.Press( Keys.Home );
			Assert.False( dayView.PerformAction( UltraDayViewAction.SameTimeSlotPreviousDay, false, false ) );
			Assert.Equal( At( 0, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			Assert.Equal( At( 3, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( new[] { At( 1, 0 ), At( 2, 0 ), At( 3, 0 ) }, Dates( dayView.VisibleDays ) );

			Assert.False( dayView.PerformAction( UltraDayViewAction.SameTimeSlotNextDay, false, false ) );
			Assert.Equal( At( 3, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			dayView.Press( Keys.Left | Keys.Shift );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( At( 3, 8 ).AddMinutes( 29 ), dayView.SelectedTimeSlotRange.EndDateTime );

			dayView.BeforeTimeSlotSelectionChanged += ( s, e ) => e.Cancel = true;
			Assert.False( dayView.PerformAction( UltraDayViewAction.SameTimeSlotPreviousDay, false, false ) );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
		}

		[Fact]
		public void ShiftRight_AfterEnd_ExtendsFromTheWorkingHourSlot( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );
			dayView.Press( Keys.End );

			dayView.Press( Keys.Right | Keys.Shift );

			Assert.Equal( At( 0, 17 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( At( 1, 17 ).AddMinutes( 29 ), dayView.SelectedTimeSlotRange.EndDateTime );
		}

		[Fact]
		public void HomeEndAndPaging_UseTheDaysWorkingHoursAndTheVisibleSlotCount( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );
			calendar.DaysOfWeek[ System.DayOfWeek.Tuesday ].WorkDayStartTime = At( 0, 7.5 );
			calendar.DaysOfWeek[ System.DayOfWeek.Tuesday ].WorkDayEndTime = At( 0, 15 );
			dayView.Press( Keys.Right );

			dayView.Press( Keys.Home );
			Assert.Equal( At( 1, 7.5 ), dayView.SelectedTimeSlotRange.StartDateTime );

			dayView.Press( Keys.End );
			Assert.Equal( At( 1, 15 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( 30 - 20 + 1, dayView.FirstVisibleTimeSlotIndex );

			dayView.Press( Keys.PageUp );
			Assert.Equal( 0, dayView.FirstVisibleTimeSlotIndex );
			dayView.Press( Keys.PageDown );
			Assert.Equal( 20, dayView.FirstVisibleTimeSlotIndex );
			dayView.Press( Keys.PageDown );
			Assert.Equal( 48 - 20, dayView.FirstVisibleTimeSlotIndex );
		}

		[Fact]
		public void NextAndPreviousVisibleDay_SelectWholeDaysExtendWithShiftAndScroll( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 3, out calendar );

			dayView.Press( Keys.Right | Keys.Control );
			Assert.Equal( new[] { At( 1, 0 ) }, Dates( dayView.SelectedVisibleDays ) );

			dayView.Press( Keys.Right | Keys.Control | Keys.Shift );
			dayView.Press( Keys.Right | Keys.Control | Keys.Shift );
			Assert.Equal( new[] { At( 1, 0 ), At( 2, 0 ), At( 3, 0 ) }, Dates( dayView.VisibleDays ) );
			Assert.Equal( new[] { At( 1, 0 ), At( 2, 0 ), At( 3, 0 ) }, Dates( dayView.SelectedVisibleDays ) );

			dayView.Press( Keys.Left | Keys.Control );
			Assert.Equal( new[] { At( 2, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			dayView.Press( Keys.Left | Keys.Control );
			dayView.Press( Keys.Left | Keys.Control );
			Assert.Equal( new[] { At( 0, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			Assert.Equal( At( 0, 0 ), dayView.VisibleDays.FirstVisibleDay.Date );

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
			dayView.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate;

			dayView.Press( Keys.Right );
			Assert.Same( bob, dayView.ActiveOwner );
			Assert.Equal( At( 0, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			dayView.Press( Keys.Right );
			Assert.Same( ann, dayView.ActiveOwner );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			Assert.Equal( At( 1, 0 ), dayView.VisibleDays.FirstVisibleDay.Date );

			dayView.Press( Keys.Tab );
			Assert.Same( bob, dayView.ActiveOwner );
			dayView.Press( Keys.Tab );
			Assert.Same( ann, dayView.ActiveOwner );
			Assert.Equal( new[] { At( 2, 0 ) }, Dates( dayView.SelectedVisibleDays ) );

			dayView.Press( Keys.Tab | Keys.Shift );
			Assert.Same( bob, dayView.ActiveOwner );
			Assert.True( dayView.PerformAction( UltraDayViewAction.SameTimeSlotPreviousColumn, false, false ) );
			Assert.Same( ann, dayView.ActiveOwner );
			Assert.Equal( At( 2, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			// Ann Tue, Ann Wed, Bob Tue, Bob Wed: past either end the days scroll onto the new day
			dayView.GroupingStyle = DayViewGroupingStyle.DateWithinOwner;
			dayView.ActiveOwner = bob;
			dayView.Press( Keys.Tab );
			dayView.Press( Keys.Tab );
			Assert.Equal( new[] { At( 3, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			dayView.ActiveOwner = ann;
			dayView.Press( Keys.Tab | Keys.Shift );
			dayView.Press( Keys.Tab | Keys.Shift );
			Assert.Equal( new[] { At( 1, 0 ) }, Dates( dayView.SelectedVisibleDays ) );
			Assert.Same( ann, dayView.ActiveOwner );

			dayView.ActiveOwner = bob;
			dayView.Press( Keys.Right );
			Assert.Equal( At( 3, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
			dayView.ActiveOwner = ann;
			dayView.Press( Keys.Left );
			dayView.Press( Keys.Left );
			Assert.Equal( At( 1, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );
		}

		[Fact]
		public void Delete_RemovesTheUnlockedSelectedAppointmentsUnlessCancelled( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			Appointment plain = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 10 ) ) );
			Appointment locked = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 10 ) ) { Locked = true } );
			Appointment recurring = calendar.Appointments.Add( new Appointment( At( 0, 11 ), At( 0, 12 ) ) { Recurrence = new AppointmentRecurrence( ) } );
			Appointment other = calendar.Appointments.Add( new Appointment( At( 0, 13 ), At( 0, 14 ) ) );

			bool cancel = true;
			int before = 0, after = 0;
			bool prompted = false;
			dayView.BeforeAppointmentsDeleted += ( s, e ) => { before++; prompted = e.DisplayPromptMsg; e.DisplayPromptMsg = false; e.Cancel = cancel; };
			dayView.AfterAppointmentsDeleted += ( s, e ) => after++;

			Assert.False( dayView.PerformAction( UltraDayViewAction.DeleteSelectedAppointments, false, false ) );
			Assert.Equal( 0, before );

			calendar.SelectedAppointments.Add( plain );
			calendar.SelectedAppointments.Add( locked );
			dayView.Press( Keys.Delete );
			Assert.Equal( 4, calendar.Appointments.Count );

			cancel = false;
			calendar.SelectedAppointments.Add( recurring );
			dayView.Press( Keys.Delete );
			Assert.True( prompted );
			Assert.Equal( new[] { locked, other }, calendar.Appointments.Cast<Appointment>( ).ToArray( ) );
			Assert.Equal( 1, after );

			Assert.False( dayView.PerformAction( UltraDayViewAction.DeleteSelectedAppointments, false, false ) );
			Assert.Equal( 2, before );
		}

		[Fact]
		public void Delete_OfRecurringAppointmentsOnlyRemovesTheSeriesWithoutThePrompt( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			Appointment recurring = calendar.Appointments.Add( new Appointment( At( 0, 11 ), At( 0, 12 ) ) { Recurrence = new AppointmentRecurrence( ) } );
			bool prompted = true;
			dayView.BeforeAppointmentsDeleted += ( s, e ) => { prompted = e.DisplayPromptMsg; e.DisplayPromptMsg = false; };

			calendar.SelectedAppointments.Add( recurring );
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
			calendar.DaysOfWeek[ System.DayOfWeek.Saturday ].Enabled = false;
			calendar.DaysOfWeek[ System.DayOfWeek.Sunday ].Enabled = false;
			calendar.MaxDate = Monday.AddDays( 8 );

			calendar.SelectedDateRanges.Clear( );
			calendar.SelectedDateRanges.Add( Monday.AddDays( 4 ), Monday.AddDays( 10 ) );
			Assert.Equal( new[] { At( 4, 0 ), At( 7, 0 ), At( 8, 0 ) }, Dates( dayView.VisibleDays ) );
			Assert.Equal( At( 4, 8 ), dayView.SelectedTimeSlotRange.StartDateTime );

			dayView.MaximumVisibleDays = 2;
			Assert.Equal( new[] { At( 4, 0 ), At( 7, 0 ) }, Dates( dayView.VisibleDays ) );

			calendar.SelectedDateRanges.Clear( );
			calendar.SelectedDateRanges.Add( Monday.AddDays( 5 ), Monday.AddDays( 6 ) );
			Assert.Equal( new[] { At( 0, 0 ) }, Dates( dayView.VisibleDays ) );
		}

		[Fact]
		public void ControlDuringADrag_CopiesTheUnlockedAppointmentsAtTheirStartAndReleaseRemovesThem( )
		{
			UltraCalendarInfo calendar;
			DayView dayView = Create( 1, out calendar );
			Appointment moved = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 10 ) ) { Subject = "Standup" } );
			Appointment locked = calendar.Appointments.Add( new Appointment( At( 0, 9 ), At( 0, 9.5 ) ) { Locked = true } );
			calendar.SelectedAppointments.Add( moved );
			calendar.SelectedAppointments.Add( locked );

			// slot 18 (9:00) and slot 17 (8:30) of the only column: header 20, slots 20 high
			dayView.MouseDown( new Point( 100, 20 + 18 * 20 + 10 ) );
			dayView.MouseMove( new Point( 100, 20 + 17 * 20 + 10 ) );
			Assert.Equal( At( 0, 8.5 ), moved.StartDateTime );
			Assert.Equal( At( 0, 9 ), locked.StartDateTime );

			dayView.Press( Keys.ControlKey | Keys.Control );
			Assert.Equal( 3, calendar.Appointments.Count );
			Appointment copy = calendar.Appointments[ 2 ];
			Assert.Equal( "Standup", copy.Subject );
			Assert.Equal( At( 0, 9 ), copy.StartDateTime );
			Assert.Equal( At( 0, 10 ), copy.EndDateTime );

			dayView.Release( Keys.ControlKey );
			Assert.Equal( new[] { moved, locked }, calendar.Appointments.Cast<Appointment>( ).ToArray( ) );

			dayView.MouseUp( new Point( 100, 20 + 17 * 20 + 10 ) );
			dayView.Press( Keys.ControlKey | Keys.Control );
			Assert.Equal( 2, calendar.Appointments.Count );
		}
	}
}
