// Plain stand-in for a day of the week's visibility and name.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DayOfWeek
	{
		private bool visible = true;

		/// <summary>
		/// False to leave the day of the week out of printed weeks and months.
		/// </summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		/// <summary>
		/// The current culture's name of the day.
		/// </summary>
		public string LongDescriptionResolved
		{
			get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName( this.DayOfTheWeek ); }
		}

		/// <summary>
		/// The settings of the day of the week numbered <paramref name="day"/> (0 = Sunday), not
		/// attached to a calendar; code of this namespace writes <c>(DayOfWeek)i</c> for a day
		/// number and hands it on as a System.DayOfWeek.
		/// </summary>
		public static explicit operator DayOfWeek( int day )
		{
			return new DayOfWeek( (System.DayOfWeek)day );
		}

		/// <summary>
		/// The day of the week the settings are for.
		/// </summary>
		public static implicit operator System.DayOfWeek( DayOfWeek day )
		{
			return day.DayOfTheWeek;
		}
	}
}
