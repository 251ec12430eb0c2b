namespace Infragistics.Win.UltraWinDataSource
{
	#region RowDeletedEventHandler

	/// <summary>
	/// Event handler for the RowDeleted event.
	/// </summary>
	public delegate void RowDeletedEventHandler( object sender, RowDeletedEventArgs e );

	#endregion // RowDeletedEventHandler 
}
