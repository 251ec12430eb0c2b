// Plain stand-in for the print document's memo break modes.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How memo items are split across pages.
	/// </summary>
	public enum MemoBreakMode
	{
		/// <summary>An item may be split anywhere.</summary>
		None,
		/// <summary>An item that doesn't fit whole starts on the next page (unless it is the page's first).</summary>
		BreakAfterWholeItem,
		/// <summary>One item per page.</summary>
		BreakAfterEachItem,
	}
}
