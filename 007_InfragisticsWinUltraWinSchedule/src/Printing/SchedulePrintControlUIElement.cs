// Plain stand-in for the print control's page layout.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The root element of a printed page: lays out the page for the document's print style from
	/// what the print manager holds for the page.
	/// </summary>
	internal partial class SchedulePrintControlUIElement : UIElement
	{
		/// <summary>
		/// The print control this root element lays out; every layout step reads the document
		/// settings and the print manager through it.
		/// </summary>
		private readonly UltraSchedulePrintControl printControl;

		/// <summary>
		/// Passing null as the parent makes this the top element of the control's element tree.
		/// </summary>
		internal SchedulePrintControlUIElement( UltraSchedulePrintControl printControl ) : base( null )
		{
			this.printControl = printControl;
		}

		public override Control Control
		{
			get { return this.printControl; }
		}

		private UltraSchedulePrintDocument Document
		{
			get { return this.printControl.Document; }
		}

		private PrintManager PrintManager
		{
			get { return this.printControl.PrintManager; }
		}

		/// <summary>
		/// Fills the whole page white as the background of the page.
		/// </summary>
		protected override void DrawElement( Graphics graphics )
		{
			graphics.FillRectangle( Brushes.White, this.Rect );
		}

		/// <summary>
		/// Rebuilds the child elements from scratch for the document's PrintStyle, using the page
		/// state the print manager holds for the page being printed.
		/// </summary>
		protected override void PositionChildElements( )
		{
			// Clearing first keeps the elements of the previous page from piling up under the new
			// layout.
			this.ChildElements.Clear( );

			// Before the first print job there is no print manager, and an empty rectangle has no
			// room, so the page stays blank.
			if ( null == this.PrintManager || this.Rect.Width <= 0 || this.Rect.Height <= 0 )
				return;

			PrintManager pm = this.PrintManager;
			UltraSchedulePrintDocument document = this.Document;
			Rectangle rect = this.Rect;

			switch ( document.PrintStyle )
			{
				case SchedulePrintStyle.Daily:
				{
					// Any of the three notes flags asks for a notes area; the calendar-info
					// variant is printed the same way as the others.
					bool notes = document.IncludeBlankNotesArea || document.IncludeLinedNotesArea || document.IncludeCalendarInfoNotesArea;

					// When a day spans several physical pages, its second page holds only the date
					// header and the notes area below it.
					if ( pm.PagesInLogicalPage > 1 && pm.PageInProgress == 2 )
					{
						// the second page of a day: the header (with its month calendar) and the notes
						int top = this.AddDateHeader( pm.DateHeaderInfoDaily, rect );
						this.AddNotesArea( Rectangle.FromLTRB( rect.X, top, rect.Right, rect.Bottom ) );
					}
					else if ( notes && pm.PagesInLogicalPage == 1 )
					{
						// The calendar takes two thirds of the width: for a width of 900 the split
						// is at X + 600, and the notes area starts 4 pixels later and is 296 wide.
						int split = rect.X + rect.Width * 2 / 3;
						this.AddCalendarSection( Rectangle.FromLTRB( rect.X, rect.Y, split, rect.Bottom ), pm.DateHeaderInfoDaily, SchedulePlaceHolderType.DayView );
						this.AddNotesArea( Rectangle.FromLTRB( split + 4, rect.Y, rect.Right, rect.Bottom ) );
					}
					else
						this.AddCalendarSection( rect, pm.DateHeaderInfoDaily, SchedulePlaceHolderType.DayView );
					break;
				}

				case SchedulePrintStyle.Weekly:
					// WeeklyLayoutStyle DayView maps to a day view and MonthView to a single month
					// view; any other value prints a week view.
					this.AddCalendarSection( rect, pm.DateHeaderInfoWeekly,
						document.WeeklyLayoutStyle == WeeklyLayoutStyle.DayView ? SchedulePlaceHolderType.DayView :
						document.WeeklyLayoutStyle == WeeklyLayoutStyle.MonthView ? SchedulePlaceHolderType.MonthViewSingle : SchedulePlaceHolderType.WeekView );
					break;

				case SchedulePrintStyle.Monthly:
					this.AddCalendarSection( rect, pm.DateHeaderInfoMonthly, SchedulePlaceHolderType.MonthViewSingle );
					break;

				case SchedulePrintStyle.Yearly:
					this.AddCalendarSection( rect, pm.DateHeaderInfoYearly, SchedulePlaceHolderType.MonthViewMulti );
					break;

				case SchedulePrintStyle.TriFold:
				{
					// The array order matches the loop index: left (or top), center, then right
					// (or bottom).
					TriFoldSectionStyle[] styles = { document.TriFoldStyleLeft, document.TriFoldStyleCenter, document.TriFoldStyleRight };
					bool horizontal = document.TriFoldLayoutStyle == TriFoldLayoutStyle.Horizontal;

					for ( int i = 0; i < 3; i++ )
					{
						// Multiplying before dividing keeps the thirds from drifting through
						// rounding; each part gives up 4 pixels at its far edge as a gap, so a
						// width of 900 gives parts starting at 0, 300 and 600, each 296 wide.
						Rectangle part = horizontal
							? Rectangle.FromLTRB( rect.X + rect.Width * i / 3, rect.Y, rect.X + rect.Width * ( i + 1 ) / 3 - 4, rect.Bottom )
							: Rectangle.FromLTRB( rect.X, rect.Y + rect.Height * i / 3, rect.Right, rect.Y + rect.Height * ( i + 1 ) / 3 - 4 );

						this.AddTriFoldSection( part, styles[ i ] );
					}
					break;
				}

				case SchedulePrintStyle.CalendarDetails:
					this.AddCalendarDetails( rect );
					break;

				case SchedulePrintStyle.Memo:
					this.AddMemoItems( rect );
					break;
			}
		}

		/// <summary>
		/// Unlike the Weekly print style, a weekly tri-fold section always uses the week view; a
		/// notes section is lined by its own style, not by IncludeLinedNotesArea.
		/// </summary>
		private void AddTriFoldSection( Rectangle rect, TriFoldSectionStyle style )
		{
			PrintManager pm = this.PrintManager;

			switch ( style )
			{
				case TriFoldSectionStyle.Daily:
					this.AddCalendarSection( rect, pm.DateHeaderInfoDaily, SchedulePlaceHolderType.DayView );
					break;

				case TriFoldSectionStyle.Weekly:
					this.AddCalendarSection( rect, pm.DateHeaderInfoWeekly, SchedulePlaceHolderType.WeekView );
					break;

				case TriFoldSectionStyle.Monthly:
					this.AddCalendarSection( rect, pm.DateHeaderInfoMonthly, SchedulePlaceHolderType.MonthViewSingle );
					break;

				case TriFoldSectionStyle.Yearly:
					this.AddCalendarSection( rect, pm.DateHeaderInfoYearly, SchedulePlaceHolderType.MonthViewMulti );
					break;

				case TriFoldSectionStyle.BlankNotes:
				case TriFoldSectionStyle.LinedNotes:
					this.ChildElements.Add( new NotesAreaUIElement( this, rect, pm.NoteFont, style == TriFoldSectionStyle.LinedNotes ) );
					break;
			}
		}

		// a bordered section: the date header, then the place holder of the schedule view (a day
		// view no taller than its time slots need)
		private void AddCalendarSection( Rectangle rect, DateHeaderInfo header, SchedulePlaceHolderType placeHolderType )
		{
			// Only a day view is capped by MaximumCalendarSectionHeight; rect is a struct copy, so
			// the caller's rectangle is unchanged.
			if ( placeHolderType == SchedulePlaceHolderType.DayView )
				rect.Height = Math.Min( rect.Height, this.PrintManager.MaximumCalendarSectionHeight );

			// The border frames the full rectangle, and shrinking by one pixel per side keeps the
			// header and view inside it: a 100 by 50 rectangle at 0,0 becomes 98 by 48 at 1,1.
			TextUIElement.Add( this, rect, null, null, null, UIElementBorderStyle.Solid );
			rect.Inflate( -1, -1 );

			int top = this.AddDateHeader( header, rect );

			// If the header fills the whole section, top reaches the bottom and no view place
			// holder is added.
			if ( this.Document.DisplaySchedulePlaceHolderInCalendarSection && top < rect.Bottom )
				this.ChildElements.Add( new ScheduleControlPlaceHolderUIElement( this, Rectangle.FromLTRB( rect.X, top, rect.Right, rect.Bottom ), placeHolderType ) );
		}

		// the date header at the top of rect (when the document includes it); returns its bottom
		private int AddDateHeader( DateHeaderInfo header, Rectangle rect )
		{
			// With no header area, the content starts at the top of the rectangle.
			if ( !this.Document.IncludeDateHeaderArea )
				return rect.Y;

			PrintManager pm = this.PrintManager;
			// The height comes from the header info and is not clipped to rect.
			Rectangle area = new Rectangle( rect.X, rect.Y, rect.Width, header.AreaHeight );

			TextUIElement.Add( this, area, null, null, Brushes.Gainsboro, UIElementBorderStyle.None );

			// The month calendar sits at the right and takes at most half the width; narrowing the
			// area keeps the captions clear of it.
			if ( header.IncludeMonthViewMulti && header.DisplayMonthViewMulti )
			{
				int months = DateHeaderFormatManager.GetPrimaryMonths( header.StartDate, header.EndDate ).Length;
				int width = Math.Min( area.Width / 2, pm.MonthViewMultiDateHeader.GetControlSize( months, 1 ).Width );

				this.ChildElements.Add( new ScheduleControlPlaceHolderUIElement( this, new Rectangle( area.Right - width, area.Y, width, area.Height ), SchedulePlaceHolderType.MonthViewMultiDateHeader ) );
				area.Width -= width;
			}

			if ( header.DisplayDateCaptions )
			{
				// The caption row is its font height plus 4 pixels, and the second line sits
				// directly below it; both are indented 4 pixels.
				int captionHeight = pm.DateCaptionFont.Height + 4;
				TextUIElement.Add( this, new Rectangle( area.X + 4, area.Y + 2, area.Width - 4, captionHeight ), header.Caption, pm.DateCaptionFont, null, UIElementBorderStyle.None );
				TextUIElement.Add( this, new Rectangle( area.X + 4, area.Y + 2 + captionHeight, area.Width - 4, pm.DayCaptionFont.Height + 2 ), header.SubCaption, pm.DayCaptionFont, null, UIElementBorderStyle.None );
			}

			// The returned bottom depends only on AreaHeight, not on the width taken by the month
			// calendar.
			return rect.Y + header.AreaHeight;
		}

		private void AddNotesArea( Rectangle rect )
		{
			// The area is lined only when IncludeLinedNotesArea is set, and blank for the other
			// notes options.
			this.ChildElements.Add( new NotesAreaUIElement( this, rect, this.PrintManager.NoteFont, this.Document.IncludeLinedNotesArea ) );
		}

		// the entries the print manager measured for the page, top down
		private void AddCalendarDetails( Rectangle rect )
		{
			PrintManager pm = this.PrintManager;
			int y = rect.Y;

			// A null list lays out no entries.
			foreach ( CalendarDetailItem item in pm.CurrentCalendarDetails ?? new CalendarDetailItem[ 0 ] )
			{
				// Only entries carrying a date header start a new date; the entry begins 3 pixels
				// below that header.
				if ( null != item.DateHeader )
					y = this.AddDateHeader( item.DateHeader, new Rectangle( rect.X, y, rect.Width, rect.Bottom - y ) ) + 3;

				// The subject and description column starts 2 pixels past the time range column.
				int x = rect.X + item.AppointmentTimeRangeWidth + 2;

				if ( item.AppointmentHeaderHeight > 0 )
				{
					TextUIElement.Add( this, new Rectangle( rect.X, y, item.AppointmentTimeRangeWidth, item.AppointmentHeaderHeight ), item.TimeRange, pm.PrintCacheInstance.CalDetailHeaderFont, null, UIElementBorderStyle.None );
					TextUIElement.Add( this, new Rectangle( x, y, rect.Right - x, item.AppointmentHeaderHeight ), item.AppointmentInfo, pm.PrintCacheInstance.CalDetailHeaderFont, null, UIElementBorderStyle.None );
					y += item.AppointmentHeaderHeight + 2;
				}

				// The description is added even when its height is 0; every entry then leaves a 3
				// pixel gap.
				TextUIElement.Add( this, new Rectangle( x, y, rect.Right - x, item.AppointmentDetailsHeight ), item.Description, pm.PrintCacheInstance.CalDetailDescFont, null, UIElementBorderStyle.None );
				y += item.AppointmentDetailsHeight + 3;
			}
		}

		// the memo items the print manager measured for the page: a title, then a row per field
		private void AddMemoItems( Rectangle rect )
		{
			PrintManager pm = this.PrintManager;
			int y = rect.Y;

			// A null list lays out no items.
			foreach ( MemoItem item in pm.CurrentMemoItems ?? new MemoItem[ 0 ] )
			{
				if ( item.TitleHeight > 0 )
				{
					TextUIElement.Add( this, new Rectangle( rect.X, y, rect.Width, item.TitleHeight ), item.OwnerName, pm.PrintCacheInstance.MemoTitleFont, Brushes.Gainsboro, UIElementBorderStyle.None );
					y += item.TitleHeight + 15;
				}

				y = this.AddMemoField( rect, y, item, "PrintMemoLabel_Subject", item.Subject, item.SubjectHeight );
				y = this.AddMemoField( rect, y, item, "PrintMemoLabel_Location", item.Location, item.LocationHeight );
				// A 15 pixel gap separates the subject and location group from the start row, and
				// only when either has a height.
				y = this.AddMemoField( rect, y + ( item.SubjectHeight + item.LocationHeight > 0 ? 15 : 0 ), item, "PrintMemoLabel_Start", item.Start, item.StartHeight );
				y = this.AddMemoField( rect, y, item, "PrintMemoLabel_End", item.End, item.EndHeight );
				y = this.AddMemoField( rect, y + ( item.EndHeight > 0 ? 15 : 0 ), item, "PrintMemoLabel_Recurrence", item.Recurrence, item.RecurrenceHeight );
				y = this.AddMemoField( rect, y, item, "PrintMemoLabel_RecurrencePattern", item.RecurrencePattern, item.RecurrencePatternHeight );
				// Compound assignment binds last, so this adds 15 when either recurrence row has a
				// height and 0 otherwise.
				y += item.RecurrenceHeight + item.RecurrencePatternHeight > 0 ? 15 : 0;

				if ( item.DescriptionHeight > 0 )
				{
					TextUIElement.Add( this, new Rectangle( rect.X, y, rect.Width, item.DescriptionHeight ), item.Description, pm.PrintCacheInstance.MemoValueFont, null, UIElementBorderStyle.None );
					y += item.DescriptionHeight;
				}

				// Each memo item ends with a 15 pixel gap before the next.
				y += 15;
			}
		}

		/// <summary>
		/// Lays out a label and value row and returns the y below it; a null value or a height of 0
		/// adds nothing and returns y unchanged.
		/// </summary>
		private int AddMemoField( Rectangle rect, int y, MemoItem item, string labelKey, string value, int height )
		{
			if ( null == value || height <= 0 )
				return y;

			PrintManager pm = this.PrintManager;
			// The value starts 5 pixels past the label column width measured for the item.
			int x = rect.X + item.LabelColumnWidth + 5;

			TextUIElement.Add( this, new Rectangle( rect.X, y, item.LabelColumnWidth, height ), SR.GetString( labelKey ), pm.PrintCacheInstance.MemoLabelFont, null, UIElementBorderStyle.None );
			TextUIElement.Add( this, new Rectangle( x, y, rect.Right - x, height ), value, pm.PrintCacheInstance.MemoValueFont, null, UIElementBorderStyle.None );
			return y + height;
		}
	}
}
