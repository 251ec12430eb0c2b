using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinDataSource.Design;

namespace Infragistics.Win.UltraWinDataSource
{
	#region UltraDataSource

	/// <summary>
	/// Component that holds rows of data whose structure is defined in code: a root band with
	/// columns and child bands. Bound controls read and edit the rows through <see cref="Rows"/>,
	/// and the events let code supply, check and follow the data.
	/// </summary>
	[UltraDataSourceLicense( "UltraDataSource" )]
	public class UltraDataSource : Component, IDataSourceDesignInfo
	{
		#region Private Members

		/// <summary>
		/// One key per event id for the component's event list.
		/// </summary>
		private static readonly object[ ] EventKeys = CreateEventKeys( );

		private UltraDataBand band;
		private UltraDataRowsCollection rows;
		private bool designMode;
		private bool initializing;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new UltraDataSource with an empty root band.
		/// </summary>
		public UltraDataSource( )
		{
			this.band = new UltraDataBand( "Band 0", this, null, -1 );
		}

		#endregion // Constructor

		#region Band

		/// <summary>
		/// Gets the root band that defines the columns and child bands of the rows.
		/// </summary>
		public UltraDataBand Band
		{
			get { return this.band; }
		}

		#endregion // Band

		#region Rows

		/// <summary>
		/// Gets the rows of the root band. The collection is created, and InitializeRowsCollection
		/// raised, on first use.
		/// </summary>
		public UltraDataRowsCollection Rows
		{
			get
			{
				if ( this.rows == null )
				{
					this.rows = new UltraDataRowsCollection( this.band, null );
					this.rows.AddRowsAndFireInitializeRowsCollection( null );
				}

				return this.rows;
			}
		}

		#endregion // Rows

		#region Events

		/// <summary>
		/// Occurs when a cell with no cached value is read by a bound control.
		/// </summary>
		public event CellDataRequestedEventHandler CellDataRequested
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.CellDataRequested ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.CellDataRequested ], value ); }
		}

		/// <summary>
		/// Occurs before a bound control stores a new cell value; the handler may cancel or replace it.
		/// </summary>
		public event CellDataUpdatingEventHandler CellDataUpdating
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.CellDataUpdating ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.CellDataUpdating ], value ); }
		}

		/// <summary>
		/// Occurs after a bound control stored a new cell value.
		/// </summary>
		public event CellDataUpdatedEventHandler CellDataUpdated
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.CellDataUpdated ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.CellDataUpdated ], value ); }
		}

		/// <summary>
		/// Occurs when a row joins a rows collection.
		/// </summary>
		public event InitializeDataRowEventHandler InitializeDataRow
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.InitializeDataRow ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.InitializeDataRow ], value ); }
		}

		/// <summary>
		/// Occurs when a rows collection is created or filled with deserialized rows.
		/// </summary>
		public event InitializeRowsCollectionEventHandler InitializeRowsCollection
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.InitializeRowsCollection ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.InitializeRowsCollection ], value ); }
		}

		/// <summary>
		/// Occurs before a row is added; cancellable.
		/// </summary>
		public event RowAddingEventHandler RowAdding
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowAdding ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowAdding ], value ); }
		}

		/// <summary>
		/// Occurs after a row was added.
		/// </summary>
		public event RowAddedEventHandler RowAdded
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowAdded ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowAdded ], value ); }
		}

		/// <summary>
		/// Occurs before a row is removed; cancellable.
		/// </summary>
		public event RowDeletingEventHandler RowDeleting
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowDeleting ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowDeleting ], value ); }
		}

		/// <summary>
		/// Occurs after a row was removed.
		/// </summary>
		public event RowDeletedEventHandler RowDeleted
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowDeleted ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowDeleted ], value ); }
		}

		/// <summary>
		/// Occurs when an edit of a row begins.
		/// </summary>
		public event RowBeginEditEventHandler RowBeginEdit
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowBeginEdit ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowBeginEdit ], value ); }
		}

		/// <summary>
		/// Occurs when an edit of a row is committed.
		/// </summary>
		public event RowEndEditEventHandler RowEndEdit
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowEndEdit ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowEndEdit ], value ); }
		}

		/// <summary>
		/// Occurs when an edit of a row is cancelled.
		/// </summary>
		public event RowCancelEditEventHandler RowCancelEdit
		{
			add { this.Events.AddHandler( EventKeys[ (int)DataSourceEventIds.RowCancelEdit ], value ); }
			remove { this.Events.RemoveHandler( EventKeys[ (int)DataSourceEventIds.RowCancelEdit ], value ); }
		}

		#endregion // Events

		#region FireEvent

		private static object[ ] CreateEventKeys( )
		{
			object[ ] keys = new object[ (int)DataSourceEventIds.LastEventId + 1 ];

			for ( int i = 0; i < keys.Length; i++ )
				keys[ i ] = new object( );

			return keys;
		}

		/// <summary>
		/// Raises the event with the id, passing the args to its handlers.
		/// </summary>
		internal void FireEvent( DataSourceEventIds id, EventArgs e )
		{
			Delegate handler = this.Events[ EventKeys[ (int)id ] ];

			if ( handler == null )
				return;

			switch ( id )
			{
				case DataSourceEventIds.CellDataRequested:
					((CellDataRequestedEventHandler)handler)( this, (CellDataRequestedEventArgs)e );
					break;
				case DataSourceEventIds.CellDataUpdating:
					((CellDataUpdatingEventHandler)handler)( this, (CellDataUpdatingEventArgs)e );
					break;
				case DataSourceEventIds.CellDataUpdated:
					((CellDataUpdatedEventHandler)handler)( this, (CellDataUpdatedEventArgs)e );
					break;
				case DataSourceEventIds.InitializeDataRow:
					((InitializeDataRowEventHandler)handler)( this, (InitializeDataRowEventArgs)e );
					break;
				case DataSourceEventIds.InitializeRowsCollection:
					((InitializeRowsCollectionEventHandler)handler)( this, (InitializeRowsCollectionEventArgs)e );
					break;
				case DataSourceEventIds.RowAdding:
					((RowAddingEventHandler)handler)( this, (RowAddingEventArgs)e );
					break;
				case DataSourceEventIds.RowAdded:
					((RowAddedEventHandler)handler)( this, (RowAddedEventArgs)e );
					break;
				case DataSourceEventIds.RowDeleting:
					((RowDeletingEventHandler)handler)( this, (RowDeletingEventArgs)e );
					break;
				case DataSourceEventIds.RowDeleted:
					((RowDeletedEventHandler)handler)( this, (RowDeletedEventArgs)e );
					break;
				case DataSourceEventIds.RowBeginEdit:
					((RowBeginEditEventHandler)handler)( this, (RowBeginEditEventArgs)e );
					break;
				case DataSourceEventIds.RowEndEdit:
					((RowEndEditEventHandler)handler)( this, (RowEndEditEventArgs)e );
					break;
				case DataSourceEventIds.RowCancelEdit:
					((RowCancelEditEventHandler)handler)( this, (RowCancelEditEventArgs)e );
					break;
			}
		}

		#endregion // FireEvent

		#region IDataSourceDesignInfo Members

		bool IDataSourceDesignInfo.DesignMode
		{
			get { return this.designMode || this.DesignMode; }
			set { this.designMode = value; }
		}

		bool IDataSourceDesignInfo.Initializing
		{
			get { return this.initializing; }
			set { this.initializing = value; }
		}

		#endregion // IDataSourceDesignInfo Members
	}

	#endregion // UltraDataSource
}
