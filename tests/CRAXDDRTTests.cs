/*
 * Tests ReportObject and SectionObject end to end. A handler added through IReportEvent_Event or
 * ISectionEvent_Event goes to the interop event provider, which connects a sink at the engine
 * object's connection point. Each Raise method then calls those sinks. The tests check that
 * handlers see the engine's arguments and that ref values set by handlers come back to the engine.
 */
using System.Collections.Generic;
using CRAXDDRT;
using ReportEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Part 003: report and section events, from the engine's connection points through the
	/// interop assembly's event providers and sinks to the handlers.
	/// </summary>
	public class CRAXDDRTTests
	{
		[Fact]
		public void PageHandlersGetEachFormattedPageNumber( )
		{
			var engine = new ReportObject( );
			IReportEvent_Event report = engine;
			var pages = new List<string>( );
			report.AfterFormatPage += page => pages.Add( "after " + page );
			report.BeforeFormatPage += page => pages.Add( "before " + page );

			for ( int page = 1; page <= 2; page++ )
			{
				engine.RaiseBeforeFormatPage( page );
				engine.RaiseAfterFormatPage( page );
			}

			Assert.Equal( new[] { "before 1", "after 1", "before 2", "after 2" }, pages );
		}

		[Fact]
		public void NoDataReturnsTheHandlersCancelOrElseTheEnginesValue( )
		{
			var engine = new ReportObject( );
			IReportEvent_Event report = engine;
			// The sink connected for this handler has no NoData handler, so the first RaiseNoData
			// leaves cancel at the engine's true.
			report.AfterFormatPage += page => { };
			bool cancel = true;
			engine.RaiseNoData( ref cancel );
			Assert.True( cancel );

			// The handler flips the value, so the cancel of true that the engine passes comes back
			// false.
			report.NoData += ( ref bool c ) => c = !c;
			engine.RaiseNoData( ref cancel );
			Assert.False( cancel );
		}

		[Fact]
		public void FieldMappingHandsTheHandlersFieldsAndChoiceToTheEngine( )
		{
			var engine = new ReportObject( );
			IReportEvent_Event report = engine;
			object databaseFields = new[] { "OrderID" };
			object seen = null;
			// The handler sees the engine's databaseFields object and replaces both ref values.
			// The engine therefore gets back the one mapped string and useDefaultMapping false.
			report.FieldMapping += ( ref object reportFields, object dbFields, ref bool useDefault ) =>
			{
				seen = dbFields;
				reportFields = new[] { "{Orders.Id} <- OrderID" };
				useDefault = false;
			};

			object fields = new[] { "{Orders.Id}" };
			bool useDefaultMapping = true;
			engine.RaiseFieldMapping( ref fields, databaseFields, ref useDefaultMapping );

			Assert.Same( databaseFields, seen );
			Assert.Equal( new[] { "{Orders.Id} <- OrderID" }, fields );
			Assert.False( useDefaultMapping );
		}

		[Fact]
		public void SectionFormatHandlerGetsTheFormattingInfo( )
		{
			var engine = new SectionObject( );
			ISectionEvent_Event section = engine;
			var info = new object( );
			object seen = null;
			section.Format += formattingInfo => seen = formattingInfo;

			engine.RaiseFormat( info );

			Assert.Same( info, seen );
		}

		[Fact]
		public void RemovingAHandlerDisconnectsOneOfItsSinksOnly( )
		{
			var engine = new ReportObject( );
			IReportEvent_Event report = engine;
			int removed = 0, kept = 0;
			// Adding the same handler twice connects two sinks. The first removal drops one of
			// them, so page 1 calls removed once and kept once. The next two removals drop the
			// second sink and must throw nothing, so page 2 calls only kept, giving 1 and 2.
			IReportEvent_AfterFormatPageEventHandler handler = page => removed++;
			report.AfterFormatPage += handler;
			report.AfterFormatPage += handler;
			report.AfterFormatPage += page => kept++;

			report.AfterFormatPage -= handler;
			engine.RaiseAfterFormatPage( 1 );
			report.AfterFormatPage -= handler;
			report.AfterFormatPage -= handler;
			engine.RaiseAfterFormatPage( 2 );

			Assert.Equal( 1, removed );
			Assert.Equal( 2, kept );
		}
	}
}
