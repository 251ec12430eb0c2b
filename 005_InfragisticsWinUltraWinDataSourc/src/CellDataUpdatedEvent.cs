namespace Infragistics.Win.UltraWinDataSource
{
	#region CellDataUpdatedEventHandler

	/// <summary>
	/// Event handler for the CellDataUpdated event.
	/// </summary>
	public delegate void CellDataUpdatedEventHandler( object sender, CellDataUpdatedEventArgs e );

	#endregion // CellDataUpdatedEventHandler 
}
