/*
 * Subscribes handlers to a report's events and a section's Format event, then raises the events in
 * order by calling the engine objects' Raise methods: a field mapping, three pages of before
 * format, section format and after format, and a NoData. Last, it tries to open a report through
 * the COM engine and prints the type of the exception it catches.
 */
using System;
using System.Linq;
using CRAXDDRT;
using ReportEngine;

namespace Examples
{
	/// <summary>
	/// Part 003: handlers on a report's and a section's events, driven through the interop
	/// assembly's event providers and sinks by the stand-in engine objects as they format three pages.
	/// </summary>
	internal static class ReportExample
	{
		public const string Part = "report";

		public static int Run( string[] args )
		{
			var engineReport = new ReportObject( );
			var engineSection = new SectionObject( );
			Report report = engineReport;
			// The events are reached by casting the report to the event interface, which throws
			// InvalidCastException if the object does not implement it.
			IReportEvent_Event reportEvents = (IReportEvent_Event)report;
			ISectionEvent_Event section = engineSection;

			reportEvents.FieldMapping += ( ref object reportFields, object databaseFields, ref bool useDefault ) =>
			{
				// Pairs each report field with the database field at the same position, giving
				// "{Orders.Id} <- OrderID" and "{Orders.Amount} <- Total", and clears useDefault;
				// both casts need string arrays.
				reportFields = ( (string[])reportFields ).Zip( (string[])databaseFields, ( r, d ) => r + " <- " + d ).ToArray( );
				useDefault = false;
			};
			// Kept in a variable so this handler can be removed before page 3.
			IReportEvent_BeforeFormatPageEventHandler before = page => Console.WriteLine( "BeforeFormatPage " + page );
			reportEvents.BeforeFormatPage += before;
			reportEvents.AfterFormatPage += page => Console.WriteLine( "AfterFormatPage " + page );
			// The handler sets cancel, so the NoData line below prints True.
			reportEvents.NoData += ( ref bool cancel ) => cancel = true;
			section.Format += info => Console.WriteLine( "  Format: " + info );

			object fields = new[] { "{Orders.Id}", "{Orders.Amount}" };
			bool useDefault = true;
			engineReport.RaiseFieldMapping( ref fields, new[] { "OrderID", "Total" }, ref useDefault );
			Console.WriteLine( "FieldMapping: " + string.Join( ", ", (string[])fields ) + "; useDefault " + useDefault );

			for ( int page = 1; page <= 3; page++ )
			{
				// From page 3 on, no BeforeFormatPage line is printed, while Format and
				// AfterFormatPage still are.
				if ( page == 3 )
				{
					reportEvents.BeforeFormatPage -= before;
					Console.WriteLine( "(BeforeFormatPage handler removed)" );
				}
				engineReport.RaiseBeforeFormatPage( page );
				engineSection.RaiseFormat( "details of page " + page );
				engineReport.RaiseAfterFormatPage( page );
			}

			bool cancelReport = false;
			engineReport.RaiseNoData( ref cancelReport );
			Console.WriteLine( "NoData: cancel " + cancelReport );

			// The catch takes any exception and prints only its type name.
			try
			{
				new ApplicationClass( ).OpenReport( "orders.rpt", null );
			}
			catch ( Exception e )
			{
				Console.WriteLine( "the engine itself (COM) can't run here: " + e.GetType( ).Name );
			}
			return 0;
		}
	}
}
