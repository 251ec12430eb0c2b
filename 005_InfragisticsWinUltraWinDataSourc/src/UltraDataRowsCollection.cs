using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	#region UltraDataRowsCollection

	/// <summary>
	/// The rows of a band, either the root rows of an UltraDataSource or the child rows one row has
	/// in a child band. It is the list a control binds to: AddNew gives an add row, ListChanged
	/// reports added, removed and changed rows, and the band's columns are its rows' properties.
	/// </summary>
	[Serializable]
	public class UltraDataRowsCollection : IBindingList, ITypedList
	{
		#region Private Members

		[NonSerialized]
		private UltraDataBand band;

		[NonSerialized]
		private UltraDataRow parentRow;

		/// <summary>
		/// The rows; the only field that is serialized, each row writing its own cells and child rows.
		/// </summary>
		private ArrayList rows = new ArrayList( );

		/// <summary>
		/// The row made by AddNew until its edit ends or it is removed.
		/// </summary>
		[NonSerialized]
		internal UltraDataRow lastAddedRow;

		#endregion // Private Members

		#region Constructor

		internal UltraDataRowsCollection( UltraDataBand band, UltraDataRow parentRow )
		{
			this.band = band;
			this.parentRow = parentRow;
		}

		#endregion // Constructor

		#region Public Members

		/// <summary>
		/// Gets the band that defines the structure of the rows.
		/// </summary>
		public UltraDataBand Band
		{
			get { return this.band; }
		}

		/// <summary>
		/// Gets the row whose child rows these are, or null for the root rows.
		/// </summary>
		public UltraDataRow ParentRow
		{
			get { return this.parentRow; }
		}

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		public int Count
		{
			get { return this.rows.Count; }
		}

		/// <summary>
		/// Gets the row at the position.
		/// </summary>
		public UltraDataRow this[ int index ]
		{
			get { return (UltraDataRow)this.rows[ index ]; }
		}

		/// <summary>
		/// Returns the position of the row, or -1 when it is not in this collection.
		/// </summary>
		public int IndexOf( UltraDataRow row )
		{
			return this.rows.IndexOf( row );
		}

		/// <summary>
		/// Returns an enumerator over the rows.
		/// </summary>
		public IEnumerator GetEnumerator( )
		{
			return this.rows.GetEnumerator( );
		}

		/// <summary>
		/// Adds a new row; returns null when a RowAdding handler cancels the add.
		/// </summary>
		public UltraDataRow Add( )
		{
			UltraDataRow row = new UltraDataRow( this );

			return this.AddRow( row ) ? row : null;
		}

		/// <summary>
		/// Removes the row unless a RowDeleting handler cancels it.
		/// </summary>
		public void Remove( UltraDataRow row )
		{
			int index = this.IndexOf( row );

			if ( index >= 0 )
				this.RemoveAt( index );
		}

		/// <summary>
		/// Removes the row at the position unless a RowDeleting handler cancels it.
		/// </summary>
		public void RemoveAt( int index )
		{
			UltraDataRow row = this[ index ];
			RowDeletingEventArgs e = new RowDeletingEventArgs( row );

			this.FireEvent( DataSourceEventIds.RowDeleting, e );

			if ( e.Cancel )
				return;

			this.rows.RemoveAt( index );
			this.ClearIfAddRow( row );
			this.OnListChanged( ListChangedType.ItemDeleted, index );
			this.FireEvent( DataSourceEventIds.RowDeleted, new RowDeletedEventArgs( row ) );
		}

		/// <summary>
		/// Removes all rows, each unless a RowDeleting handler cancels it.
		/// </summary>
		public void Clear( )
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
				this.RemoveAt( i );
		}

		/// <summary>
		/// Occurs when rows are added, removed or changed.
		/// </summary>
		[field: NonSerialized]
		public event ListChangedEventHandler ListChanged;

		#endregion // Public Members

		#region Internal Members

		internal UltraDataSource DataSource
		{
			get { return this.band != null ? this.band.DataSource : null; }
		}

		/// <summary>
		/// True while the collection is still reached from its data source: it has a band and its
		/// parent row, if any, is still valid.
		/// </summary>
		internal bool IsStillValid
		{
			get { return this.band != null && ( this.parentRow == null || this.parentRow.IsStillValid ); }
		}

		internal void ClearIfAddRow( UltraDataRow row )
		{
			if ( this.lastAddedRow == row )
				this.lastAddedRow = null;
		}

		internal void FireBindingList_ItemChanged( UltraDataRow row )
		{
			int index = this.IndexOf( row );

			if ( index >= 0 )
				this.OnListChanged( ListChangedType.ItemChanged, index );
		}

		/// <summary>
		/// Calls the callback, which may add rows, then raises InitializeRowsCollection; returns
		/// the callback's outcome, false without one.
		/// </summary>
		internal bool AddRowsAndFireInitializeRowsCollection( IRowsCollectionCallback callback )
		{
			bool added = callback != null && callback.ProcessRowsCollection( this );

			this.FireEvent( DataSourceEventIds.InitializeRowsCollection, new InitializeRowsCollectionEventArgs( this ) );

			return added;
		}

		/// <summary>
		/// Moves the rows of a deserialized (or designer built) collection into this collection of
		/// the band and parent row; each row then takes its cells and child rows.
		/// </summary>
		internal void OnDeserializationComplete( UltraDataBand band, UltraDataRow parentRow, UltraDataRowsCollection rows )
		{
			this.band = band;
			this.parentRow = parentRow;

			if ( this.AddRowsAndFireInitializeRowsCollection( new RowsMover( rows ) ) )
				this.OnListChanged( ListChangedType.Reset, -1 );
		}

		#endregion // Internal Members

		#region Private Members

		private void FireEvent( DataSourceEventIds id, EventArgs e )
		{
			UltraDataSource dataSource = this.DataSource;

			if ( dataSource != null )
				dataSource.FireEvent( id, e );
		}

		private void OnListChanged( ListChangedType type, int index )
		{
			ListChangedEventHandler handler = this.ListChanged;

			if ( handler != null )
				handler( this, new ListChangedEventArgs( type, index ) );
		}

		private bool AddRow( UltraDataRow row )
		{
			RowAddingEventArgs e = new RowAddingEventArgs( this );

			this.FireEvent( DataSourceEventIds.RowAdding, e );

			if ( e.Cancel )
				return false;

			this.AttachRow( row );
			this.OnListChanged( ListChangedType.ItemAdded, this.rows.Count - 1 );
			this.FireEvent( DataSourceEventIds.RowAdded, new RowAddedEventArgs( row ) );
			return true;
		}

		private void AttachRow( UltraDataRow row )
		{
			this.rows.Add( row );

			// A row built by the designer or deserialized takes its cells and child rows here; the
			// restored cells raise no ItemChanged of their own.
			row.ItemChangedNotificationSuspended = true;
			try
			{
				row.OnDeserializationComplete( this );
			}
			finally
			{
				row.ItemChangedNotificationSuspended = false;
			}

			row.FireInitializeDataRow( );
		}

		#endregion // Private Members

		#region RowsMover

		/// <summary>
		/// Moves the rows of another collection into the collection it is called back with.
		/// </summary>
		private sealed class RowsMover : IRowsCollectionCallback
		{
			private UltraDataRowsCollection source;

			internal RowsMover( UltraDataRowsCollection source )
			{
				this.source = source;
			}

			public bool ProcessRowsCollection( UltraDataRowsCollection rows )
			{
				ArrayList moving = this.source.rows;

				this.source.rows = new ArrayList( );
				this.source.lastAddedRow = null;

				foreach ( UltraDataRow row in moving )
					rows.AttachRow( row );

				return moving.Count > 0;
			}
		}

		#endregion // RowsMover

		#region Cell Storage

		/// <summary>
		/// A row's cached cells (by column index), their backup during an edit and its child rows
		/// collections (by child band index); kept in the row's sparseArrayOwnerData, so it moves
		/// with the row.
		/// </summary>
		private sealed class RowStorage
		{
			internal object[ ] cells;
			internal object[ ] backup;
			internal UltraDataRowsCollection[ ] childRows;
		}

		private static RowStorage GetStorage( UltraDataRow row, bool allocate )
		{
			RowStorage storage = row.sparseArrayOwnerData as RowStorage;

			if ( storage == null && allocate )
				row.sparseArrayOwnerData = storage = new RowStorage( );

			return storage;
		}

		private static T[ ] Grow<T>( T[ ] array, int length )
		{
			if ( array == null || array.Length < length )
				Array.Resize( ref array, length );

			return array;
		}

		internal object GetCellValue( UltraDataRow row, UltraDataColumn column )
		{
			RowStorage storage = GetStorage( row, false );

			if ( storage == null || storage.cells == null || column.Index >= storage.cells.Length )
				return null;

			return storage.cells[ column.Index ];
		}

		internal bool IsCellValueCached( UltraDataRow row, UltraDataColumn column )
		{
			return this.GetCellValue( row, column ) != null;
		}

		internal void SetCellValue( UltraDataRow row, UltraDataColumn column, object value )
		{
			RowStorage storage = GetStorage( row, true );

			storage.cells = Grow( storage.cells, column.Index + 1 );
			storage.cells[ column.Index ] = value;
		}

		internal void ClearCellValue( UltraDataRow row, UltraDataColumn column )
		{
			RowStorage storage = GetStorage( row, false );

			if ( storage != null && storage.cells != null && column.Index < storage.cells.Length )
				storage.cells[ column.Index ] = null;
		}

		internal void ClearCellValues( UltraDataRow row )
		{
			RowStorage storage = GetStorage( row, false );

			if ( storage != null )
				storage.cells = null;
		}

		internal void BackupCellValues( UltraDataRow row )
		{
			RowStorage storage = GetStorage( row, true );

			storage.backup = storage.cells != null ? (object[ ])storage.cells.Clone( ) : new object[ 0 ];
		}

		internal void RestoreBackupCellValues( UltraDataRow row )
		{
			RowStorage storage = GetStorage( row, false );

			if ( storage != null && storage.backup != null )
			{
				storage.cells = (object[ ])storage.backup.Clone( );
				this.FireBindingList_ItemChanged( row );
			}
		}

		internal void ClearBackupCellValues( UltraDataRow row )
		{
			RowStorage storage = GetStorage( row, false );

			if ( storage != null )
				storage.backup = null;
		}

		/// <summary>
		/// Returns the row's child rows of the child band, creating them (and raising
		/// InitializeRowsCollection) when allocateIfNecessary is set; else null when there are none.
		/// </summary>
		internal UltraDataRowsCollection GetChildRows( UltraDataRow row, UltraDataBand childBand, bool allocateIfNecessary )
		{
			RowStorage storage = GetStorage( row, allocateIfNecessary );

			if ( storage == null )
				return null;

			UltraDataRowsCollection childRows = null;

			if ( storage.childRows != null && childBand.Index < storage.childRows.Length )
				childRows = storage.childRows[ childBand.Index ];

			if ( childRows == null && allocateIfNecessary )
			{
				storage.childRows = Grow( storage.childRows, childBand.Index + 1 );
				storage.childRows[ childBand.Index ] = childRows = new UltraDataRowsCollection( childBand, row );
				childRows.AddRowsAndFireInitializeRowsCollection( null );
			}

			return childRows;
		}

		#endregion // Cell Storage

		#region IList Members

		int IList.Add( object value )
		{
			// A row built by its public constructors or deserialized takes its cells and child rows
			// when it is added.
			return this.AddRow( (UltraDataRow)value ) ? this.rows.Count - 1 : -1;
		}

		bool IList.Contains( object value )
		{
			return this.rows.Contains( value );
		}

		int IList.IndexOf( object value )
		{
			return this.rows.IndexOf( value );
		}

		void IList.Insert( int index, object value )
		{
			throw new NotSupportedException( );
		}

		void IList.Remove( object value )
		{
			this.Remove( value as UltraDataRow );
		}

		object IList.this[ int index ]
		{
			get { return this.rows[ index ]; }
			set { throw new NotSupportedException( ); }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		void ICollection.CopyTo( Array array, int index )
		{
			this.rows.CopyTo( array, index );
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		#endregion // IList Members

		#region IBindingList Members

		/// <summary>
		/// Adds a row and begins its edit; cancelling that edit removes the row again.
		/// </summary>
		object IBindingList.AddNew( )
		{
			UltraDataRow row = this.Add( );

			if ( row != null )
			{
				this.lastAddedRow = row;
				( (IEditableObject)row ).BeginEdit( );
			}

			return row;
		}

		bool IBindingList.AllowEdit
		{
			get { return true; }
		}

		bool IBindingList.AllowNew
		{
			get { return true; }
		}

		bool IBindingList.AllowRemove
		{
			get { return true; }
		}

		bool IBindingList.SupportsChangeNotification
		{
			get { return true; }
		}

		bool IBindingList.SupportsSearching
		{
			get { return false; }
		}

		bool IBindingList.SupportsSorting
		{
			get { return false; }
		}

		bool IBindingList.IsSorted
		{
			get { return false; }
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get { return null; }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { return ListSortDirection.Ascending; }
		}

		void IBindingList.AddIndex( PropertyDescriptor property )
		{
		}

		void IBindingList.RemoveIndex( PropertyDescriptor property )
		{
		}

		void IBindingList.ApplySort( PropertyDescriptor property, ListSortDirection direction )
		{
			throw new NotSupportedException( );
		}

		void IBindingList.RemoveSort( )
		{
			throw new NotSupportedException( );
		}

		int IBindingList.Find( PropertyDescriptor property, object key )
		{
			throw new NotSupportedException( );
		}

		#endregion // IBindingList Members

		#region ITypedList Members

		/// <summary>
		/// Returns one property per column of the band.
		/// </summary>
		PropertyDescriptorCollection ITypedList.GetItemProperties( PropertyDescriptor[ ] listAccessors )
		{
			PropertyDescriptor[ ] properties = new PropertyDescriptor[ this.band.Columns.Count ];

			for ( int i = 0; i < properties.Length; i++ )
				properties[ i ] = new UltraDataColumnPropertyDescriptor( this.band.Columns[ i ] );

			return new PropertyDescriptorCollection( properties );
		}

		string ITypedList.GetListName( PropertyDescriptor[ ] listAccessors )
		{
			return this.band.Key;
		}

		#endregion // ITypedList Members

		#region UltraDataColumnPropertyDescriptor

		/// <summary>
		/// A column as a property of the rows: bound controls read cells through it, raising
		/// CellDataRequested, and write them, raising CellDataUpdating and CellDataUpdated.
		/// </summary>
		private sealed class UltraDataColumnPropertyDescriptor : PropertyDescriptor
		{
			private UltraDataColumn column;

			internal UltraDataColumnPropertyDescriptor( UltraDataColumn column ) : base( column.Key, null )
			{
				this.column = column;
			}

			public override Type ComponentType
			{
				get { return typeof( UltraDataRow ); }
			}

			public override bool IsReadOnly
			{
				get { return false; }
			}

			public override Type PropertyType
			{
				get { return this.column.DataType; }
			}

			public override object GetValue( object component )
			{
				return ( (UltraDataRow)component ).GetCellValue( this.column, true, true );
			}

			public override void SetValue( object component, object value )
			{
				( (UltraDataRow)component ).SetCellValue( this.column, value, true, true );
			}

			public override bool CanResetValue( object component )
			{
				return false;
			}

			public override void ResetValue( object component )
			{
			}

			public override bool ShouldSerializeValue( object component )
			{
				return false;
			}
		}

		#endregion // UltraDataColumnPropertyDescriptor
	}

	#endregion // UltraDataRowsCollection
}
