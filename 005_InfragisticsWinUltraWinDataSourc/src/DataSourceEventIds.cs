using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	#region DataSourceEventGroups

	/// <summary>
	/// Collection of event groups.
	/// </summary>
	public enum DataSourceEventGroups
    {
		/// <summary>
		/// All events.
		/// </summary>
		AllEvents,

		/// <summary>
		/// Events that get fired right before the corresponding action.
		/// </summary>
		BeforeEvents,

		/// <summary>
		/// Events that get fired after the corresponding action was committed.
		/// </summary>
		AfterEvents
	}

	#endregion DataSourceEventGroups
	
	#region DataSourceEventIds

	/// <summary>
	/// Collection of event ids.
	/// </summary>
	public enum DataSourceEventIds 
	{
		/// <summary>
		/// Ids number from zero in declaration order, so reordering changes their values.
		/// </summary>
		CellDataRequested,

		CellDataUpdated,
		CellDataUpdating,

		InitializeDataRow,

		InitializeRowsCollection,

		RowAdded,
		RowAdding,

		RowDeleted,
		RowDeleting,

		RowBeginEdit,
		RowEndEdit,
		RowCancelEdit,
        
		/// <summary>
		/// Equals RowCancelEdit (11), so LastEventId + 1 gives the id count, 12. Repoint it when a
		/// member is appended.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		LastEventId = RowCancelEdit

	};

	#endregion DataSourceEventIds
}
