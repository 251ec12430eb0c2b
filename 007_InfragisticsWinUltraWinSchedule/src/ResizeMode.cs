// Plain stand-in for the multi-month calendar's resize modes.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How the multi-month calendar decides how many months it shows.
	/// </summary>
	public enum ResizeMode
	{
		/// <summary>As many as fit its size.</summary>
		UseControlSize,
		/// <summary>Its MonthDimensions.</summary>
		UseMonthDimensions,
	}
}
