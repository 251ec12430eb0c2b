// Plain stand-in for a printed page's date header.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The date header of a printed page (or of a calendar details date): the dates it names,
	/// whether it shows its captions and its month calendar, and the height it takes.
	/// </summary>
	internal partial class DateHeaderInfo
	{
		private readonly PrintManager printManager;
		private readonly DateHeaderSection section;

		private DateTime							startDate;
		private DateTime							endDate;
		private bool								includeMonthViewMulti;
		private bool								displayMonthViewMulti;
		private bool								displayDateCaptions;
		private string								captionTemplate;

		internal DateHeaderInfo( PrintManager printManager, DateHeaderSection section )
		{
			this.printManager = printManager;
			this.section = section;
		}

		/// <summary>
		/// The first date the header names.
		/// </summary>
		internal DateTime StartDate
		{
			get
			{
				return this.startDate;
			}
			set
			{
				this.startDate = value;
			}
		}

		/// <summary>
		/// The last date the header names.
		/// </summary>
		internal DateTime EndDate
		{
			get
			{
				return this.endDate;
			}
			set
			{
				this.endDate = value;
			}
		}

		/// <summary>
		/// True when the header has room for a month calendar.
		/// </summary>
		internal bool IncludeMonthViewMulti
		{
			get
			{
				return this.includeMonthViewMulti;
			}
			set
			{
				this.includeMonthViewMulti = value;
			}
		}

		/// <summary>
		/// True when the header's month calendar is drawn.
		/// </summary>
		internal bool DisplayMonthViewMulti
		{
			get
			{
				return this.displayMonthViewMulti;
			}
			set
			{
				this.displayMonthViewMulti = value;
			}
		}

		/// <summary>
		/// True when the header's captions are drawn.
		/// </summary>
		internal bool DisplayDateCaptions
		{
			get
			{
				return this.displayDateCaptions;
			}
			set
			{
				this.displayDateCaptions = value;
			}
		}

		/// <summary>
		/// A format whose {0} takes the caption (null for the caption alone).
		/// </summary>
		internal string CaptionTemplate
		{
			get
			{
				return this.captionTemplate;
			}
			set
			{
				this.captionTemplate = value;
			}
		}

		/// <summary>
		/// The caption: the dates, through the caption template.
		/// </summary>
		internal string Caption
		{
			get
			{
				string caption = DateHeaderFormatManager.GetCaption( this.StartDate, this.EndDate );
				return null == this.CaptionTemplate ? caption : string.Format( this.CaptionTemplate, caption );
			}
		}

		/// <summary>
		/// The second line: the weekday of a single date or the week number of a range, then the
		/// owners the page shows.
		/// </summary>
		internal string SubCaption
		{
			get
			{
				string text = this.StartDate.Date == this.EndDate.Date
					? this.StartDate.ToString( "dddd" )
					: string.Format( "Week {0}", this.printManager.PrintDocument.CalendarInfo.GetWeekNumberForDate( this.StartDate ) );

				if ( this.section != DateHeaderSection.CalendarDetails && this.printManager.LastOwnerInPage >= 0 )
				{
					string[] names = Array.ConvertAll( this.printManager.OwnersInPage, delegate( Owner owner ) { return owner.NameResolved; } );
					text += " - " + string.Join( ", ", names );
				}

				return text;
			}
		}

		/// <summary>
		/// The height of the header: its two caption lines, or a month calendar when it has one.
		/// </summary>
		internal int AreaHeight
		{
			get
			{
				int height = this.printManager.DateCaptionFont.Height + this.printManager.DayCaptionFont.Height + 8;

				if ( this.IncludeMonthViewMulti )
					height = Math.Max( height, this.printManager.MonthViewMultiDateHeader.GetControlSize( 1, 1 ).Height );

				return height;
			}
		}
	}
}
