#region Using directives

using System.ComponentModel;

#endregion Using directives

namespace Infragistics.Win.UltraWinDataSource
{
	#region PropertyIds enum

	/// <summary>
	/// Identifies an UltraDataSource property.
	/// </summary>
	/// <seealso cref="PropertyChangedEventArgs.PropId"/>
	public enum PropertyIds
	{
		/// <summary>
		/// Values run from zero in declaration order, so inserting a member renumbers every later
		/// one, including Column through Bands.
		/// </summary>
		AllowAdd,
		AllowDelete,

		ReadOnly,		
		
		/// <summary>
		/// Added rows.
		/// </summary>
		Added,

		/// <summary>
		/// Removed rows.
		/// </summary>
		Removed,

		/// <summary>
		/// When the entire collection is cleared.
		/// </summary>
		Cleared,

		DataType,
		DefaultValue

		// To identify if a Column property is changed.
		//
		,Column,Columns,Band,Bands
	}

	#endregion PropertyIds enum
}
