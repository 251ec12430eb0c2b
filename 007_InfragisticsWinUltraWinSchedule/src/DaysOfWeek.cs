// Plain stand-in for the calendar's days of the week settings.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The settings of the seven days of the week.
	/// </summary>
	public partial class DaysOfWeek
	{
		private readonly DayOfWeek[] days = new DayOfWeek[ 7 ];

		internal DaysOfWeek( )
		{
			for ( int i = 0; i < this.days.Length; i++ )
				this.days[i] = new DayOfWeek( (System.DayOfWeek)i );
		}

		/// <summary>
		/// The settings of <paramref name="day"/>.
		/// </summary>
		public DayOfWeek this[ System.DayOfWeek day ]
		{
			get { return this.days[ (int)day ]; }
		}
	}
}
