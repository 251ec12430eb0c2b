// Stand-in for the month view control (all it needs is in its base class).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A month view: whole weeks of a calendar as a grid of day boxes.
	/// </summary>
	public partial class UltraMonthViewSingle : UltraMonthViewSingleBase
	{
	}
}
