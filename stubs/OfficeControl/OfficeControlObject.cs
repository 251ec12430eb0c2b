// Stand-in for the office document ActiveX control (its COM object), which Mono can neither create
// nor host. It keeps the sinks advised to its connection point for IDOfficeCtlEvents, and each
// notification method calls every connected sink as the control would. Casting it to
// IDOfficeCtlEvents_Event gives the event provider that the interface names, as the runtime does
// for a COM object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using OfficeControlLIB;

namespace OfficeControl
{
	/// <summary>
	/// EnumConnectionPoints and EnumConnections throw NotImplementedException in this stub, where a
	/// COM connection point container hands back an enumerator of its connection points. Advise
	/// here casts the sink straight to IDOfficeCtlEvents, so a sink without that interface throws
	/// InvalidCastException, where a COM connection point returns CONNECT_E_CANNOTCONNECT.
	/// </summary>
	public class OfficeControlObject : IConnectionPointContainer, IConnectionPoint, IDOfficeCtlEvents_Event
	{
		#region Members
		private const int CONNECT_E_NOCONNECTION = unchecked( (int)0x80040200 );
		private readonly Dictionary<int, IDOfficeCtlEvents> sinks = new Dictionary<int, IDOfficeCtlEvents>( );
		private int lastCookie;
		private IDOfficeCtlEvents_Event events;
		#endregion

		#region Connection point
		public void FindConnectionPoint( ref Guid riid, out IConnectionPoint ppCP )
		{
			if ( riid != typeof( IDOfficeCtlEvents ).GUID )
			{
				throw new COMException( "No connection point for " + riid, CONNECT_E_NOCONNECTION );
			}
			ppCP = this;
		}

		public void EnumConnectionPoints( out IEnumConnectionPoints ppEnum )
		{
			throw new NotImplementedException( );
		}

		public void GetConnectionInterface( out Guid pIID )
		{
			pIID = typeof( IDOfficeCtlEvents ).GUID;
		}

		public void GetConnectionPointContainer( out IConnectionPointContainer ppCPC )
		{
			ppCPC = this;
		}

		public void Advise( object pUnkSink, out int pdwCookie )
		{
			pdwCookie = ++this.lastCookie;
			this.sinks.Add( pdwCookie, (IDOfficeCtlEvents)pUnkSink );
		}

		public void Unadvise( int dwCookie )
		{
			if ( !this.sinks.Remove( dwCookie ) )
			{
				throw new COMException( "No connection " + dwCookie, CONNECT_E_NOCONNECTION );
			}
		}

		public void EnumConnections( out IEnumConnections ppEnum )
		{
			throw new NotImplementedException( );
		}

		/// <summary>
		/// The connected sinks, copied so that a sink may unadvise while it is called.
		/// </summary>
		private IDOfficeCtlEvents[] Sinks
		{
			get { return this.sinks.Values.ToArray( ); }
		}
		#endregion

		#region Notifications
		public void OnSheetChange( string sheetName, int row, int column )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnSheetChange( sheetName, row, column );
			}
		}

		public void OnWordSelChange( object selection )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnWordSelChange( selection );
			}
		}

		public void OnSheetBeforeRightClick( string sheetName, int row, int column, ref bool cancel )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnSheetBeforeRightClick( sheetName, row, column, ref cancel );
			}
		}

		public void OnSheetBeforeDoubleClick( string sheetName, int row, int column, ref bool cancel )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnSheetBeforeDoubleClick( sheetName, row, column, ref cancel );
			}
		}

		public void OnSheetSelectionChange( string sheetName, int row, int column )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnSheetSelectionChange( sheetName, row, column );
			}
		}

		public void OnSignSelect( bool isSelected, string signInfo )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnSignSelect( isSelected, signInfo );
			}
		}

		public void AfterCheckSign( )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.AfterCheckSign( );
			}
		}

		public void AfterHandSignOrDraw( int kind, bool result )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.AfterHandSignOrDraw( kind, result );
			}
		}

		public void OnCustomFileMenuCmd( int itemIndex, string itemCaption, int itemId )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnCustomFileMenuCmd( itemIndex, itemCaption, itemId );
			}
		}

		public void OnCustomMenuCmd( int itemIndex, string itemCaption, int itemId )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnCustomMenuCmd( itemIndex, itemCaption, itemId );
			}
		}

		public void OnWebExecuteFinished( string result )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnWebExecuteFinished( result );
			}
		}

		public void OnWebGetFinished( string result )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnWebGetFinished( result );
			}
		}

		public void OnStatusChange( string status, object data )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnStatusChange( status, data );
			}
		}

		public void AfterPreviewClosed( )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.AfterPreviewClosed( );
			}
		}

		public void OnDocumentClosed( )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnDocumentClosed( );
			}
		}

		public void OnDocumentOpened( string fileName, object document )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnDocumentOpened( fileName, document );
			}
		}

		public void OnFileCommand( dsoFileCommandType command, ref bool cancel )
		{
			foreach ( IDOfficeCtlEvents sink in this.Sinks )
			{
				sink.OnFileCommand( command, ref cancel );
			}
		}
		#endregion

		#region IDOfficeCtlEvents_Event
		/// <summary>
		/// The event provider named by the interface's <see cref="ComEventInterfaceAttribute"/>,
		/// created once with this object as its connection point container.
		/// </summary>
		private IDOfficeCtlEvents_Event Events
		{
			get
			{
				if ( this.events == null )
				{
					ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute( typeof( IDOfficeCtlEvents_Event ), typeof( ComEventInterfaceAttribute ) );
					this.events = (IDOfficeCtlEvents_Event)Activator.CreateInstance( attribute.EventProvider, this );
				}
				return this.events;
			}
		}

		event IDOfficeCtlEvents_OnSheetChangeEventHandler IDOfficeCtlEvents_Event.OnSheetChange
		{
			add { this.Events.OnSheetChange += value; }
			remove { this.Events.OnSheetChange -= value; }
		}

		event IDOfficeCtlEvents_OnWordSelChangeEventHandler IDOfficeCtlEvents_Event.OnWordSelChange
		{
			add { this.Events.OnWordSelChange += value; }
			remove { this.Events.OnWordSelChange -= value; }
		}

		event IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler IDOfficeCtlEvents_Event.OnSheetBeforeRightClick
		{
			add { this.Events.OnSheetBeforeRightClick += value; }
			remove { this.Events.OnSheetBeforeRightClick -= value; }
		}

		event IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler IDOfficeCtlEvents_Event.OnSheetBeforeDoubleClick
		{
			add { this.Events.OnSheetBeforeDoubleClick += value; }
			remove { this.Events.OnSheetBeforeDoubleClick -= value; }
		}

		event IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler IDOfficeCtlEvents_Event.OnSheetSelectionChange
		{
			add { this.Events.OnSheetSelectionChange += value; }
			remove { this.Events.OnSheetSelectionChange -= value; }
		}

		event IDOfficeCtlEvents_OnSignSelectEventHandler IDOfficeCtlEvents_Event.OnSignSelect
		{
			add { this.Events.OnSignSelect += value; }
			remove { this.Events.OnSignSelect -= value; }
		}

		event IDOfficeCtlEvents_AfterCheckSignEventHandler IDOfficeCtlEvents_Event.AfterCheckSign
		{
			add { this.Events.AfterCheckSign += value; }
			remove { this.Events.AfterCheckSign -= value; }
		}

		event IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler IDOfficeCtlEvents_Event.AfterHandSignOrDraw
		{
			add { this.Events.AfterHandSignOrDraw += value; }
			remove { this.Events.AfterHandSignOrDraw -= value; }
		}

		event IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler IDOfficeCtlEvents_Event.OnCustomFileMenuCmd
		{
			add { this.Events.OnCustomFileMenuCmd += value; }
			remove { this.Events.OnCustomFileMenuCmd -= value; }
		}

		event IDOfficeCtlEvents_OnCustomMenuCmdEventHandler IDOfficeCtlEvents_Event.OnCustomMenuCmd
		{
			add { this.Events.OnCustomMenuCmd += value; }
			remove { this.Events.OnCustomMenuCmd -= value; }
		}

		event IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler IDOfficeCtlEvents_Event.OnWebExecuteFinished
		{
			add { this.Events.OnWebExecuteFinished += value; }
			remove { this.Events.OnWebExecuteFinished -= value; }
		}

		event IDOfficeCtlEvents_OnWebGetFinishedEventHandler IDOfficeCtlEvents_Event.OnWebGetFinished
		{
			add { this.Events.OnWebGetFinished += value; }
			remove { this.Events.OnWebGetFinished -= value; }
		}

		event IDOfficeCtlEvents_OnStatusChangeEventHandler IDOfficeCtlEvents_Event.OnStatusChange
		{
			add { this.Events.OnStatusChange += value; }
			remove { this.Events.OnStatusChange -= value; }
		}

		event IDOfficeCtlEvents_AfterPreviewClosedEventHandler IDOfficeCtlEvents_Event.AfterPreviewClosed
		{
			add { this.Events.AfterPreviewClosed += value; }
			remove { this.Events.AfterPreviewClosed -= value; }
		}

		event IDOfficeCtlEvents_OnDocumentClosedEventHandler IDOfficeCtlEvents_Event.OnDocumentClosed
		{
			add { this.Events.OnDocumentClosed += value; }
			remove { this.Events.OnDocumentClosed -= value; }
		}

		event IDOfficeCtlEvents_OnDocumentOpenedEventHandler IDOfficeCtlEvents_Event.OnDocumentOpened
		{
			add { this.Events.OnDocumentOpened += value; }
			remove { this.Events.OnDocumentOpened -= value; }
		}

		event IDOfficeCtlEvents_OnFileCommandEventHandler IDOfficeCtlEvents_Event.OnFileCommand
		{
			add { this.Events.OnFileCommand += value; }
			remove { this.Events.OnFileCommand -= value; }
		}
		#endregion
	}
}
