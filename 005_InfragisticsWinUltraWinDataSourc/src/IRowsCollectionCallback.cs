namespace Infragistics.Win.UltraWinDataSource
{
	#region IRowsCollectionCallback interface

	// This interface is a callback implemented by other classes and is called back from
	// UltraDataRowsCollection.AddRowsAndFireInitializeRowsCollection.
	//
	internal interface IRowsCollectionCallback
	{
		/// <summary>
		/// Each implementer receives the rows collection and reports its outcome as a bool.
		/// </summary>
		bool ProcessRowsCollection( UltraDataRowsCollection rows );
	}

	#endregion // IRowsCollectionCallback interface

}
