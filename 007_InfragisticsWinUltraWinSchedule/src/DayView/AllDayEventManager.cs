// Stand-in for the day view's all day event area manager: the height of the area.
using System;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The day view's area for all day and multi-day appointments.
	/// </summary>
	public partial class AllDayEventManager
	{
		private readonly UltraDayView dayView;

		internal AllDayEventManager( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		/// <summary>
		/// The height of the area: a line of the day view's font, or 0 when the calendar allows no
		/// all day events.
		/// </summary>
		public int AllDayEventAreaHeight
		{
			get { return this.dayView.CalendarInfo.AllowAllDayEvents ? this.dayView.Font.Height + 4 : 0; }
		}
	}
}
