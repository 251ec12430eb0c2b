namespace Infragistics.Win.UltraWinDataSource
{
	#region InitializeRowsCollectionEventHandler

	/// <summary>
	/// Event handler for the InitializeRowsCollection event.
	/// </summary>
	public delegate void InitializeRowsCollectionEventHandler( object sender, InitializeRowsCollectionEventArgs e );

	#endregion // InitializeRowsCollectionEventHandler 
}
