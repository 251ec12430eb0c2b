namespace Infragistics.Win.UltraWinDataSource
{
	#region InitializeDataRowEventHandler

	/// <summary>
	/// Event handler for the InitializeDataRow event.
	/// </summary>
	public delegate void InitializeDataRowEventHandler( object sender, InitializeDataRowEventArgs e );

	#endregion // InitializeDataRowEventHandler 
}
