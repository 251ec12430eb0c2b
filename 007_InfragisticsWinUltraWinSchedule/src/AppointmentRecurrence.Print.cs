// Plain stand-in for an appointment's recurrence: its pattern, and which dates it falls on.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AppointmentRecurrence
	{
		private RecurrencePatternFrequency patternFrequency = RecurrencePatternFrequency.Daily;
		private RecurrencePatternType patternType = RecurrencePatternType.Daily;
		private int patternInterval = 1;
		private RecurrencePatternDaysOfWeek patternDaysOfWeek = RecurrencePatternDaysOfWeek.All;
		private int patternDayOfMonth = 1;
		private int patternMonthOfYear = 1;
		private RecurrencePatternOccurrenceOfDayInMonth patternOccurrenceOfDayInMonth;
		private DateTime occurrenceStartTime;
		private TimeSpan occurrenceDuration;

		/// <summary>How often the appointment recurs.</summary>
		public RecurrencePatternFrequency PatternFrequency
		{
			get { return this.patternFrequency; }
			set { this.patternFrequency = value; }
		}

		/// <summary>For Monthly and Yearly: on a day number (Monthly) or on a day of a week (MonthlyRelative).</summary>
		public RecurrencePatternType PatternType
		{
			get { return this.patternType; }
			set { this.patternType = value; }
		}

		/// <summary>Every how many days, weeks or months.</summary>
		public int PatternInterval
		{
			get { return this.patternInterval; }
			set { this.patternInterval = value; }
		}

		/// <summary>The days of the week it falls on.</summary>
		public RecurrencePatternDaysOfWeek PatternDaysOfWeek
		{
			get { return this.patternDaysOfWeek; }
			set { this.patternDaysOfWeek = value; }
		}

		/// <summary>The day number of the month it falls on.</summary>
		public int PatternDayOfMonth
		{
			get { return this.patternDayOfMonth; }
			set { this.patternDayOfMonth = value; }
		}

		/// <summary>The month of the year a yearly recurrence falls in.</summary>
		public int PatternMonthOfYear
		{
			get { return this.patternMonthOfYear; }
			set { this.patternMonthOfYear = value; }
		}

		/// <summary>Which matching day of the month a relative recurrence falls on.</summary>
		public RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth
		{
			get { return this.patternOccurrenceOfDayInMonth; }
			set { this.patternOccurrenceOfDayInMonth = value; }
		}

		/// <summary>The time of day each occurrence starts (its date part is not used).</summary>
		public DateTime OccurrenceStartTime
		{
			get { return this.occurrenceStartTime; }
			set { this.occurrenceStartTime = value; }
		}

		/// <summary>How long each occurrence lasts.</summary>
		public TimeSpan OccurrenceDuration
		{
			get { return this.occurrenceDuration; }
			set { this.occurrenceDuration = value; }
		}

		/// <summary>
		/// True when an occurrence falls on <paramref name="date"/>, for a recurrence whose first
		/// occurrence starts at <paramref name="start"/>.
		/// </summary>
		public bool OccursOn( DateTime date, DateTime start )
		{
			date = date.Date;

			if ( date < start.Date )
				return false;

			int interval = Math.Max( 1, this.patternInterval );
			bool onDay = ( this.patternDaysOfWeek & (RecurrencePatternDaysOfWeek)( 1 << (int)date.DayOfWeek ) ) != 0;
			int months = ( date.Year - start.Year ) * 12 + date.Month - start.Month;

			switch ( this.patternFrequency )
			{
				case RecurrencePatternFrequency.Daily:
					return this.patternDaysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays ? onDay : ( date - start.Date ).Days % interval == 0;

				case RecurrencePatternFrequency.Weekly:
					return onDay && ( ( date.AddDays( -(int)date.DayOfWeek ) - start.Date.AddDays( -(int)start.DayOfWeek ) ).Days / 7 ) % interval == 0;

				case RecurrencePatternFrequency.Monthly:
					return months % interval == 0 && this.IsDayInMonth( date, onDay );

				case RecurrencePatternFrequency.Yearly:
					return date.Month == this.patternMonthOfYear && this.IsDayInMonth( date, onDay );
			}

			return false;
		}

		// the day number, or for a relative pattern the n-th (or last) matching day of the month
		private bool IsDayInMonth( DateTime date, bool onDay )
		{
			if ( this.patternType != RecurrencePatternType.MonthlyRelative )
				return date.Day == this.patternDayOfMonth;

			if ( !onDay )
				return false;

			int matchesBefore = 0, matchesAfter = 0;

			for ( DateTime d = new DateTime( date.Year, date.Month, 1 ); d.Month == date.Month; d = d.AddDays( 1 ) )
			{
				if ( d != date && ( this.patternDaysOfWeek & (RecurrencePatternDaysOfWeek)( 1 << (int)d.DayOfWeek ) ) != 0 )
				{
					if ( d < date )
						matchesBefore++;
					else
						matchesAfter++;
				}
			}

			if ( this.patternOccurrenceOfDayInMonth == RecurrencePatternOccurrenceOfDayInMonth.Last )
				return matchesAfter == 0;

			return matchesBefore + 1 == (int)this.patternOccurrenceOfDayInMonth;
		}
	}
}
