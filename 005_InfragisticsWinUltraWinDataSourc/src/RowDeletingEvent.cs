namespace Infragistics.Win.UltraWinDataSource
{
	#region RowDeletingEventHandler

	/// <summary>
	/// Event handler for the RowDeleting event.
	/// </summary>
	public delegate void RowDeletingEventHandler( object sender, RowDeletingEventArgs e );

	#endregion // RowDeletingEventHandler 
}
