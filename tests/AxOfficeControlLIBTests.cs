using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using AxOfficeControlLIB;
using Xunit;
using Lib = OfficeControlLIB;

namespace Tests
{
	/// <summary>
	/// Part 001: the control's notifications as AxOfficeControl events, driven by the stand-in control.
	/// </summary>
	public class AxOfficeControlLIBTests : OfficeControlEventTests
	{
		#region Helpers
		/// <summary>
		/// The sender of every raised event, in order, so the test can check that each one is the
		/// wrapper.
		/// </summary>
		private readonly List<object> senders = new List<object>( );

		/// <summary>
		/// Records the sender and logs the values as one space-joined line, so each event gives a
		/// line in the format of Expected.
		/// </summary>
		private void Raised( object sender, params object[] values )
		{
			this.senders.Add( sender );
			this.Log( values );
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

		[Fact]
		public void AxControl_EveryNotificationRaisesItsEvent( )
		{
			AxOfficeControl axControl = this.ConnectAxControl( );
			// Each handler logs the event name and the argument fields. For example, the control's
			// OnSheetChange("S1", 1, 2) logs "OnSheetChange S1 1 2", the first entry of Expected.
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
			// The cast to int makes the log show the number 15 whether or not 15 names a member of
			// the enum.
			axControl.OnFileCommand += ( o, e ) => this.Raised( o, "OnFileCommand", (int)e.item, e.isCancel );
			this.SendAll( );
			Assert.Equal( Expected, this.log );
			// Every event must come from the AxOfficeControl itself, not from the multicaster or
			// the control.
			Assert.All( this.senders, sender => Assert.Same( axControl, sender ) );
		}

		[Fact]
		public void AxControl_CancelChoiceReachesControl( )
		{
			AxOfficeControl axControl = this.ConnectAxControl( );
			// A null choice assigns e.isCancel back to itself, so the control's own value returns
			// unchanged.
			axControl.OnSheetBeforeRightClick += ( o, e ) => e.isCancel = this.choice ?? e.isCancel;
			axControl.OnSheetBeforeDoubleClick += ( o, e ) => e.isCancel = this.choice ?? e.isCancel;
			axControl.OnFileCommand += ( o, e ) => e.isCancel = this.choice ?? e.isCancel;
			this.AssertCancelChoicesReachControl( );
		}

		[Fact]
		public void AxControl_RemovedHandlerIsNotReached( )
		{
			AxOfficeControl axControl = this.ConnectAxControl( );
			// The handler is removed after the first notification, so SendAll's later
			// OnSheetChange with "S1" must not be logged, and the log holds only "A".
			IDOfficeCtlEvents_OnSheetChangeEventHandler handler = ( o, e ) => this.Log( e.sheetName );
			axControl.OnSheetChange += handler;
			this.control.OnSheetChange( "A", 1, 1 );
			axControl.OnSheetChange -= handler;
			this.SendAll( );
			Assert.Equal( new[] { "A" }, this.log );
		}
	}
}
