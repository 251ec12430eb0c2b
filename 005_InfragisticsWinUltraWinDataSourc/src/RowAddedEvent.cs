namespace Infragistics.Win.UltraWinDataSource
{
	#region RowAddedEventHandler

	/// <summary>
	/// Event handler for the RowAdded event.
	/// </summary>
	public delegate void RowAddedEventHandler( object sender, RowAddedEventArgs e );

	#endregion // RowAddedEventHandler 
}
