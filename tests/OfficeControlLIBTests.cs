using System.Collections.Generic;
using OfficeControl;
using Xunit;
using Lib = OfficeControlLIB;

namespace Tests
{
	/// <summary>
	/// What the tests of parts 004 and 001 share: the stand-in control, a log of what the handlers
	/// got, and the notifications the control sends.
	/// </summary>
	public abstract class OfficeControlEventTests
	{
		/// <summary>
		/// xUnit creates a new test class instance for each test, so sinks and log lines from one
		/// test never reach another.
		/// </summary>
		protected readonly OfficeControlObject control = new OfficeControlObject( );
		protected readonly List<string> log = new List<string>( );
		/// <summary>The cancel value the handlers set; null leaves it untouched.</summary>
		protected bool? choice;

		/// <summary>
		/// The order matches SendAll's calls. Each entry is the event name followed by its
		/// arguments, joined by single spaces as Log writes them. For example,
		/// "OnSheetBeforeRightClick S2 3 4 False" comes from the ref cancel of false.
		/// </summary>
		protected static readonly string[] Expected =
		{
			"OnSheetChange S1 1 2", "OnWordSelChange sel", "OnSheetBeforeRightClick S2 3 4 False", "OnSheetBeforeDoubleClick S3 5 6 False",
			"OnSheetSelectionChange S4 7 8", "OnSignSelect True sign", "AfterCheckSign", "AfterHandSignOrDraw 9 True",
			"OnCustomFileMenuCmd 10 file 11", "OnCustomMenuCmd 12 menu 13", "OnWebExecuteFinished exec", "OnWebGetFinished get",
			"OnStatusChange status 14", "AfterPreviewClosed", "OnDocumentClosed", "OnDocumentOpened doc.xls doc", "OnFileCommand 15 False",
		};

		protected void Log( params object[] values )
		{
			// Each value is turned into text with ToString, so bools appear as True or False.
			this.log.Add( string.Join( " ", values ) );
		}

		/// <summary>
		/// Sends every notification once, as the control would, with the arguments of <see cref="Expected"/>.
		/// </summary>
		protected void SendAll( )
		{
			// The one cancel variable passes through both sheet click calls and the file command,
			// and the handlers that log leave it false.
			bool cancel = false;
			this.control.OnSheetChange( "S1", 1, 2 );
			this.control.OnWordSelChange( "sel" );
			this.control.OnSheetBeforeRightClick( "S2", 3, 4, ref cancel );
			this.control.OnSheetBeforeDoubleClick( "S3", 5, 6, ref cancel );
			this.control.OnSheetSelectionChange( "S4", 7, 8 );
			this.control.OnSignSelect( true, "sign" );
			this.control.AfterCheckSign( );
			this.control.AfterHandSignOrDraw( 9, true );
			this.control.OnCustomFileMenuCmd( 10, "file", 11 );
			this.control.OnCustomMenuCmd( 12, "menu", 13 );
			this.control.OnWebExecuteFinished( "exec" );
			this.control.OnWebGetFinished( "get" );
			this.control.OnStatusChange( "status", 14 );
			this.control.AfterPreviewClosed( );
			this.control.OnDocumentClosed( );
			this.control.OnDocumentOpened( "doc.xls", "doc" );
			// The handlers log this value as an int, so it does not matter whether 15 names a
			// member of the enum.
			this.control.OnFileCommand( (Lib.dsoFileCommandType)15, ref cancel );
		}

		/// <summary>
		/// Sends the three cancellable notifications with the control's own cancel value and returns what came back.
		/// </summary>
		private bool[] SendCancellable( bool cancel )
		{
			// Each notification gets its own copy of the starting value, so one handler's result
			// does not feed the next call.
			bool rightClick = cancel, doubleClick = cancel, fileCommand = cancel;
			this.control.OnSheetBeforeRightClick( "S", 1, 1, ref rightClick );
			this.control.OnSheetBeforeDoubleClick( "S", 1, 1, ref doubleClick );
			this.control.OnFileCommand( (Lib.dsoFileCommandType)1, ref fileCommand );
			return new[] { rightClick, doubleClick, fileCommand };
		}

		/// <summary>
		/// Handlers that cancel, allow, then leave the control's own value: each choice gets back to the control.
		/// </summary>
		protected void AssertCancelChoicesReachControl( )
		{
			// With choice true and a starting value of false, all three come back true. With false
			// from true, all three come back false. With null from true, the handlers keep the
			// value, so the control's own true returns.
			this.choice = true;
			Assert.Equal( new[] { true, true, true }, this.SendCancellable( false ) );
			this.choice = false;
			Assert.Equal( new[] { false, false, false }, this.SendCancellable( true ) );
			this.choice = null;
			Assert.Equal( new[] { true, true, true }, this.SendCancellable( true ) );
		}
	}

	/// <summary>
	/// Part 004: the control's notifications through IDOfficeCtlEvents_Event, driven by the stand-in control.
	/// </summary>
	public class OfficeControlLIBTests : OfficeControlEventTests
	{
		[Fact]
		public void Events_EveryNotificationReachesItsHandler( )
		{
			// The control implements the interface explicitly, and its events forward to the event
			// provider. The provider connects a sink at the control's connection point.
			Lib.IDOfficeCtlEvents_Event events = this.control;
			events.OnSheetChange += ( s, r, c ) => this.Log( "OnSheetChange", s, r, c );
			events.OnWordSelChange += x => this.Log( "OnWordSelChange", x );
			// A handler with a ref parameter needs explicitly typed lambda parameters.
			events.OnSheetBeforeRightClick += ( string s, int r, int c, ref bool x ) => this.Log( "OnSheetBeforeRightClick", s, r, c, x );
			events.OnSheetBeforeDoubleClick += ( string s, int r, int c, ref bool x ) => this.Log( "OnSheetBeforeDoubleClick", s, r, c, x );
			events.OnSheetSelectionChange += ( s, r, c ) => this.Log( "OnSheetSelectionChange", s, r, c );
			events.OnSignSelect += ( a, b ) => this.Log( "OnSignSelect", a, b );
			events.AfterCheckSign += ( ) => this.Log( "AfterCheckSign" );
			events.AfterHandSignOrDraw += ( a, b ) => this.Log( "AfterHandSignOrDraw", a, b );
			events.OnCustomFileMenuCmd += ( a, b, c ) => this.Log( "OnCustomFileMenuCmd", a, b, c );
			events.OnCustomMenuCmd += ( a, b, c ) => this.Log( "OnCustomMenuCmd", a, b, c );
			events.OnWebExecuteFinished += x => this.Log( "OnWebExecuteFinished", x );
			events.OnWebGetFinished += x => this.Log( "OnWebGetFinished", x );
			events.OnStatusChange += ( a, b ) => this.Log( "OnStatusChange", a, b );
			events.AfterPreviewClosed += ( ) => this.Log( "AfterPreviewClosed" );
			events.OnDocumentClosed += ( ) => this.Log( "OnDocumentClosed" );
			events.OnDocumentOpened += ( a, b ) => this.Log( "OnDocumentOpened", a, b );
			events.OnFileCommand += ( Lib.dsoFileCommandType a, ref bool x ) => this.Log( "OnFileCommand", (int)a, x );
			this.SendAll( );
			Assert.Equal( Expected, this.log );
		}

		[Fact]
		public void Events_NotificationWithoutHandler_IsNoOp( )
		{
			Lib.IDOfficeCtlEvents_Event events = this.control;
			// Only OnFileCommand has a handler, so the other sixteen notifications reach no sink
			// and log nothing.
			events.OnFileCommand += ( Lib.dsoFileCommandType a, ref bool x ) => this.Log( "OnFileCommand", (int)a, x );
			this.SendAll( );
			Assert.Equal( new[] { "OnFileCommand 15 False" }, this.log );
		}

		[Fact]
		public void Events_CancelChoiceReachesControl( )
		{
			Lib.IDOfficeCtlEvents_Event events = this.control;
			events.OnSheetBeforeRightClick += ( string s, int r, int c, ref bool x ) => x = this.choice ?? x;
			events.OnSheetBeforeDoubleClick += ( string s, int r, int c, ref bool x ) => x = this.choice ?? x;
			events.OnFileCommand += ( Lib.dsoFileCommandType a, ref bool x ) => x = this.choice ?? x;
			this.AssertCancelChoicesReachControl( );
		}

		[Fact]
		public void Events_RemovedHandlerIsDisconnected( )
		{
			Lib.IDOfficeCtlEvents_Event events = this.control;
			Lib.IDOfficeCtlEvents_OnSheetChangeEventHandler first = ( s, r, c ) => this.Log( "first", s );
			Lib.IDOfficeCtlEvents_OnSheetChangeEventHandler second = ( s, r, c ) => this.Log( "second", s );
			events.OnSheetChange += first;
			events.OnSheetChange += second;
			events.OnWebGetFinished += x => this.Log( "get", x );
			// Removing null and then a new lambda that was never added must leave both handlers in
			// place.
			events.OnSheetChange -= null;
			events.OnSheetChange -= ( s, r, c ) => { };
			// After first is removed, "A" reaches only second. The OnWebGetFinished handler is
			// unaffected and logs "get B". Once second is also removed, "C" logs nothing.
			events.OnSheetChange -= first;
			this.control.OnSheetChange( "A", 1, 1 );
			this.control.OnWebGetFinished( "B" );
			events.OnSheetChange -= second;
			this.control.OnSheetChange( "C", 1, 1 );
			Assert.Equal( new[] { "second A", "get B" }, this.log );
		}
	}
}
