/*
 * Drives a schedule print job from start to finish. BeginPrint collects the dates to print, or the
 * appointments for the memo style, into a PrintPageInfo. Each page then runs PrintPageStart,
 * PrintPage and PrintPageEnd, and EndPrint releases everything. Two PrintPageInfo copies are kept:
 * currentPageInfo holds the state at the start of a page, and workingPageInfo is advanced by the
 * per-style Initialize* routines and then committed back into currentPageInfo, or rolled back from
 * it when the page is reprinted. Calendar styles size off-screen day, week and month views hosted
 * in a print control, point them at the page's dates and owners, and print their UI elements;
 * calendar-details and memo styles measure text and build item lists instead. The nested
 * PrintCache owns those controls, the measurement Graphics and the fonts, and lives for one print
 * job.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	#region PrintManager
	/// <summary>
	/// Holds all state of one print job: the collected dates or appointments, the committed and
	/// working page positions, the owner layout captured from the hosted views, and the lazily
	/// created PrintCache. Every per-page calculation runs against workingPageInfo, so calling one
	/// of the Initialize* routines advances the job as a side effect.
	/// </summary>
	internal class PrintManager : DisposableObject
	{
		/// <summary>
		/// The document that supplies every print setting (style, range, layouts, page sections);
		/// it is set once in the constructor and only read afterwards.
		/// </summary>
		private UltraSchedulePrintDocument			printDocument;
		/// <summary>
		/// Created on the first read of PrintCacheInstance and disposed by FreeState, so the hosted
		/// controls, fonts and measurement Graphics exist for one print job only.
		/// </summary>
		private PrintCache							printCache	= null;

		/// <summary>
		/// currentPageInfo is the committed position at the start of the page being printed;
		/// workingPageInfo is the scratch copy the layout routines advance. PrintPageEnd copies
		/// working into current when a page is done, or current into working when the same page
		/// must be laid out again.
		/// </summary>
		private PrintPageInfo						currentPageInfo = null,
													workingPageInfo = null;

		/// <summary>
		/// Copied from the document in BeginPrint; InitializeForPrintPage dispatches on it to
		/// choose the layout routine for every page.
		/// </summary>
		private SchedulePrintStyle					printStyle;
		private	UltraCalendarInfo					calendarInfo = null;
		/// <summary>
		/// Resolved time-of-day window from BeginPrint; the day view's time slots are fitted
		/// between these two times on every page that uses a day view.
		/// </summary>
		private TimeSpan							startTime;
		private TimeSpan							endTime;
		/// <summary>
		/// Interval read from the day view when it is created; InitializeDayViewTimeSlots starts
		/// each fit from it and only coarsens a local copy, so every page begins from the same
		/// interval.
		/// </summary>
		private TimeSlotInterval					timeSlotInterval;
		/// <summary>
		/// True only for the tri-fold style. Then the date headers leave out the multi-month view,
		/// and the yearly view uses a grid shaped for a narrower panel.
		/// </summary>
		private bool								hasMultipleCalendarSections = false;
		/// <summary>
		/// Section style of each of the three tri-fold panels, copied from the document in
		/// BeginPrint.
		/// </summary>
		private TriFoldSectionStyle					triFoldLeft, triFoldCenter, triFoldRight;
		
		/// <summary>
		/// Set by PrintPage and cleared by PrintPageStart, so PrintPageEnd can tell whether the
		/// page was drawn or skipped and still needs its layout computed.
		/// </summary>
		private bool								wasPagePrinted = false;
		/// <summary>
		/// Date header descriptions for each section style, created lazily by the matching
		/// properties and reused for every page of that section.
		/// </summary>
		private DateHeaderInfo						dateHeaderInfoDaily			= null,
													dateHeaderInfoWeekly		= null,
													dateHeaderInfoMonthly		= null,
													dateHeaderInfoYearly		= null,
													dateHeaderInfoCalendarDetails = null;
		/// <summary>
		/// Number of weekdays the document shows, from 0 to 7. A value of 0 stops BeginPrint from
		/// printing anything, and the weekly two-page split divides it between pages.
		/// </summary>
		private int									visibleDaysPerWeek			= 0;
		/// <summary>
		/// Whether the limiting tri-fold panel is a daily, weekly, monthly or yearly section; when
		/// it is not, a tri-fold job prints a single page.
		/// </summary>
		private bool								triFoldHasDateSection		= false;
		/// <summary>
		/// The tri-fold panel whose style advances fastest (daily before weekly before monthly
		/// before yearly); its layout routine drives paging for all three panels.
		/// </summary>
		private TriFoldArea							limitingTriFoldArea			= TriFoldArea.Left;

		/// <summary>
		/// Items laid out for the current calendar-details page; replaced each time
		/// InitializeCalendarDetailsPage runs, including when it stops early.
		/// </summary>
		private CalendarDetailItem[]				currentPageCalendarDetails	= null;
		/// <summary>
		/// Height in pixels the day view may take when printed, or int.MaxValue for no limit. The
		/// time-slot fitting sets it, and PrintControlHelper and MaximumCalendarSectionHeight read
		/// it.
		/// </summary>
		private int									maxDayViewHeight			= int.MaxValue;

		/// <summary>
		/// Grouping style and preferred in-view counts captured from the day view when it was
		/// created; InitializeDailyGroupingSettings overwrites them when one owner per page is
		/// forced on or off.
		/// </summary>
		private DayViewGroupingStyle				dayViewGroupingStyle;
		private int									dayViewPreferredColumnCount;
		private int									dayViewPreferredGroupCount;
		/// <summary>
		/// Captured from the created day view only; the grouping setup later lowers the view's own
		/// minimum column width for printing.
		/// </summary>
		private int									dayViewPreferredMinColWidth = 0;

		/// <summary>
		/// How many dates and owners one daily page holds, computed once by
		/// InitializeDailyGroupingSettings and used for every daily page after that.
		/// </summary>
		private int									dailyDatesPerPage = 0,
													dailyOwnersPerPage = 0;
		/// <summary>
		/// Guards InitializeDailyGroupingSettings so its work happens only once per manager
		/// instance; the monthly and weekly flags below do the same for their grouping setups.
		/// </summary>
		private bool								wasDailyGroupSettingsInitialized = false;

		private bool								wasMonthlySettingsInitialized = false;
		private bool								wasWeeklySettingsInitialized = false;

		/// <summary>
		/// Items laid out for the current memo page; replaced each time InitializeMemoPage runs.
		/// </summary>
		private MemoItem[]							currentPageMemoItems;

		/// <summary>
		/// Owner layout of the month view. Merged puts every owner on every page; otherwise at most
		/// monthlyMaxOwnersPerPage owners print per page, and owners are paged through before the
		/// dates move on. The weekly pair below plays the same role for the weekly style.
		/// </summary>
		private OwnerDisplayStyle					monthlyOwnerDisplayStyle = OwnerDisplayStyle.Merged;
		private int									monthlyMaxOwnersPerPage;
		private OwnerDisplayStyle					weeklyOwnerDisplayStyle = OwnerDisplayStyle.Merged;
		private int									weeklyMaxOwnersPerPage;

		#region Constructor

		/// <summary>
		/// Only stores the document; all other state is set up by BeginPrint and by the cache on
		/// first use.
		/// </summary>
		internal PrintManager( UltraSchedulePrintDocument printDocument )
		{
			this.printDocument = printDocument;
		}

		#endregion // Constructor

		#region Internal Properties

		/// <summary>
		/// Reading any of these view properties goes through PrintCacheInstance, which creates the
		/// cache on first use, and the cache then creates the requested control and hosts it in the
		/// print control. Merely reading one therefore builds that control.
		/// </summary>
		internal UltraSchedulePrintControl PrintControl
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.PrintControl : null;
			}
		}
 
		/// <summary>
		/// The day view used for daily, weekly day-view and tri-fold daily panels; it is created by
		/// the cache on first read.
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.DayView : null;
			}
		}
 
		internal UltraWeekView WeekView
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.WeekView : null;
			}
		}
 
		internal UltraMonthViewSingle MonthViewSingle
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.MonthViewSingle : null;
			}
		}
 
		internal UltraMonthViewMulti MonthViewMulti
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.MonthViewMulti : null;
			}
		}

		/// <summary>
		/// A second multi-month view, kept apart from MonthViewMulti, used only inside date
		/// headers; IsDateHeaderMonthViewMulti tells the two apart at print time.
		/// </summary>
		internal UltraMonthViewMulti MonthViewMultiDateHeader
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.MonthViewMultiDateHeader : null;
			}
		}

		/// <summary>
		/// Fonts come from the cache, which resolves each from the document's appearances and
		/// rebuilds it only after a change notification marks it dirty.
		/// </summary>
		internal Font DateCaptionFont
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.DateCaptionFont : null;
			}

		}

		internal Font DayCaptionFont
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.DayCaptionFont : null;
			}
		}

		internal Font NoteFont
		{
			get
			{
				this.VerifyNotDisposed();

				return this.PrintCacheInstance != null ? this.printCache.NoteFont : null;
			}
		}

		/// <summary>
		/// Creates the cache lazily; FreeState disposes and drops it, so the next read after a
		/// print job starts with a fresh cache and fresh controls.
		/// </summary>
		internal PrintCache PrintCacheInstance
		{
			get
			{
				this.VerifyNotDisposed();

				if ( this.printCache == null )
					this.printCache = new PrintCache( this );

				return this.printCache;
			}
		}

		/// <summary>
		/// Returns the stored document without a disposal check, unlike the cache-backed properties
		/// above.
		/// </summary>
		internal UltraSchedulePrintDocument PrintDocument
		{
			get
			{
				return this.printDocument;
			}
		}

		/// <summary>
		/// Each header info is created once per section and then reused for every page.
		/// InitializeDateHeader updates its dates and display flags before each use.
		/// </summary>
		internal DateHeaderInfo DateHeaderInfoDaily
		{
			get
			{
				// No need to dispose, because the DateHeaderInfo doesn't actually have any 'real' children yet
				if ( this.dateHeaderInfoDaily == null )
					this.dateHeaderInfoDaily = new DateHeaderInfo( this, DateHeaderSection.Daily );

				return this.dateHeaderInfoDaily;
			}
		}

		internal DateHeaderInfo DateHeaderInfoWeekly
		{
			get
			{
				// No need to dispose, because the DateHeaderInfo doesn't actually have any 'real' children yet
				if ( this.dateHeaderInfoWeekly == null )
					this.dateHeaderInfoWeekly = new DateHeaderInfo( this, DateHeaderSection.Weekly );

				return this.dateHeaderInfoWeekly;
			}
		}

		internal DateHeaderInfo DateHeaderInfoMonthly
		{
			get
			{
				if ( this.dateHeaderInfoMonthly == null )
					this.dateHeaderInfoMonthly = new DateHeaderInfo( this, DateHeaderSection.Monthly );

				return this.dateHeaderInfoMonthly;
			}
		}

		internal DateHeaderInfo DateHeaderInfoYearly
		{
			get
			{
				// No need to dispose, because the DateHeaderInfo doesn't actually have any 'real' children yet
				if ( this.dateHeaderInfoYearly == null )
					this.dateHeaderInfoYearly = new DateHeaderInfo( this, DateHeaderSection.Yearly );

				return this.dateHeaderInfoYearly;
			}
		}

		internal DateHeaderInfo DateHeaderInfoCalendarDetails
		{
			get
			{
				// No need to dispose, because the DateHeaderInfo doesn't actually have any 'real' children yet
				if ( this.dateHeaderInfoCalendarDetails == null )
					this.dateHeaderInfoCalendarDetails = new DateHeaderInfo( this, DateHeaderSection.CalendarDetails );

				return this.dateHeaderInfoCalendarDetails;
			}
		}

		/// <summary>
		/// The page properties below read workingPageInfo, so they describe the page currently
		/// being laid out and are only meaningful between BeginPrint and EndPrint.
		/// </summary>
		internal int PageInProgress
		{
			get
			{
				return this.workingPageInfo.PageInProgress;
			}
		}

		/// <summary>
		/// Physical pages per logical page, 1 or 2 for most styles; the layout routines use it with
		/// PageInProgress to split captions, calendars and week halves across pages.
		/// </summary>
		internal int PagesInLogicalPage
		{
			get
			{
				return this.workingPageInfo.PagesPerLogicalPage;
			}
		}

		/// <summary>
		/// Start and end dates of the page being laid out, as set by a layout routine called with
		/// updateCurrentDateRange.
		/// </summary>
		internal DateTime PageStartDate
		{
			get
			{
				return this.workingPageInfo.CurrentPageStartDate;
			}
		}
				
		internal DateTime PageEndDate
		{
			get
			{
				return this.workingPageInfo.CurrentPageEndDate;
			}
		}

		/// <summary>
		/// Items of the calendar-details page last laid out; null until that style has laid out a
		/// page.
		/// </summary>
		internal CalendarDetailItem[] CurrentCalendarDetails
		{
			get
			{
				return this.currentPageCalendarDetails;
			}
		}

		/// <summary>
		/// Inclusive indexes into the calendar's visible owners for the page being laid out;
		/// BeginPrint starts them at the full range.
		/// </summary>
		internal int FirstOwnerInPage
		{
			get
			{
				return this.workingPageInfo.CurrentPageFirstOwnerIndex;
			}
		}
				
		internal int LastOwnerInPage
		{
			get
			{
				return this.workingPageInfo.CurrentPageLastOwnerIndex;
			}
		}

		internal MemoItem[] CurrentMemoItems
		{
			get
			{
				return this.currentPageMemoItems;
			}
		}

		/// <summary>
		/// True when the page spans every visible owner; the month views then clear their owner
		/// filter instead of taking a key list. With 3 owners, first 0 and last 2 give true, while
		/// first 1 and last 2 give false.
		/// </summary>
		internal bool AreAllOwnersIncludedInPage
		{
			get
			{
				return this.FirstOwnerInPage == 0 && 
					this.LastOwnerInPage == calendarInfo.VisibleOwners.Count - 1;
			}
		}

		/// <summary>
		/// Copies the page's inclusive owner range into a new array: first 2 and last 3 give a
		/// 2-element array holding visible owners 2 and 3. With no visible owners the range 0 to -1
		/// gives an empty array.
		/// </summary>
		internal Owner[] OwnersInPage
		{
			get
			{
				int first = this.FirstOwnerInPage;
				int last  = this.LastOwnerInPage;
				
				int length = last - first + 1;

				Owner[] owners = new Owner[ length ];
				VisibleOwnersCollection visibleOwners = calendarInfo.VisibleOwners;

				for ( int i = first; i <= last; i++ )
				{
					owners[ i - first ] = visibleOwners[ i ];
				}

				return owners;
			}
		}

		/// <summary>
		/// Same range as OwnersInPage but as owner keys, passed to the multi-month views so they
		/// only show the page's owners.
		/// </summary>
		internal string[] OwnerKeysInPage
		{
			get
			{
				int first = this.FirstOwnerInPage;
				int last  = this.LastOwnerInPage;
				
				int length = last - first + 1;

				string[] ownerKeys = new string[ length ];
				VisibleOwnersCollection visibleOwners = calendarInfo.VisibleOwners;

				for ( int i = first; i <= last; i++ )
				{
					ownerKeys[ i - first ] = visibleOwners[ i ].Key;
				}

				return ownerKeys;
			}
		}

		/// <summary>
		/// Height the calendar section needs when the day view is height-limited: the day view
		/// limit, plus the weekly or daily date header height and 2 for its border when the header
		/// area is shown. A 600-pixel limit with a 40-pixel daily header gives 642; with no limit
		/// the result stays int.MaxValue.
		/// </summary>
		internal int MaximumCalendarSectionHeight
		{
			get
			{
				if ( this.maxDayViewHeight == int.MaxValue )
					return int.MaxValue;

				int height = this.maxDayViewHeight;

				if ( this.printDocument.IncludeDateHeaderArea == true )
				{
					if ( this.printStyle == SchedulePrintStyle.Weekly )
					{
						height += this.DateHeaderInfoWeekly.AreaHeight;
					}
					else
					{
						height += this.DateHeaderInfoDaily.AreaHeight;
					}	

					height += 2;  // size of border
				}

				return height;
			}
		}

		#endregion // Internal Properties

		#region Internal Methods
        
		#region BeginPrint

		/// <summary>
		/// Prepares a print job and returns whether anything will print. Date-based styles expand
		/// the selection or the specified range into single days, clamped to the calendar's limits,
		/// and memo collects appointments instead. It must run before the first page, because the
		/// date list, owner range, time window and page count per logical page are all set here.
		/// </summary>
		internal bool BeginPrint()
		{
			this.printStyle	= printDocument.PrintStyle;
			this.calendarInfo	= printDocument.CalendarInfo;
			// The page count per logical page decides how many physical pages share one date
			// range, e.g. 2 when a daily schedule page is followed by a notes page.
			this.currentPageInfo = new PrintPageInfo( this.GetPageCountPerLogicalPage( this.printStyle ) );
            // Counted once here for the more-pages test below and for splitting a week over two
            // pages.
            this.visibleDaysPerWeek = this.GetVisibleDaysPerWeek();
			
            #region PrintDateRange
            
            // All date-based styles share the collection below; memo is handled separately, and
            // any other style leaves the page info as constructed.
            if ( this.printStyle == SchedulePrintStyle.Daily	 ||
				 this.printStyle == SchedulePrintStyle.Weekly	 ||
				 this.printStyle == SchedulePrintStyle.Monthly	 ||
				 this.printStyle == SchedulePrintStyle.Yearly	 ||
                 this.printStyle == SchedulePrintStyle.TriFold   ||
                 this.printStyle == SchedulePrintStyle.CalendarDetails )
			{
				#region Setup

				// Only tri-fold has several calendar sections. Its limiting panel decides both how
				// the job pages and whether dates are filtered the daily way.
				this.hasMultipleCalendarSections = this.printStyle == SchedulePrintStyle.TriFold;

				if (this.hasMultipleCalendarSections)
				{
					this.triFoldLeft	 = this.printDocument.TriFoldStyleLeft;
					this.triFoldCenter	 = this.printDocument.TriFoldStyleCenter;
					this.triFoldRight	 = this.printDocument.TriFoldStyleRight;

					this.limitingTriFoldArea = GetLimitingTriFoldArea(this.triFoldLeft, this.triFoldCenter, this.triFoldRight);
					
					// Records whether the panel that drives paging is a date section; a non-date
					// limiting panel makes the job a single page.
					switch (this.limitingTriFoldArea)
					{
						case TriFoldArea.Left:
							this.triFoldHasDateSection = IsDateSection(this.triFoldLeft);
							break;
						case TriFoldArea.Center:
							this.triFoldHasDateSection = IsDateSection(this.triFoldCenter);
							break;
						case TriFoldArea.Right:
							this.triFoldHasDateSection = IsDateSection(this.triFoldRight);
							break;
					}
				}

				#region DailyBreakAtOwnerChange

				// Daily printing, and a tri-fold whose limiting panel is daily, filters the
				// selection to selectable days on visible weekdays. Every other style keeps all
				// days of the range.
				bool dailyBreakAtOwnerChange;

				switch (this.printStyle)
				{
					case SchedulePrintStyle.Daily:
						dailyBreakAtOwnerChange = true;
						break;
					
					case SchedulePrintStyle.TriFold:
					{
						switch(this.limitingTriFoldArea)
						{
							case TriFoldArea.Left:
							default:
								dailyBreakAtOwnerChange = this.triFoldLeft == TriFoldSectionStyle.Daily;
								break;

							case TriFoldArea.Center:
								dailyBreakAtOwnerChange = this.triFoldCenter == TriFoldSectionStyle.Daily;
								break;

							case TriFoldArea.Right:
								dailyBreakAtOwnerChange = this.triFoldRight == TriFoldSectionStyle.Daily;
								break;
						}
					}
						break;

					default:
						dailyBreakAtOwnerChange = false;
						break;
				}
				#endregion // DailyBreakAtOwnerChange

				#endregion // Setup
				
				#region Collect PrintDates

                ArrayList datesToPrint = new ArrayList();

                switch (printDocument.PrintRange)
				{
					#region SelectedDateRanges
					case SchedulePrintRange.Selection:
					default:
						// Each selected range is expanded into single days, with the daily flag
						// deciding whether unselectable days and hidden weekdays are dropped.
						DateRangeEnumerator ranges = this.calendarInfo.SelectedDateRanges.GetEnumerator();

						while (ranges.MoveNext())
						{
							DateRange range = ranges.Current;

							AddDaysHelper( this.printDocument, datesToPrint, range.StartDate, range.EndDate, dailyBreakAtOwnerChange, dailyBreakAtOwnerChange );
						}

						// With no usable selection the active day alone is used; it is checked for
						// weekday visibility under the daily flag but never for selectability.
						if (datesToPrint.Count == 0)
						{
							Day activeDay = this.calendarInfo.ActiveDay;

							if ( activeDay != null )
								AddDaysHelper( this.printDocument, datesToPrint, activeDay.Date, activeDay.Date, false, dailyBreakAtOwnerChange );
						}
						break;
					#endregion SelectedDateRanges

					#region DateRange
					case SchedulePrintRange.SpecifiedDateRange:
					{
						// DateTime.MinValue marks an unset start or end, and then no dates are
						// collected, so the job prints nothing.
						if (this.printDocument.StartDate != DateTime.MinValue &&
							this.printDocument.EndDate != DateTime.MinValue)
						{
							AddDaysHelper( this.printDocument, datesToPrint, this.printDocument.StartDate, this.printDocument.EndDate, false, dailyBreakAtOwnerChange );
						}
					}
						break;
					#endregion DateRange
				}

				#endregion Collect PrintDates
				
				#region Setup PageInfo

				// The resolved start and end times bound the day view's time slots on every page.
				this.startTime = this.printDocument.StartTimeResolved;
				this.endTime   = this.printDocument.EndTimeResolved;

                // The collected days become the fixed list that DateIndex walks through page by
                // page.
                this.currentPageInfo.DatesToPrint = (DateTime[]) datesToPrint.ToArray(typeof(DateTime));
                // Printing needs at least one date and at least one visible weekday.
                this.currentPageInfo.HasMorePagesToPrint = datesToPrint.Count > 0 && this.visibleDaysPerWeek > 0;

                if (this.currentPageInfo.HasMorePagesToPrint && this.printStyle == SchedulePrintStyle.CalendarDetails)
                {
                    // Calendar details prints only when at least one collected date has activity;
                    // otherwise the job ends before its first page.
                    this.currentPageInfo.HasMorePagesToPrint = DoesDateRangeHaveActivity(this.calendarInfo, this.currentPageInfo.DatesToPrint);
                }
							
				// Pages start with every visible owner; with no owners the last index becomes -1.
				int ownerCount = this.calendarInfo.VisibleOwners.Count;
                this.currentPageInfo.CurrentPageFirstOwnerIndex = 0;
                this.currentPageInfo.CurrentPageLastOwnerIndex  = ownerCount - 1;

				#endregion // Setup PageInfo

			} // SchedulePrintStyle.Daily, Weekly, Monthly, Yearly, TriFold, CalendarDetails
			#endregion PrintDateRange

			#region PrintMemo
			else if ( this.printStyle == SchedulePrintStyle.Memo )
			{
				// Memo prints appointments rather than dates: the selection, or the active day's
				// appointments when nothing is selected.
				Appointment[] appts = null;

				switch (this.printDocument.PrintRange)
				{
					case SchedulePrintRange.Selection:
					default:
						SelectedAppointmentsCollection sel = this.calendarInfo.SelectedAppointments;

						if (sel.Count > 0)
						{
							appts = new Appointment[ sel.Count ];
							sel.CopyTo(appts, 0);
						}
						else
						{
							Day day = this.calendarInfo.ActiveDay;
							// No active day yields an empty array, and so no pages.
							if (day == null)
								appts = new Appointment[0];
							else
							{
								AppointmentsSubsetCollection appointments = day.Appointments;
								appts = new Appointment[appointments.Count];
								appointments.CopyTo(appts, 0);
							}
						}
						break;

					case SchedulePrintRange.SpecifiedDateRange:

						// With an unset start or end date appts stays null, which the more-pages
						// test below treats as nothing to print.
						if (this.printDocument.StartDate != DateTime.MinValue &&
							this.printDocument.EndDate != DateTime.MinValue)
						{
							AppointmentsSubsetCollection dateRangeAppointments = this.calendarInfo.GetAppointmentsInRange(this.printDocument.StartDate, this.printDocument.EndDate);

							appts = new Appointment[dateRangeAppointments.Count];
							dateRangeAppointments.CopyTo(appts, 0);
						}

						break;
				}

				// Memo paging walks this array with AppointmentIndex instead of walking dates.
				this.currentPageInfo.Appointments = appts;
				this.currentPageInfo.HasMorePagesToPrint = appts != null && appts.Length > 0;
			}
			#endregion PrintMemo
			
            #region Clone

            // The working copy starts as a clone so that PrintPage's InitializeFrom has a separate
            // object to overwrite.
            this.workingPageInfo = this.currentPageInfo.Clone() as PrintPageInfo;
			
            #endregion Clone

            return this.currentPageInfo.HasMorePagesToPrint;
		}
		#endregion // BeginPrint

		#region PrintPageStart
		/// <summary>
		/// Clears the printed flag before each page; if PrintPage is not called for the page,
		/// PrintPageEnd still finds it false and runs the layout in calculation-only mode to
		/// advance past the page.
		/// </summary>
		internal void PrintPageStart( PagePrintingEventArgs e )
		{
			this.wasPagePrinted = false;
		}
		#endregion // PrintPageStart

		#region PrintPage
		/// <summary>
		/// Resets the working state to the committed page start, lays the page out for real within
		/// the margin bounds and draws it. Only the working copy changes here; PrintPageEnd decides
		/// whether the advance is kept.
		/// </summary>
		internal void PrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			this.wasPagePrinted = true;

			this.workingPageInfo.InitializeFrom( this.currentPageInfo );
			this.InitializeForPrintPage( false, e.MarginBounds );
			this.Print(e);
		}
		#endregion // PrintPage

		#region PrintPageEnd
		/// <summary>
		/// Commits or discards the advance made for a page. A reprint request resets the working
		/// copy so the same page is laid out again. Otherwise a skipped page is laid out in
		/// calculation-only mode so the same dates and owners are consumed, and the working state
		/// becomes the committed state. HasMorePages is only set to true here, never cleared.
		/// </summary>
		internal void PrintPageEnd( PagePrintedEventArgs e )
		{
			if ( e.ReprintPage == true )
			{
				this.workingPageInfo.InitializeFrom( this.currentPageInfo );
			}
			else
			{
				if ( this.wasPagePrinted == false )
				{
					#region Calculate Page Body Rect

					// In the situation where we didn't print, we need to re-calculate to 
					// determine where we should start the next appointment

					Rectangle pageBodyRect = e.PageBodyRect;
					// The body rect is shrunk in the same order the page body is drawn: margins,
					// then border widths, then padding. An 800-wide rect with 1-pixel left and
					// right borders moves X right by 1 and becomes 798 wide.
					PageSection pageBody = this.printDocument.PageBody;

					if ( pageBody.HasMargins == true )
						pageBodyRect = pageBody.Margins.AdjustRect( pageBodyRect, false );

					// Calculate border width which will be subtracted.
					UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(
						pageBody.BorderStyle, pageBody.BorderSides );
					pageBodyRect.X = pageBodyRect.X + borderWidths.Left;
					pageBodyRect.Width = pageBodyRect.Width - borderWidths.Left - borderWidths.Right;
					pageBodyRect.Y = pageBodyRect.Y + borderWidths.Top;
					pageBodyRect.Height = pageBodyRect.Height - borderWidths.Top - borderWidths.Bottom;

					if ( pageBody.HasPadding == true )
						pageBodyRect = pageBody.Padding.AdjustRect( pageBodyRect, false );
					#endregion // Calculate Page Body Rect

					// Calculation-only layout moves the working state forward exactly as printing
					// would, so a skipped page still uses up its dates and owners.
					this.workingPageInfo.InitializeFrom( this.currentPageInfo );
					this.InitializeForPrintPage( true, pageBodyRect );
				}

				// Use a copy for the logical page
				this.currentPageInfo.InitializeFrom( this.workingPageInfo );
			}


			// A reprinted page is committed nowhere, so its test reads the unchanged committed
			// state and asks for the same page again.
			if ( this.currentPageInfo.HasMorePagesToPrint == true )
			{
				#region Determine Is Another Page Available

				e.HasMorePages = true;

				#endregion // Determine Is Another Page Available
			}
		}
		#endregion // PrintPageEnd

		#region EndPrint
		/// <summary>
		/// Releases the cache and both page states; the page properties must not be read after
		/// this.
		/// </summary>
		internal void EndPrint()
		{
			this.FreeState();
		}
		#endregion // EndPrint

		#region GetMeasurementGraphics

		/// <summary>
		/// Returns the cache's measurement Graphics, created on first use and disposed with the
		/// cache, so callers must not dispose it.
		/// </summary>
		internal Graphics GetMeasurementGraphics()
		{
			this.VerifyNotDisposed();

			return this.PrintCacheInstance.MeasurementGraphics;
		}
		#endregion //GetMeasurementGraphics

		#region IsDateHeaderMonthViewMulti

		/// <summary>
		/// Tells the date header's multi-month view apart from the yearly one. The created flag is
		/// checked first so that the comparison does not create the header control;
		/// PrintControlHelper uses this to avoid scaling the header view.
		/// </summary>
		internal bool IsDateHeaderMonthViewMulti( UltraMonthViewMulti control )
		{
			return control != null && 
				   this.PrintCacheInstance.WasMonthViewMultiDateHeaderCreated &&
				   control == this.PrintCacheInstance.MonthViewMultiDateHeader;
		}
		#endregion //IsDateHeaderMonthViewMulti

		#endregion // Internal Methods

		#region Private Methods

        #region AddDaysHelper

        /// <summary>
        /// Appends every day from startDate to endDate, both inclusive, to list after clamping the
        /// range to the calendar's MinDate and MaxDate. ensureDayIsVisible drops days whose weekday
        /// the document hides, and ensureSelectable drops days the calendar reports as not
        /// selectable. A Friday-to-Monday range with weekends hidden adds only Friday and Monday; a
        /// start after the end adds nothing.
        /// </summary>
        private static void AddDaysHelper(UltraSchedulePrintDocument printDocument, ArrayList list, DateTime startDate, DateTime endDate, bool ensureSelectable, bool ensureDayIsVisible)
        {
            UltraCalendarInfo calInfo = printDocument.CalendarInfo;

            DateTime dt = startDate.Date;
            DateTime minDate = calInfo.MinDate;
            DateTime maxDate = calInfo.MaxDate;

            if (dt < minDate)
                dt = minDate.Date;

            if (endDate > maxDate)
                endDate = maxDate.Date;

            // Weekday visibility is looked up once into a 7-entry table indexed by DayOfWeek, so
            // the loop over days only reads the table.
            bool[] isDayHidden = new bool[7];
            bool hasInvisibleDays = false;

            for (int i = 0; i < 7; i++)
            {
                bool isHidden = !printDocument.IsDayOfWeekVisible((DayOfWeek)i);

                isDayHidden[i] = isHidden;

                if (isHidden)
                    hasInvisibleDays = true;
            }
            
            for (; dt <= endDate; dt = dt.AddDays(1))
            {
                // The hidden-day test is skipped entirely when every weekday is visible.
                bool skipDay = ensureDayIsVisible && hasInvisibleDays != false && 
                               isDayHidden[(int)dt.DayOfWeek];

                if ( ensureSelectable && !calInfo.IsDateSelectable( dt ) )
                    skipDay = true;

                if (!skipDay)
                    list.Add(dt);
            }
        }
        #endregion // AddDaysHelper

        #region FreeState

        /// <summary>
        /// Shared by EndPrint and disposal. It can run twice because the cache reference is checked
        /// and cleared; both page states are dropped with it.
        /// </summary>
        private void FreeState()
        {
			if ( this.printCache != null )
			{
				this.printCache.Dispose();
				this.printCache = null;
			}

			this.workingPageInfo = null;
			this.currentPageInfo = null;
		}

		#endregion // FreeState

		#region InitializeDateHeader

		/// <summary>
		/// Points a date header at a date range and chooses whether it shows captions and the
		/// multi-month view. With includeMonthViewMulti it also scrolls the header's multi-month
		/// view to the first primary month of the range and filters it to the page's owners, or
		/// clears the filter when the page covers every owner.
		/// </summary>
		private void InitializeDateHeader( DateHeaderInfo headerInfo, DateTime startDate, DateTime endDate, bool includeMonthViewMulti,
			bool displayMonthViewMulti, bool displayDateCaption )
		{
			headerInfo.StartDate = startDate;
			headerInfo.EndDate   = endDate;
			headerInfo.IncludeMonthViewMulti = includeMonthViewMulti;
			headerInfo.DisplayDateCaptions = displayDateCaption;
			headerInfo.DisplayMonthViewMulti = displayMonthViewMulti;

			if (includeMonthViewMulti)
			{
				UltraCalendarInfo calInfo = this.MonthViewMultiDateHeader.CalendarInfo;
    			
				DateTime[] primaryMonths = DateHeaderFormatManager.GetPrimaryMonths( startDate, endDate );
				this.MonthViewMultiDateHeader.FirstMonth = calInfo.GetMonth( primaryMonths[0] );

				if ( this.AreAllOwnersIncludedInPage == true )
				{
					this.MonthViewMultiDateHeader.FilteredByOwnerKeys = null;
				}
				else
				{
					this.MonthViewMultiDateHeader.FilteredByOwnerKeys = this.OwnerKeysInPage;
				}
			} // if ( includeMonthViewMulti
		}

		#endregion // InitializeDateHeader
		
		#region VerifyControlSize

		/// <summary>
		/// Sizes the schedule control that fills a placeholder to that placeholder's current size
		/// in the print control's layout, so the control computes column counts and slot heights
		/// for the size it will print at. A placeholder type outside the switch leaves every
		/// control untouched, and a missing placeholder gives Size.Empty.
		/// </summary>
		private void VerifyControlSize( SchedulePlaceHolderType section )
		{
			Size placeHolderSize = this.GetPlaceHolderSize( section );
			Control control = null;

			switch ( section )
			{
				case SchedulePlaceHolderType.DayView:
					control = this.DayView;
					break;

				case SchedulePlaceHolderType.WeekView:
					control = this.WeekView;
					break;

				case SchedulePlaceHolderType.MonthViewMulti:
					control = this.MonthViewMulti;
					break;

				case SchedulePlaceHolderType.MonthViewSingle:
					control = this.MonthViewSingle;
					break;

				case SchedulePlaceHolderType.MonthViewMultiDateHeader:
					control = this.MonthViewMultiDateHeader;
					break;
			}

			if ( control != null )
			{
				control.Size = placeHolderSize;
			}
		}
		#endregion // VerifyControlSize

		#region DirtyPrintControlElements

		/// <summary>
		/// Marks the print control's element tree for rebuild, so the next verify recomputes
		/// placeholder rects and control layout. It returns early if the print control was never
		/// created, so calling it never creates one.
		/// </summary>
		private void DirtyPrintControlElements()
		{
			if ( this.PrintCacheInstance.WasPrintControlCreated == false )
				return;

			UIElement elem = ((IUltraControlElement)this.PrintControl).MainUIElement;

			if ( elem != null )
			{
				elem.DirtyChildElements( false );
			}
		}
		#endregion // DirtyPrintControlElements

		#region EnsureIntervalIsEvenlyDistributed

		/// <summary>
		/// Picks a per-page count close to potentialItemsPerPage that spreads totalItems over
		/// pages. Exact divisors are kept, so 8 items at 4 per page stay 4. Otherwise the page
		/// count is one more than the whole pages and the items are divided by it: 10 items at 4
		/// gives 10 / 4 = 2, then 3 pages, and round(10 / 3) = 3 per page. potentialItemsPerPage
		/// must be nonzero.
		/// </summary>
		private static int EnsureIntervalIsEvenlyDistributed( int totalItems, int potentialItemsPerPage )
		{
			if ( totalItems % potentialItemsPerPage == 0 )
				return potentialItemsPerPage;

			int intervalCount = totalItems / potentialItemsPerPage;

			// Increment number of intervals to trick Math.Round into rounding up
			intervalCount++;

			// Round result to ensure the intervals are always evenly distributed
			return (int)Math.Round( (float)totalItems / (float)intervalCount );
		}
		#endregion // EnsureIntervalIsEvenlyDistributed

		#region GetPlaceHolderSize

		/// <summary>
		/// Verifies the print control's elements first so the rects match its current size, then
		/// returns the size of the first matching placeholder found depth-first, or Size.Empty when
		/// none matches.
		/// </summary>
		private Size GetPlaceHolderSize( SchedulePlaceHolderType section )
		{
			UIElement elem = ((IUltraControlElement)this.PrintControl).MainUIElement;

			if ( elem != null )
			{
				elem.VerifyChildElements( true );

				UIElement placeHolderElem = PrintManager.GetPlaceHolderElement( elem, section );

				if ( placeHolderElem != null )
				{
					return placeHolderElem.Rect.Size;
				}
			}

			return Size.Empty;
		}

		/// <summary>
		/// Depth-first search in child order. A placeholder of another type is passed over without
		/// looking inside it; only non-placeholder elements are descended into.
		/// </summary>
		private static UIElement GetPlaceHolderElement( UIElement element, SchedulePlaceHolderType style )
		{
			if ( element.HasChildElements )
			{
				foreach ( UIElement child in element.ChildElements )
				{
					if ( child is ScheduleControlPlaceHolderUIElement )
					{
						if ( ( (ScheduleControlPlaceHolderUIElement)child ).PlaceHolderType != style )
							continue;

						return child;
					}
					else if ( child.HasChildElements )
					{
						UIElement placeHolder = PrintManager.GetPlaceHolderElement( child, style );

						if ( placeHolder != null )
							return placeHolder;
					}
				}
			}

			return null;
		}
		#endregion // GetPlaceHolderSize

		#region GetPageCountPerLogicalPage

		/// <summary>
		/// Returns how many physical pages one logical page spans. Daily gets 2 only when more than
		/// one page per day is allowed and a notes area is included. Weekly gets 2 when more than
		/// one page per week is allowed and more than 3 weekdays are visible. Monthly gets the
		/// smaller of the allowed pages per month and the visible weekdays, e.g. min(2, 5) = 2,
		/// except 1 when exactly two days are visible with weekends compressed. Every other style
		/// gets 1.
		/// </summary>
		private int GetPageCountPerLogicalPage( SchedulePrintStyle printStyle )
		{
			UltraSchedulePrintDocument pd = this.printDocument;

			switch ( printStyle )
			{
				case SchedulePrintStyle.Daily:
				{
					if ( pd.MaximumPagesPerDay > 1 )
					{
						if ( pd.IncludeBlankNotesArea    == true ||
							 pd.IncludeCalendarInfoNotesArea == true ||
							 pd.IncludeLinedNotesArea     == true )
						{
							return 2;
						}
					}
					return 1;
				}

				case SchedulePrintStyle.Weekly:
				{
					if ( pd.MaximumPagesPerWeek > 1 )
					{
						int visibleDaysPerWeek = this.GetVisibleDaysPerWeek();

						if ( visibleDaysPerWeek > 3 )
						{
							return 2;
						}
					}
					return 1;
				}

				case SchedulePrintStyle.Monthly:
				{
					int visibleDaysPerWeek = this.GetVisibleDaysPerWeek();

					if ( visibleDaysPerWeek == 2 && pd.CompressWeekendsResolved == true )
						return 1;

					return Math.Min( pd.MaximumPagesPerMonth, visibleDaysPerWeek );
				}
			}
			return 1;
		}
		#endregion // GetPageCountPerLogicalPage

		#region GetVisibleDaysPerWeek

		/// <summary>
		/// Counts the weekdays the document shows, from 0 to 7.
		/// </summary>
		internal int GetVisibleDaysPerWeek()
		{
			int numDaysPerWeek = 0;

			for ( int i = 0; i < 7; i++ )
			{
				if ( this.printDocument.IsDayOfWeekVisible( (DayOfWeek)i ) )
					numDaysPerWeek++;
			}
			return numDaysPerWeek;
		}
		#endregion // GetVisibleDaysPerWeek

		#region OnControlCreated

		/// <summary>
		/// Called by the cache once for each control it creates. The print control gets the base
		/// font and a white background. A schedule control first goes through the document's
		/// creation hook, and only then are its settings read back into this manager, so the
		/// captured time slot interval, grouping, preferred counts and owner display are the values
		/// after the hook.
		/// </summary>
		private void OnControlCreated( UltraControlBase control )
		{
			control.BeginUpdate();

			if ( control is UltraSchedulePrintControl )
			{
				control.Font = this.printCache.BaseFont;
				control.BackColor = Color.White;
			}
			else
			{
				if ( control is UltraScheduleControlBase )
				{
					this.printDocument.OnScheduleControlCreated( control as UltraScheduleControlBase );

					if ( control is UltraDayView )
					{
						UltraDayView tv = control as UltraDayView;

						this.timeSlotInterval	= tv.TimeSlotInterval;
						this.dayViewGroupingStyle = tv.GroupingStyle;
						this.dayViewPreferredColumnCount = tv.PreferredInViewColumnCount;
						this.dayViewPreferredGroupCount  = tv.PreferredInViewGroupCount;
						this.dayViewPreferredMinColWidth = tv.MinimumColumnWidth;
					}
					else if ( control is UltraMonthViewSingle )
					{
						UltraMonthViewSingle tv = control as UltraMonthViewSingle;

						this.monthlyOwnerDisplayStyle = tv.OwnerDisplayStyle;
						this.monthlyMaxOwnersPerPage  = tv.MaximumOwnersInView;
					}
					else if ( control is UltraWeekView )
					{
						UltraWeekView tv = control as UltraWeekView;

						this.weeklyOwnerDisplayStyle = tv.OwnerDisplayStyle;
						this.weeklyMaxOwnersPerPage  = tv.MaximumOwnersInView;
					}
				}
			}
		}

		#endregion // OnControlCreated

		#region InitializeForPrintPage

		/// <summary>
		/// Lays out the next page into workingPageInfo. It sizes the print control to the page
		/// body, records the page in progress and runs the style's routine, which also advances the
		/// working state. With calculationOnly the routines skip the control setup that only
		/// drawing needs but still advance dates and owners the same way.
		/// </summary>
		private void InitializeForPrintPage( bool calculationOnly, Rectangle pageBodyRect )
		{
			#region Check HasMorePagesToPrint

			if ( this.workingPageInfo.HasMorePagesToPrint == false )
				return;

			#endregion // Check HasMorePagesToPrint

			#region Synchronize InitializePrintPage Controls

			// CreateControl must come first because setting any properties prior causes the
			// CreateHandle which undoes the Scrollable settings in the TimeView case for example.
			if ( this.PrintControl.Created == false )
				this.PrintControl.CreateControl();

			// The font and size are applied on every page so placeholder rects are computed for
			// this page body before any view is sized to them.
			this.PrintControl.Font = this.printCache.BaseFont;
			this.PrintControl.Size = pageBodyRect.Size;

			#endregion // Synchronize InitializePrintPage Controls

			#region Update workingPageInfo

			// Runs before the style routine so PageInProgress and PagesInLogicalPage describe the
			// page being laid out.
			this.workingPageInfo.StorePageInProgress();

			// Dirtying is skipped when only calculating, since nothing is drawn from these
			// elements.
			if ( !calculationOnly )
				this.DirtyPrintControlElements();

			#endregion // Update workingPageInfo

			#region PrintStyle

			switch ( this.printStyle )
			{
				case SchedulePrintStyle.Daily:
					this.InitializePrintPageDaily( calculationOnly, true, true, DefaultableBoolean.Default );
					break;
					
				case SchedulePrintStyle.Weekly:
					this.InitializePrintPageWeekly( calculationOnly, true, true, this.printDocument.WeeklyLayoutStyle, DefaultableBoolean.Default );
					break;

				case SchedulePrintStyle.Monthly:
					this.InitializePrintPageMonthly( calculationOnly, true, true, this.printDocument.MonthlyLayoutStyle, DefaultableBoolean.Default );
					break;

				case SchedulePrintStyle.Yearly:
					this.InitializePrintPageYearly( calculationOnly, true, true );
					break;

				case SchedulePrintStyle.TriFold:
					this.InitializePrintPageTriFold( calculationOnly );
					break;

                case SchedulePrintStyle.CalendarDetails:
                    this.InitializeCalendarDetailsPage(calculationOnly, pageBodyRect.Size);
                    break;
                case SchedulePrintStyle.Memo:
                    this.InitializeMemoPage(calculationOnly, pageBodyRect.Size);
			        break;

				default:
					// A style with no layout routine ends the job after the current page.
					this.workingPageInfo.HasMorePagesToPrint = false;
					break;
			}


			#endregion // PrintStyle
		}
		#endregion // InitializeForPrintPage

		#region InitializeDailyGroupingSettings

		/// <summary>
		/// Decides once how many dates and owners a daily page holds. With ownerPerPage Default the
		/// counts come from the day view's grouping and its in-view group and column counts. True
		/// forces one owner and one date per page, grouped owner within date; False forces one date
		/// per page with all owners merged. Afterwards the day view's minimum column width is
		/// narrowed and the print control dirtied so later layout uses the new settings.
		/// </summary>
		private void InitializeDailyGroupingSettings( PrintPageInfo pageInfo, DefaultableBoolean ownerPerPage )
		{
			// To ensure the organization is always consistent, adjust the UltraDayView's property
			// settings in response to the user's grouping settings and nothing else
			if ( this.wasDailyGroupSettingsInitialized == true )
				return;

			this.wasDailyGroupSettingsInitialized = true;

			// The day view is sized to its placeholder first, because the in-view group and column
			// counts read below depend on its width.
			this.VerifyControlSize( SchedulePlaceHolderType.DayView );

			UltraDayView dv = this.DayView;
			UltraCalendarInfo calInfo = this.calendarInfo;

			int numOwners = calInfo.VisibleOwners.Count;
			
			switch ( ownerPerPage )
			{
				case DefaultableBoolean.Default:
				{
					// Determine maximum number of dates per 'view' to display at one time
					int maxDatesPerView = dv.MaximumVisibleDaysResolved;

					// A resolved maximum of 0 means there is no limit on visible days.
					if ( maxDatesPerView == 0 )
						maxDatesPerView = int.MaxValue;

					// Only initialize the view's dates up front when the view is grouped
					if (this.dayViewGroupingStyle != DayViewGroupingStyle.NoGrouping)
					{
						// Only need to create a view for all the dates
						int numDatesPerView = Math.Min( maxDatesPerView, pageInfo.DatesToPrint.Length );
						DateTime[] datesInView = new DateTime[ numDatesPerView ];

						for ( int i = 0; i < numDatesPerView; i++ )
							datesInView[i] = pageInfo.DatesToPrint[i];

						// Initialize view to ensure that the info is refreshed before returning here so
						// that the column counts take the new "visibility" and grouping settings into account
						dv.InitializeVisibleDays( datesInView );
					}

					// Ensure that the user's appearance settings take priority
					switch ( this.dayViewGroupingStyle )
					{
						case DayViewGroupingStyle.NoGrouping:
						{
							// Without grouping the columns are dates: the preferred column count,
							// at least 1 and at most the view's maximum, with all owners sharing
							// each page.
							this.dailyDatesPerPage = Math.Min( maxDatesPerView, Math.Max( 1, this.dayViewPreferredColumnCount ) );
							this.dailyOwnersPerPage = numOwners;
							break;
						}

						// Owner within date: groups are dates and the columns inside a group are
						// owners. With 3 groups and 6 columns there are 2 owner columns per group;
						// 7 dates with no preferred group count then give
						// EnsureIntervalIsEvenlyDistributed(7, 3), i.e. 7 / 3 = 2, 3 pages,
						// round(2.33) = 2 dates per page.
						case DayViewGroupingStyle.OwnerWithinDate:
						{
							int groupCount    = dv.InViewGroupCount;
							int colCount	  = dv.InViewColumnCount / dv.InViewGroupCount;

							// A preferred count set by the user is taken as is; only an unset one
							// (0) is evened out over the total.
							if ( this.dayViewPreferredGroupCount == 0 )
							{
								this.dailyDatesPerPage = EnsureIntervalIsEvenlyDistributed(
									pageInfo.DatesToPrint.Length, groupCount );
							}
							else
							{
								this.dailyDatesPerPage = groupCount;
							}

							if ( this.dayViewPreferredColumnCount == 0 )
							{
								this.dailyOwnersPerPage = EnsureIntervalIsEvenlyDistributed(
									numOwners, colCount );
							}
							else
							{
								this.dailyOwnersPerPage = colCount;
							}

							break;
						}
									
						// Date within owner swaps the roles: groups are owners and the columns
						// inside a group are dates.
						case DayViewGroupingStyle.DateWithinOwner:
						{
							int groupCount    = dv.InViewGroupCount;
							int colCount	  = dv.InViewColumnCount / dv.InViewGroupCount;

							if ( this.dayViewPreferredGroupCount == 0 )
							{
								this.dailyOwnersPerPage = EnsureIntervalIsEvenlyDistributed(
									numOwners, groupCount );
							}
							else
							{
								this.dailyOwnersPerPage = groupCount;
							}

							if ( this.dayViewPreferredColumnCount == 0 )
							{
								this.dailyDatesPerPage = EnsureIntervalIsEvenlyDistributed(
									pageInfo.DatesToPrint.Length, colCount );
							}
							else
							{
								this.dailyDatesPerPage = colCount;
							}

							break;
						}
					}

					break;
				}
									
				// True reconfigures the view to one group of one column, owner within date, so
				// each page prints one owner for one date.
				case DefaultableBoolean.True:
				{
					this.dayViewGroupingStyle	   = DayViewGroupingStyle.OwnerWithinDate;
					this.dayViewPreferredColumnCount = 1;
					this.dayViewPreferredGroupCount  = 1;

					this.DayView.GroupingStyle		   = this.dayViewGroupingStyle;
					this.DayView.PreferredInViewColumnCount = this.dayViewPreferredColumnCount;
					this.DayView.PreferredInViewGroupCount  = this.dayViewPreferredGroupCount;

					this.dailyDatesPerPage = 1;
					this.dailyOwnersPerPage = 1;
					break;
				}

				// False turns grouping off, so each page prints one date with every owner merged
				// into it.
				case DefaultableBoolean.False:
				{
					this.dayViewGroupingStyle	   = DayViewGroupingStyle.NoGrouping;
					this.dayViewPreferredColumnCount = 1;
					this.dayViewPreferredGroupCount  = 1;

					this.DayView.GroupingStyle		   = this.dayViewGroupingStyle;
					this.DayView.PreferredInViewColumnCount = this.dayViewPreferredColumnCount;
					this.DayView.PreferredInViewGroupCount  = this.dayViewPreferredGroupCount;

					this.dailyDatesPerPage = 1;
					this.dailyOwnersPerPage = numOwners;
					break;
				}
			} // switch ( ownerPerPage )

			// For Print purposes, reduce the TimeSlot width so that more can fit on a page
			dv.MinimumColumnWidth = TimeSlotUIElement.COLOR_BAR_WIDTH + 1;

			// Dirty the print control so the column counts and owner areas are recalculated
			this.DirtyPrintControlElements();
		}
		#endregion // InitializeDailyGroupingSettings

		#region InitializePrintPageDaily

		/// <summary>
		/// Lays out one daily page starting at workingPageInfo's DateIndex and CurrentOwnerIndex,
		/// holding up to dailyDatesPerPage dates and dailyOwnersPerPage owners. When drawing it
		/// fills the date header and points the day view at those dates and owners. With
		/// updatePageInfoForNextPage it then advances the indexes, but only on the last physical
		/// page of a logical page, so every physical page of one logical page shows the same range.
		/// </summary>
		private void InitializePrintPageDaily( bool calculationOnly, bool updatePageInfoForNextPage, bool updateCurrentDateRange, DefaultableBoolean ownerPerPage )
		{
			PrintPageInfo pageInfo = this.workingPageInfo;		

			// Determine Time View grouping settings for the current page
			this.InitializeDailyGroupingSettings( pageInfo, ownerPerPage );

			// Determine the beginning and last date for the current page
			DateTime startDate = pageInfo.DatesToPrint[ pageInfo.DateIndex ];
			// The last index is clamped to the list: with 5 dates, DateIndex 3 and 3 dates per
			// page, lastIndex is min(4, 5) = 4, so 2 dates print.
			int      lastIndex = Math.Min( pageInfo.DatesToPrint.Length - 1, pageInfo.DateIndex + this.dailyDatesPerPage - 1);
			DateTime endDate   = pageInfo.DatesToPrint[ lastIndex ];

			int numDatesToPrint = lastIndex - pageInfo.DateIndex + 1;
			int numOwners = this.calendarInfo.VisibleOwners.Count;
			// Owners left from the current index, capped by the per-page count: 5 owners, index 4
			// and 2 per page leave 1.
			int numOwnersToPrint = numOwners - pageInfo.CurrentOwnerIndex;
			numOwnersToPrint = Math.Min( numOwnersToPrint, this.dailyOwnersPerPage );

			if ( updateCurrentDateRange == true )
			{
				pageInfo.CurrentPageStartDate = startDate;
				pageInfo.CurrentPageEndDate   = endDate;
				pageInfo.CurrentPageFirstOwnerIndex = pageInfo.CurrentOwnerIndex;
				pageInfo.CurrentPageLastOwnerIndex  = pageInfo.CurrentOwnerIndex + numOwnersToPrint - 1;
			}

			if ( !calculationOnly )
			{
				#region Setup DateHeader/TimeView for printing

				// With two physical pages, page 1 shows the date captions and page 2 the
				// multi-month view; a single page shows both. Tri-fold leaves the multi-month view
				// out of the header.
				this.InitializeDateHeader( this.DateHeaderInfoDaily, startDate, endDate, !this.hasMultipleCalendarSections, this.PagesInLogicalPage == 1 || this.PageInProgress == 2, this.PagesInLogicalPage == 1 || this.PageInProgress == 1 );
				
				#region Ensure Day Is Visible

                // The page's dates are copied straight from the collected list, which already
                // excludes hidden weekdays for this style.
                DateTime[] dates = new DateTime[numDatesToPrint];

                for (int i = 0; i < dates.Length; i++)
                    dates[i] = pageInfo.DatesToPrint[pageInfo.DateIndex + i];

				// Dates are pushed into the day view only when the document shows the schedule
				// placeholder in the calendar section.
				if ( this.printDocument.DisplaySchedulePlaceHolderInCalendarSection == true )
					this.InitializePrintPageDailyHelper( dates );

				#endregion // Ensure Day Is Visible

				#region Set Owner Properties

				if ( this.dayViewGroupingStyle != DayViewGroupingStyle.NoGrouping )
				{
					UltraDayView dv = this.DayView;

					if ( this.dayViewGroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
					{
						// Owner within date gets one group per date, each holding the page's
						// owners: 2 dates and 3 owners give 2 groups and 6 columns. Date within
						// owner gets one group per owner with the same column total.
						dv.PreferredInViewGroupCount  = numDatesToPrint;
						dv.PreferredInViewColumnCount = numOwnersToPrint * numDatesToPrint;
					}
					else
					{
						dv.PreferredInViewGroupCount  = numOwnersToPrint;
						dv.PreferredInViewColumnCount = numOwnersToPrint * numDatesToPrint;
					}

					// Scrolls so the page's first date and first owner lead the view.
					dv.EnsureColumnInView( startDate, this.calendarInfo.VisibleOwners[ pageInfo.CurrentOwnerIndex ], true );
				}

				#endregion // Set Owner Properties

				#endregion // Setup DateHeader/TimeView for printing
			}
			
			#region Update PageInfo for next page

			// The next block starts the calendar day after the page's last date.
			DateTime nextStartDate = endDate.AddDays( 1f );

			if ( updatePageInfoForNextPage == true )
			{
				if ( pageInfo.IsLastPageInLogicalPage )
				{
					switch(this.dayViewGroupingStyle)
					{
						// Without grouping all owners print together, so only dates advance. Once
						// dates run out the owner index is set to the owner count, so the
						// more-pages test below ends the job.
						case DayViewGroupingStyle.NoGrouping:
						{
							pageInfo.MoveIndexTo( nextStartDate );
							
							if ( pageInfo.DateIndex < pageInfo.DatesToPrint.Length )
							{
								pageInfo.CurrentOwnerIndex = 0;
							}
							else
							{
								pageInfo.CurrentOwnerIndex = numOwners;
							}

							break;
						}

						// Owners advance first; once they run out the next date block starts again
						// from owner 0.
						case DayViewGroupingStyle.OwnerWithinDate:
						{
							pageInfo.CurrentOwnerIndex += this.dailyOwnersPerPage;
							
							if ( pageInfo.CurrentOwnerIndex >= numOwners )
							{
								pageInfo.MoveIndexTo( nextStartDate );
							
								if ( pageInfo.DateIndex < pageInfo.DatesToPrint.Length )
								{
									pageInfo.CurrentOwnerIndex = 0;
								}
							}

							break;
						}

						// Dates advance first; once they run out the next owner block starts again
						// from the first date.
						case DayViewGroupingStyle.DateWithinOwner:
						{
							pageInfo.MoveIndexTo( nextStartDate );
							
							if ( pageInfo.DateIndex >= pageInfo.DatesToPrint.Length )
							{
								pageInfo.CurrentOwnerIndex += this.dailyOwnersPerPage;
								
								if ( pageInfo.CurrentOwnerIndex < numOwners )
								{
									// Print the next page of dates for the next owner
									pageInfo.DateIndex = 0;
								}
							}

							break;
						}
					}
				}

				pageInfo.IncrementLogicalPage();
                // More pages remain while dates or owners are left; the job ends only when both
                // are exhausted.
                pageInfo.HasMorePagesToPrint = pageInfo.DateIndex < pageInfo.DatesToPrint.Length ||
                  pageInfo.CurrentOwnerIndex < numOwners;
			}
			#endregion // Update PageInfo for next page
		}
		#endregion // InitializePrintPageDaily

		#region InitializePrintPageDailyHelper

		/// <summary>
		/// Builds the consecutive calendar days from startDate, keeps only visible weekdays and
		/// loads them into the day view. Seven days from a Sunday with weekends hidden leave 5
		/// dates; if none remain the view is left unchanged.
		/// </summary>
		private void InitializePrintPageDailyHelper( DateTime startDate, int numberOfConsecutiveDays )
		{
			// Remove invisible days from consideration
			DateTime[] dates  = new DateTime[ numberOfConsecutiveDays ];
			DateTime currDate = startDate;
			int currIndex	  = 0;

			for ( int i = 0; i < numberOfConsecutiveDays; i++ )
			{
				if ( this.printDocument.IsDayOfWeekVisible( currDate.DayOfWeek ) )
				{
					dates[ currIndex++ ] = currDate;
				}

				currDate = currDate.AddDays( 1f );
			}

			if ( currIndex == 0 )
				return;

			// Trim array to include ONLY dates visible when printing
			if ( currIndex < numberOfConsecutiveDays )
			{
				DateTime[] newDates = new DateTime[ currIndex ];

				Array.Copy( dates, 0, newDates, 0, currIndex );

				dates = newDates;
			}

			this.InitializePrintPageDailyHelper( dates );
		}

		/// <summary>
		/// Loads the given dates into the day view, then refits its time slots to the height the
		/// view will print at.
		/// </summary>
		private void InitializePrintPageDailyHelper( DateTime[] dates )
		{
			this.DayView.InitializeVisibleDays( dates );
			this.InitializeDayViewTimeSlots();
		}

		#endregion // InitializePrintPageDailyHelper

		#region InitializeDayViewTimeSlots

		/// <summary>
		/// Fits the document's time window into the day view's placeholder height. It resets the
		/// height limit, sizes the view to its placeholder, deducts the view's border, tries the
		/// captured interval and, if the slots do not fit, retries coarser intervals up to 60
		/// minutes. Finally the first visible slot is set to the one holding the window's start
		/// time.
		/// </summary>
		private void InitializeDayViewTimeSlots()
		{
			TimeSlotInterval tsInterval = this.timeSlotInterval;

			// Hide Day Headers to match non-print UltraDayView look unless there is only 1 day
			bool hideDayHeaders = this.DayView.VisibleDays.Count == 1;

			// Set properties to ensure that the day views' layout will remain consistent across FIT's
			this.DayView.MinimumTimeSlotHeight   = 0;
			// Zero minimums let the fitting below set slot and heading heights from scratch on
			// each page instead of building on the previous page's values.
			this.DayView.MinimumHeadingAreaHeight = 0;
			this.DayView.ShowDayHeader = !hideDayHeaders;

			// Initialize TimeSlots
			
			// Pre-Calculate Maximum size based from controlheight
			this.maxDayViewHeight = int.MaxValue;

			// Set the size of the day view based on the paper size
			// but only if the placeholder is in the DateSection
			this.VerifyControlSize( SchedulePlaceHolderType.DayView );
			Size sizeAvailable = this.GetPlaceHolderSize( SchedulePlaceHolderType.DayView );

			int controlHeight = sizeAvailable.Height;

			// Get required height (which will be deducted from the maximum height)
			UIElement mainElement = this.DayView.UIElement;

			int requiredControlHeight = 0;

			if ( mainElement != null )
			{
				UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(
					mainElement.BorderStyle, mainElement.BorderSides, mainElement );

				// The border is deducted from the space for slots but added back into
				// maxDayViewHeight, since that limit covers the whole control.
				requiredControlHeight = borderWidths.Top + borderWidths.Bottom;
				controlHeight -= requiredControlHeight;
			}

			// Example: 08:00 to 17:00 at 15 minutes is 36 slots; at 20 pixels each plus a 50-pixel
			// heading that needs 770 and fails in 700. The next interval, 20 minutes, gives 27
			// slots needing 590, which fits.
			if ( this.InitializeDayViewTimeSlots( tsInterval, controlHeight, requiredControlHeight ) == false )
			{
				while ( tsInterval != TimeSlotInterval.SixtyMinutes )
				{
					tsInterval = PrintManager.GetIntervalWithLessTimeSlots( tsInterval );

					if ( this.InitializeDayViewTimeSlots( tsInterval, controlHeight, requiredControlHeight ) == true )
						break;
				}
			}

			// Set First Timeslot
			
			this.DayView.FirstVisibleTimeSlotIndex = PrintManager.GetTimeSlotIndex( this.DayView.TimeSlotInterval, this.startTime );
		}

		/// <summary>
		/// Tries one interval: it sets the interval on the view and checks whether the slots at
		/// their current height plus the heading fit in controlHeight. When they fit, the slot
		/// height is stretched to fill the space and maxDayViewHeight records the height the view
		/// needs. It returns false to ask for a coarser interval and true once the slots fit or the
		/// interval is already 60 minutes.
		/// </summary>
		private bool InitializeDayViewTimeSlots( TimeSlotInterval interval, int controlHeight, int requiredControlHeight )
		{
			int totalInterval = PrintManager.GetNumberOfTimeSlots( interval, this.startTime, this.endTime );

			// A window that maps to no slots falls through to coarser intervals and is shown as a
			// single slot at 60 minutes.
			if ( totalInterval == 0 )
			{
				if ( interval != TimeSlotInterval.SixtyMinutes )
					return false;

				totalInterval = 1;
			}

			UltraDayView dayView = this.DayView;

			dayView.TimeSlotInterval = interval;
            
			int tsHeightOriginal = dayView.TimeSlotHeight;
			// Needed height at the view's current slot height: slots times height plus the heading
			// area.
			int requiredHeightForTimeSlots = totalInterval * tsHeightOriginal + dayView.HeadingAreaHeight;

			if ( requiredHeightForTimeSlots <= controlHeight )
			{
				int extraHeight = controlHeight - dayView.HeadingAreaHeight;
				// Continuing the example: (700 - 50) / 27 = 24 pixels per slot, with the remainder
				// left over.
				int tsHeightNew = extraHeight / totalInterval;
				
				// so far so good, set this as initial value for timeslot height
				dayView.MinimumTimeSlotHeight = tsHeightNew;

				// Day View has no Owners.
				if ( dayView.HeadingAreaHeight == 0 )
				{
					// No heading: the limit is the stretched slots plus the border deducted
					// earlier.
					this.maxDayViewHeight = tsHeightNew * totalInterval + requiredControlHeight;
					this.DirtyPrintControlElements();
				}
				else			// Day view has attachable Owners
				{
					// Without all-day events the heading is owner header, minimum day header and
					// all-day area, so the whole height can be summed.
					if ( !this.calendarInfo.AllowAllDayEvents )
					{
						this.maxDayViewHeight = tsHeightNew * totalInterval +
							dayView.OwnerHeaderHeight + dayView.DayHeaderHeightMinimum +
							dayView.AllDayEventManager.AllDayEventAreaHeight +
							requiredControlHeight;

						this.DirtyPrintControlElements();
					}
					else
					{
						// With all-day events the limit is lifted and the heading is given all the
						// height the slots leave over.
						this.maxDayViewHeight = int.MaxValue;
						dayView.MinimumHeadingAreaHeight = controlHeight - tsHeightNew * totalInterval;
					}
				}
				return true;
			}
			else
			{
				if ( interval == TimeSlotInterval.SixtyMinutes )
				{
					// because 60 minutes is most coarse interval, don't try to go anywhere after this
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		#endregion // InitializeDayViewTimeSlots

		#region GetNumberOfTimeSlots
		/// <summary>
		/// Slot count between the two times, each rounded up to a slot boundary: 08:00 to 17:00 at
		/// 30 minutes gives 34 - 16 = 18.
		/// </summary>
		private static int GetNumberOfTimeSlots( TimeSlotInterval interval, TimeSpan startTime, TimeSpan endTime )
		{
			int nStartIndex = PrintManager.GetTimeSlotIndex( interval, startTime );
			int nEndIndex   = PrintManager.GetTimeSlotIndex( interval, endTime );
			return nEndIndex - nStartIndex;
		}
		#endregion // GetNumberOfTimeSlots

		#region GetTimeSlotIndex
		/// <summary>
		/// Treats the interval's integer value as the slot length in minutes and rounds up to the
		/// next slot: 08:15 at 30 minutes is 495 / 30 = 16 with remainder 15, so 17. Seconds are
		/// dropped by the int cast.
		/// </summary>
		private static int GetTimeSlotIndex( TimeSlotInterval interval, TimeSpan time )
		{
			int nWidth = (int)interval;
			int nMinutes = (int)time.TotalMinutes;
			int nTimeSlotIndex = nMinutes / nWidth;
			if ( ( nMinutes % nWidth ) != 0 )
				nTimeSlotIndex++;
			return nTimeSlotIndex;
		}
		#endregion // GetTimeSlotIndex
		
		#region GetIntervalWithLessTimeSlots
		/// <summary>
		/// Returns the next coarser interval. Sixty minutes has no coarser one and throws, which
		/// the caller's loop avoids by stopping once it reaches sixty.
		/// </summary>
		private static TimeSlotInterval GetIntervalWithLessTimeSlots( TimeSlotInterval interval )
		{
			switch ( interval )
			{
				case TimeSlotInterval.ThirtyMinutes : return TimeSlotInterval.SixtyMinutes;
				case TimeSlotInterval.TwentyMinutes : return TimeSlotInterval.ThirtyMinutes;
				case TimeSlotInterval.FifteenMinutes: return TimeSlotInterval.TwentyMinutes;
				case TimeSlotInterval.TwelveMinutes : return TimeSlotInterval.FifteenMinutes;
				case TimeSlotInterval.TenMinutes	: return TimeSlotInterval.TwelveMinutes;
				case TimeSlotInterval.SixMinutes	: return TimeSlotInterval.TenMinutes;
				case TimeSlotInterval.FiveMinutes	: return TimeSlotInterval.SixMinutes;
				case TimeSlotInterval.FourMinutes	: return TimeSlotInterval.FiveMinutes;
				case TimeSlotInterval.ThreeMinutes	: return TimeSlotInterval.FourMinutes;
				case TimeSlotInterval.TwoMinutes	: return TimeSlotInterval.ThreeMinutes;
				case TimeSlotInterval.OneMinute		: return TimeSlotInterval.TwoMinutes;
				default: throw new InvalidOperationException( "The largest 'TimeSlotInterval' is 60 minutes." );
			}
		}
		#endregion // GetIntervalWithLessTimeSlots

		#region InitializeWeeklyGroupingSettings

		/// <summary>
		/// Runs once per manager and picks the weekly owner layout for the chosen layout style.
		/// Default keeps the created controls' settings, except that a grouped day view switches to
		/// separate owners grouped date within owner, limited to the preferred group count, and
		/// gets at least 7 visible days. True and False force one owner per page, separate or
		/// merged, delegating to the daily or monthly grouping for those layouts.
		/// </summary>
		private void InitializeWeeklyGroupingSettings( PrintPageInfo pageInfo, WeeklyLayoutStyle layoutStyle, DefaultableBoolean ownerPerPage )
		{
			if ( wasWeeklySettingsInitialized == true )
				return;

			this.wasWeeklySettingsInitialized = true;
			
			switch ( ownerPerPage )
			{
				case DefaultableBoolean.Default:
				{
					switch ( layoutStyle )
					{
						case WeeklyLayoutStyle.DayView:
						{
							this.VerifyControlSize( SchedulePlaceHolderType.DayView );

							// An ungrouped day view prints every owner merged; a grouped one pages
							// owners, at least 1 per page.
							if ( this.dayViewGroupingStyle == DayViewGroupingStyle.NoGrouping )
							{
								this.weeklyOwnerDisplayStyle = OwnerDisplayStyle.Merged;
								this.weeklyMaxOwnersPerPage  = this.calendarInfo.VisibleOwners.Count;
							}
							else
							{
								this.weeklyOwnerDisplayStyle = OwnerDisplayStyle.Separate;
								this.weeklyMaxOwnersPerPage  = Math.Max( 1, this.dayViewPreferredGroupCount );
								this.DayView.GroupingStyle   = DayViewGroupingStyle.DateWithinOwner;
							}

							// Ensure at least seven columns per page
							if ( this.DayView.MaximumVisibleDaysResolved < 7 )
							{
								// A week must fit in one view, so a lower day limit is raised to
								// 7.
								this.DayView.MaximumVisibleDays = 7;
							}
							break;
						}

						case WeeklyLayoutStyle.WeekView:
						{
							this.VerifyControlSize( SchedulePlaceHolderType.WeekView );
							break;
						}

						case WeeklyLayoutStyle.MonthView:
						{
							this.VerifyControlSize( SchedulePlaceHolderType.MonthViewSingle );

							// A week printed with the month view pages owners the same way monthly
							// printing does.
							this.weeklyMaxOwnersPerPage  = this.monthlyMaxOwnersPerPage;
							this.weeklyOwnerDisplayStyle = this.monthlyOwnerDisplayStyle;

							break;
						}
					}
					break;
				}

				case DefaultableBoolean.True:
				{
					switch ( layoutStyle )
					{
						case WeeklyLayoutStyle.DayView:
						{
							this.InitializeDailyGroupingSettings( pageInfo, ownerPerPage );
							break;
						}

						case WeeklyLayoutStyle.WeekView:
						{
							this.VerifyControlSize( SchedulePlaceHolderType.WeekView );

							this.weeklyMaxOwnersPerPage  = 1;
							this.weeklyOwnerDisplayStyle = OwnerDisplayStyle.Separate;

							this.WeekView.OwnerDisplayStyle  = this.weeklyOwnerDisplayStyle;
							this.WeekView.MaximumOwnersInView = this.weeklyMaxOwnersPerPage;
							break;
						}

						case WeeklyLayoutStyle.MonthView:
						{
							this.InitializeMonthlyGroupingSettings( pageInfo, ownerPerPage );
							break;
						}
					}
					break;
				}

				case DefaultableBoolean.False:
				{
					switch ( layoutStyle )
					{
						case WeeklyLayoutStyle.DayView:
						{
							this.InitializeDailyGroupingSettings( pageInfo, ownerPerPage );
							break;
						}

						case WeeklyLayoutStyle.WeekView:
						{
							this.VerifyControlSize( SchedulePlaceHolderType.WeekView );

							this.weeklyMaxOwnersPerPage  = 1;
							this.weeklyOwnerDisplayStyle = OwnerDisplayStyle.Merged;

							this.WeekView.OwnerDisplayStyle  = this.weeklyOwnerDisplayStyle;
							this.WeekView.MaximumOwnersInView = this.weeklyMaxOwnersPerPage;
							break;
						}

						case WeeklyLayoutStyle.MonthView:
						{
							this.InitializeMonthlyGroupingSettings( pageInfo, ownerPerPage );
							break;
						}
					}
					break;
				}
			}
		
			// Dirtied once at the end so the print control is rebuilt with whatever settings the
			// chosen branch changed.
			this.DirtyPrintControlElements();
		}
		#endregion // InitializeWeeklyGroupingSettings

		#region InitializePrintPageWeekly

		/// <summary>
		/// Lays out one weekly page for the week holding the current date, using the day, week or
		/// month view. The week starts at the calendar's first weekday for the day view, or at the
		/// view's own first visible date in that week otherwise. Owners are paged only when the
		/// owner display is not merged, and advancing follows the same owner-then-week pattern as
		/// monthly printing.
		/// </summary>
		private void InitializePrintPageWeekly( bool calculationOnly, bool updatePageInfoForNextPage, bool updateCurrentDateRange, WeeklyLayoutStyle layoutStyle, DefaultableBoolean ownerPerPage )
		{
			PrintPageInfo pageInfo = this.workingPageInfo;		

			// Determine Time View grouping settings for the current page
			this.InitializeWeeklyGroupingSettings( pageInfo, layoutStyle, ownerPerPage );

            DateTime date = pageInfo.DatesToPrint[pageInfo.DateIndex];

			DateTime startDate;

			switch ( layoutStyle )
			{
				case WeeklyLayoutStyle.DayView:
				{
					// Find beginning date for the current page
					int index = (int)date.DayOfWeek;
					int firstDayIndex = (int)this.calendarInfo.FirstDayOfWeekResolved;

					// With weeks starting Monday (1), a Sunday (0) steps back (0 - 1 + 7) % 7 = 6
					// days to Monday; a Wednesday (3) with Sunday (0) as first day steps back 3.
					if ( index != firstDayIndex )
					{
						startDate = date.AddDays( -( ( index - firstDayIndex + 7 ) % 7 ) );
					}
					else
					{
						startDate = date;
					}

					// Hidden leading weekdays are skipped so the page starts at the first visible
					// day; BeginPrint does not start a job without a visible weekday, so one is
					// reached within the week.
					while ( !this.printDocument.IsDayOfWeekVisible( startDate.DayOfWeek ) )
					{
						startDate = startDate.AddDays( 1f );
					}
					break;
				}

				case WeeklyLayoutStyle.MonthView:
				{
					startDate = this.MonthViewSingle.GetFirstVisibleDateInWeekFromDate( date );
					break;
				}

				case WeeklyLayoutStyle.WeekView:
				default:
				{
					startDate = this.WeekView.GetFirstVisibleDateInWeekFromDate( date );
					break;
				}

			}
			
			
			// Determine the beginning and last date for the current page
			DateTime endDate = startDate.AddDays( 7 );

			// endDate, set just above, is the first day of the next week and is used as an
			// exclusive bound; the page's own end date is the day before it.
			int numOwners = this.calendarInfo.VisibleOwners.Count;
			int numOwnersToPrint = numOwners - pageInfo.CurrentOwnerIndex;

			// Merged prints every owner on each page; separate display takes the remaining owners
			// up to the per-page maximum.
			if ( this.weeklyOwnerDisplayStyle == OwnerDisplayStyle.Merged )
			{
				numOwnersToPrint = numOwners;
			}
			else
			{
				numOwnersToPrint = Math.Min( numOwnersToPrint, this.weeklyMaxOwnersPerPage );
			}

			if ( updateCurrentDateRange == true )
			{
				pageInfo.CurrentPageStartDate = startDate;
				pageInfo.CurrentPageEndDate   = endDate.AddDays( -1f );
				pageInfo.CurrentPageFirstOwnerIndex = pageInfo.CurrentOwnerIndex;
				pageInfo.CurrentPageLastOwnerIndex  = pageInfo.CurrentOwnerIndex + numOwnersToPrint - 1;
			}

			if ( !calculationOnly )
			{
				#region Setup DateHeader/WeekView for printing
				
				switch ( layoutStyle )
				{
					case WeeklyLayoutStyle.DayView:
					{
						#region WeeklyView - TimeView

						// Every layout fills the weekly header with the seven days from the week
						// start, splitting captions and the multi-month view across two physical
						// pages as in daily printing.
						this.InitializeDateHeader( this.DateHeaderInfoWeekly, startDate, startDate.AddDays( 6 ), !this.hasMultipleCalendarSections, this.PagesInLogicalPage == 1 || this.PageInProgress == 2, this.PagesInLogicalPage == 1 || this.PageInProgress == 1 );

						int numDaysToDisplay;
						DateTime searchStartDate;
						
						// Split over two pages, the first gets half the visible days rounded down
						// and the second the rest: 7 visible days give 3 then 4, the second
						// starting 3 calendar days after the week start. Hidden days within each
						// span are removed by the helper.
						if ( pageInfo.PagesPerLogicalPage > 1 )
						{
                            // cache visible days per week in case we print limit visible days per week
							int visibleDaysInLogicalPage = this.visibleDaysPerWeek / 2;

							if (pageInfo.CurrentPageInLogicalPage == 1)
							{
								numDaysToDisplay = visibleDaysInLogicalPage;
								searchStartDate = startDate;
							}
							else
							{
                                numDaysToDisplay = this.visibleDaysPerWeek - visibleDaysInLogicalPage;
								searchStartDate = startDate.AddDays( visibleDaysInLogicalPage );
							}
						}
						else
						{
							// One page covers 7 consecutive calendar days; the helper drops any
							// hidden ones.
							numDaysToDisplay = 7;
							searchStartDate = startDate;		
						}

						// Separate owners: one group per owner and one column per owner and day.
						if ( this.weeklyOwnerDisplayStyle != OwnerDisplayStyle.Merged )
						{
							UltraDayView dv = this.DayView;
							dv.PreferredInViewGroupCount  = numOwnersToPrint;
							dv.PreferredInViewColumnCount = numOwnersToPrint * numDaysToDisplay;
						}

						InitializePrintPageDailyHelper( searchStartDate, numDaysToDisplay );
				
						// We know owner indexes match in the UltraDayView so all we need to do is ensure the proper indexes are visible at print time
						if ( this.weeklyOwnerDisplayStyle != OwnerDisplayStyle.Merged )
						{
							// Ensure the current owner is in view since display is set to 1 owner/col per page						
							UltraDayView dv = this.DayView;
							dv.EnsureColumnInView( searchStartDate, this.calendarInfo.VisibleOwners[ pageInfo.CurrentOwnerIndex ], true );
						}

						#endregion // WeeklyView - TimeView
						break;
					}

					case WeeklyLayoutStyle.WeekView:
					default:
					{
						#region WeeklyView - BarView

						this.InitializeDateHeader( this.DateHeaderInfoWeekly, startDate, startDate.AddDays( 6 ), !this.hasMultipleCalendarSections, this.PagesInLogicalPage == 1 || this.PageInProgress == 2, this.PagesInLogicalPage == 1 || this.PageInProgress == 1 );

						// The week view shows the week holding the start date, in halves over two
						// pages or whole on one.
						this.WeekView.VisibleWeek = this.calendarInfo.GetWeek( startDate );

						if ( pageInfo.PagesPerLogicalPage > 1 )
						{
							if (pageInfo.CurrentPageInLogicalPage == 1)
							{
								this.WeekView.WeekDisplayMode = WeekDisplayMode.FirstHalf;
							}
							else
							{
								this.WeekView.WeekDisplayMode = WeekDisplayMode.SecondHalf;
							}
						}
						else
						{
							this.WeekView.WeekDisplayMode = WeekDisplayMode.AllVisibleDays;
						}

						if ( this.weeklyOwnerDisplayStyle != OwnerDisplayStyle.Merged )
						{
							UltraWeekView tv = this.WeekView;
							tv.MaximumOwnersInView = numOwnersToPrint;
							tv.EnsureOwnerInView( this.calendarInfo.VisibleOwners[ pageInfo.CurrentOwnerIndex ], true);
						}

						#endregion // WeeklyView - BarView
						break;
					}

					case WeeklyLayoutStyle.MonthView:
					{
						#region WeeklyView - MonthView

						this.InitializeDateHeader( this.DateHeaderInfoWeekly, startDate, startDate.AddDays( 6 ), !this.hasMultipleCalendarSections, this.PagesInLogicalPage == 1 || this.PageInProgress == 2, this.PagesInLogicalPage == 1 || this.PageInProgress == 1 );

						// The month view is scrolled so the week start is in view, then shows half
						// or all of the week.
						this.MonthViewSingle.ScrollDayIntoView( startDate, true );

						if ( pageInfo.PagesPerLogicalPage > 1 )
						{
							if ( pageInfo.CurrentPageInLogicalPage == 1 )
							{
								this.MonthViewSingle.WeekDisplayMode = WeekDisplayMode.FirstHalf;
							}
							else
							{
								this.MonthViewSingle.WeekDisplayMode = WeekDisplayMode.SecondHalf;
							}
						}
						else
						{
							this.MonthViewSingle.WeekDisplayMode = WeekDisplayMode.AllVisibleDays;
						}

						if ( this.weeklyOwnerDisplayStyle != OwnerDisplayStyle.Merged )
						{
							UltraMonthViewSingleBase mv = this.MonthViewSingle;
							mv.MaximumOwnersInView = numOwnersToPrint;
							mv.EnsureOwnerInView( this.calendarInfo.VisibleOwners[ pageInfo.CurrentOwnerIndex ], true);
						}

						#endregion // WeeklyView - MonthView
						break;
					}
				}

				#endregion // Setup DateHeader/TimeView for printing
			}

			#region Update PageInfo for next page

			if ( updatePageInfoForNextPage == true )
			{
				if ( pageInfo.IsLastPageInLogicalPage )
				{
					// Merged moves on to the next week and resets owners when dates remain. Adding
					// numOwnersToPrint first leaves the owner index at the owner count when no
					// dates remain, so the more-pages test fails.
					if ( this.weeklyOwnerDisplayStyle == OwnerDisplayStyle.Merged )
					{
						pageInfo.MoveIndexTo( endDate );

						pageInfo.CurrentOwnerIndex += numOwnersToPrint;
							
						if ( pageInfo.DateIndex < pageInfo.DatesToPrint.Length )
						{
							pageInfo.CurrentOwnerIndex = 0;
						}
					}
					else
					{
						// Separate display pages through owners first and moves to the next week
						// only after the last owner.
						pageInfo.CurrentOwnerIndex += numOwnersToPrint;
						
						if ( pageInfo.CurrentOwnerIndex >= numOwners )
						{
							pageInfo.MoveIndexTo( endDate );
							
							if ( pageInfo.DateIndex < pageInfo.DatesToPrint.Length )
							{
								pageInfo.CurrentOwnerIndex = 0;
							}
						}
					}
				}
				pageInfo.IncrementLogicalPage();
                pageInfo.HasMorePagesToPrint = pageInfo.DateIndex < pageInfo.DatesToPrint.Length ||
                    pageInfo.CurrentOwnerIndex < numOwners;
			}
			#endregion // Update PageInfo for next page
		}
		#endregion // InitializePrintPageWeekly
	
		#region InitializeMonthlyGroupingSettings

		/// <summary>
		/// Runs once per manager. True forces one separate owner per page on the month view, False
		/// merges owners, and Default keeps the settings captured from the created month view.
		/// </summary>
		private void InitializeMonthlyGroupingSettings( PrintPageInfo pageInfo, DefaultableBoolean ownerPerPage)
		{
			// To ensure the organization is always consistent, adjust the UltraMonthViewSingle's property
			// settings in response to the user's grouping settings and nothing else
			if ( wasMonthlySettingsInitialized == true )
				return;

			wasMonthlySettingsInitialized = true;
			
			this.VerifyControlSize( SchedulePlaceHolderType.MonthViewSingle );

			switch ( ownerPerPage )
			{
				case DefaultableBoolean.True:
				{
					this.MonthViewSingle.OwnerDisplayStyle  = OwnerDisplayStyle.Separate;
					this.MonthViewSingle.MaximumOwnersInView = 1;

					this.monthlyOwnerDisplayStyle = OwnerDisplayStyle.Separate;
					this.monthlyMaxOwnersPerPage  = 1;
				
					break;
				}

				case DefaultableBoolean.False:
				{
					this.MonthViewSingle.OwnerDisplayStyle  = OwnerDisplayStyle.Merged;
					this.MonthViewSingle.MaximumOwnersInView = 1;

					this.monthlyOwnerDisplayStyle = OwnerDisplayStyle.Merged;
					this.monthlyMaxOwnersPerPage  = 1;

					break;
				}
			}

			this.DirtyPrintControlElements();

		}
		#endregion // InitializeMonthlyGroupingSettings

		#region InitializePrintPageMonthly
		
		/// <summary>
		/// Lays out one monthly page. One-month layouts cover the calendar month holding the
		/// current date, starting the grid at the view's first visible date in the week of the 1st;
		/// the exact variant also limits shown activity to that month. Other layouts cover 35 days
		/// from the first visible date in the week of the current date. Owners and dates advance as
		/// in weekly printing.
		/// </summary>
		private void InitializePrintPageMonthly( bool calculationOnly, bool updatePageInfoForNextPage, bool updateCurrentDateRange, MonthlyLayoutStyle layoutStyle, DefaultableBoolean ownerPerPage )
		{
			PrintPageInfo pageInfo = this.workingPageInfo;		

			// Determine Time View grouping settings for the current page
			this.InitializeMonthlyGroupingSettings( pageInfo, ownerPerPage );

			DateTime startDate, endDate;

			// date to print
			DateTime date = pageInfo.DatesToPrint[ pageInfo.DateIndex ];

			// Merged display prints every owner; otherwise the remaining owners up to the per-page
			// maximum.
			int numOwners = this.calendarInfo.VisibleOwners.Count;
			int numOwnersToPrint = numOwners - pageInfo.CurrentOwnerIndex;

			if ( this.monthlyOwnerDisplayStyle == OwnerDisplayStyle.Merged )
			{
				numOwnersToPrint = numOwners;
			}
			else
			{
				numOwnersToPrint = Math.Min( numOwnersToPrint, this.monthlyMaxOwnersPerPage );
			}

			if ( updateCurrentDateRange )
			{
				pageInfo.CurrentPageFirstOwnerIndex = pageInfo.CurrentOwnerIndex;
				pageInfo.CurrentPageLastOwnerIndex  = pageInfo.CurrentOwnerIndex + numOwnersToPrint - 1;
			}

			switch ( layoutStyle )
			{
				case MonthlyLayoutStyle.OneMonthPerPage:
				case MonthlyLayoutStyle.OneMonthPerPageExact:
				{
					// The page is anchored to the 1st of the month regardless of which day of the
					// month the current date is.
					DateTime firstDateInMonth = new DateTime( date.Year, date.Month, 1 );
					startDate = this.MonthViewSingle.GetFirstVisibleDateInWeekFromDate( firstDateInMonth );
					endDate   = firstDateInMonth.AddMonths( 1 );

					DateTime lastDateInMonth = endDate.AddDays( -1 );

					// The exact variant keeps days from neighbouring months in the grid but hides
					// their activity.
					if ( layoutStyle == MonthlyLayoutStyle.OneMonthPerPageExact )
					{
						this.MonthViewSingle.EarliestActivityDateToDisplay = firstDateInMonth;
						this.MonthViewSingle.LatestActivityDateToDisplay = lastDateInMonth;
					}

					if ( updateCurrentDateRange )
					{
						pageInfo.CurrentPageStartDate = firstDateInMonth;
						pageInfo.CurrentPageEndDate   = lastDateInMonth;
					}
					break;
				}

				default:
				{
					// Five-week pages start from the week of the current date, not from a month
					// boundary; endDate is exclusive.
					startDate = this.MonthViewSingle.GetFirstVisibleDateInWeekFromDate( date );
					endDate	  = startDate.AddDays( 35 );

					if ( updateCurrentDateRange )
					{
						pageInfo.CurrentPageStartDate = startDate;
						pageInfo.CurrentPageEndDate   = endDate.AddDays( -1 );
					}
					break;
				}
			}

			if ( !calculationOnly )
			{
				#region Setup DateHeader/MonthView for printing
				
				// Headers span from the grid start to the day before the exclusive end, with
				// captions and the multi-month view split across two physical pages as elsewhere.
				this.InitializeDateHeader( this.DateHeaderInfoMonthly, startDate, endDate.AddDays( -1 ), !this.hasMultipleCalendarSections, this.PagesInLogicalPage == 1 || this.PageInProgress == 2, this.PagesInLogicalPage == 1 || this.PageInProgress == 1 );
				
				int visibleWeeks;

				switch ( layoutStyle )
				{
					case MonthlyLayoutStyle.OneMonthPerPage:
					case MonthlyLayoutStyle.OneMonthPerPageExact:
					{
						// Weeks for a one-month page are the days from the grid start to the 1st
						// of the next month, rounded up to weeks. A 31-day month whose 1st falls 3
						// days into the grid spans 34 days, so 34 / 7 = 4, plus 1 for the
						// remainder, gives 5 weeks.
						int numPrintedDays = (int)endDate.Subtract( startDate ).TotalDays;

						visibleWeeks = numPrintedDays / 7;

						if ( numPrintedDays % 7 != 0 )
							visibleWeeks++;
						break;
					}

					case MonthlyLayoutStyle.FiveWeeksPerPage:
					default:
					{
						// Five-week pages always show 5 weeks.
						visibleWeeks = 5;
						break;
					}
				}

				this.MonthViewSingle.VisibleWeeks = visibleWeeks;

				this.MonthViewSingle.ScrollDayIntoView( startDate, true );

				// With two physical pages the grid is split: page 1 shows the first half of each
				// week and page 2 the second half.
				if ( pageInfo.PagesPerLogicalPage > 1 )
				{
					if ( pageInfo.CurrentPageInLogicalPage == 1 )
					{
						this.MonthViewSingle.WeekDisplayMode = WeekDisplayMode.FirstHalf;
					}
					else
					{
						this.MonthViewSingle.WeekDisplayMode = WeekDisplayMode.SecondHalf;
					}
				}
				else
				{
					this.MonthViewSingle.WeekDisplayMode = WeekDisplayMode.AllVisibleDays;
				}

				// Separate owners: limit the view to this page's owners and scroll the first of
				// them into view.
				if ( this.monthlyOwnerDisplayStyle != OwnerDisplayStyle.Merged )
				{
					UltraMonthViewSingleBase tv = this.MonthViewSingle;
					tv.MaximumOwnersInView = numOwnersToPrint;
					tv.EnsureOwnerInView( this.calendarInfo.VisibleOwners[ pageInfo.CurrentOwnerIndex ], true );
				}

				#endregion // Setup DateHeader/MonthView for printing
			}
			
			#region Update PageInfo for next page

			if ( updatePageInfoForNextPage == true )
			{
				if ( pageInfo.IsLastPageInLogicalPage )
				{
					if ( this.monthlyOwnerDisplayStyle == OwnerDisplayStyle.Merged )
					{
						// Advances to the date just past the page, which is the 1st of the next
						// month or the day after the 35 days.
						pageInfo.MoveIndexTo( endDate );

						pageInfo.CurrentOwnerIndex += numOwnersToPrint;
							
						if ( pageInfo.DateIndex < pageInfo.DatesToPrint.Length )
						{
							pageInfo.CurrentOwnerIndex = 0;
						}
					}
					else
					{
						pageInfo.CurrentOwnerIndex += numOwnersToPrint;
						
						if ( pageInfo.CurrentOwnerIndex >= numOwners )
						{
							pageInfo.MoveIndexTo( endDate );
							
							if ( pageInfo.DateIndex < pageInfo.DatesToPrint.Length )
							{
								pageInfo.CurrentOwnerIndex = 0;
							}
						}
					}
				}

				pageInfo.IncrementLogicalPage();
                pageInfo.HasMorePagesToPrint = pageInfo.DateIndex < pageInfo.DatesToPrint.Length ||
                    pageInfo.CurrentOwnerIndex < numOwners;
			}
			#endregion // Update PageInfo for next page
		}
		#endregion // InitializePrintPageMonthly

		#region InitializePrintPageYearly

		/// <summary>
		/// Lays out one page per calendar year, for the year of the current date. The multi-month
		/// view shows all 12 months, arranged by orientation and by whether tri-fold panels share
		/// the page, and is filtered to the page's owners. Advancing moves to 1 January of the next
		/// year.
		/// </summary>
		private void InitializePrintPageYearly( bool calculationOnly, bool updatePageInfoForNextPage, bool updateCurrentDateRange )
		{
			PrintPageInfo pageInfo = this.workingPageInfo;		

			// Determine date range
			DateTime startDate	  = pageInfo.DatesToPrint[ pageInfo.DateIndex ];
			// The next page starts at 1 January of the following year, so every collected date of
			// this year is consumed by one page.
			DateTime nextStartDate = new DateTime( startDate.Year + 1, 1, 1 );

			// Remember the dates for the current page
			if ( updateCurrentDateRange == true )
			{
				pageInfo.CurrentPageStartDate = new DateTime( startDate.Year, 1, 1 );
				pageInfo.CurrentPageEndDate   = nextStartDate.AddDays( -1f );
			}
			
			if ( !calculationOnly )
			{
				// Yearly headers show captions only, never the multi-month view.
				this.InitializeDateHeader( this.DateHeaderInfoYearly, new DateTime( startDate.Year, 1, 1 ), new DateTime( startDate.Year + 1, 1, 1 ).AddDays( -1f ), false, false, true );

				// Setup MonthView for printing

				bool landscape = this.printDocument.DefaultPageSettings.Landscape;

				// Each grid holds 12 months: 3 by 4 or 4 by 3, or 2 by 6 for a portrait tri-fold
				// panel.
				if ( this.hasMultipleCalendarSections )
				{
					if ( landscape )
						this.MonthViewMulti.MonthDimensions = new Size( 3, 4 );
					else
						this.MonthViewMulti.MonthDimensions = new Size( 2, 6 );
				}
				else
				{
					if ( landscape )
						this.MonthViewMulti.MonthDimensions = new Size( 4, 3 );
					else
						this.MonthViewMulti.MonthDimensions = new Size( 3, 4 );
				}
				// The view is told to size from the month grid, whose natural size
				// PrintControlHelper later scales to the placeholder.
				this.MonthViewMulti.ResizeMode = ResizeMode.UseMonthDimensions;
				this.MonthViewMulti.FirstMonth = calendarInfo.GetMonth( 1, startDate.Year );

				// A page covering every owner clears the filter; otherwise only the page's owner
				// keys are shown.
				if ( this.AreAllOwnersIncludedInPage == true )
				{
					this.MonthViewMulti.FilteredByOwnerKeys = null;
				}
				else
				{
					this.MonthViewMulti.FilteredByOwnerKeys = this.OwnerKeysInPage;
				}
			}
			
			#region Update PageInfo for next page

			if ( updatePageInfoForNextPage == true )
			{
				if ( pageInfo.IsLastPageInLogicalPage )
				{
					pageInfo.MoveIndexTo( nextStartDate );
				}

				pageInfo.IncrementLogicalPage();
				// Yearly pages never page owners, so only dates decide whether more pages follow.
				pageInfo.HasMorePagesToPrint = pageInfo.DateIndex < pageInfo.DatesToPrint.Length;
			}
			#endregion // Update PageInfo for next page
		}
		#endregion // InitializePrintPageYearly

		#region Print / PrintPlaceHolder

		/// <summary>
		/// Draws a page in two passes: first the print control's own elements, then each schedule
		/// control into its placeholder's rect.
		/// </summary>
		private void Print( System.Drawing.Printing.PrintPageEventArgs e )
		{
            // Print the UltraSchedulePrintControl
            // The UIElements will ensure the scheduling elements are printed
            this.PrintControlHelper( this.PrintControl, e.MarginBounds, e);

			// Print the place holders in the main scheduling area
			this.PrintPlaceHolders( ((IUltraControlElement)this.PrintControl).MainUIElement, e );
		}

		/// <summary>
		/// Prints one control into rect. The yearly multi-month view is scaled uniformly to fill
		/// rect, and the day view is clamped to maxDayViewHeight. The control is resized to the
		/// print rect, its elements rebuilt and printed with the Graphics translated to the rect
		/// origin; the translation and page scale are undone afterwards so later controls print
		/// unaffected.
		/// </summary>
		private void PrintControlHelper( UltraControlBase control,  Rectangle rect, System.Drawing.Printing.PrintPageEventArgs e)
		{
			if ( control.Created == false)
				control.CreateControl();

			Rectangle printRect = rect;
			float originalScale = e.Graphics.PageScale;

			#region Adjust Size of MonthViewMulti
            
			// Only the yearly multi-month view is scaled; the date header's view keeps its own
			// size.
			if ( control is UltraMonthViewMulti &&
				!this.IsDateHeaderMonthViewMulti( (UltraMonthViewMulti)control ) )
			{
				// Work out the monthviewmulti scale
				UltraMonthViewMulti monthViewMulti = ( (UltraMonthViewMulti)control );
				Size monthViewSize = monthViewMulti.GetControlSize( monthViewMulti.MonthDimensions.Width, monthViewMulti.MonthDimensions.Height );
				
				float multiX = (float)rect.Width / monthViewSize.Width;
				float multiY = (float)rect.Height / monthViewSize.Height;
				// Example: a 700 by 900 rect and a natural size of 350 by 600 give factors 2 and
				// 1.5, and the smaller, 1.5, keeps the whole grid on the page.
				float multi  = Math.Min( multiX, multiY );

				// Stretch them according to the paper size and the number of months
				e.Graphics.PageScale = multi;

				// These are the rect factors needed to ensure that the stretched print control
				// doesn't overflow the allowed print region
				printRect.Width = (int)Math.Round( (float)printRect.Width / multi );
				// Dividing by the scale makes the scaled drawing cover the original rect: 700 /
				// 1.5 rounds to 467 and 900 / 1.5 to 600, and the origin is divided the same way.
				printRect.Height = (int)Math.Round( (float)printRect.Height / multi );
				printRect.X = (int)Math.Round( (float)printRect.X / multi );
				printRect.Y = (int)Math.Round( (float)printRect.Y / multi );
			}
			#endregion // Adjust Size of MonthViewMulti

			#region Adjust Size of DayView

			else if ( control is UltraDayView )
			{
				// A day view whose slots were fitted with a limit is printed no taller than that
				// limit, even if the placeholder is taller.
				if ( printRect.Height > this.maxDayViewHeight )
					printRect.Height = this.maxDayViewHeight;
			}
			#endregion // Adjust Size of DayView

			control.Size = printRect.Size;
			control.Location = Point.Empty;
			UIElement elem = ((IUltraControlElement)control).MainUIElement;


			//Print Control
			elem.VerifyChildElements( true );

			// The translation is applied in page units after the scale is set, so the divided
			// origin lands back at the rect's real position.
			e.Graphics.TranslateTransform( (float)printRect.X, (float)printRect.Y );
			elem.Print( e.Graphics, this.printDocument.ClipText );
			e.Graphics.TranslateTransform( (float)-printRect.X, (float)-printRect.Y );

			if ( originalScale != e.Graphics.PageScale )
			{
				e.Graphics.PageScale = originalScale;	// Restore the scale
			}
		}

		/// <summary>
		/// Walks the print control's element tree. Each placeholder's rect, which is relative to
		/// the control, is shifted by the margin origin and the matching control printed there.
		/// Children of placeholders are not walked.
		/// </summary>
		private void PrintPlaceHolders( UIElement element, System.Drawing.Printing.PrintPageEventArgs e )
		{
			if ( element.HasChildElements == false )
				return;

			foreach ( UIElement child in element.ChildElements )
			{
				if ( child is ScheduleControlPlaceHolderUIElement )
				{
					SchedulePlaceHolderType childType = ( (ScheduleControlPlaceHolderUIElement)child ).PlaceHolderType;

					Rectangle placeHolderRect = child.Rect;
					placeHolderRect.Offset( e.MarginBounds.Left, e.MarginBounds.Top );
					this.PrintControlHelper( this.printDocument.GetPlaceHolderControl( childType ), placeHolderRect, e );
				}
				else
				{
					PrintPlaceHolders( child, e );
				}
			}
		}
		#endregion // Print / PrintPlaceHolder

		#region DateSection / GetLimitingTriFoldArea Helpers

		// Helper method to simplify setting the hasDateSection field
		private bool IsDateSection(TriFoldSectionStyle style)
		{
			// Daily, weekly, monthly and yearly sections count as date sections; any other style
			// does not.
			switch (style)
			{
				case TriFoldSectionStyle.Daily:
				case TriFoldSectionStyle.Weekly:
				case TriFoldSectionStyle.Monthly:
				case TriFoldSectionStyle.Yearly:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Picks the panel with the lowest score; ties keep the earlier panel because only a
		/// strictly lower score wins. A monthly left (3), daily center (1) and weekly right (2)
		/// give the center.
		/// </summary>
		private static TriFoldArea GetLimitingTriFoldArea( TriFoldSectionStyle left, TriFoldSectionStyle center, TriFoldSectionStyle right )
		{
			TriFoldArea result = TriFoldArea.Left;

			int resultScore = PrintManager.GetLimitingTriFoldAreaHelper( left );
			int thisScore   = PrintManager.GetLimitingTriFoldAreaHelper( center );

			if ( thisScore < resultScore )
			{
				result = TriFoldArea.Center;
				resultScore = thisScore;
			}
			
			if (PrintManager.GetLimitingTriFoldAreaHelper(right) < resultScore)
				result = TriFoldArea.Right;

			return result;
		}

		/// <summary>
		/// Scores: daily 1, weekly 2, monthly 3, yearly 4, any other style 5.
		/// </summary>
		private static int GetLimitingTriFoldAreaHelper( TriFoldSectionStyle section )
		{
			switch (section)
			{
				case TriFoldSectionStyle.Daily:
					return 1;
				case TriFoldSectionStyle.Weekly:
					return 2;
				case TriFoldSectionStyle.Monthly:
					return 3;
				case TriFoldSectionStyle.Yearly:
					return 4;
			}

			return 5;
		}
		#endregion // DateSection / GetLimitingTriFoldArea Helpers

		#region InitializePrintPageTriFold

		/// <summary>
		/// Lays out the three tri-fold panels in an order that matters. When drawing, the limiting
		/// panel is first run in calculation-only mode just to set the page's date and owner range.
		/// The other panels are then laid out without touching the range or the indexes, and
		/// finally the limiting panel is laid out again and advances the indexes. A limiting panel
		/// that is not a date section makes the job one page.
		/// </summary>
		private void InitializePrintPageTriFold( bool calculationOnly )
		{
			PrintPageInfo pageInfo = this.workingPageInfo;		

			if (!calculationOnly)
			{
				switch ( this.limitingTriFoldArea )
				{
					case TriFoldArea.Left:
						this.InitializePrintPageTriFoldHelper(true, this.triFoldLeft, false, true);
						break;

					case TriFoldArea.Center:
						this.InitializePrintPageTriFoldHelper(true, this.triFoldCenter, false, true);
						break;

					case TriFoldArea.Right:
						this.InitializePrintPageTriFoldHelper(true, this.triFoldRight, false, true);
						break;
				}
			}

			// Non-limiting panels only draw; they neither set the page range nor advance the
			// indexes.
			if ( this.limitingTriFoldArea != TriFoldArea.Left )
				this.InitializePrintPageTriFoldHelper( calculationOnly, this.triFoldLeft, false, false );

			if ( this.limitingTriFoldArea != TriFoldArea.Center )
				this.InitializePrintPageTriFoldHelper( calculationOnly, this.triFoldCenter, false, false );

			if ( this.limitingTriFoldArea != TriFoldArea.Right )
				this.InitializePrintPageTriFoldHelper( calculationOnly, this.triFoldRight, false, false );

			// The limiting panel runs last so its advance does not shift the dates the other
			// panels were just given.
			switch ( this.limitingTriFoldArea )
			{
				case TriFoldArea.Left:
					this.InitializePrintPageTriFoldHelper( calculationOnly, this.triFoldLeft, true, false );
					break;

				case TriFoldArea.Center:
					this.InitializePrintPageTriFoldHelper( calculationOnly, this.triFoldCenter, true, false );
					break;

				case TriFoldArea.Right:
					this.InitializePrintPageTriFoldHelper( calculationOnly, this.triFoldRight, true, false );
					break;
			}

            // Tri-fold paging depends only on dates; owners are not paged across tri-fold pages
            // here.
            pageInfo.HasMorePagesToPrint = pageInfo.DateIndex < pageInfo.DatesToPrint.Length;
			
			if ( !this.triFoldHasDateSection )
				pageInfo.HasMorePagesToPrint = false;
		}

		/// <summary>
		/// Routes one panel to the layout routine for its style. Weekly panels always use the week
		/// view and monthly panels the one-month layout.
		/// </summary>
		private void InitializePrintPageTriFoldHelper( bool calculationOnly, TriFoldSectionStyle style, bool updatePageInfoForNextPage, bool updateCurrentDateRange)
		{
			// Horizontal layout merges owners (False); any other layout puts one owner per page
			// (True).
			DefaultableBoolean ownerPerPage = this.printDocument.TriFoldLayoutStyle == TriFoldLayoutStyle.Horizontal ? DefaultableBoolean.False : DefaultableBoolean.True;

			switch ( style )
			{
				case TriFoldSectionStyle.Daily:
					this.InitializePrintPageDaily( calculationOnly, updatePageInfoForNextPage, updateCurrentDateRange, ownerPerPage );
					break;

				case TriFoldSectionStyle.TeamDaily:
					// We cannot handle this yet in the wizard
					return;

				case TriFoldSectionStyle.Weekly:
					this.InitializePrintPageWeekly(calculationOnly, updatePageInfoForNextPage, updateCurrentDateRange, WeeklyLayoutStyle.WeekView, ownerPerPage );
					break;

				case TriFoldSectionStyle.Monthly:
					this.InitializePrintPageMonthly( calculationOnly, updatePageInfoForNextPage, updateCurrentDateRange, MonthlyLayoutStyle.OneMonthPerPage, ownerPerPage );
					break;

				case TriFoldSectionStyle.Yearly:
					this.InitializePrintPageYearly( calculationOnly, updatePageInfoForNextPage, updateCurrentDateRange );
					break;
			}
		}
		#endregion // InitializePrintPageTriFold

		#region InitializeCalendarDetailsPage

		/// <summary>
		/// Fills a calendar-details page with appointment items, date by date, until the height
		/// runs out or the break mode ends the page. Each date gets an optional header, then each
		/// appointment a header row (time range plus subject and location) and a description; a
		/// description that does not fit is split and the rest kept in
		/// AppointmentDescriptionRemaining for the next page. The finally block publishes whatever
		/// was collected, on every exit path.
		/// </summary>
		private void InitializeCalendarDetailsPage( bool calculationOnly, Size sizeAvailable )
		{
			PrintPageInfo pageInfo = this.workingPageInfo;
			UltraCalendarInfo calInfo = this.calendarInfo;

			ArrayList list = new ArrayList();

			Graphics g = this.GetMeasurementGraphics();
			StringFormat sfTimeRange = new StringFormat( StringFormatFlags.NoWrap );
			StringFormat sfDetails = new StringFormat( StringFormatFlags.LineLimit | StringFormatFlags.FitBlackBox );
			sfDetails.Trimming = StringTrimming.Character;

			// The first date of the page is remembered so the break mode can compare later dates
			// with it.
			bool isFirstDate = true;
			DateTime firstDate = DateTime.MinValue;
			CalendarDetailsBreakMode breakMode = this.printDocument.CalendarDetailsBreakMode;

			try
			{
				do
				{
					// Loads the appointments of the current date, skipping dates without any;
					// false means no dates are left and the job ends.
					if ( !this.InitializeCalendarDetailsAppointments( pageInfo ) )
					{
						pageInfo.HasMorePagesToPrint = false;
						return;
					}

					DateTime date = pageInfo.DatesToPrint[ pageInfo.DateIndex ];

					#region Check Break Mode

					if ( isFirstDate )
					{
						isFirstDate = false;
						firstDate = date;
					}
					else
					{
						// Break modes end the page before a later date outside the first date's
						// day, week, month or year; None keeps filling the page.
						switch ( breakMode )
						{
							case CalendarDetailsBreakMode.None:
								break;

							case CalendarDetailsBreakMode.Day:
								return;

							case CalendarDetailsBreakMode.Week:
							{
								// Week break: a gap of 7 or more days ends the page at once;
								// otherwise the calendar's week numbers decide.
								if ( date.Subtract( firstDate ).TotalDays >= 7 )
									return;

								int firstWeekNumber = calInfo.GetWeekNumberForDate( firstDate );
								int weekNumber = calInfo.GetWeekNumberForDate( date );

								if ( weekNumber != firstWeekNumber )
									return;

								break;
							}

							case CalendarDetailsBreakMode.Month:
								if ( date.Year != firstDate.Year || date.Month != firstDate.Month )
									return;
								break;

							case CalendarDetailsBreakMode.Year:
								if ( date.Year != firstDate.Year )
									return;
								break;
						}
					}

					#endregion // Check Break Mode

					#region Date Header

					DateHeaderInfo dateHeader = null;

					if ( this.printDocument.IncludeDateHeaderArea )
					{
						dateHeader = new DateHeaderInfo( this, DateHeaderSection.CalendarDetails );

						// Continuing a date from the previous page
						if ( list.Count == 0 && pageInfo.AppointmentIndex > 0 )
							dateHeader.CaptionTemplate = SR.GetString( "PrintCalendarDetailsContinuedDateHeader" );

						this.InitializeDateHeader( dateHeader, date, date, false, false, true );

						// The header takes its own height plus 3 pixels of spacing from the page.
						sizeAvailable.Height -= dateHeader.AreaHeight + 3;
					}

					if ( sizeAvailable.Height <= 0 )
						return;

					#endregion // Date Header

					// AppointmentIndex is stored before each item, so a page that stops mid-date
					// resumes at that same appointment.
					for ( int i = pageInfo.AppointmentIndex; i < pageInfo.Appointments.Length; i++ )
					{
						Appointment appt = pageInfo.Appointments[ i ];
						pageInfo.AppointmentIndex = i;

						CalendarDetailItem item = new CalendarDetailItem( appt, this );
						item.DateHeader = dateHeader;

						Font headerFont = this.printCache.CalDetailHeaderFont;
						Font descFont = this.printCache.CalDetailDescFont;

						// The label column width is recomputed from the header font for every item
						// and comes out the same each time.
						item.AppointmentTimeRangeWidth = this.CalculateCalDetailsLabelAreaExtent( sizeAvailable.Width, headerFont, g, sfTimeRange );

						// Only the first item of a date carries the date header
						dateHeader = null;

						string descriptionRemaining = pageInfo.AppointmentDescriptionRemaining;
						// The description gets the width left after the time-range column and a
						// 2-pixel gap.
						int detailsWidth = sizeAvailable.Width - item.AppointmentTimeRangeWidth - 2;

						// A description carried over from the previous page prints without a
						// header row and counts only its own height.
						if ( descriptionRemaining != null )
						{
							#region Continue Partially Printed Description

							list.Add( item );

							item.AppointmentHeaderHeight = 0;
							item.IsFirstInstance = false;

							int charactersFitted, linesFilled;
							Size descriptionSize = Size.Ceiling( g.MeasureString( descriptionRemaining, descFont, (SizeF)new Size( detailsWidth, sizeAvailable.Height ), sfDetails, out charactersFitted, out linesFilled ) );

							item.AppointmentDetailsHeight = descriptionSize.Height;
							item.TotalAppointmentHeight = item.AppointmentDetailsHeight;

							// Still too long: keep the fitted part here and carry the rest to yet
							// another page.
							if ( charactersFitted < descriptionRemaining.Length )
							{
								item.Description = descriptionRemaining.Substring( 0, charactersFitted );
								pageInfo.AppointmentDescriptionRemaining = descriptionRemaining.Substring( charactersFitted );
								pageInfo.HasMorePagesToPrint = true;
								return;
							}

							item.Description = descriptionRemaining;
							pageInfo.AppointmentDescriptionRemaining = null;

							sizeAvailable.Height -= descriptionSize.Height + 3;

							#endregion // Continue Partially Printed Description
						}
						else
						{
							// Decides whether the full description or the repeated-description
							// text is printed.
							item.IsFirstInstance = this.IsFirstInstance( pageInfo, appt );

							#region Time Range

							// A single-day appointment shows its start and end. A multi-day one
							// shows the all-day text on later dates and runs to the next midnight
							// on its first date.
							if ( !appt.IsMultiDay )
							{
								item.TimeRange = string.Format( SR.GetString( "PrintCalendarDetailsApptTimeRange" ), appt.StartDateTime, appt.EndDateTime );
							}
							else if ( appt.StartDateTime.Date != date.Date )
							{
								item.TimeRange = SR.GetString( "PrintCalendarDetailsApptTimeRangeAllDay" );
							}
							else
							{
								item.TimeRange = string.Format( SR.GetString( "PrintCalendarDetailsApptTimeRange" ), appt.StartDateTime, date.Date.AddDays( 1 ) );
							}

							#endregion // Time Range

							#region Appointment Info

							// Subject and location are combined when both are present; either
							// alone is used as is, and neither gives an empty string.
							bool hasSubject = appt.Subject != null && appt.Subject.Length > 0;
							bool hasLocation = appt.Location != null && appt.Location.Length > 0;

							if ( hasSubject && hasLocation )
							{
								item.AppointmentInfo = string.Format( SR.GetString( "PrintCalendarDetailsApptSubjectLocationCombined" ), appt.Subject, appt.Location );
							}
							else if ( hasSubject )
							{
								item.AppointmentInfo = appt.Subject;
							}
							else if ( hasLocation )
							{
								item.AppointmentInfo = appt.Location;
							}
							else
							{
								item.AppointmentInfo = string.Empty;
							}

							#endregion // Appointment Info

							#region Header Height

							Size timeRangeSize = Size.Ceiling( g.MeasureString( item.TimeRange, headerFont, item.AppointmentTimeRangeWidth, sfTimeRange ) );
							Size appointmentInfoSize;

							if ( item.AppointmentInfo == string.Empty )
								appointmentInfoSize = Size.Empty;
							else
								appointmentInfoSize = Size.Ceiling( g.MeasureString( item.AppointmentInfo, headerFont, detailsWidth, sfDetails ) );

							// The header row is as tall as the taller of the time range and the
							// subject and location; 2 pixels separate it from the description.
							item.AppointmentHeaderHeight = Math.Max( timeRangeSize.Height, appointmentInfoSize.Height );

							// The page ends before this appointment when even its header row does
							// not fit; the item is not added.
							sizeAvailable.Height -= item.AppointmentHeaderHeight + 2;

							if ( sizeAvailable.Height <= 0 )
								return;

							#endregion // Header Height

							#region Description

							// An appointment already shown on an earlier printed date gets the
							// repeated-description text instead of its description.
							if ( !item.IsFirstInstance )
							{
								item.Description = SR.GetString( "PrintCalendarDetailsApptDescriptionRepeated" );
							}
							else if ( appt.Description == null )
							{
								item.Description = string.Empty;
							}
							else
							{
								item.Description = appt.Description;
							}

							int charactersFitted, linesFilled;
							// Measured within the remaining height, so charactersFitted and
							// linesFilled show how much of the description fits.
							Size descriptionSize = Size.Ceiling( g.MeasureString( item.Description, descFont, (SizeF)new Size( detailsWidth, sizeAvailable.Height ), sfDetails, out charactersFitted, out linesFilled ) );

							item.AppointmentDetailsHeight = descriptionSize.Height;
							item.TotalAppointmentHeight = item.AppointmentHeaderHeight + 2 + item.AppointmentDetailsHeight;

							// Not one line fits: the item is left out and, since AppointmentIndex
							// still points at it, it starts the next page.
							if ( linesFilled < 1 && item.Description.Length > 0 )
							{
								pageInfo.HasMorePagesToPrint = true;
								return;
							}

							// Only a first instance is split across pages; the rest of its
							// description is carried over.
							if ( item.IsFirstInstance && charactersFitted < item.Description.Length )
							{
								// The description is too big to fit to the current page. Break it over.
								list.Add( item );
								pageInfo.AppointmentDescriptionRemaining = item.Description.Substring( charactersFitted );
								item.Description = item.Description.Substring( 0, charactersFitted );
								pageInfo.HasMorePagesToPrint = true;
								return;
							}

							sizeAvailable.Height -= descriptionSize.Height;

							list.Add( item );

							#endregion // Description
						}
					}

					// Move on to the next date
					pageInfo.MoveIndexTo( date.AddDays( 1 ) );
					// With every appointment of the date placed, the index has moved to the next
					// date; clearing the list makes the next pass load that date's appointments.
					pageInfo.Appointments = null;
					pageInfo.AppointmentIndex = -1;
				}
				while ( sizeAvailable.Height > 0 );
			}
			finally
			{
				if ( sfTimeRange != null )
					sfTimeRange.Dispose();

				if ( sfDetails != null )
					sfDetails.Dispose();

				// Runs on every return, so the page gets the items placed so far even when a break
				// or an overflow ended it.
				this.currentPageCalendarDetails = (CalendarDetailItem[])list.ToArray( typeof(CalendarDetailItem) );
			}
		}
		#endregion // InitializeCalendarDetailsPage

		#region CalculateCalDetailsLabelAreaExtent

		/// <summary>
		/// Width of the time-range column: the widest of the all-day text and 11 sample time ranges
		/// measured in the header font, plus 20 pixels of spacing, capped at three quarters of the
		/// available width. With 600 pixels available the cap is 450.
		/// </summary>
		private int CalculateCalDetailsLabelAreaExtent( int widthAvailable, Font labelFont, Graphics g, StringFormat sf )
		{
			string allDayText = SR.GetString( "PrintCalendarDetailsApptTimeRangeAllDay" );

			string timeRangeFormat = SR.GetString( "PrintCalendarDetailsApptTimeRange" );

			string[] strings = new string[ 12 ];
			strings[ 0 ] = allDayText;

			for ( int i = 1; i < strings.Length; i++ )
			{
				// Each sample formats one date as both start and end; the dates run from day 20 to
				// day 30 of one month with the same time of day.
				DateTime dt = new DateTime( 9999, 12, 19 + i, 0, 59, 59, 999 );
				strings[ i ] = string.Format( timeRangeFormat, dt, dt );
			}

			int apptTimeRangeWidth = 0;
			
			for ( int i = 0; i < strings.Length; i++ )
			{
				if ( strings[ i ] == null )
					continue;
				
				SizeF resultSizeF = g.MeasureString( strings[ i ], labelFont, new PointF(), sf );
				Size measuredSize = Size.Ceiling( resultSizeF );
				int measuredX = measuredSize.Width;
				measuredX += 20;
				
				if ( measuredX > apptTimeRangeWidth )
					apptTimeRangeWidth = measuredX;
			}

			return Math.Min( apptTimeRangeWidth, (int)( widthAvailable * 0.75 ) );
		}
		#endregion // CalculateCalDetailsLabelAreaExtent

		#region InitializeCalendarDetailsAppointments
        
		/// <summary>
		/// Makes sure pageInfo holds the appointments of the current date. Appointments already
		/// loaded are kept so a page can resume mid-date; otherwise dates with no Day or no
		/// appointments are skipped. Returns false when the date list is used up.
		/// </summary>
		private bool InitializeCalendarDetailsAppointments( PrintPageInfo pageInfo )
		{
			if ( pageInfo.Appointments != null )
				return true;

			if ( pageInfo.DateIndex >= pageInfo.DatesToPrint.Length )
				return false;

			DateTime date = pageInfo.DatesToPrint[pageInfo.DateIndex];
			Day day = this.calendarInfo.GetDay( date, false );

			// A null day is treated the same as a day with no appointments.
			while ( day == null || day.Appointments.Count == 0 )
			{
				pageInfo.MoveIndexTo( date.AddDays( 1 ) );

                if (pageInfo.DateIndex >= pageInfo.DatesToPrint.Length)
                    return false;

				date = pageInfo.DatesToPrint[pageInfo.DateIndex];
				day  = this.calendarInfo.GetDay( date, false );
			}

			// Loads the day's appointments and starts at the first of them.
			pageInfo.Appointments = day.Appointments.All;
			pageInfo.AppointmentIndex = 0;
			return true;
		}

		/// <summary>
		/// True when this is the first date in the list or the appointment starts after the
		/// previous date; an appointment that began on or before the previous printed date counts
		/// as repeated. With dates the 3rd and 4th and an appointment starting on the 3rd, printing
		/// the 4th gives false.
		/// </summary>
		private bool IsFirstInstance( PrintPageInfo pageInfo, Appointment appt )
		{
			int previousIndex = pageInfo.DateIndex - 1;

			if ( previousIndex < 0 )
				return true;

			DateTime apptStartDate = appt.StartDateTime.Date;
			DateTime previousDate = pageInfo.DatesToPrint[ previousIndex ];

			return previousDate < apptStartDate;
		}
		#endregion // InitializeCalendarDetailsAppointments

        #region DoesDateRangeHaveActivity
        /// <summary>
        /// True as soon as any date has activity; an empty array gives false.
        /// </summary>
        private static bool DoesDateRangeHaveActivity(UltraCalendarInfo calInfo, DateTime[] dates)
        {
            foreach (DateTime date in dates)
            {
                if (calInfo.DoesDateRangeHaveActivity(date))
                    return true;
            }
            return false;
        }
        #endregion // DoesDateRangeHaveActivity
		
		#endregion // Private Methods

        #region Memo Printing

        /// <summary>
        /// Fills a memo page with one item per appointment, field by field in a fixed order: owner
        /// title, subject, location, start, end, recurrence, recurrence pattern and description.
        /// Each field's height is taken from the available height; when it runs out, an item that
        /// began the page, or any item when the break mode is None, is kept partially and the next
        /// page resumes after its last printed field, while in other break modes a later item is
        /// left out and restarts whole on the next page.
        /// </summary>
        private void InitializeMemoPage(bool calculationOnly, Size sizeAvailable)
		{
			PrintPageInfo pageInfo = this.workingPageInfo;	

			ArrayList list = new ArrayList();

			Graphics g = this.GetMeasurementGraphics();
			StringFormat sfTitle = new StringFormat(StringFormatFlags.NoWrap);
			StringFormat sfValuesAndLabels = new StringFormat(StringFormatFlags.LineLimit | StringFormatFlags.FitBlackBox);
			sfValuesAndLabels.Trimming = StringTrimming.Character;

			Font labelFont = this.printCache.MemoLabelFont; 
			Font titleFont = this.printCache.MemoTitleFont; 
			Font valueFont = this.printCache.MemoValueFont; 

			MemoBreakMode memoBreakMode = this.printDocument.MemoBreakMode;

			// AppointmentIndex only moves when an item is finished, so a page always starts with
			// the first unfinished appointment.
			for (int i = pageInfo.AppointmentIndex; i < pageInfo.Appointments.Length; i ++)
			{
				Appointment appt = pageInfo.Appointments[i];

				// The first item on a page is the one that may continue a partially printed
				// appointment, and it is kept even if it overflows.
				bool breakAtStart = list.Count == 0;

				MemoItem item = new MemoItem(appt, this);
				

				#region Determine Field to Start With
				
				MemoField firstField = MemoField.First;

				// Determine the field to start with if we're starting a partially
				// printed appointment
				if (breakAtStart)
				{
					// Fields compare as ordered enum values, so the item resumes at the field
					// after the last one printed. Description as the last field means the previous
					// appointment finished, unless part of its description is still pending.
					if (pageInfo.LastPrintedMemoField != MemoField.Description)
					{
						firstField = pageInfo.LastPrintedMemoField + 1;
					}
					else
					{
						if (pageInfo.AppointmentDescriptionRemaining != null )
							firstField = MemoField.Description;
					}
				}

				#endregion // Determine Field to Start With

				#region Calculate Label Column Width

				// The label column is the widest memo label, capped at three quarters of the
				// width; values get the rest less 5 pixels.
				int maxLabelExtent = this.CalculateMemoLabelAreaExtent( sizeAvailable.Width, labelFont, g, sfTitle );
				item.LabelColumnWidth = maxLabelExtent;

				int maxValueExtent = sizeAvailable.Width - maxLabelExtent - 5;
					
				#endregion // Calculate Label Column Width

				#region Title

				if ( firstField <= MemoField.OwnerName )
				{
					// skip the title area if its the first time we're printing this
					// appt and there is no owner name
					if ( !breakAtStart || ( appt.Owner.NameResolved != null && appt.Owner.NameResolved.Length > 0 ) )
					{
						// calculate the title height
						item.OwnerName = appt.Owner.NameResolved;
						
						// Title height is the owner name's height, or 0 for an empty name, plus 4
						// pixels.
						int titleHeight = item.OwnerName == null || item.OwnerName.Length == 0 ? 0 : Size.Ceiling( g.MeasureString( item.OwnerName, titleFont, sizeAvailable.Width, sfTitle ) ).Height;
						titleHeight += 4;
						sizeAvailable.Height -= titleHeight;

						// Both the title and the gap after it come out of the remaining height
						// before the fit is checked.
						sizeAvailable.Height -= 15; // 15 for space between blocks

						// if partially printed item, check if we have room and exit.

						if ( sizeAvailable.Height <= 0 )
						{
							// Only a later item stops here, and it is left out; the first item on
							// the page keeps going even past the bottom.
							if ( breakAtStart == false )
								break;
						}

						// Marks the title as printed so a continued item starts from the field
						// after it.
						pageInfo.LastPrintedMemoField = MemoField.First;

						item.TitleHeight = titleHeight;

						item.TotalHeight += titleHeight + 15;	// 15 for space between blocks
					}
				}
				
				#endregion // Title

				#region Subject

				// Draw Subject if present
			
				if ( firstField <= MemoField.Subject )
				{
					// A null subject prints no subject row; an empty one still prints a row.
					if ( appt.Subject != null )
					{
						item.Subject = appt.Subject;

						int subjectHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_Subject" ), maxLabelExtent, sfTitle, valueFont, item.Subject, maxValueExtent, sfValuesAndLabels );
						sizeAvailable.Height -= subjectHeight;

						// if partially printed item, check if we have room and exit.

						if ( sizeAvailable.Height <= 0 )
						{
							// Out of room: the item is kept partially when it began the page or
							// breaking is off; otherwise it is left out and Description is marked
							// so the next page starts it from its first field. The later fields
							// repeat this check.
							if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
							{
								list.Add(item);
								break;
							}
							else
							{
								pageInfo.LastPrintedMemoField = MemoField.Description;
								break;
							}
						}	
						// Recorded only after the field fits, so a resumed item starts at the
						// first field that did not.
						pageInfo.LastPrintedMemoField = MemoField.Subject;

						item.SubjectHeight = subjectHeight;

						item.TotalHeight += subjectHeight;
					}
				}
				#endregion // Subject

				#region Location

				// Draw Location if present
			
				if ( firstField <= MemoField.Location )
				{
					if ( appt.Location != null )
					{
						item.Location = appt.Location;
						int locationHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_Location" ), maxLabelExtent, sfTitle, valueFont, item.Location, maxValueExtent, sfValuesAndLabels );
						sizeAvailable.Height -= locationHeight;

						if ( sizeAvailable.Height <= 0 )
						{
							if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
							{
								list.Add(item);
								break;
							}
							else
							{
								pageInfo.LastPrintedMemoField = MemoField.Description;
								break;
							}
						}	
						pageInfo.LastPrintedMemoField = MemoField.Location;

						item.LocationHeight = locationHeight;

						item.TotalHeight += locationHeight;
					}
				}

				#endregion // Location

				#region Separator and Exit Condition Check
					
				// A 15-pixel gap follows the subject and location block only when at least one of
				// them was set.
				if ( item.Location != null ||
					 item.Subject != null )
				{
					sizeAvailable.Height -= 15; // 15 for space between blocks
					item.TotalHeight += 15;	// 15 for space between blocks

					if ( sizeAvailable.Height <= 0 ) 
					{ 
						if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
						{
							list.Add(item);
							break;
						}
						else
						{
							pageInfo.LastPrintedMemoField = MemoField.Description;
							break;
						}
					}
				}

				#endregion // Separator and Exit Condition Check

				#region Start

				// Draw Start if present
			
				if ( firstField <= MemoField.Start )
				{
					// Start and end use the standard \"f\" format, the long date with the short
					// time.
					item.Start = appt.StartDateTime.ToString( "f" );

					int startHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_Start" ), maxLabelExtent, sfTitle, valueFont, item.Start, maxValueExtent, sfValuesAndLabels );
					sizeAvailable.Height -= startHeight;
							
					if ( sizeAvailable.Height <= 0 )
					{
						if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
						{
							list.Add(item);
							break;
						}
						else
						{
							pageInfo.LastPrintedMemoField = MemoField.Description;
							break;
						}
					}	
					// Start and end always print, unlike the optional fields above.
					pageInfo.LastPrintedMemoField = MemoField.Start;

					item.StartHeight = startHeight;

					item.TotalHeight += startHeight;
				}

				#endregion // Start

				#region End

				// Draw End if present
			
				if ( firstField <= MemoField.End )
				{
					item.End = appt.EndDateTime.ToString( "f" );

					int endHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_End" ), maxLabelExtent, sfTitle, valueFont, item.End, maxValueExtent, sfValuesAndLabels );
					sizeAvailable.Height -= endHeight;

					
					if ( sizeAvailable.Height <= 0 )
					{
						if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
						{
							list.Add(item);
							break;
						}
						else
						{
							pageInfo.LastPrintedMemoField = MemoField.Description;
							break;
						}
					}	
					pageInfo.LastPrintedMemoField = MemoField.End;

					item.EndHeight = endHeight;

					item.TotalHeight += endHeight;
					
					// A 15-pixel gap separates the date block from what follows.
					sizeAvailable.Height -= 15; // 15 for space between blocks
					item.TotalHeight += 15;	// 15 for space between blocks

					if ( sizeAvailable.Height <= 0 )
					{
						if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
						{
							list.Add(item);
							break;
						}
						else
						{
							pageInfo.LastPrintedMemoField = MemoField.Description;
							break;
						}
					}	
				}

				#endregion // End

				#region Recurrence

				// The recurrence rows appear only when the calendar allows recurring appointments.
				if ( this.calendarInfo.AllowRecurringAppointments )
				{
					// Without recurrence data the field states that there is none and no pattern
					// row follows.
					if ( appt.Recurrence == null && appt.RecurringAppointmentRoot == null )
					{
						if ( firstField <= MemoField.Recurrence )
						{
							item.Recurrence = SR.GetString("PrintMemo_NoRecurrenceInformation");
							int recurrenceHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_Recurrence" ), maxLabelExtent, sfTitle, valueFont, item.Recurrence, maxValueExtent, sfValuesAndLabels );
							sizeAvailable.Height -= recurrenceHeight;
							
							if ( sizeAvailable.Height <= 0 )
							{
								if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
								{
									list.Add(item);
									break;
								}
								else
								{
									pageInfo.LastPrintedMemoField = MemoField.Description;
									break;
								}
							}	
							pageInfo.LastPrintedMemoField = MemoField.Recurrence;

							item.RecurrenceHeight = recurrenceHeight;

							item.TotalHeight += recurrenceHeight;
						}

					}
					else
					{	// it has arecurrence or is a recurring occurrence
						
						// An occurrence reads the recurrence from its root, and the root reads its
						// own.
						AppointmentRecurrence recurrence = appt.IsRecurringAppointmentRoot ? appt.Recurrence : appt.RecurringAppointmentRoot.Recurrence;

						if ( firstField <= MemoField.Recurrence )
						{
							// A frequency outside the four cases leaves Recurrence unset, and its
							// row is still measured.
							switch ( recurrence.PatternFrequency )
							{
								case RecurrencePatternFrequency.Daily:
									item.Recurrence = SR.GetString( "PrintMemo_RecurrenceDaily" );
									break;
								
								case RecurrencePatternFrequency.Weekly:
									item.Recurrence = SR.GetString( "PrintMemo_RecurrenceWeekly" );
									break;
								
								case RecurrencePatternFrequency.Monthly:
									item.Recurrence = SR.GetString( "PrintMemo_RecurrenceMonthly" );
									break;
								
								case RecurrencePatternFrequency.Yearly:
									item.Recurrence = SR.GetString( "PrintMemo_RecurrenceYearly" );
									break;
							}

							int recurrenceHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_Recurrence" ), maxLabelExtent, sfTitle, valueFont, item.Recurrence, maxValueExtent, sfValuesAndLabels );
							sizeAvailable.Height -= recurrenceHeight;
						
							if ( sizeAvailable.Height <= 0 )
							{
								if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
								{
									list.Add(item);
									break;
								}
								else
								{
									pageInfo.LastPrintedMemoField = MemoField.Description;
									break;
								}
							}	
							pageInfo.LastPrintedMemoField = MemoField.Recurrence;

							item.RecurrenceHeight = recurrenceHeight;

							item.TotalHeight += recurrenceHeight;
						}

						if ( firstField <= MemoField.RecurrencePattern )
						{
							// The pattern text is built from the occurrence's original start date
							// and the recurrence settings.
							item.RecurrencePattern = this.GenerateRecurrencePatternDescription( appt.OriginalStartDateTime, recurrence );
							
							int recurrencePatternHeight = this.CalculateMemoFieldHeight( g, labelFont, SR.GetString( "PrintMemoLabel_RecurrencePattern" ), maxLabelExtent, sfTitle, valueFont, item.RecurrencePattern, maxValueExtent, sfValuesAndLabels );
							sizeAvailable.Height -= recurrencePatternHeight;

							if ( sizeAvailable.Height <= 0 )
							{
								if ( breakAtStart == true || memoBreakMode == MemoBreakMode.None )
								{
									list.Add(item);
									break;
								}
								else
								{
									pageInfo.LastPrintedMemoField = MemoField.Description;
									break;
								}
							}	
							pageInfo.LastPrintedMemoField = MemoField.RecurrencePattern;

							item.RecurrencePatternHeight = recurrencePatternHeight;

							item.TotalHeight += recurrencePatternHeight;
						}
					}

					// A 15-pixel gap follows the recurrence block whenever recurrence rows are
					// enabled.
					sizeAvailable.Height -= 15; // 15 for space between blocks
					item.TotalHeight += 15;	// 15 for space between blocks

					// Unlike the field checks above, this one keeps the item regardless of break
					// mode or position on the page.
					if ( sizeAvailable.Height <= 0 )
					{
						list.Add(item);
						break;
					}
					
				} // if ( this.calendarInfo.AllowRecurringAppointments )
				

				#endregion // Recurrence

				#region Description

				// The description prints only when the appointment has a non-empty one, continuing
				// from any remainder carried over from the previous page.
				if ( firstField <= MemoField.Description && appt.Description != null && appt.Description.Length > 0)
				{
					if ( pageInfo.AppointmentDescriptionRemaining != null )
					{
						item.Description = pageInfo.AppointmentDescriptionRemaining;
					}
					else
					{
						item.Description = appt.Description;
					}
					
					int charactersFitted, linesFilled;
					// Measured against the whole remaining area, width and height, with the value
					// font.
					SizeF resultSizeF = g.MeasureString( item.Description, valueFont, (SizeF)sizeAvailable, sfValuesAndLabels, out charactersFitted, out linesFilled );
					Size descriptionSizeFitToAvailableArea = Size.Ceiling( resultSizeF );

					item.DescriptionHeight = descriptionSizeFitToAvailableArea.Height;

					// Whole-item breaking: a later item whose description does not fit is left out
					// and restarts on the next page.
					if ( breakAtStart == false  && memoBreakMode == MemoBreakMode.BreakAfterWholeItem )
					{					
						if ( charactersFitted < item.Description.Length )
						{
							pageInfo.LastPrintedMemoField = MemoField.Description;
							break;
						}
					}

					// Not one line fits: keep the whole text for the next page and leave the item
					// off this page.
					if ( linesFilled < 1 && item.Description.Length > 0 )
					{
						pageInfo.AppointmentDescriptionRemaining = item.Description;
						item.Description = null;
						item.DescriptionHeight = 0;
						break;
					}

					// Split the text at the fitted character count and carry the rest to the next
					// page.
					if ( charactersFitted < item.Description.Length )
					{ // The Description is too big to fit to the current page. Break it over.
						pageInfo.AppointmentDescriptionRemaining = item.Description.Substring( charactersFitted );
						item.Description = item.Description.Substring( 0, charactersFitted );
						item.TotalHeight += descriptionSizeFitToAvailableArea.Height;

						list.Add(item);
						pageInfo.LastPrintedMemoField = MemoField.Description;
						break;
					}
					else
					{
						// The whole description fit, so nothing is pending for the next page.
						pageInfo.AppointmentDescriptionRemaining = null;							
						item.TotalHeight += descriptionSizeFitToAvailableArea.Height;
						sizeAvailable.Height -= descriptionSizeFitToAvailableArea.Height;
						pageInfo.LastPrintedMemoField = MemoField.Description;
					}
				}

				#endregion // Description

				#region Finalize Item
					
				// Add the item to the list
				list.Add(item);
				// Marking Description with no remainder tells the next item to start at its first
				// field.
				pageInfo.LastPrintedMemoField = MemoField.Description;
				// Only a finished item advances the appointment index.
				pageInfo.AppointmentIndex ++;

				// A 15-pixel gap separates appointments; a page with no height left after it ends
				// here.
				sizeAvailable.Height -= 15; // 15 for space between appts

				// The memo break mode is set to after each item so bail out now.
				if ( memoBreakMode == MemoBreakMode.BreakAfterEachItem )
					break;

				// Bail out if we don't have any room for another item
				if ( sizeAvailable.Height <= 0 )
					break; 

				#endregion // Finalize Item
			}

			// Published for the page renderer even when the loop ended after a partial item.
			this.currentPageMemoItems = (MemoItem[])list.ToArray(typeof(MemoItem));

			// More pages remain while unfinished appointments are left.
			pageInfo.HasMorePagesToPrint = pageInfo.AppointmentIndex < pageInfo.Appointments.Length;

			sfTitle.Dispose();
			sfValuesAndLabels.Dispose();
		}
	
		/// <summary>
		/// Row height of one labelled field: the taller of the label wrapped to the label column
		/// and the value wrapped to the value column.
		/// </summary>
		private int CalculateMemoFieldHeight( Graphics g, Font labelFont, string label,  int maxLabelExtent, StringFormat sfLabel, Font valueFont, string value, int maxValueExtent, StringFormat sfValue )
		{
			// properties for other print routines
			SizeF labelSizeFitToAvailableArea = g.MeasureString( label, labelFont, maxLabelExtent, sfLabel );
			int labelHeight = Size.Ceiling( labelSizeFitToAvailableArea ).Height;
								
			SizeF valueSizeFitToAvailableArea = g.MeasureString( value, valueFont, maxValueExtent, sfValue );
			int valueHeight = Size.Ceiling( valueSizeFitToAvailableArea ).Height;

			return Math.Max( labelHeight, valueHeight );
		}
		
		/// <summary>
		/// Widest of the six field labels in the label font, capped at three quarters of the
		/// available width; with 400 pixels available the cap is 300.
		/// </summary>
		private int CalculateMemoLabelAreaExtent( int widthAvailable, Font memoLabelFont, Graphics g, StringFormat sf )
		{
			string[] labels = new string[6]
				{
					SR.GetString( "PrintMemoLabel_Subject" ), SR.GetString( "PrintMemoLabel_Location" ), 
					SR.GetString( "PrintMemoLabel_Start" ),	SR.GetString( "PrintMemoLabel_End" ), 
					SR.GetString( "PrintMemoLabel_Recurrence" ),
					SR.GetString( "PrintMemoLabel_RecurrencePattern" ) 
				};

			int maxX = 0;
			
			for ( int i = 0; i < labels.Length; i++ )
			{
				if ( labels[ i ] == null )
					continue;

				SizeF resultSizeF = g.MeasureString( labels[ i ], memoLabelFont, new PointF(), sf );
				Size measuredSize = Size.Ceiling( resultSizeF );
				int measuredWidth = measuredSize.Width;
				
				if ( measuredWidth > maxX )
					maxX = measuredWidth;
			}

			return Math.Min( maxX, (int)( widthAvailable * 0.75 ) );			
		}
	

		/// <summary>
		/// Builds an English sentence for a recurrence from its frequency, interval, days and the
		/// occurrence's time window. The start is the given date at the recurrence's time of day,
		/// and the end adds the occurrence duration. Durations are sorted by minutes: 0 means a
		/// point in time, 1440 a day and 10080 a week, and an occurrence starting at midnight and
		/// lasting 0 or 1440 minutes prints without times.
		/// </summary>
		private string GenerateRecurrencePatternDescription(DateTime date, AppointmentRecurrence recurrence)
		{
			#region Initialization

			TimeSpan originalTimeOfDay		= recurrence.OccurrenceStartTime.TimeOfDay;
			TimeSpan recurrenceDuration		= recurrence.OccurrenceDuration;
			int totalMinuteRecurrenceDuration = (int)recurrenceDuration.TotalMinutes;
		
			int	patternInterval				= recurrence.PatternInterval;
			
			int patternDayOfMonth			= recurrence.PatternDayOfMonth;
			int patternMonthOfYear			= recurrence.PatternMonthOfYear;
			
			RecurrencePatternOccurrenceOfDayInMonth	patternOccurrenceOfDayInMonth	= recurrence.PatternOccurrenceOfDayInMonth;
			RecurrencePatternDaysOfWeek				patternDaysOfWeek				= recurrence.PatternDaysOfWeek;

			DateTime start = date.Date + originalTimeOfDay;
			DateTime end   = start + recurrenceDuration;
			// True when the occurrence starts at midnight, which together with a 0 or 1440-minute
			// duration marks an all-day occurrence.
			bool zeroTimeCheck = originalTimeOfDay == TimeSpan.Zero;

			#endregion // Initialization

			switch(recurrence.PatternFrequency)
			{
				case RecurrencePatternFrequency.Daily:
					switch(recurrence.PatternDaysOfWeek)
					{
						// Weekday patterns ignore the interval and describe only the time window.
						case RecurrencePatternDaysOfWeek.AllWeekdays:
							if ( zeroTimeCheck )
							{
								if ( totalMinuteRecurrenceDuration == 0 || totalMinuteRecurrenceDuration == 1440 )
									return "every weekday";

								return string.Format( string.Format( "every weekday from {0:t} to {1:t}", start, end ) );
							}

							if ( totalMinuteRecurrenceDuration == 0 )
								return string.Format( "every weekday at {0:t}", start );

							if ( totalMinuteRecurrenceDuration == 1440 )
								return string.Format( "every weekday from {0:t} for 1 day", start );

							return string.Format( "every weekday from {0:t} to {1:t}", start, end );
						
						// Example: interval 2, start 09:00 and 90 minutes is neither a whole week
						// nor whole days, so the text is every 2 days from the start to 10:30,
						// both in short time format.
						case RecurrencePatternDaysOfWeek.All:
							if ( zeroTimeCheck && (totalMinuteRecurrenceDuration == 0 || totalMinuteRecurrenceDuration == 1440 ) )
							{
								if ( patternInterval == 1 )
									return "every day";
								return string.Format( "every {0} days", patternInterval );
							}

							if ( totalMinuteRecurrenceDuration == 0 )
							{
								if ( patternInterval == 1 )
									return string.Format( "every day at {0:t}", start);
								return string.Format( "every {0} days at {1:t}", patternInterval, start );
							}

							// A duration of whole weeks is stated in weeks; this check comes first
							// because whole weeks are also whole days.
							if ( totalMinuteRecurrenceDuration % 10080 == 0 )
							{
								int weeks = totalMinuteRecurrenceDuration / 10080;
								if ( weeks == 1 )
									return string.Format( "every {0} days from {1:t} for 1 week", patternInterval, start );
								return string.Format( "every {0} days from {1:t} for {2} weeks", patternInterval, start, weeks );
							}
							else if ( totalMinuteRecurrenceDuration % 1440 == 0 )
							{
								if ( patternInterval == 1 )
									return string.Format( "every day from {0:t} for 1 day", start );
								
								int days = totalMinuteRecurrenceDuration/1440;
								if ( days == 1 )
									return string.Format("every {0} days from {1:t} for 1 day", patternInterval, start );
								return string.Format( "every {0} days from {1:t} for {2} days", patternInterval, start, days  );
							}
							else
							{
								if ( patternInterval == 1 )
									return string.Format( "every day from {0:t} to {1:t}", start, end );								
								return string.Format( "every {0} days from {1:t} to {2:t}", patternInterval, start, end );
							}
					}
					// Daily patterns with any other day set fall through to the empty string at
					// the end.
					break;
				
				case RecurrencePatternFrequency.Weekly:
				{
					// The selected days become a list such as \"A and B\" or \"A, B, and C\".
					string dayOfWeekList = this.GenerateRecurrenceDayOfWeekList( patternDaysOfWeek );

					// An all-day weekly pattern reads as every plus the day list, or every N weeks
					// on the day list.
					if ( zeroTimeCheck && ( totalMinuteRecurrenceDuration == 0 || totalMinuteRecurrenceDuration == 1440 ) )
					{
						if ( patternInterval == 1 )
							return string.Format( "every {0}", dayOfWeekList );
						return string.Format( "every {0} weeks on {1}", patternInterval, dayOfWeekList );
					}

					if ( totalMinuteRecurrenceDuration == 0 )
					{
						if ( patternInterval == 1)
							return string.Format( "every {0} at {1:t}", dayOfWeekList, start );
						return string.Format( "every {0} weeks on {1} at {2:t}", patternInterval, dayOfWeekList, start ); 
					}

					if ( totalMinuteRecurrenceDuration % 10080 == 0 )
					{
						int weeks = totalMinuteRecurrenceDuration / 10080;
						if ( patternInterval == 1 && weeks == 1 )
							return string.Format( "every {0} from {1:t} for 1 week", dayOfWeekList, start );
						if ( patternInterval == 1 )
							return string.Format( "every {0} from {1:t} for {2} weeks", dayOfWeekList, start, weeks );

						if ( weeks == 1 )
							return string.Format( "every {0} weeks on {1} from {2:t} for 1 week", patternInterval, dayOfWeekList, start );
						return string.Format( "every {0} weeks on {1} from {2:t} for {3} weeks", patternInterval, dayOfWeekList, start, weeks );
					}
					else if ( totalMinuteRecurrenceDuration % 1440 == 0 )
					{
						int days = totalMinuteRecurrenceDuration / 1440;

						if ( days == 1 && patternInterval == 1 )
							return string.Format( "every {0} from {1:t} for 1 day", dayOfWeekList, start );

						if ( days == 1 )
						{
							return string.Format( "every {0} weeks on {1} from {2:t} for 1 day", patternInterval, dayOfWeekList, start );
						}

						if ( patternInterval == 1 )
							return string.Format( "every {0} from {1:t} for {2} days", dayOfWeekList, start, days );
						return string.Format( "every {0} weeks on {1} from {2:t} for {3} days", patternInterval, dayOfWeekList, start, days );
					}
					else
					{
						// Over a day but not whole days, the duration is given in minutes; e.g.
						// 1500 minutes prints for 1500 minutes.
						if ( patternInterval == 1 && totalMinuteRecurrenceDuration > 1440  )
							return string.Format( "every {0} from {1:t} for {2} minutes", dayOfWeekList, start, totalMinuteRecurrenceDuration );

						if ( patternInterval == 1 )
							return string.Format( "every {0} from {1:t} to {2:t}", dayOfWeekList, start, end );
						
						
						if ( totalMinuteRecurrenceDuration > 1440 )
							return string.Format( "every {0} weeks on {1} from {2:t} for {3} minutes", patternInterval, dayOfWeekList, start, totalMinuteRecurrenceDuration );
						
						return string.Format( "every {0} weeks on {1} from {2:t} to {3:t}", patternInterval, dayOfWeekList, start, end );
					}
				}
				case RecurrencePatternFrequency.Monthly:
				{
					// Monthly by day number: \"day N of every M months\", followed by the time
					// window as for the other frequencies.
					if ( recurrence.PatternType == RecurrencePatternType.Monthly )
					{
						#region Monthly
						if ( zeroTimeCheck && ( totalMinuteRecurrenceDuration == 0 || totalMinuteRecurrenceDuration == 1440 ) )
						{
							if ( patternInterval == 1 )
								return string.Format( "day {0} of every 1 month", patternDayOfMonth );
							return string.Format( "day {0} of every {1} months", patternDayOfMonth, patternInterval );
						}
	
						if ( totalMinuteRecurrenceDuration == 0 )
						{
							if ( patternInterval == 1 )
								return string.Format( "day {0} of every 1 month at {1:t}", patternDayOfMonth, start );
							return string.Format( "day {0} of every {1} months at {2:t}", patternDayOfMonth, patternInterval, start );
						}

						if ( totalMinuteRecurrenceDuration % 1440 == 0 )
						{
							int days = totalMinuteRecurrenceDuration/1440;
							
							if ( days == 1 )
							{
								if ( patternInterval == 1 )
									return string.Format( "day {0} of every 1 month from {1:t} for 1 day", patternDayOfMonth, start );
								return string.Format( "day {0} of every {1} months from {2:t} for 1 day", patternDayOfMonth, patternInterval, start );
							}

							if ( patternInterval == 1 )
								return string.Format( "day {0} of every 1 month from {1:t} for {2} days", patternDayOfMonth, start, days );
							return string.Format( "day {0} of every {1} months from {2:t} for {3} days", patternDayOfMonth, patternInterval, start, days );
						}
						else
						{
							if ( patternInterval == 1 && totalMinuteRecurrenceDuration > 1440 )
								return string.Format( "day {0} of every 1 month from {1:t} for {2} minutes", patternDayOfMonth, start, totalMinuteRecurrenceDuration );

							if ( patternInterval == 1  )
								return string.Format( "day {0} of every 1 month from {1:t} to {2:t}", patternDayOfMonth, start, end );

							if ( totalMinuteRecurrenceDuration > 1440 )
								return string.Format( "day {0} of every {1} months from {2:t} for {3} minutes", patternDayOfMonth, patternInterval, start, totalMinuteRecurrenceDuration );
						
							return string.Format( "day {0} of every {1} months from {2:t} to {3:t}", patternDayOfMonth, patternInterval, start, end ); 
						}
						#endregion // Monthly
					} // if Monthly
					else
					{
						#region Monthly
						// Otherwise by ordinal weekday: an ordinal, a day kind or day list, then
						// the month interval, e.g. \"the second weekday of every 1 month\". An
						// ordinal outside first to last gives an empty string.
						StringBuilder sb = new StringBuilder();

						switch( patternOccurrenceOfDayInMonth )
						{
							case RecurrencePatternOccurrenceOfDayInMonth.First:
								sb.Append("the first");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Second:
								sb.Append("the second");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Third:
								sb.Append("the third");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
								sb.Append("the fourth");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Last:
								sb.Append("the last");			
								break;

							default:
								return string.Empty;
						}

						sb.Append(' ');

						// Weekday and weekend sets and all days have their own words; any other
						// set lists the day names.
						switch(patternDaysOfWeek)
						{
							case RecurrencePatternDaysOfWeek.AllWeekdays:
								sb.Append("weekday");
								break;
							case RecurrencePatternDaysOfWeek.AllWeekendDays:
								sb.Append("weekend day");
								break;
							case RecurrencePatternDaysOfWeek.All:
								sb.Append("day");
								break;
							default:
								sb.Append(this.GenerateRecurrenceDayOfWeekList(patternDaysOfWeek));
								break;
						}

						if (patternInterval == 1)
						{
							sb.Append(" of every 1 month");
						}
						else
						{
							sb.AppendFormat(" of every {0} months", patternInterval);
						}

						// No Time settings are applied, or time is 00:00 - 23:59 (one day)
						if ( !zeroTimeCheck || 
							 totalMinuteRecurrenceDuration != 0 && totalMinuteRecurrenceDuration != 1440 )
						{
							// Times are appended here only when the occurrence is not all-day.
							if ( totalMinuteRecurrenceDuration == 0 )
								sb.AppendFormat( " at {0:t}", start );
							else if ( totalMinuteRecurrenceDuration % 10080 == 0 )
							{
								int weeks = totalMinuteRecurrenceDuration / 10080;
								if ( weeks == 1 )
									sb.AppendFormat( " from {0:t} for 1 week", start );
								else
									sb.AppendFormat( " from {0:t} for {1} weeks", start, weeks );
							}
							else if ( totalMinuteRecurrenceDuration % 1440 == 0 )
							{
								int days = totalMinuteRecurrenceDuration/1440;

								if ( days == 1 )
									sb.AppendFormat(" from {0:t} for 1 day", start);
								else
									sb.AppendFormat(" from {0:t} for {1} days", start, days );
							}
							else
							{
								if ( totalMinuteRecurrenceDuration > 1440 )
									sb.AppendFormat(" from {0:t} for {1} minutes", start, totalMinuteRecurrenceDuration);								
								else
									sb.AppendFormat(" from {0:t} to {1:t}", start, end );
							}
						}

						return sb.ToString();
						#endregion // Monthly
					}
				}
				case RecurrencePatternFrequency.Yearly:
				{
					// Yearly patterns name the month from the calendar's month descriptions,
					// indexed by the pattern's month of year.
					string ofMonthYear = this.calendarInfo.MonthsOfYear[ patternMonthOfYear ].LongDescriptionResolved;

					// By date: \"every MonthName N\", followed by the time window.
					if ( recurrence.PatternType == RecurrencePatternType.Monthly )
					{
						#region Monthly

						if ( zeroTimeCheck && ( totalMinuteRecurrenceDuration == 0 || totalMinuteRecurrenceDuration == 1440 ) )
						{
							return string.Format( "every {0} {1}", ofMonthYear, patternDayOfMonth );
						}
	
						if ( totalMinuteRecurrenceDuration == 0 )
						{
							return string.Format( "every {0} {1} at {2:t}", ofMonthYear, patternDayOfMonth, start );
						}

						if ( totalMinuteRecurrenceDuration % 10080 == 0 )
						{
							int weeks = totalMinuteRecurrenceDuration / 10080;
							
							if ( weeks == 1 )
								return string.Format( "every {0} {1} from {2:t} for 1 week", ofMonthYear, patternDayOfMonth, start );							
							return string.Format( "every {0} {1} from {2:t} for {3} weeks", ofMonthYear, patternDayOfMonth, start, weeks );
						}
						else if ( totalMinuteRecurrenceDuration % 1440 == 0 )
						{
							int days = totalMinuteRecurrenceDuration/1440;
							
							if ( days == 1 )
								return string.Format( "every {0} {1} from {2:t} for 1 day", ofMonthYear, patternDayOfMonth, start );
							return string.Format( "every {0} {1} from {2:t} for {3} days", ofMonthYear, patternDayOfMonth, start, days );
						}
						else
						{
							if ( totalMinuteRecurrenceDuration > 1440 )
								return string.Format( "every {0} {1} from {2:t} for {3} minutes", ofMonthYear, patternDayOfMonth, start, totalMinuteRecurrenceDuration );
						
							return string.Format( "every {0} {1} from {2:t} to {3:t}", ofMonthYear, patternDayOfMonth, start, end ); 
						}
						#endregion // Monthly
					} // if Monthly
					else
					{
						#region Monthly
						StringBuilder sb = new StringBuilder();

						switch( patternOccurrenceOfDayInMonth )
						{
							case RecurrencePatternOccurrenceOfDayInMonth.First:
								sb.Append("the first");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Second:
								sb.Append("the second");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Third:
								sb.Append("the third");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
								sb.Append("the fourth");
								break;

							case RecurrencePatternOccurrenceOfDayInMonth.Last:
								sb.Append("the last");			
								break;

							default:
								return string.Empty;
						}

						sb.Append(' ');

						switch(patternDaysOfWeek)
						{
							case RecurrencePatternDaysOfWeek.AllWeekdays:
								sb.Append("weekday");
								break;
							case RecurrencePatternDaysOfWeek.AllWeekendDays:
								sb.Append("weekend day");
								break;
							case RecurrencePatternDaysOfWeek.All:
								sb.Append("day");
								break;
							default:
								sb.Append(this.GenerateRecurrenceDayOfWeekList(patternDaysOfWeek));
								break;
						}

						// By ordinal weekday, the month name replaces the month interval, e.g.
						// \"the last weekday of\" plus the month name.
						sb.AppendFormat(" of {0}", ofMonthYear );

						// No Time settings are applied, or time is 00:00 - 23:59 (one day)
						if ( !zeroTimeCheck || 
							 totalMinuteRecurrenceDuration != 0 && totalMinuteRecurrenceDuration != 1440 )
						{
							if ( totalMinuteRecurrenceDuration == 0 )
								sb.AppendFormat( " at {0:t}", start );
							else if ( totalMinuteRecurrenceDuration % 10080 == 0 )
							{
								int weeks = totalMinuteRecurrenceDuration / 10080;
								if ( weeks == 1 )
									sb.AppendFormat( " from {0:t} for 1 week", start );
								else
									sb.AppendFormat( " from {0:t} for {1} weeks", start, weeks );
							}
							else if ( totalMinuteRecurrenceDuration % 1440 == 0 )
							{
								int days = totalMinuteRecurrenceDuration/1440;

								if ( days == 1 )
									sb.AppendFormat(" from {0:t} for 1 day", start);
								else
									sb.AppendFormat(" from {0:t} for {1} days", start, days );
							}
							else
							{
								if ( totalMinuteRecurrenceDuration > 1440 )
									sb.AppendFormat(" from {0:t} for {1} minutes", start, totalMinuteRecurrenceDuration);								
								else
									sb.AppendFormat(" from {0:t} to {1:t}", start, end );
							}
						}

						return sb.ToString();
						#endregion // Monthly
					}
				}
			} // switch(recurrence.PatternFrequency)
			
			// Any frequency not handled gives an empty string.
			return string.Empty;
		}
		
		/// <summary>
		/// Joins the names of the days set in the flag value: bit 2^i is matched with (DayOfWeek)i
		/// and named from the calendar's long descriptions. Two days join with \" and \"; three or
		/// more use commas with \", and \" before the last, e.g. A, B, and C. No set days give an
		/// empty string.
		/// </summary>
		private string GenerateRecurrenceDayOfWeekList(RecurrencePatternDaysOfWeek daysOfWeek)
		{
			UltraCalendarInfo calInfo = this.calendarInfo;

			StringBuilder sb = new StringBuilder();
			int enabledDayCount = 0, daysHandled = 0;

			// The first pass counts the set days so the second pass knows which separator goes
			// before the last one.
			for ( int i = 0; i < 7; i++ )
			{
				RecurrencePatternDaysOfWeek day = (RecurrencePatternDaysOfWeek)(int)Math.Pow( 2, i );

				if ( ( daysOfWeek & day ) != 0 )
					enabledDayCount++;
			}

			for ( int i = 0; i < 7; i++)
			{
				RecurrencePatternDaysOfWeek day = (RecurrencePatternDaysOfWeek)(int)Math.Pow( 2, i );
			
				if ( ( daysOfWeek & day ) != 0 )
				{
					if ( daysHandled > 0 )
					{
						// With exactly two days no comma is used; otherwise the separator before
						// the last day carries \"and\".
						if ( enabledDayCount == 2 )
						{
							sb.Append( " and " );
						}
						else
						{
							if ( enabledDayCount - 1 == daysHandled )
							{
								sb.Append( ", and " );
							}
							else
							{
								sb.Append( ", " );
							}
						}
					}

					sb.Append( calInfo.DaysOfWeek[(DayOfWeek)i].LongDescriptionResolved );
					daysHandled++;
				}
			}

			return sb.ToString();
		}

		#endregion // Memo Printing

        #region IDisposable Members
        /// <summary>
        /// Disposal releases the same state as EndPrint.
        /// </summary>
        protected override void OnDispose()
        {
			this.FreeState();
        }
		#endregion //IDisposable Members

		#region PrintCache

		/// <summary>
		/// Holds one print job's hosted controls, measurement Graphics and resolved fonts. It
		/// creates each lazily, listens to the document's property changes to mark fonts dirty, and
		/// on disposal unhooks the listener and disposes everything it created.
		/// </summary>
		internal class PrintCache : DisposableObject
		{
			#region Member Variables

			private UltraDayView						dayView				 = null;
			private UltraWeekView						weekView			 = null;
			private UltraMonthViewSingle				monthViewSingle		 = null;
			private UltraMonthViewMulti					monthViewMulti		 = null;
			private UltraMonthViewMulti					monthViewMultiDateHeader = null;
			private UltraSchedulePrintControl			printControl		 = null;
			private UltraSchedulePrintDocument			printDocument		 = null;	
			private Graphics							measurementGraphics  = null;
			private PrintManager						printManager = null;

			/// <summary>
			/// Every font starts dirty so its first read resolves it; a change notification sets
			/// the matching flag again.
			/// </summary>
			private bool								isDateCaptionFontDirty		= true,
														isDayCaptionFontDirty		= true,
														isBaseFontDirty				= true,
														isNoteFontDirty				= true,
														isCalDetailHeaderFontDirty  = true,
														isCalDetailDescFontDirty	= true,
														isMemoTitleFontDirty		= true,
														isMemoValueFontDirty		= true,
														isMemoLabelFontDirty		= true;

			/// <summary>
			/// A null field means no font data was resolved, and the base font is used instead.
			/// </summary>
			private Font								dateCaptionFont				= null,
														dayCaptionFont				= null,
														baseFont					= null,
														noteFont					= null,
														calDetailHeaderFont			= null,
														calDetailDescFont			= null,
														memoTitleFont				= null,
														memoLabelFont				= null,
														memoValueFont				= null;
			#endregion // Member Variables
    
			#region Constructor
			
			/// <summary>
			/// Subscribes to the document's changes; OnDispose removes the same handler.
			/// </summary>
			internal PrintCache( PrintManager printManager )
			{
				this.printManager = printManager;
				this.printDocument = printManager.printDocument;
				this.printDocument.PropertyChanged += new PropertyChangedEventHandler( this.OnPrintDocumentChanged );
			}
			#endregion // Constructor

			#region Properties
			
			#region Private

			private Font DefaultFont
			{
				get
				{
					return Control.DefaultFont;
				}
			}
			#endregion // Private

			#region Internal

			#region Controls Fonts

			#region BaseFont
			/// <summary>
			/// Resolves the page body appearance's font and falls back to Control.DefaultFont. The
			/// previous font is disposed before rebuilding, so a font handed out earlier must not
			/// be used after a change.
			/// </summary>
			internal Font BaseFont
			{
				get
				{
					if ( this.isBaseFontDirty )
					{
						this.isBaseFontDirty = false;

						this.DisposeFont( ref this.baseFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

                        this.printDocument.ResolvePageBodyAppearance(ref appData, ref requestFlags);

						if ( appData.HasFontData )
							this.baseFont = appData.CreateFont( DefaultFont );
					}

					return baseFont != null ? baseFont : DefaultFont;
				}
			}
			#endregion // BaseFont

			#region DateCaptionFont
			/// <summary>
			/// Resolved from the date header area appearance on top of the base font, falling back
			/// to the base font. The fonts below follow the same pattern, each with its own
			/// appearance.
			/// </summary>
			internal Font DateCaptionFont
			{
				get
				{
					if ( this.isDateCaptionFontDirty )
					{
						this.isDateCaptionFontDirty = false;

						this.DisposeFont( ref this.dateCaptionFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveDateHeaderAreaAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData == true )
						{
							this.dateCaptionFont = appData.CreateFont( this.BaseFont );
						}
						else
						{
							this.dateCaptionFont = null;
						}
					}

					return this.dateCaptionFont == null ? this.BaseFont : this.dateCaptionFont;
				}

			}
			#endregion // DateCaptionFont

			#region DayCaptionFont
			/// <summary>
			/// Font of the day captions in the date header, from the date header day appearance.
			/// </summary>
			internal Font DayCaptionFont
			{
				get
				{
					if ( this.isDayCaptionFontDirty )
					{
						this.isDayCaptionFontDirty = false;

						this.DisposeFont( ref this.dayCaptionFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;
						
						this.printDocument.ResolveDateHeaderDayAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData == true )
						{
							this.dayCaptionFont = appData.CreateFont( this.BaseFont );
						}
						else
						{
							this.dayCaptionFont = null;
						}
					}

					return this.dayCaptionFont == null ? this.BaseFont : this.dayCaptionFont;
				}
			}
			#endregion // DayCaptionFont

			#region NoteFont
			/// <summary>
			/// Font of the notes areas, from the note appearance resolved without a specific note.
			/// </summary>
			internal Font NoteFont
			{
				get
				{
					if ( this.isNoteFontDirty )
					{
						this.isNoteFontDirty = false;

						this.DisposeFont( ref this.noteFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveNoteAppearance( null, ref appData, ref requestFlags );

						if ( appData.HasFontData == true )
						{
							this.noteFont = appData.CreateFont( this.BaseFont );
						}
						else
						{
							this.noteFont = null;
						}
					}

					return this.noteFont == null ? this.BaseFont : this.noteFont;
				}
			}
			#endregion // NoteFont
			#endregion // Controls Fonts

			#region Calendar Detail Fonts

			#region CalDetailHeaderFont
			/// <summary>
			/// Font of each calendar-details header row, used to measure the time range and the
			/// subject and location.
			/// </summary>
			internal Font CalDetailHeaderFont
			{
				get
				{
					if ( this.isCalDetailHeaderFontDirty )
					{
						this.isCalDetailHeaderFontDirty = false;

						this.DisposeFont( ref this.calDetailHeaderFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveCalDetailApptHeaderAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData )
							this.calDetailHeaderFont = appData.CreateFont( this.BaseFont );
						else
							this.calDetailHeaderFont = null;
					}

					return this.calDetailHeaderFont == null ? this.BaseFont : this.calDetailHeaderFont;
				}
			}
			#endregion // CalDetailHeaderFont

			#region CalDetailDescFont
			/// <summary>
			/// Font of calendar-details descriptions, used to measure how much of a description
			/// fits.
			/// </summary>
			internal Font CalDetailDescFont
			{
				get
				{
					if ( this.isCalDetailDescFontDirty )
					{
						this.isCalDetailDescFontDirty = false;

						this.DisposeFont( ref this.calDetailDescFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveCalDetailApptDescAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData )
							this.calDetailDescFont = appData.CreateFont( this.BaseFont );
						else
							this.calDetailDescFont = null;
					}

					return this.calDetailDescFont == null ? this.BaseFont : this.calDetailDescFont;
				}
			}
			#endregion // CalDetailDescFont

			#endregion // Calendar Detail Fonts

			#region Memo Fonts

			#region MemoLabelFont

			/// <summary>
			/// Font of the memo field labels, used to size the label column and label rows.
			/// </summary>
			internal Font MemoLabelFont
			{
				get
				{
					if ( this.isMemoLabelFontDirty )
					{
						this.isMemoLabelFontDirty = false;

						this.DisposeFont( ref this.memoLabelFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveMemoFieldLabelAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData == true )
						{
							this.memoLabelFont = appData.CreateFont( this.BaseFont );
						}
						else
						{
							this.memoLabelFont = null;
						}
					}

					return this.memoLabelFont == null ? this.BaseFont : this.memoLabelFont;
				}
			}
			#endregion // MemoLabelFont

			#region MemoValueFont

			internal Font MemoValueFont
			{
				get
				{
					if ( this.isMemoValueFontDirty )
					{
						this.isMemoValueFontDirty = false;

						this.DisposeFont( ref this.memoValueFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveMemoFieldValueAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData == true )
						{
							this.memoValueFont = appData.CreateFont( this.BaseFont );
						}
						else
						{
							this.memoValueFont = null;
						}
					}

					return this.memoValueFont == null ? this.BaseFont : this.memoValueFont;
				}
			}
			#endregion // MemoValueFont

			#region MemoTitleFont

			internal Font MemoTitleFont
			{
				get
				{
					if ( this.isMemoTitleFontDirty )
					{
						this.isMemoTitleFontDirty = false;

						this.DisposeFont( ref this.memoTitleFont );

						AppearanceData appData = new AppearanceData();
						AppearancePropFlags requestFlags = AppearancePropFlags.FontData;

						this.printDocument.ResolveMemoTitleAppearance( ref appData, ref requestFlags );

						if ( appData.HasFontData == true )
						{
							this.memoTitleFont = appData.CreateFont( this.BaseFont );
						}
						else
						{
							this.memoTitleFont = null;
						}
					}

					return this.memoTitleFont == null ? this.BaseFont : this.memoTitleFont;
				}
			}
			#endregion // MemoTitleFont

			#endregion // Memo Fonts

			#region Internal Schedule Controls

			#region PrintControl

			/// <summary>
			/// The print control hosts every schedule control; creating it also applies the base
			/// font and white background through the manager.
			/// </summary>
			internal UltraSchedulePrintControl PrintControl
			{
				get
				{
					this.VerifyNotDisposed();

					if ( this.printControl == null )
					{
						this.printControl = new UltraSchedulePrintControl( this.printDocument );
						this.printManager.OnControlCreated( this.printControl );
					}
					return this.printControl;
				}
			}
			#endregion // PrintControl

			#region DayView

			/// <summary>
			/// Each view is created on first read and added to the print control through
			/// OnScheduleControlCreatedHelper, which also lets the manager capture its settings.
			/// </summary>
			internal UltraDayView DayView
			{
				get
				{
					this.VerifyNotDisposed();

					if ( this.dayView == null )
					{
						this.dayView = new UltraDayView();

						this.OnScheduleControlCreatedHelper( this.dayView );
					}
					return this.dayView;
				}
			}
			#endregion // DayView

			#region WeekView

			internal UltraWeekView WeekView
			{
				get
				{
					this.VerifyNotDisposed();

					if ( this.weekView == null )
					{
						this.weekView = new UltraWeekView();

						this.OnScheduleControlCreatedHelper( this.weekView );
					}
					return this.weekView;
				}
			}
			#endregion // WeekView

			#region MonthViewSingle

			internal UltraMonthViewSingle MonthViewSingle
			{
				get
				{
					this.VerifyNotDisposed();

					if ( this.monthViewSingle == null )
					{
						this.monthViewSingle = new UltraMonthViewSingle();

						this.OnScheduleControlCreatedHelper( this.monthViewSingle );
					}
					return this.monthViewSingle;
				}
			}
			#endregion // MonthViewSingle

			#region MonthViewMulti

			internal UltraMonthViewMulti MonthViewMulti
			{
				get
				{
					this.VerifyNotDisposed();

					if ( this.monthViewMulti == null )
					{
						this.monthViewMulti = new UltraMonthViewMulti();

						this.OnScheduleControlCreatedHelper( this.monthViewMulti );
					}
					return this.monthViewMulti;
				}
			}
			#endregion // MonthViewMulti

			#region MonthViewMultiDateHeader

			internal UltraMonthViewMulti MonthViewMultiDateHeader
			{
				get
				{
					this.VerifyNotDisposed();

					if ( this.monthViewMultiDateHeader == null )
					{
						this.monthViewMultiDateHeader = new UltraMonthViewMulti();

						this.OnScheduleControlCreatedHelper( this.monthViewMultiDateHeader );
					}
					return this.monthViewMultiDateHeader;
				}
			}
			#endregion // MonthViewMultiDateHeader

			#endregion // Internal Schedule Controls

			#region Internal Non-Control Properties

			/// <summary>
			/// The Was*Created flags tell whether a control exists without creating it.
			/// </summary>
			internal bool WasPrintControlCreated
			{
				get
				{
					return this.printControl != null;
				}
			}
 
			internal bool WasDayViewCreated
			{
				get
				{
					return this.dayView != null;
				}
			}
 
			internal bool WasWeekViewCreated
			{
				get
				{
					return this.weekView != null;
				}
			}
 
			internal bool WasMonthViewSingleCreated
			{
				get
				{
					return this.monthViewSingle != null;
				}
			}
 
			internal bool WasMonthViewMultiCreated
			{
				get
				{
					return this.monthViewMulti != null;
				}
			}
 
			internal bool WasMonthViewMultiDateHeaderCreated
			{
				get
				{
					return this.monthViewMultiDateHeader != null;
				}
			}
 
			/// <summary>
			/// Measurement Graphics from the printer settings, created once and kept for the
			/// cache's lifetime.
			/// </summary>
			internal Graphics MeasurementGraphics
			{
				get
				{
					this.VerifyNotDisposed();
					
					if ( this.measurementGraphics == null )
					{
						try
						{
						this.measurementGraphics = this.printDocument.PrinterSettings.CreateMeasurementGraphics();
						}
						catch ( NotImplementedException )
						{
							// Mono has no printer measurement graphics: measure in the page's 1/100 inch
							Bitmap measurementImage = new Bitmap( 1, 1 );
							measurementImage.SetResolution( 100f, 100f );
							this.measurementGraphics = Graphics.FromImage( measurementImage );
						}
					}
					return this.measurementGraphics;
				}
			}
			#endregion // Internal Non-Control Properties

			#endregion // Internal

			#endregion // Properties

			#region Methods
			
			#region Private
			
			/// <summary>
			/// Hosting happens between BeginInit and EndInit, so the control is added to the print
			/// control and its settings captured before initialization completes. Reading
			/// PrintControl here creates the print control first if needed.
			/// </summary>
			private void OnScheduleControlCreatedHelper( UltraScheduleControlBase control )
			{
				((System.ComponentModel.ISupportInitialize)control).BeginInit();
				this.PrintControl.Controls.Add( control );
				this.printManager.OnControlCreated( control );
				((System.ComponentModel.ISupportInitialize)control).EndInit();
			}

			/// <summary>
			/// Disposes and clears the referenced field, doing nothing when it is already null.
			/// </summary>
			private void DisposeFont( ref Font font )
			{
				if ( font != null )
				{
					font.Dispose();
					font = null;
				}
			}

			/// <summary>
			/// Marks only the affected font dirty. Page body appearance or border changes dirty
			/// every font because the others are derived from the base font.
			/// </summary>
			private void OnPrintDocumentChanged(object sender, PropertyChangedEventArgs e)
			{
				if ( !IsFontDataChange( e.ChangeInfo ) )
					return;
                
				if (e.ChangeInfo.PropId is PropertyIds)
				{
					PropertyIds propId = (PropertyIds)e.ChangeInfo.PropId;

					switch (propId)
					{
						case PropertyIds.MemoFieldLabelAppearance:
							this.isMemoLabelFontDirty = true;
							break;

						case PropertyIds.MemoFieldValueAppearance:
							this.isMemoValueFontDirty = true;
							break;

						case PropertyIds.MemoTitleAppearance:
							this.isMemoTitleFontDirty = true;
							break;

						case PropertyIds.DateHeaderAreaAppearance:
							this.isDateCaptionFontDirty = true;
							break;

						case PropertyIds.DateHeaderDayAppearance:
							this.isDayCaptionFontDirty = true;
							break;

						// Both notes appearances feed the single note font.
						case PropertyIds.NotesAreaAppearance:
						case PropertyIds.NotesAreaHeaderAppearance:
							this.isNoteFontDirty = true;
							break;

						case PropertyIds.CalendarDetailsDescriptionAppearance:
							this.isCalDetailDescFontDirty = true;
							break;

						case PropertyIds.CalendarDetailsHeaderAppearance:
							this.isCalDetailHeaderFontDirty = true;
							break;
					}   
				}
				else if (e.ChangeInfo.PropId is UltraPrintDocumentPropertyIds)
                {
					UltraPrintDocumentPropertyIds propId = (UltraPrintDocumentPropertyIds)e.ChangeInfo.PropId;

					switch( propId )
					{
						case UltraPrintDocumentPropertyIds.PageBodyAppearance:
						case UltraPrintDocumentPropertyIds.PageBodyBorderStyle:
						case UltraPrintDocumentPropertyIds.PageBodyBorderSides:
							this.DirtyBaseFont();
							break;
					}
				}
			}

			/// <summary>
			/// Follows the trigger chain of appearance changes down to the property that changed;
			/// true for any font data property or for the font data appearance properties.
			/// </summary>
			private static bool IsFontDataChange( Infragistics.Shared.PropChangeInfo propChangeInfo )
			{
				if ( propChangeInfo == null )
					return false;

				if ( propChangeInfo.PropId is FontDataPropIds )
					return true;

				if ( propChangeInfo.Source is AppearanceBase && propChangeInfo.Trigger != null )
				{
					return IsFontDataChange( propChangeInfo.Trigger );
				}

				if ( !( propChangeInfo.PropId is AppearancePropIds ) )
					return false;

				AppearancePropIds propId = (AppearancePropIds)propChangeInfo.PropId;

				switch ( propId )
				{
					case AppearancePropIds.FontData:
					case AppearancePropIds.FontDataInheritable:
						return true;
				}


				return false;
			}

			/// <summary>
			/// Marks every font dirty, since each one is created on top of the base font.
			/// </summary>
			private void DirtyBaseFont()
			{
				this.isDateCaptionFontDirty = true;
				this.isDayCaptionFontDirty = true;
				this.isBaseFontDirty = true;
				this.isNoteFontDirty = true;
				this.isCalDetailHeaderFontDirty = true;
				this.isCalDetailDescFontDirty = true;
				this.isMemoTitleFontDirty = true;
				this.isMemoValueFontDirty = true;
				this.isMemoLabelFontDirty = true;
			}
			#endregion // Private
			
			#region Protected
			
			/// <summary>
			/// Unhooks the change handler, then disposes the hosted views, the print control, the
			/// measurement Graphics and every font.
			/// </summary>
			protected override void OnDispose()
			{
				if ( this.printDocument != null )
				{
					this.printDocument.PropertyChanged -= new PropertyChangedEventHandler( this.OnPrintDocumentChanged );	
				}

				if ( this.dayView != null )
				{ 			
					this.dayView.Dispose();
					this.dayView = null;
				}

				if ( this.weekView != null )
				{ 			
					this.weekView.Dispose();
					this.weekView = null;
				}

				if ( this.monthViewSingle != null )
				{ 			
					this.monthViewSingle.Dispose();
					this.monthViewSingle = null;
				}

				if ( this.monthViewMulti != null )
				{ 			
					this.monthViewMulti.Dispose();
					this.monthViewMulti = null;
				}

				if ( this.monthViewMultiDateHeader != null )
				{ 			
					this.monthViewMultiDateHeader.Dispose();
					this.monthViewMultiDateHeader = null;
				}

				if ( this.printControl != null )
				{ 			
					this.printControl.Dispose();
					this.printControl = null;
				}

				if ( this.measurementGraphics != null )
				{ 			
					this.measurementGraphics.Dispose();
					this.measurementGraphics = null;
				}

				this.DisposeFont( ref this.baseFont );
				this.DisposeFont( ref this.dayCaptionFont );
				this.DisposeFont( ref this.dateCaptionFont );
				this.DisposeFont( ref this.noteFont );
				this.DisposeFont( ref this.calDetailHeaderFont );
				this.DisposeFont( ref this.calDetailDescFont );
				this.DisposeFont( ref this.memoLabelFont );
				this.DisposeFont( ref this.memoTitleFont );
				this.DisposeFont( ref this.memoValueFont );
			}			
			#endregion // Protected
			#endregion // Methods
		}
		#endregion
	}
	#endregion // PrintManager
}
