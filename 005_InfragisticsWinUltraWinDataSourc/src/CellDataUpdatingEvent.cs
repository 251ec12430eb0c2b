namespace Infragistics.Win.UltraWinDataSource
{
	#region CellDataUpdatingEventHandler

	/// <summary>
	/// Event handler for the CellDataUpdating event.
	/// </summary>
	public delegate void CellDataUpdatingEventHandler( object sender, CellDataUpdatingEventArgs e );

	#endregion // CellDataUpdatingEventHandler 
}
