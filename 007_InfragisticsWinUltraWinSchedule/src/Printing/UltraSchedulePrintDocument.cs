using System;
using System.Drawing.Printing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The document a calendar is printed with: set the calendar, the print style and the range,
	/// then call Print (or hand the document to a print preview). The pages are laid out and drawn
	/// by a <see cref="Printing.PrintManager"/>.
	/// </summary>
	public partial class UltraSchedulePrintDocument : UltraPrintDocument
	{
		#region Member Variables

		private Printing.PrintManager printManager;
		private UltraCalendarInfo calendarInfo;
		private SchedulePrintStyle printStyle = SchedulePrintStyle.Daily;
		private SchedulePrintRange printRange = SchedulePrintRange.Selection;
		private DateTime startDate = DateTime.MinValue;
		private DateTime endDate = DateTime.MinValue;
		private TimeSpan startTime = TimeSpan.MinValue;
		private TimeSpan endTime = TimeSpan.MinValue;
		private int maximumPagesPerDay = 1;
		private int maximumPagesPerWeek = 1;
		private int maximumPagesPerMonth = 1;
		private bool includeDateHeaderArea = true;
		private bool includeBlankNotesArea;
		private bool includeLinedNotesArea;
		private bool includeCalendarInfoNotesArea;
		private DefaultableBoolean compressWeekends = DefaultableBoolean.Default;
		private WeeklyLayoutStyle weeklyLayoutStyle = WeeklyLayoutStyle.WeekView;
		private MonthlyLayoutStyle monthlyLayoutStyle = MonthlyLayoutStyle.OneMonthPerPage;
		private TriFoldSectionStyle triFoldStyleLeft = TriFoldSectionStyle.Daily;
		private TriFoldSectionStyle triFoldStyleCenter = TriFoldSectionStyle.LinedNotes;
		private TriFoldSectionStyle triFoldStyleRight = TriFoldSectionStyle.Monthly;
		private TriFoldLayoutStyle triFoldLayoutStyle = TriFoldLayoutStyle.Horizontal;
		private CalendarDetailsBreakMode calendarDetailsBreakMode = CalendarDetailsBreakMode.None;
		private MemoBreakMode memoBreakMode = MemoBreakMode.None;
		private bool clipText = true;
		private bool displaySchedulePlaceHolderInCalendarSection = true;
		private readonly Appearance[] appearances = new Appearance[ 9 ];

		#endregion // Member Variables

		#region Properties

		/// <summary>
		/// The calendar to print; one is created when none was set.
		/// </summary>
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( null == this.calendarInfo )
					this.calendarInfo = new UltraCalendarInfo( );

				return this.calendarInfo;
			}
			set { this.calendarInfo = value; }
		}

		/// <summary>
		/// The layout of the pages.
		/// </summary>
		public SchedulePrintStyle PrintStyle
		{
			get { return this.printStyle; }
			set { this.printStyle = value; }
		}

		/// <summary>
		/// Which dates (or, for a memo, appointments) are printed.
		/// </summary>
		public SchedulePrintRange PrintRange
		{
			get { return this.printRange; }
			set { this.printRange = value; }
		}

		/// <summary>
		/// The first date of a SpecifiedDateRange; DateTime.MinValue when not set.
		/// </summary>
		public DateTime StartDate
		{
			get { return this.startDate; }
			set { this.startDate = value; }
		}

		/// <summary>
		/// The last date of a SpecifiedDateRange; DateTime.MinValue when not set.
		/// </summary>
		public DateTime EndDate
		{
			get { return this.endDate; }
			set { this.endDate = value; }
		}

		/// <summary>
		/// The earliest time of day a day view page shows; TimeSpan.MinValue when not set.
		/// </summary>
		public TimeSpan StartTime
		{
			get { return this.startTime; }
			set { this.startTime = value; }
		}

		/// <summary>
		/// The latest time of day a day view page shows; TimeSpan.MinValue when not set.
		/// </summary>
		public TimeSpan EndTime
		{
			get { return this.endTime; }
			set { this.endTime = value; }
		}

		/// <summary>
		/// StartTime, or when not set the earliest work day start of the calendar's visible days.
		/// </summary>
		public TimeSpan StartTimeResolved
		{
			get { return this.startTime != TimeSpan.MinValue ? this.startTime : this.GetWorkDayTime( true ); }
		}

		/// <summary>
		/// EndTime, or when not set the latest work day end of the calendar's visible days.
		/// </summary>
		public TimeSpan EndTimeResolved
		{
			get { return this.endTime != TimeSpan.MinValue ? this.endTime : this.GetWorkDayTime( false ); }
		}

		/// <summary>
		/// The pages a day may take: 2 or more puts the notes area on a page of its own.
		/// </summary>
		public int MaximumPagesPerDay
		{
			get { return this.maximumPagesPerDay; }
			set { this.maximumPagesPerDay = value; }
		}

		/// <summary>
		/// The pages a week may take: 2 or more splits a week of more than 3 days over 2 pages.
		/// </summary>
		public int MaximumPagesPerWeek
		{
			get { return this.maximumPagesPerWeek; }
			set { this.maximumPagesPerWeek = value; }
		}

		/// <summary>
		/// The pages a month may take (at most one per visible day of the week).
		/// </summary>
		public int MaximumPagesPerMonth
		{
			get { return this.maximumPagesPerMonth; }
			set { this.maximumPagesPerMonth = value; }
		}

		/// <summary>
		/// True to print the date header above the calendar.
		/// </summary>
		public bool IncludeDateHeaderArea
		{
			get { return this.includeDateHeaderArea; }
			set { this.includeDateHeaderArea = value; }
		}

		/// <summary>
		/// True to print a blank notes area beside a day.
		/// </summary>
		public bool IncludeBlankNotesArea
		{
			get { return this.includeBlankNotesArea; }
			set { this.includeBlankNotesArea = value; }
		}

		/// <summary>
		/// True to print a lined notes area beside a day.
		/// </summary>
		public bool IncludeLinedNotesArea
		{
			get { return this.includeLinedNotesArea; }
			set { this.includeLinedNotesArea = value; }
		}

		/// <summary>
		/// True to print a notes area for the calendar's notes beside a day (the calendar holds no
		/// notes here, so the area is printed blank).
		/// </summary>
		public bool IncludeCalendarInfoNotesArea
		{
			get { return this.includeCalendarInfoNotesArea; }
			set { this.includeCalendarInfoNotesArea = value; }
		}

		/// <summary>
		/// True to print Saturday and Sunday in one column of a month; Default prints them apart.
		/// </summary>
		public DefaultableBoolean CompressWeekends
		{
			get { return this.compressWeekends; }
			set { this.compressWeekends = value; }
		}

		/// <summary>
		/// True when CompressWeekends is True.
		/// </summary>
		public bool CompressWeekendsResolved
		{
			get { return this.compressWeekends == DefaultableBoolean.True; }
		}

		/// <summary>
		/// The view a Weekly page shows its week in.
		/// </summary>
		public WeeklyLayoutStyle WeeklyLayoutStyle
		{
			get { return this.weeklyLayoutStyle; }
			set { this.weeklyLayoutStyle = value; }
		}

		/// <summary>
		/// The dates a Monthly page covers.
		/// </summary>
		public MonthlyLayoutStyle MonthlyLayoutStyle
		{
			get { return this.monthlyLayoutStyle; }
			set { this.monthlyLayoutStyle = value; }
		}

		/// <summary>
		/// What the left (top) section of a TriFold page shows.
		/// </summary>
		public TriFoldSectionStyle TriFoldStyleLeft
		{
			get { return this.triFoldStyleLeft; }
			set { this.triFoldStyleLeft = value; }
		}

		/// <summary>
		/// What the middle section of a TriFold page shows.
		/// </summary>
		public TriFoldSectionStyle TriFoldStyleCenter
		{
			get { return this.triFoldStyleCenter; }
			set { this.triFoldStyleCenter = value; }
		}

		/// <summary>
		/// What the right (bottom) section of a TriFold page shows.
		/// </summary>
		public TriFoldSectionStyle TriFoldStyleRight
		{
			get { return this.triFoldStyleRight; }
			set { this.triFoldStyleRight = value; }
		}

		/// <summary>
		/// How the sections of a TriFold page lie.
		/// </summary>
		public TriFoldLayoutStyle TriFoldLayoutStyle
		{
			get { return this.triFoldLayoutStyle; }
			set { this.triFoldLayoutStyle = value; }
		}

		/// <summary>
		/// When a CalendarDetails page ends before it is full.
		/// </summary>
		public CalendarDetailsBreakMode CalendarDetailsBreakMode
		{
			get { return this.calendarDetailsBreakMode; }
			set { this.calendarDetailsBreakMode = value; }
		}

		/// <summary>
		/// How Memo items are split across pages.
		/// </summary>
		public MemoBreakMode MemoBreakMode
		{
			get { return this.memoBreakMode; }
			set { this.memoBreakMode = value; }
		}

		/// <summary>
		/// True to keep each printed element's drawing inside its area.
		/// </summary>
		public bool ClipText
		{
			get { return this.clipText; }
			set { this.clipText = value; }
		}

		/// <summary>
		/// True when the calendar section of a page holds the schedule view.
		/// </summary>
		public bool DisplaySchedulePlaceHolderInCalendarSection
		{
			get { return this.displaySchedulePlaceHolderInCalendarSection; }
			set { this.displaySchedulePlaceHolderInCalendarSection = value; }
		}

		/// <summary>
		/// The print manager of the print job (null before the first job).
		/// </summary>
		internal Printing.PrintManager PrintManager
		{
			get { return this.printManager; }
		}

		#endregion // Properties

		#region Appearances

		/// <summary>The appearance of the date header's caption.</summary>
		public Appearance DateHeaderAreaAppearance
		{
			get { return this.GetAppearance( PropertyIds.DateHeaderAreaAppearance ); }
		}

		/// <summary>The appearance of the date header's second line.</summary>
		public Appearance DateHeaderDayAppearance
		{
			get { return this.GetAppearance( PropertyIds.DateHeaderDayAppearance ); }
		}

		/// <summary>The appearance of the notes areas.</summary>
		public Appearance NotesAreaAppearance
		{
			get { return this.GetAppearance( PropertyIds.NotesAreaAppearance ); }
		}

		/// <summary>The appearance of a calendar details entry's time range and subject.</summary>
		public Appearance CalendarDetailsHeaderAppearance
		{
			get { return this.GetAppearance( PropertyIds.CalendarDetailsHeaderAppearance ); }
		}

		/// <summary>The appearance of a calendar details entry's description.</summary>
		public Appearance CalendarDetailsDescriptionAppearance
		{
			get { return this.GetAppearance( PropertyIds.CalendarDetailsDescriptionAppearance ); }
		}

		/// <summary>The appearance of a memo item's title.</summary>
		public Appearance MemoTitleAppearance
		{
			get { return this.GetAppearance( PropertyIds.MemoTitleAppearance ); }
		}

		/// <summary>The appearance of a memo item's field labels.</summary>
		public Appearance MemoFieldLabelAppearance
		{
			get { return this.GetAppearance( PropertyIds.MemoFieldLabelAppearance ); }
		}

		/// <summary>The appearance of a memo item's field values.</summary>
		public Appearance MemoFieldValueAppearance
		{
			get { return this.GetAppearance( PropertyIds.MemoFieldValueAppearance ); }
		}

		/// <summary>Resolves the page body's appearance.</summary>
		public void ResolvePageBodyAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			if ( this.PageBody.HasAppearance )
				this.PageBody.Appearance.MergeData( ref appData, ref requestedProps );
		}

		/// <summary>Resolves the date header caption's appearance (14 point bold by default).</summary>
		public void ResolveDateHeaderAreaAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.DateHeaderAreaAppearance, 14f, DefaultableBoolean.True, ref appData, ref requestedProps );
		}

		/// <summary>Resolves the date header second line's appearance (bold by default).</summary>
		public void ResolveDateHeaderDayAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.DateHeaderDayAppearance, 0f, DefaultableBoolean.True, ref appData, ref requestedProps );
		}

		/// <summary>
		/// Resolves a note's appearance: <paramref name="noteAppearance"/> (may be null), then the
		/// notes area's.
		/// </summary>
		public void ResolveNoteAppearance( Appearance noteAppearance, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			if ( null != noteAppearance )
				noteAppearance.MergeData( ref appData, ref requestedProps );

			this.ResolveAppearance( PropertyIds.NotesAreaAppearance, 0f, DefaultableBoolean.Default, ref appData, ref requestedProps );
		}

		/// <summary>Resolves a calendar details entry header's appearance (bold by default).</summary>
		public void ResolveCalDetailApptHeaderAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.CalendarDetailsHeaderAppearance, 0f, DefaultableBoolean.True, ref appData, ref requestedProps );
		}

		/// <summary>Resolves a calendar details description's appearance.</summary>
		public void ResolveCalDetailApptDescAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.CalendarDetailsDescriptionAppearance, 0f, DefaultableBoolean.Default, ref appData, ref requestedProps );
		}

		/// <summary>Resolves a memo title's appearance (12 point bold by default).</summary>
		public void ResolveMemoTitleAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.MemoTitleAppearance, 12f, DefaultableBoolean.True, ref appData, ref requestedProps );
		}

		/// <summary>Resolves a memo field label's appearance (bold by default).</summary>
		public void ResolveMemoFieldLabelAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.MemoFieldLabelAppearance, 0f, DefaultableBoolean.True, ref appData, ref requestedProps );
		}

		/// <summary>Resolves a memo field value's appearance.</summary>
		public void ResolveMemoFieldValueAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( PropertyIds.MemoFieldValueAppearance, 0f, DefaultableBoolean.Default, ref appData, ref requestedProps );
		}

		private Appearance GetAppearance( PropertyIds propId )
		{
			Appearance appearance = this.appearances[ (int)propId ];

			if ( null == appearance )
			{
				appearance = new Appearance( );
				appearance.SubObjectPropChanged += delegate( object sender, PropertyChangedEventArgs e )
				{
					this.NotifyPropChange( new PropChangeInfo( sender, propId, e.ChangeInfo ) );
				};
				this.appearances[ (int)propId ] = appearance;
			}

			return appearance;
		}

		private void ResolveAppearance( PropertyIds propId, float defaultSize, DefaultableBoolean defaultBold, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			Appearance appearance = this.appearances[ (int)propId ];

			if ( null != appearance )
				appearance.MergeData( ref appData, ref requestedProps );

			if ( ( requestedProps & AppearancePropFlags.FontData ) != 0 )
				appData.MergeFontData( null, defaultSize, defaultBold );
		}

		#endregion // Appearances

		#region Methods

		/// <summary>
		/// True when the calendar shows <paramref name="dayOfWeek"/>; hidden weekdays are left out
		/// of the printed pages.
		/// </summary>
		public bool IsDayOfWeekVisible( System.DayOfWeek dayOfWeek )
		{
			return this.CalendarInfo.DaysOfWeek[ dayOfWeek ].Visible;
		}

		/// <summary>
		/// The control drawn in the place holders of <paramref name="placeHolderType"/>.
		/// </summary>
		public UltraControlBase GetPlaceHolderControl( SchedulePlaceHolderType placeHolderType )
		{
			switch ( placeHolderType )
			{
				case SchedulePlaceHolderType.DayView:
					return this.printManager.DayView;
				case SchedulePlaceHolderType.WeekView:
					return this.printManager.WeekView;
				case SchedulePlaceHolderType.MonthViewSingle:
					return this.printManager.MonthViewSingle;
				case SchedulePlaceHolderType.MonthViewMulti:
					return this.printManager.MonthViewMulti;
				default:
					return this.printManager.MonthViewMultiDateHeader;
			}
		}

		/// <summary>
		/// Called for each schedule view the print job creates, before the job reads its settings:
		/// it shows the document's calendar, and a month view of a Weekly job shows one week.
		/// Override to change the view's settings (such as the day view's grouping or time slot
		/// interval) for printing.
		/// </summary>
		protected internal virtual void OnScheduleControlCreated( UltraScheduleControlBase control )
		{
			control.CalendarInfo = this.CalendarInfo;

			if ( control is UltraMonthViewSingleBase )
			{
				( (UltraMonthViewSingleBase)control ).CompressWeekends = this.CompressWeekendsResolved;

				// a Weekly page prints one week; a Monthly page sets its own number of weeks
				if ( this.printStyle == SchedulePrintStyle.Weekly )
					( (UltraMonthViewSingleBase)control ).VisibleWeeks = 1;
			}
		}

		private TimeSpan GetWorkDayTime( bool start )
		{
			TimeSpan result = start ? TimeSpan.MaxValue : TimeSpan.MinValue;

			for ( int i = 0; i < 7; i++ )
			{
				DayOfWeek day = this.CalendarInfo.DaysOfWeek[ (System.DayOfWeek)i ];

				if ( !day.Visible )
					continue;

				TimeSpan time = start ? day.WorkDayStartTime.TimeOfDay : day.WorkDayEndTime.TimeOfDay;

				if ( start ? time < result : time > result )
					result = time;
			}

			return result == TimeSpan.MaxValue || result == TimeSpan.MinValue ? TimeSpan.Zero : result;
		}

		#endregion // Methods

		#region Print Job

		/// <summary>
		/// Starts the print job; it ends at once when there is nothing to print.
		/// </summary>
		protected override void OnBeginPrint( PrintEventArgs e )
		{
			base.OnBeginPrint( e );

			if ( e.Cancel )
				return;

			if ( null != this.printManager )
				this.printManager.Dispose( );

			this.printManager = new Printing.PrintManager( this );

			if ( !this.printManager.BeginPrint( ) )
				e.Cancel = true;
		}

		/// <summary>
		/// Starts a page.
		/// </summary>
		protected override void OnPagePrinting( PagePrintingEventArgs e )
		{
			base.OnPagePrinting( e );
			this.printManager.PrintPageStart( e );
		}

		/// <summary>
		/// Lays out and draws a page.
		/// </summary>
		protected override void OnPrintPageBody( PrintPageEventArgs e )
		{
			this.printManager.PrintPage( e );
		}

		/// <summary>
		/// Ends a page: after the handlers (which may ask for the page again) the print manager
		/// moves on and says whether another page follows.
		/// </summary>
		protected override void OnPagePrinted( PagePrintedEventArgs e )
		{
			base.OnPagePrinted( e );
			this.printManager.PrintPageEnd( e );
		}

		/// <summary>
		/// Ends the print job and frees its views.
		/// </summary>
		protected override void OnEndPrint( PrintEventArgs e )
		{
			this.printManager.EndPrint( );
			base.OnEndPrint( e );
		}

		#endregion // Print Job
	}
}
