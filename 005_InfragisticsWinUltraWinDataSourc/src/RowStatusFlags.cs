using System;

namespace Infragistics.Win.UltraWinDataSource
{
	#region RowStatusFlags enumeration

	/// <summary>
	/// Flags enumeration identifying one or more UltraDataRows properties.
	/// </summary>
	[ Flags ]
	internal enum RowStatusFlags : byte
	{
		/// <summary>
		/// Distinct bits, so both states can be held in one byte.
		/// </summary>
		IsInEdit				= 0x01,

		ItemChangedNotificationSuspended = 0x02,
	}

	#endregion // RowStatusFlags enumeration
}
