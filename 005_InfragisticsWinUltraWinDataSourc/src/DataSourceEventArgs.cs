using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	#region RowEventArgs

	/// <summary>
	/// Base class of the event args that refer to one row.
	/// </summary>
	public class RowEventArgs : EventArgs
	{
		private UltraDataRow row;

		internal RowEventArgs( UltraDataRow row )
		{
			this.row = row;
		}

		/// <summary>
		/// Gets the row the event is about.
		/// </summary>
		public UltraDataRow Row
		{
			get { return this.row; }
		}
	}

	#endregion // RowEventArgs

	#region CellEventArgs

	/// <summary>
	/// Base class of the event args that refer to one cell.
	/// </summary>
	public class CellEventArgs : RowEventArgs
	{
		private UltraDataColumn column;

		internal CellEventArgs( UltraDataRow row, UltraDataColumn column ) : base( row )
		{
			this.column = column;
		}

		/// <summary>
		/// Gets the column of the cell.
		/// </summary>
		public UltraDataColumn Column
		{
			get { return this.column; }
		}
	}

	#endregion // CellEventArgs

	#region CellDataRequestedEventArgs

	/// <summary>
	/// Event args of the CellDataRequested event, raised when a cell with no cached value is read.
	/// </summary>
	public class CellDataRequestedEventArgs : CellEventArgs
	{
		private object data;
		private bool cacheData = true;

		internal CellDataRequestedEventArgs( UltraDataRow row, UltraDataColumn column ) : base( row, column )
		{
		}

		/// <summary>
		/// Gets or sets the cell's value; null leaves the column's DefaultValue.
		/// </summary>
		public object Data
		{
			get { return this.data; }
			set { this.data = value; }
		}

		/// <summary>
		/// Gets or sets whether Data is kept in the cell, so the event is not raised again for it.
		/// True by default.
		/// </summary>
		public bool CacheData
		{
			get { return this.cacheData; }
			set { this.cacheData = value; }
		}
	}

	#endregion // CellDataRequestedEventArgs

	#region CellDataUpdatingEventArgs

	/// <summary>
	/// Event args of the CellDataUpdating event, raised before a new value is stored in a cell.
	/// </summary>
	public class CellDataUpdatingEventArgs : CellEventArgs
	{
		private object newValue;
		private bool cancel;
		private bool cacheData = true;

		internal CellDataUpdatingEventArgs( UltraDataRow row, UltraDataColumn column, object newValue ) : base( row, column )
		{
			this.newValue = newValue;
		}

		/// <summary>
		/// Gets or sets the value that will be stored.
		/// </summary>
		public object NewValue
		{
			get { return this.newValue; }
			set { this.newValue = value; }
		}

		/// <summary>
		/// Gets or sets whether the update is cancelled.
		/// </summary>
		public bool Cancel
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}

		/// <summary>
		/// Gets or sets whether the new value is kept in the cell; false clears the cell instead.
		/// True by default.
		/// </summary>
		public bool CacheData
		{
			get { return this.cacheData; }
			set { this.cacheData = value; }
		}
	}

	#endregion // CellDataUpdatingEventArgs

	#region CellDataUpdatedEventArgs

	/// <summary>
	/// Event args of the CellDataUpdated event, raised after a cell was updated.
	/// </summary>
	public class CellDataUpdatedEventArgs : CellEventArgs
	{
		private object newValue;

		internal CellDataUpdatedEventArgs( UltraDataRow row, UltraDataColumn column, object newValue ) : base( row, column )
		{
			this.newValue = newValue;
		}

		/// <summary>
		/// Gets the value the cell was given.
		/// </summary>
		public object NewValue
		{
			get { return this.newValue; }
		}
	}

	#endregion // CellDataUpdatedEventArgs

	#region InitializeDataRowEventArgs

	/// <summary>
	/// Event args of the InitializeDataRow event, raised when a row joins a rows collection.
	/// </summary>
	public class InitializeDataRowEventArgs : RowEventArgs
	{
		internal InitializeDataRowEventArgs( UltraDataRow row ) : base( row )
		{
		}
	}

	#endregion // InitializeDataRowEventArgs

	#region InitializeRowsCollectionEventArgs

	/// <summary>
	/// Event args of the InitializeRowsCollection event, raised when a rows collection is created
	/// or has been filled with deserialized rows.
	/// </summary>
	public class InitializeRowsCollectionEventArgs : EventArgs
	{
		private UltraDataRowsCollection rows;

		internal InitializeRowsCollectionEventArgs( UltraDataRowsCollection rows )
		{
			this.rows = rows;
		}

		/// <summary>
		/// Gets the rows collection.
		/// </summary>
		public UltraDataRowsCollection Rows
		{
			get { return this.rows; }
		}
	}

	#endregion // InitializeRowsCollectionEventArgs

	#region RowAddingEventArgs

	/// <summary>
	/// Event args of the RowAdding event, raised before a row is added; setting Cancel stops the add.
	/// </summary>
	public class RowAddingEventArgs : CancelEventArgs
	{
		private UltraDataRowsCollection rows;

		internal RowAddingEventArgs( UltraDataRowsCollection rows )
		{
			this.rows = rows;
		}

		/// <summary>
		/// Gets the rows collection the row is added to.
		/// </summary>
		public UltraDataRowsCollection Rows
		{
			get { return this.rows; }
		}
	}

	#endregion // RowAddingEventArgs

	#region RowAddedEventArgs

	/// <summary>
	/// Event args of the RowAdded event, raised after a row was added.
	/// </summary>
	public class RowAddedEventArgs : RowEventArgs
	{
		internal RowAddedEventArgs( UltraDataRow row ) : base( row )
		{
		}
	}

	#endregion // RowAddedEventArgs

	#region RowDeletingEventArgs

	/// <summary>
	/// Event args of the RowDeleting event, raised before a row is removed; setting Cancel keeps it.
	/// </summary>
	public class RowDeletingEventArgs : CancelEventArgs
	{
		private UltraDataRow row;

		internal RowDeletingEventArgs( UltraDataRow row )
		{
			this.row = row;
		}

		/// <summary>
		/// Gets the row that is removed.
		/// </summary>
		public UltraDataRow Row
		{
			get { return this.row; }
		}
	}

	#endregion // RowDeletingEventArgs

	#region RowDeletedEventArgs

	/// <summary>
	/// Event args of the RowDeleted event, raised after a row was removed.
	/// </summary>
	public class RowDeletedEventArgs : RowEventArgs
	{
		internal RowDeletedEventArgs( UltraDataRow row ) : base( row )
		{
		}
	}

	#endregion // RowDeletedEventArgs

	#region RowBeginEditEventArgs, RowEndEditEventArgs, RowCancelEditEventArgs

	/// <summary>
	/// Event args of the RowBeginEdit event.
	/// </summary>
	public class RowBeginEditEventArgs : RowEventArgs
	{
		internal RowBeginEditEventArgs( UltraDataRow row ) : base( row )
		{
		}
	}

	/// <summary>
	/// Event args of the RowEndEdit event.
	/// </summary>
	public class RowEndEditEventArgs : RowEventArgs
	{
		internal RowEndEditEventArgs( UltraDataRow row ) : base( row )
		{
		}
	}

	/// <summary>
	/// Event args of the RowCancelEdit event.
	/// </summary>
	public class RowCancelEditEventArgs : RowEventArgs
	{
		internal RowCancelEditEventArgs( UltraDataRow row ) : base( row )
		{
		}
	}

	#endregion // RowBeginEditEventArgs, RowEndEditEventArgs, RowCancelEditEventArgs
}
