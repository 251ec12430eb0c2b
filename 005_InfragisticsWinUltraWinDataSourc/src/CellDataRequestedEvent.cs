namespace Infragistics.Win.UltraWinDataSource
{
	#region CellDataRequestedEventHandler

	/// <summary>
	/// Event handler for the CellDataRequested event.
	/// </summary>
	public delegate void CellDataRequestedEventHandler( object sender, CellDataRequestedEventArgs e );

	#endregion // CellDataRequestedEventHandler 
}
