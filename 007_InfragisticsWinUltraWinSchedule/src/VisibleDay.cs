// Plain stand-in for the day view's visible day.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A day a day view shows, as an item of its whole-day selection.
	/// </summary>
	public partial class VisibleDay : ISelectableItem
	{
		private readonly DateTime date;

		internal VisibleDay( DateTime date )
		{
			this.date = date.Date;
		}

		/// <summary>
		/// The date of the day.
		/// </summary>
		public DateTime Date
		{
			get { return this.date; }
		}
	}
}
