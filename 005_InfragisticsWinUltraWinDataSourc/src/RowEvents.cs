namespace Infragistics.Win.UltraWinDataSource
{
	#region RowBeginEditEventHandler

	/// <summary>
	/// Event handler for the BeginEdit event.
	/// </summary>
	public delegate void RowBeginEditEventHandler( object sender, RowBeginEditEventArgs e );

	#endregion // RowBeginEditEventHandler

	#region RowEndEditEventHandler

	/// <summary>
	/// Event handler for the EndEdit event.
	/// </summary>
	public delegate void RowEndEditEventHandler( object sender, RowEndEditEventArgs e );

	#endregion // RowEndEditEventHandler

	#region RowCancelEditEventHandler

	/// <summary>
	/// Event handler for the CancelEdit event.
	/// </summary>
	public delegate void RowCancelEditEventHandler( object sender, RowCancelEditEventArgs e );

	#endregion // RowCancelEditEventHandler 
}
