namespace Infragistics.Win.UltraWinDataSource
{
	#region RowAddingEventHandler

	/// <summary>
	/// Event handler for the RowAdding event.
	/// </summary>
	public delegate void RowAddingEventHandler( object sender, RowAddingEventArgs e );

	#endregion // RowAddingEventHandler 
}
