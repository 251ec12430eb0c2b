using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using AxOfficeControlLIB;
using OfficeControl;
using Xunit;
using Lib = OfficeControlLIB;

namespace Tests
{
	/// <summary>
	/// Parts 004 (the control's events through IDOfficeCtlEvents_Event) and 001 (the same
	/// notifications as AxOfficeControl events), driven by the stand-in control.
	/// </summary>
	public class OfficeControlTests
	{
		#region Helpers
		private readonly OfficeControlObject control = new OfficeControlObject( );
		private readonly List<string> log = new List<string>( );
		private readonly List<object> senders = new List<object>( );
		/// <summary>The cancel value the handlers set; null leaves it untouched.</summary>
		private bool? choice;

		private static readonly string[] Expected =
		{
			"OnSheetChange S1 1 2", "OnWordSelChange sel", "OnSheetBeforeRightClick S2 3 4 False", "OnSheetBeforeDoubleClick S3 5 6 False",
			"OnSheetSelectionChange S4 7 8", "OnSignSelect True sign", "AfterCheckSign", "AfterHandSignOrDraw 9 True",
			"OnCustomFileMenuCmd 10 file 11", "OnCustomMenuCmd 12 menu 13", "OnWebExecuteFinished exec", "OnWebGetFinished get",
			"OnStatusChange status 14", "AfterPreviewClosed", "OnDocumentClosed", "OnDocumentOpened doc.xls doc", "OnFileCommand 15 False",
		};

		private void Log( params object[] values )
		{
			this.log.Add( string.Join( " ", values ) );
		}

		private void Raised( object sender, params object[] values )
		{
			this.senders.Add( sender );
			this.Log( values );
		}

		/// <summary>
		/// Sends every notification once, as the control would, with the arguments of <see cref="Expected"/>.
		/// </summary>
		private void SendAll( )
		{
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
			this.control.OnFileCommand( (Lib.dsoFileCommandType)15, ref cancel );
		}

		/// <summary>
		/// Sends the three cancellable notifications with the control's own cancel value and returns what came back.
		/// </summary>
		private bool[] SendCancellable( bool cancel )
		{
			bool rightClick = cancel, doubleClick = cancel, fileCommand = cancel;
			this.control.OnSheetBeforeRightClick( "S", 1, 1, ref rightClick );
			this.control.OnSheetBeforeDoubleClick( "S", 1, 1, ref doubleClick );
			this.control.OnFileCommand( (Lib.dsoFileCommandType)1, ref fileCommand );
			return new[] { rightClick, doubleClick, fileCommand };
		}

		/// <summary>
		/// Handlers that cancel, allow, then leave the control's own value: each choice gets back to the control.
		/// </summary>
		private void AssertCancelChoicesReachControl( )
		{
			this.choice = true;
			Assert.Equal( new[] { true, true, true }, this.SendCancellable( false ) );
			this.choice = false;
			Assert.Equal( new[] { false, false, false }, this.SendCancellable( true ) );
			this.choice = null;
			Assert.Equal( new[] { true, true, true }, this.SendCancellable( true ) );
			Assert.Equal( new[] { false, false, false }, this.SendCancellable( false ) );
		}

		/// <summary>
		/// Does AxHost's part, which Mono skips: advises a multicaster over a new wrapper to the control.
		/// </summary>
		private AxOfficeControl ConnectAxControl( )
		{
			AxOfficeControl axControl = new AxOfficeControl( );
			Guid riid = typeof( Lib.IDOfficeCtlEvents ).GUID;
			IConnectionPoint connectionPoint;
			this.control.FindConnectionPoint( ref riid, out connectionPoint );
			int cookie;
			connectionPoint.Advise( new AxOfficeControlEventMulticaster( axControl ), out cookie );
			return axControl;
		}
		#endregion

		#region 004 OfficeControlLIB
		[Fact]
		public void Events_EveryNotificationReachesItsHandler( )
		{
			Lib.IDOfficeCtlEvents_Event events = this.control;
			events.OnSheetChange += ( s, r, c ) => this.Log( "OnSheetChange", s, r, c );
			events.OnWordSelChange += x => this.Log( "OnWordSelChange", x );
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
			events.OnSheetChange -= null;
			events.OnSheetChange -= ( s, r, c ) => { };
			events.OnSheetChange -= first;
			this.control.OnSheetChange( "A", 1, 1 );
			this.control.OnWebGetFinished( "B" );
			events.OnSheetChange -= second;
			this.control.OnSheetChange( "C", 1, 1 );
			Assert.Equal( new[] { "second A", "get B" }, this.log );
		}
		#endregion

		#region 001 AxOfficeControlLIB
		[Fact]
		public void AxControl_EveryNotificationRaisesItsEvent( )
		{
			AxOfficeControl axControl = this.ConnectAxControl( );
			axControl.OnSheetChange += ( o, e ) => this.Raised( o, "OnSheetChange", e.sheetName, e.row, e.col );
			axControl.OnWordSelChange += ( o, e ) => this.Raised( o, "OnWordSelChange", e.selection );
			axControl.OnSheetBeforeRightClick += ( o, e ) => this.Raised( o, "OnSheetBeforeRightClick", e.sheetName, e.row, e.col, e.isCancel );
			axControl.OnSheetBeforeDoubleClick += ( o, e ) => this.Raised( o, "OnSheetBeforeDoubleClick", e.sheetName, e.row, e.col, e.isCancel );
			axControl.OnSheetSelectionChange += ( o, e ) => this.Raised( o, "OnSheetSelectionChange", e.sheetName, e.row, e.col );
			axControl.OnSignSelect += ( o, e ) => this.Raised( o, "OnSignSelect", e.isValidSign, e.signInfo );
			axControl.AfterCheckSign += ( o, e ) => this.Raised( o, "AfterCheckSign" );
			axControl.AfterHandSignOrDraw += ( o, e ) => this.Raised( o, "AfterHandSignOrDraw", e.drawOrSign, e.isCanceled );
			axControl.OnCustomFileMenuCmd += ( o, e ) => this.Raised( o, "OnCustomFileMenuCmd", e.menuIndex, e.menuCaption, e.myMenuID );
			axControl.OnCustomMenuCmd += ( o, e ) => this.Raised( o, "OnCustomMenuCmd", e.menuIndex, e.menuCaption, e.myMenuID );
			axControl.OnWebExecuteFinished += ( o, e ) => this.Raised( o, "OnWebExecuteFinished", e.retData );
			axControl.OnWebGetFinished += ( o, e ) => this.Raised( o, "OnWebGetFinished", e.retData );
			axControl.OnStatusChange += ( o, e ) => this.Raised( o, "OnStatusChange", e.statusText, e.statusCode );
			axControl.AfterPreviewClosed += ( o, e ) => this.Raised( o, "AfterPreviewClosed" );
			axControl.OnDocumentClosed += ( o, e ) => this.Raised( o, "OnDocumentClosed" );
			axControl.OnDocumentOpened += ( o, e ) => this.Raised( o, "OnDocumentOpened", e.file, e.document );
			axControl.OnFileCommand += ( o, e ) => this.Raised( o, "OnFileCommand", (int)e.item, e.isCancel );
			this.SendAll( );
			Assert.Equal( Expected, this.log );
			Assert.All( this.senders, sender => Assert.Same( axControl, sender ) );
		}

		[Fact]
		public void AxControl_CancelChoiceReachesControl( )
		{
			AxOfficeControl axControl = this.ConnectAxControl( );
			axControl.OnSheetBeforeRightClick += ( o, e ) => e.isCancel = this.choice ?? e.isCancel;
			axControl.OnSheetBeforeDoubleClick += ( o, e ) => e.isCancel = this.choice ?? e.isCancel;
			axControl.OnFileCommand += ( o, e ) => e.isCancel = this.choice ?? e.isCancel;
			this.AssertCancelChoicesReachControl( );
		}

		[Fact]
		public void AxControl_RemovedHandlerIsNotReached( )
		{
			AxOfficeControl axControl = this.ConnectAxControl( );
			IDOfficeCtlEvents_OnSheetChangeEventHandler handler = ( o, e ) => this.Log( e.sheetName );
			axControl.OnSheetChange += handler;
			this.control.OnSheetChange( "A", 1, 1 );
			axControl.OnSheetChange -= handler;
			this.SendAll( );
			Assert.Equal( new[] { "A" }, this.log );
		}
		#endregion
	}
}
