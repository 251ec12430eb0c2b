// Plain stand-in for the views' owner display styles.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How a view shows several owners.
	/// </summary>
	public enum OwnerDisplayStyle
	{
		/// <summary>All owners together.</summary>
		Merged,
		/// <summary>A block per owner.</summary>
		Separate,
	}
}
