/*
 * Builds a calendar with two owners and four appointments, binds it to a day view on a form and,
 * once the form is shown, drives the view through a fixed list of keyboard actions with Step,
 * which calls PerformAction and prints the resulting selection. The actions share the view's
 * selection, active owner and scroll position, so each one starts where the previous one stopped.
 * The run then switches the grouping, selects one appointment and deletes it, and a timer closes
 * the form three seconds later.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Examples
{
	/// <summary>
	/// Part 007's day view: a week of a calendar with two owners and a few appointments. The
	/// example performs the day view's keyboard actions one after another, printing the
	/// selection after each, and shows the form for a few seconds.
	/// </summary>
	internal static class DayViewExample
	{
		public const string Part = "dayview";

		public static int Run( string[] args )
		{
			DateTime monday = new DateTime( 2026, 12, 14 );

			UltraCalendarInfo calendar = new UltraCalendarInfo( );
			Owner ann = calendar.Owners.Add( "ann", "Ann" );
			Owner bob = calendar.Owners.Add( "bob", "Bob" );
			// Only Friday's working day is changed, to end 13 hours after the start date's
			// midnight, so the working-hour actions can give a different result on that day.
			calendar.DaysOfWeek[ System.DayOfWeek.Friday ].WorkDayEndTime = monday.AddHours( 13 );
			calendar.Appointments.Add( new Appointment( monday.AddHours( 9 ), monday.AddHours( 10 ) ) { Subject = "Standup", Owner = ann } );
			calendar.Appointments.Add( new Appointment( monday.AddDays( 1 ).AddHours( 13 ), monday.AddDays( 1 ).AddHours( 14.5 ) ) { Subject = "Review", Owner = bob } );
			calendar.Appointments.Add( new Appointment( monday.AddDays( 2 ).AddHours( 11 ), monday.AddDays( 2 ).AddHours( 12 ) ) { Subject = "Board (locked)", Owner = ann, Locked = true } );
			// Kept in a variable so the same appointment can be selected and deleted at the end of
			// the Shown handler.
			Appointment planning = calendar.Appointments.Add( new Appointment( monday.AddDays( 3 ).AddHours( 10 ), monday.AddDays( 3 ).AddHours( 11 ) ) { Subject = "Planning", Owner = bob } );
			calendar.ActiveDay = calendar.GetDay( monday );
			// The selection runs from the start date to four days later; the first printed line
			// shows how the view starts from this state.
			calendar.SelectedDateRanges.Add( monday, monday.AddDays( 4 ) );

			UltraDayView dayView = new UltraDayView( );
			dayView.CalendarInfo = calendar;
			dayView.Dock = DockStyle.Fill;
			// Turning off the prompt lets the Delete step finish without a message box stopping
			// the handler; the handler also prints how many appointments are about to be deleted.
			dayView.BeforeAppointmentsDeleted += ( sender, e ) =>
			{
				e.DisplayPromptMsg = false;
				Console.WriteLine( "  deleting {0} appointment(s)", e.Appointments.Length );
			};

			Form form = new Form( );
			form.Text = "UltraDayView";
			form.ClientSize = new Size( 900, 540 );
			form.Controls.Add( dayView );

			// Every line below depends on the state the line above left, so reordering the steps
			// changes all later output.
			form.Shown += ( sender, e ) =>
			{
				Step( dayView, "Home", UltraDayViewAction.FirstWorkingHourTimeSlot, false );
				Step( dayView, "Right", UltraDayViewAction.SameTimeSlotNextDay, false );
				// With shift true the action extends the selection instead of moving it, so two
				// Shift+Right steps grow the selection by two days before the plain Right
				// collapses it again.
				Step( dayView, "Shift+Right", UltraDayViewAction.SameTimeSlotNextDay, true );
				Step( dayView, "Shift+Right", UltraDayViewAction.SameTimeSlotNextDay, true );
				Step( dayView, "Right", UltraDayViewAction.SameTimeSlotNextDay, false );
				Step( dayView, "Right", UltraDayViewAction.SameTimeSlotNextDay, false );
				Step( dayView, "Left", UltraDayViewAction.SameTimeSlotPreviousDay, false );
				Step( dayView, "End", UltraDayViewAction.LastWorkingHourTimeSlot, false );
				Step( dayView, "Page Up", UltraDayViewAction.PageUp, false );
				Step( dayView, "Page Down", UltraDayViewAction.PageDown, false );
				Step( dayView, "Ctrl+Right", UltraDayViewAction.NextVisibleDay, false );
				Step( dayView, "Shift+Ctrl+Right", UltraDayViewAction.NextVisibleDay, true );
				Step( dayView, "Ctrl+Left", UltraDayViewAction.PreviousVisibleDay, false );

				Console.WriteLine( "grouped by owner within date:" );
				// After this the column steps move between columns of the new grouping, not only
				// between days.
				dayView.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate;
				Step( dayView, "Tab", UltraDayViewAction.NextColumn, false );
				Step( dayView, "Right", UltraDayViewAction.SameTimeSlotNextColumn, false );
				Step( dayView, "Shift+Tab", UltraDayViewAction.PreviousColumn, true );

				// With four appointments added, a successful delete leaves three, which the next
				// line prints.
				calendar.SelectedAppointments.Add( planning );
				Step( dayView, "Delete", UltraDayViewAction.DeleteSelectedAppointments, false );
				Console.WriteLine( "  {0} appointments left", calendar.Appointments.Count );

				Timer timer = new Timer( );
				timer.Interval = 3000;
				timer.Tick += ( s, a ) => form.Close( );
				timer.Start( );
			};

			Application.Run( form );
			return 0;
		}

		/// <summary>
		/// Runs one action and prints a line: whether PerformAction returned true, the selected
		/// slot range, the selected days, the active owner, the first and last visible days and the
		/// first visible slot index.
		/// </summary>
		private static void Step( UltraDayView dayView, string key, UltraDayViewAction action, bool shift )
		{
			// The control flag comes from the key label, so only labels containing "Ctrl" pass
			// true; shift is passed separately.
			bool done = dayView.PerformAction( action, shift, key.Contains( "Ctrl" ) );

			SelectedTimeSlotRange range = dayView.SelectedTimeSlotRange;
			StringBuilder days = new StringBuilder( );
			foreach ( VisibleDay day in dayView.SelectedVisibleDays )
				days.Append( day.Date.ToString( " ddd" ) );

			// The key is padded to 17 characters, one more than the longest label,
			// "Shift+Ctrl+Right" at 16, so the other columns line up.
			Console.WriteLine( "{0,-17} {1,-5} slots {2:ddd d HH:mm}-{3:HH:mm ddd d}  days{4}  owner {5}  showing {6:ddd d}-{7:ddd d} from slot {8}",
				key, done, range.StartDateTime, range.EndDateTime, days, dayView.ActiveOwner.NameResolved,
				dayView.VisibleDays.FirstVisibleDay.Date, dayView.VisibleDays.LastVisibleDay.Date, dayView.FirstVisibleTimeSlotIndex );
		}
	}
}
