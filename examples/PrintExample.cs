/*
 * Takes a print style from the first argument and an output folder from the second, builds a
 * calendar with two owners, five one-off appointments and a weekday recurring one, and prints it
 * with UltraSchedulePrintDocument. A PreviewPrintController keeps each page as an image, and the
 * loop at the end saves every page as a PNG.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using Infragistics.Win.UltraWinSchedule;

namespace Examples
{
	/// <summary>
	/// Part 007's printing: a calendar with two owners, a week of appointments and a recurring
	/// one, printed in the style given on the command line (Daily when none) through a print
	/// preview controller; each page is written to a PNG.
	/// <c>Examples.exe print [style] [output folder]</c>
	/// </summary>
	internal static class PrintExample
	{
		public const string Part = "print";

		public static int Run( string[] args )
		{
			// Enum.Parse ignores case here and throws when the name matches no style.
			SchedulePrintStyle style = args.Length > 0 ? (SchedulePrintStyle)Enum.Parse( typeof( SchedulePrintStyle ), args[ 0 ], true ) : SchedulePrintStyle.Daily;
			string folder = args.Length > 1 ? args[ 1 ] : Path.Combine( Path.GetTempPath( ), "print-example" );
			DateTime monday = new DateTime( 2026, 12, 14 );

			UltraCalendarInfo calendar = new UltraCalendarInfo( );
			Owner ann = calendar.Owners.Add( "ann", "Ann" );
			Owner bob = calendar.Owners.Add( "bob", "Bob" );
			calendar.Appointments.Add( new Appointment( monday.AddHours( 9 ), monday.AddHours( 10 ) ) { Subject = "Standup", Location = "Room 1", Owner = ann, Description = "Yesterday, today, blockers." } );
			calendar.Appointments.Add( new Appointment( monday.AddDays( 1 ).AddHours( 13 ), monday.AddDays( 1 ).AddHours( 14.5 ) ) { Subject = "Review", Owner = bob, Description = "Go through the open pull requests." } );
			calendar.Appointments.Add( new Appointment( monday.AddDays( 2 ).AddHours( 11 ), monday.AddDays( 2 ).AddHours( 12 ) ) { Subject = "Board", Location = "Hall", Owner = ann } );
			calendar.Appointments.Add( new Appointment( monday.AddDays( 3 ).AddHours( 10 ), monday.AddDays( 3 ).AddHours( 11 ) ) { Subject = "Planning", Owner = bob } );
			calendar.Appointments.Add( new Appointment( monday.AddDays( 4 ).AddHours( 15 ), monday.AddDays( 4 ).AddHours( 16 ) ) { Subject = "Retro", Owner = ann, Description = "What went well, what to change." } );

			// The recurrence repeats on weekdays at 12:00 for 30 minutes, and the appointment it
			// is attached to covers the same 12:00 to 12:30 slot.
			AppointmentRecurrence everyDay = new AppointmentRecurrence( );
			everyDay.PatternFrequency = RecurrencePatternFrequency.Daily;
			everyDay.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.AllWeekdays;
			everyDay.OccurrenceStartTime = monday.AddHours( 12 );
			everyDay.OccurrenceDuration = TimeSpan.FromMinutes( 30 );
			calendar.Appointments.Add( new Appointment( monday.AddHours( 12 ), monday.AddHours( 12.5 ) ) { Subject = "Lunch walk", Owner = bob, Recurrence = everyDay } );

			calendar.ActiveDay = calendar.GetDay( monday );
			// Sets the active day and a selection from the start date to four days later, as the
			// day view example does.
			calendar.SelectedDateRanges.Add( monday, monday.AddDays( 4 ) );

			UltraSchedulePrintDocument document = new UltraSchedulePrintDocument( );
			document.CalendarInfo = calendar;
			document.PrintStyle = style;
			PreviewPrintController controller = new PreviewPrintController( );
			// With this controller, Print records the pages instead of sending them to a printer,
			// and GetPreviewPageInfo returns them afterwards.
			document.PrintController = controller;

			Console.WriteLine( "printer: {0}", document.PrinterSettings.PrinterName );
			document.Print( );

			PreviewPageInfo[] pages = controller.GetPreviewPageInfo( );
			// CreateDirectory does nothing when the folder already exists.
			Directory.CreateDirectory( folder );
			Console.WriteLine( "{0}: {1} page(s)", style, pages.Length );

			for ( int i = 0; i < pages.Length; i++ )
			{
				// Pages are numbered from 1, so the first Daily page is written as Daily-1.png.
				string file = Path.Combine( folder, string.Format( "{0}-{1}.png", style, i + 1 ) );
				pages[ i ].Image.Save( file, ImageFormat.Png );
				Console.WriteLine( "  page {0}: {1}", i + 1, file );
			}

			return 0;
		}
	}
}
