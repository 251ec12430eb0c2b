using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Reflection;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinDataSource

{
	/// <summary>
	/// UltraDataRow is simply an object. You can build objects of your own design and use
	/// whatever properties you like to hold your data. UltraDataRow objects are held in
	/// UltraDataRowsCollection members of UltraDataBand objects. All data source
	/// operations (not just UltraDataSource) return UltraDataRow objects when calls to
	/// retrieve data are made.
	/// </summary>
	[Serializable, TypeConverter(typeof(UltraDataRow.UltraDataRowTypeConverter))]
	public class UltraDataRow : IEditableObject, ISerializable
	{
		#region Common Code

		/// <summary>
		/// Gets the UltraDataBand that defines the data structure for this row.
		/// </summary>
		public UltraDataBand Band
		{
			// Band, ParentRow, Index and DataSource all go through ParentCollection and fail on a
			// row whose parent collection is not yet set.
			get { return this.ParentCollection.Band; }
		}

		/// <summary>
		/// Gets the collection that contains this row.
		/// </summary>
		public UltraDataRowsCollection ParentCollection
		{
			get { return this.parentCollection; }
		}

		/// <summary>
		/// Gets the parent row of this row via the UltraDataRowsCollection that holds
		/// this rowinstance. The collection's ParentRow property returns null for UltraDataBand
		/// collections that are not child bands, that is, if the collection belongs directly to
		/// a UltraDataBand and not another UltraDataRow. If the collection belongs to a
		/// UltraDataRow (via an UltraDataBand that is a child band of another
		/// UltraDataRow), the collection's ParentRow property returns the row that contains the collection.
		/// </summary>
		public UltraDataRow ParentRow
		{
			get { return this.ParentCollection.ParentRow; }
		}

		/// <summary>
		/// Gets or sets user data. You can place any object you like in Tag, anything you want.
		/// Unused by Infragistics.
		/// </summary>
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeTag()
		{
			// Empty strings count as no tag. Other objects are written only if
			// Utils.IsSafelySerializable accepts them.
			if (this.tag == null)
				return false;
			else if (this.tag is string)
				return ((string)this.tag).Length > 0;
			else
				return Utils.IsSafelySerializable(this.tag);
		}

		/// <summary>
		/// Gets the position of this row within the UltraDataRowsCollection that contains this
		/// instance.
		/// </summary>
		public int Index
		{
			get
			{
				return this.ParentCollection.IndexOf( this );
			}
		}

		/// <summary>
		/// Gets or sets the cell value of the column at the indicated position.
		/// </summary>
		public object this[int columnIndex]
		{
			get { return this[ this.Band.Columns[columnIndex] ]; }
			set { this[ this.Band.Columns[columnIndex] ] = value; }
		}

		/// <summary>
		/// Gets or sets the cell value of the column with the indicated key.
		/// </summary>
		public object this[string columnKey]
		{
			get { return this[ this.Band.Columns[columnKey] ]; }
			set { this[ this.Band.Columns[columnKey] ] = value; }
		}

		/// <summary>
		/// Gets or sets the cell value of the column.
		/// </summary>
		public object this[UltraDataColumn column]
		{
			get { return this.GetCellValue(column,true,false); }
			set { this.SetCellValue(column,value,true,false); }
		}

		/// <summary>
		/// Gets the UltraDataRowsCollection of this row's child rows from the child
		/// band with the indicated key.
		/// </summary>
		public UltraDataRowsCollection GetChildRows(string childBandKey)
		{
			return this.GetChildRows( this.Band.ChildBands[childBandKey] );
		}

		/// <summary>
		/// Gets the UltraDataRowsCollection of this row's child rows from the child
		/// band with the indicated index.
		/// </summary>
		public UltraDataRowsCollection GetChildRows(int childBandIndex)
		{
			return this.GetChildRows( this.Band.ChildBands[childBandIndex]	);
		}

		/// <summary>
		/// Gets the UltraDataRowsCollection of this row's child rows from the indicated child band.
		/// </summary>
		public UltraDataRowsCollection GetChildRows(UltraDataBand childBand)
		{
			return this.GetChildRows(childBand, true, true);
		}

		/// <summary>
		/// Clears cached data for the indicated column, resulting in a call to retrieve the data
		/// the next time it is needed.
		/// </summary>
		public void ResetCachedValue(int columnIndex)
		{
			this.ResetCachedValue( this.Band.Columns[columnIndex] );
		}

		/// <summary>
		/// Clears cached data for the indicated column, resulting in a call to retrieve the data
		/// the next time it is needed.
		/// </summary>
		public void ResetCachedValue(string columnKey)
		{
			this.ResetCachedValue( this.Band.Columns[columnKey] );
		}

		/// <summary>
		/// Clears cached data for the indicated column, resulting in a call to retrieve the data
		/// the next time it is needed.
		/// </summary>
		public void ResetCachedValue(UltraDataColumn column)
		{
			this.ClearCellValue(column);
		}

		/// <summary>
		/// Clears cached data for all columns in this row, resulting in a call to retrieve the data
		/// the next time it is needed.
		/// </summary>
		public void ResetCachedValues()
		{
			if (this.parentCollection != null)
				this.parentCollection.ClearCellValues(this);
		}

		#endregion Common Code

		#region Private/Internal Code

		internal UltraDataSource DataSource
		{
			get { return this.ParentCollection.DataSource; }
		}

		#region IsStillValid

		internal bool IsStillValid
		{
			get
			{
				// Index is evaluated last because IndexOf runs only once the collection is known
				// to be non-null and valid.
				return 
					this.ParentCollection != null && 
					this.ParentCollection.IsStillValid && 
					this.Index >= 0;
			}
		}

		#endregion IsStillValid

        #region ItemChangedNotificationSuspended

        internal bool ItemChangedNotificationSuspended
        {
            get { return RowStatusFlags.ItemChangedNotificationSuspended == (RowStatusFlags.ItemChangedNotificationSuspended & this.bitFlags); }
            set
            {
                if (value) this.bitFlags |= RowStatusFlags.ItemChangedNotificationSuspended;
                else this.bitFlags &= ~RowStatusFlags.ItemChangedNotificationSuspended;
            }
        }

        #endregion ItemChangedNotificationSuspended

		#region Constructor(s)

		internal UltraDataRow(UltraDataRowsCollection parentCollection)
		{
			this.SetBackwardPointers(parentCollection);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public UltraDataRow( object[] rowData, object[] childIslands, object tag )
		{
			DataRowDeserializationData deserData = new DataRowDeserializationData();
			deserData.Tag			= tag;
			deserData.rowData		= rowData;
			deserData.childIslands	= childIslands;

			// Until OnDeserializationComplete runs, tag holds the pending cell values and child
			// rows rather than user data, and parentCollection stays null, so Band, Index and the
			// indexers cannot be used yet.
			this.tag = deserData;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public UltraDataRow( object[] rowData, object[] childIslands ) : this( rowData, childIslands, null )
		{
		}

		#endregion Constructor(s)

		#region Tracking Information

		private void SetBackwardPointers(UltraDataRowsCollection parentCollection)
		{
            if (parentCollection == null)
                throw new ArgumentNullException("parentCollection");

			this.parentCollection = parentCollection;
		}

		private UltraDataRowsCollection parentCollection	= null;
		private object tag = null;
		/// <summary>
		/// This field is kept for the owning collection's storage; the row itself never reads it.
		/// </summary>
		internal object sparseArrayOwnerData = null;
		private RowStatusFlags bitFlags;

		#endregion Tracking Information

		#region OnDeserializationComplete

        internal void OnDeserializationComplete(UltraDataRowsCollection parentCollection)
		{
			this.SetBackwardPointers(parentCollection);

			// If tag is our deserialization data, apply it to the actual row.
			if (this.tag is DataRowDeserializationData)
			{
				DataRowDeserializationData	deserData = (DataRowDeserializationData)this.tag;

				// The wrapper is replaced with the real user tag first, so Tag reads correctly
				// during the cell restores below.
				this.tag = deserData.Tag;

				// rowData is a flat list of pairs: { key0, value0, key1, value1, ... }. Four
				// entries restore two cells.
				for (int i = 0; i < deserData.rowData.Length; i += 2)
				{
					string columnKey = deserData.rowData[i].ToString();
					object cellValue = deserData.rowData[i+1];

					// Exceptions for unknown column keys are suppressed and no update events fire,
					// so a key whose column no longer exists in the band is skipped quietly.
					this.SetCellValue(this.Band.Columns[columnKey],cellValue,false,false);
				}

				// The designer constructor can pass a null childIslands array, but rowData is
				// always read. A null rowData would throw here.
				if (deserData.childIslands != null)
				{
					for (int i = 0; i < deserData.childIslands.Length; i += 2)
					{
						string bandKey = deserData.childIslands[i].ToString();
						UltraDataRowsCollection childRows = (UltraDataRowsCollection)deserData.childIslands[i+1];

						// The live child collection is allocated for this row and then filled from
						// the deserialized one. Band.ChildBands[bandKey] must resolve, or the call
						// receives an unknown band.
						UltraDataRowsCollection movingChildRows = this.GetChildRows(bandKey);
						movingChildRows.OnDeserializationComplete( this.Band.ChildBands[bandKey], this, childRows );
					}
				}
			}
		}

		#endregion

		#region Child Rows Code

		internal UltraDataRowsCollection GetChildRows(UltraDataBand childBand, bool allocateIfNecessary, bool throwException)
		{
			bool valid = this.Band.ValidateChildBand(childBand, throwException);

			if (valid)
				return this.ParentCollection.GetChildRows(this, childBand, allocateIfNecessary);
			else
				return null;
		}

		#endregion Child Rows Code

		#region Cell Code

		internal object GetCellValue(UltraDataColumn column, bool throwInvalidColumnException, bool fireCellDataRequestedEvent)
		{
			// A row with no parent collection returns null, not the column default.
			if (this.parentCollection == null || !this.Band.ValidateColumn(column, throwInvalidColumnException))
				return null;

			object cellValue = this.ParentCollection.GetCellValue(this, column);

			if (cellValue != null)
				return cellValue;

			else if (fireCellDataRequestedEvent)
			{
				UltraDataSource dataSource = this.DataSource;

				if (dataSource != null)
				{
					CellDataRequestedEventArgs args = new CellDataRequestedEventArgs(this, column);

					dataSource.FireEvent(DataSourceEventIds.CellDataRequested, args);
							
					// When CacheData is set and Data is null, any cached value is cleared, so the
					// next read raises the event again.
					if (args.CacheData)
					{
						if (args.Data != null)
							this.ParentCollection.SetCellValue(this, column, args.Data);
						else
							this.ClearCellValue(column);
					}

					if (args.Data != null)
						return args.Data;
				}
			}

			// A null cached value with no handler data falls back to DefaultValue. Null is never
			// cached, since storing null clears the cell.
			return column.DefaultValue;
		}

		internal void ClearCellValue(UltraDataColumn column)
		{
			if (this.parentCollection != null)
				this.parentCollection.ClearCellValue(this, column);
		}

		internal void SetCellValue(UltraDataColumn column, object value, bool throwInvalidColumnException, bool fireCellUpdateEvents)
		{
			if (!this.Band.ValidateColumn(column,throwInvalidColumnException))
				return;

			// The value is converted before the Updating event, so handlers see and may replace
			// the typed value. A replacement is not converted again.
			object newValue = column.ConvertToDataType(value);

			// The CacheData property on CellDataUpdatingEventArgs can supress
			// caching the new value.
			//
			bool cacheData = true;

			if (fireCellUpdateEvents && this.DataSource != null)
			{
				// The documentation for CellDataUpdating events states you can override the new value provided.
				CellDataUpdatingEventArgs cancelArgs = new CellDataUpdatingEventArgs(this, column, newValue);

				this.DataSource.FireEvent( DataSourceEventIds.CellDataUpdating, cancelArgs);

				// A cancel returns before caching and before the Updated and ItemChanged
				// notifications.
				if (cancelArgs.Cancel)
					return;

				newValue = cancelArgs.NewValue;

				cacheData = cancelArgs.CacheData;
			}

			// Assigning null, or a handler that turns off CacheData, removes the cell from the
			// cache rather than storing null.
			if ( cacheData && newValue != null )
				this.ParentCollection.SetCellValue(this, column, newValue);
			else
				this.ClearCellValue(column);

			if (fireCellUpdateEvents && this.DataSource != null)
			{
				CellDataUpdatedEventArgs updatedArgs = new CellDataUpdatedEventArgs(this, column, newValue);

				this.DataSource.FireEvent( DataSourceEventIds.CellDataUpdated, updatedArgs);
			}

            // Callers doing batch changes set this flag to avoid one ItemChanged per cell. The
            // flag is kept in bitFlags alongside IsInEdit.
            if (!this.ItemChangedNotificationSuspended)
            {
                this.ParentCollection.FireBindingList_ItemChanged(this);
            }
		}

		internal bool IsCellValueCached(UltraDataColumn column)
		{
            return this.ParentCollection != null && this.ParentCollection.IsCellValueCached(this, column);
		}

		#region FireInitializeDataRow

		internal void FireInitializeDataRow()
		{
			UltraDataSource dataSource = this.DataSource;

			if (dataSource != null)
				dataSource.FireEvent( DataSourceEventIds.InitializeDataRow, new InitializeDataRowEventArgs(this) );
		}

		#endregion FireInitializeDataRow

		#endregion Cell Code

		#endregion Private/Internal Code

		#region IEditableObject Members

		private static readonly object BEGINEDIT_BACKUP_ENTRY_KEY = new object();

        #region IsInEdit

		internal bool IsInEdit
		{
            get { return RowStatusFlags.IsInEdit == (RowStatusFlags.IsInEdit & this.bitFlags); }
            set
            {
                if (value) this.bitFlags |= RowStatusFlags.IsInEdit;
                else this.bitFlags &= ~RowStatusFlags.IsInEdit;
            }
        }

        #endregion IsInEdit

		#region IsAddRow

		internal bool IsAddRow
		{
			// Only the collection's most recently added row counts as the add row.
			get { return this.parentCollection != null && this == this.parentCollection.lastAddedRow; }
		}

		#endregion IsAddRow

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit ()
		{
			if (!this.IsInEdit)
			{

				// The finally block makes sure the row enters edit mode and its values are backed
				// up even if a RowBeginEdit handler throws. Without the backup, CancelEdit would
				// have nothing to restore.
				try
				{
					if (this.DataSource != null)
						this.DataSource.FireEvent(DataSourceEventIds.RowBeginEdit, new RowBeginEditEventArgs(this));
				}
				finally
				{
					this.IsInEdit = true;

					if ( this.ParentCollection != null )
						this.ParentCollection.BackupCellValues( this );
				}
			}
		}


		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if ( this.IsInEdit )
			{
				#region As is add row

				// Cancelling an edit on the add row removes the row.
				//
				if ( this.IsAddRow )
				{
					// we don't know what this is an instance of so we have to
					// make sure we use the written interface
					//
					((IList)parentCollection).Remove( this );

					// When the collection becomes empty, each child band keeps a
					// reference to this row's child rows collection so it can be
					// notified of the removal.
					//
					if ( this.ParentCollection.Count <= 0 &&
						null != this.Band )
					{
						UltraDataRowsCollection collection;

						foreach( UltraDataBand band in  this.Band.ChildBands )
						{
                            // A false allocateIfNecessary skips bands whose child rows were never
                            // created. The reference is weak so the emptied collection can still
                            // be collected.
                            collection = GetChildRows(band, false, false);
                            if (collection != null)
                                band.tempNotificationRowsCollection = new WeakReference( collection );
						}
					}

				}
				#endregion As is add row
				else
				{
					this.IsInEdit = false;

					if ( this.ParentCollection != null )
					{
						// The backup is restored before it is cleared, and only after IsInEdit is
						// false. Restore must read the backup before Clear drops it.
						this.ParentCollection.RestoreBackupCellValues( this );
						this.ParentCollection.ClearBackupCellValues( this );
					}
				}

				if ( this.DataSource != null )
					this.DataSource.FireEvent(DataSourceEventIds.RowCancelEdit, new RowCancelEditEventArgs(this));
			}
		}


		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if ( this.IsInEdit )
			{
				this.IsInEdit = false;

				if ( this.ParentCollection != null )
					this.ParentCollection.ClearBackupCellValues( this );

				// After a successful EndEdit the row no longer counts as the pending add row, so a
				// later CancelEdit will not remove it.
				if ( this.ParentCollection != null )
					this.ParentCollection.ClearIfAddRow( this );

				if ( this.DataSource != null )
					this.DataSource.FireEvent(DataSourceEventIds.RowEndEdit, new RowEndEditEventArgs(this));
			}
		}

		#endregion IEditableObject Members

		#region ISerializable Members

		#region Serialization Code

		/// <summary>
		/// The prefix for band data members.
		/// </summary>
		const string COLUMNKEY_SERIALIZATION_PREFIX = "Column_Key_";

		/// <summary>
		/// The prefix for band cached values.
		/// </summary>
		const string CHILDROWS_SERIALIZATION_PREFIX = "Child_Band_";

		/// <summary>
		/// Makes GetObjectData call "hidable" for derived classes.
		/// </summary>
		/// <param name="info">Held until a GetObjectData call.</param>
		/// <param name="context">Held until a GetObjectData call.</param>
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{

		}

		/// <summary>
		/// Implements the GetObjectData method of ISerializable.
		/// </summary>
		/// <param name="info">SerializationInfo for the value being serialized.</param>
		/// <param name="context">StreamingContext</param>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only cached cells are written. Uncached cells come back as empty and use the column
			// default or the CellDataRequested event again.
			foreach( UltraDataColumn column in this.Band.Columns )
			{
				if ( this.IsCellValueCached(column) )
					Utils.SerializeObjectProperty(info, COLUMNKEY_SERIALIZATION_PREFIX + column.Key, this.GetCellValue(column,false,false));
			}

			foreach( UltraDataBand childBand in this.Band.ChildBands )
				Utils.SerializeProperty(info, CHILDROWS_SERIALIZATION_PREFIX + childBand.Key, this.GetChildRows(childBand.Key));

			if ( this.ShouldSerializeTag() )
				Utils.SerializeObjectProperty(info, "Tag", this.Tag);

			// The derived-class hook runs last, after the base entries are in info.
			this.GetObjectData(info, context);
		}

		/// <summary>
		/// Initializes a new instance of the UltraDataRow class with the specified values. Intended for internal use only, in support of ISerializable.
		/// </summary>
		/// <param name="info">A SerializationInfo object containing the data to initialize the UltraDataRow instance with.</param>
		/// <param name="context">A SerializationContext object in which to load the UltraDataRow instance.</param>
		protected UltraDataRow( SerializationInfo info, StreamingContext context )
		{
			// Values are collected into the same pair layout the public constructors use, so
			// OnDeserializationComplete handles both paths the same way. The row cannot resolve
			// columns yet because it has no parent collection.
			DataRowDeserializationData	deserData	= new DataRowDeserializationData();
			ArrayList					rowData		= new ArrayList();
			ArrayList					childRows	= new ArrayList();

			SerializationEntry	se;
			object value;
			string	columnKey;
			string	bandKey;

			SerializationInfoEnumerator enumInfo = info.GetEnumerator();
			while (enumInfo.MoveNext())
			{
				se = enumInfo.Current;

				value = Utils.DeserializeObjectProperty(se);

				// The length check requires at least one character after the prefix, so an entry
				// named exactly with the prefix is ignored instead of giving an empty key.
				if ( se.Name.Length > COLUMNKEY_SERIALIZATION_PREFIX.Length &&
							 se.Name.Substring(0, COLUMNKEY_SERIALIZATION_PREFIX.Length) == COLUMNKEY_SERIALIZATION_PREFIX )
				{
					columnKey	= se.Name.Substring( COLUMNKEY_SERIALIZATION_PREFIX.Length );
					rowData.Add( columnKey );
					rowData.Add( value );
				}
				else if ( se.Name.Length > CHILDROWS_SERIALIZATION_PREFIX.Length &&
							se.Name.Substring(0, CHILDROWS_SERIALIZATION_PREFIX.Length) == CHILDROWS_SERIALIZATION_PREFIX )
				{
					bandKey		= se.Name.Substring( CHILDROWS_SERIALIZATION_PREFIX.Length );
					childRows.Add( bandKey );
					childRows.Add( value );
				}
				else
				switch (se.Name)
				{
					case "Tag":		
						// The entry was already deserialized into value above; it is read again
						// here.
						deserData.Tag = Utils.DeserializeObjectProperty(se);
						break;
				}
			}

			deserData.rowData		= rowData.ToArray();
			deserData.childIslands	= childRows.ToArray();
			this.tag				= deserData;
		}

		#region UltraDataRowTypeConverter

		/// <summary>
		/// Type converter for displaying an UltraDataRow instance in the 
		/// Windows Form Designer.
		/// </summary>
		public sealed class UltraDataRowTypeConverter : TypeConverter
		{
			#region CanConvertTo

			/// <summary>
			/// Determines whether the specified context supports conversion to the specified type.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
			/// <returns>true if this converter can perform the conversion; otherwise, false.</returns> 
			public override bool CanConvertTo(	ITypeDescriptorContext context, 
				Type destinationType)
			{
				if (destinationType == typeof(InstanceDescriptor))
					return true;

				return base.CanConvertTo(context, destinationType);
			}
			#endregion CanConvertTo

			#region ConvertTo

			/// <summary>
			/// Converts the given object to the type of this converter, using the specified context and culture information.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="culture">An optional CultureInfo. If a null reference (Nothing in Visual Basic) is passed, the current culture is assumed.</param>
			/// <param name="value">The Object to convert.</param>
			/// <param name="destinationType">The Type to convert the value parameter to.</param>
			/// <returns>An Object that represents the converted value.</returns>
			public override object ConvertTo(	ITypeDescriptorContext context, 
				CultureInfo culture,
				object value, 
				Type destinationType)
			{
				if (destinationType == null)
					throw new ArgumentNullException("destinationType");

				if (destinationType == typeof(InstanceDescriptor))
				{
					if (value is UltraDataRow)
					{
						UltraDataRow row = value as UltraDataRow;
						ConstructorInfo ci = null;

						if (row.ShouldSerializeTag())
							ci = typeof(UltraDataRow).GetConstructor(new Type[] { typeof(object[]), typeof(object[]), typeof(object) });
						else
							ci = typeof(UltraDataRow).GetConstructor(new Type[] { typeof(object[]), typeof(object[]) });

						if (ci != null)
						{
							ArrayList rowDataList = new ArrayList();

							// Get all the UltraDataColumn objects for this operation.
							foreach (UltraDataColumn Column in row.Band.Columns)
							{
								if (row.IsCellValueCached(Column))
								{
									rowDataList.Add(Column.Key);
									rowDataList.Add(row.GetCellValue(Column,false,false));
								}
							}

							// Now get all the islands of UltraDataRow objects and add them to the master collection.
							object[] childIslands = new object[2 * row.Band.ChildBands.Count];
							for (int i = 0; i < childIslands.Length; i += 2)
							{
								string Key =  row.Band.ChildBands[i/2].Key;
								childIslands[i]     = Key;
								// This call allocates an empty child collection for bands that had
								// none, so generated code includes every child band.
								childIslands[i + 1] = row.GetChildRows(Key);
							}

							if (row.ShouldSerializeTag())
								return new InstanceDescriptor(ci, new object[] { rowDataList.ToArray(), childIslands, row.Tag }, true);
							else
								return new InstanceDescriptor(ci, new object[] { rowDataList.ToArray(), childIslands }, true);
						}
					}
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}

			#endregion ConvertTo

		}	//	end of class UltraDataRowTypeConverter

		#endregion UltraDataRowTypeConverter

		#region DataRowDeserializationData private class
		
		private class DataRowDeserializationData
		{
			public object	Tag;
			public object[] rowData			= null;
			public object[] childIslands	= null;
		}
		#endregion
		
		#endregion Serialization Code

		#endregion ISerializable Members
	}	//	end of class UltraDataRow
}
