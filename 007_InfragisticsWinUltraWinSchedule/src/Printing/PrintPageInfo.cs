// Plain stand-in for the print job's page position.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The position of a print job between pages: the dates or appointments to print, how far
	/// printing got, and what the page being laid out covers. The print manager keeps a committed
	/// copy and a working copy that each page advances.
	/// </summary>
	internal partial class PrintPageInfo : ICloneable
	{
		private int pagesPerLogicalPage;
		private int currentPageInLogicalPage = 1;
		private int pageInProgress = 1;

		internal PrintPageInfo( int pagesPerLogicalPage )
		{
			this.pagesPerLogicalPage = pagesPerLogicalPage;
			this.DatesToPrint = new DateTime[ 0 ];
			this.LastPrintedMemoField = MemoField.Description;
		}

		#region Position

		/// <summary>The dates to print, in order.</summary>
		internal DateTime[] DatesToPrint { get; set; }

		/// <summary>The index in DatesToPrint of the next date to print.</summary>
		internal int DateIndex { get; set; }

		/// <summary>The index among the visible owners of the next owner to print.</summary>
		internal int CurrentOwnerIndex { get; set; }

		/// <summary>True while another page follows.</summary>
		internal bool HasMorePagesToPrint { get; set; }

		/// <summary>The appointments being printed (a memo's, or a calendar details date's).</summary>
		internal Appointment[] Appointments { get; set; }

		/// <summary>The index in Appointments of the next appointment to print.</summary>
		internal int AppointmentIndex { get; set; }

		/// <summary>The rest of a description split at the end of the last page, or null.</summary>
		internal string AppointmentDescriptionRemaining { get; set; }

		/// <summary>The last memo field printed of a split appointment; Description when none is split.</summary>
		internal MemoField LastPrintedMemoField { get; set; }

		#endregion // Position

		#region Current Page

		/// <summary>The first date the page shows.</summary>
		internal DateTime CurrentPageStartDate { get; set; }

		/// <summary>The last date the page shows.</summary>
		internal DateTime CurrentPageEndDate { get; set; }

		/// <summary>The index of the first visible owner the page shows.</summary>
		internal int CurrentPageFirstOwnerIndex { get; set; }

		/// <summary>The index of the last visible owner the page shows.</summary>
		internal int CurrentPageLastOwnerIndex { get; set; }

		#endregion // Current Page

		#region Logical Pages

		/// <summary>
		/// The physical pages a logical page (a day, week or month) takes.
		/// </summary>
		internal int PagesPerLogicalPage
		{
			get { return this.pagesPerLogicalPage; }
		}

		/// <summary>
		/// The physical page of the logical page that is laid out next, from 1.
		/// </summary>
		internal int CurrentPageInLogicalPage
		{
			get { return this.currentPageInLogicalPage; }
		}

		/// <summary>
		/// The physical page of the logical page being laid out, as stored when its layout began.
		/// </summary>
		internal int PageInProgress
		{
			get { return this.pageInProgress; }
		}

		/// <summary>
		/// True when the page being laid out is the last of its logical page.
		/// </summary>
		internal bool IsLastPageInLogicalPage
		{
			get { return this.currentPageInLogicalPage >= this.pagesPerLogicalPage; }
		}

		/// <summary>
		/// Records the physical page being laid out.
		/// </summary>
		internal void StorePageInProgress( )
		{
			this.pageInProgress = this.currentPageInLogicalPage;
		}

		/// <summary>
		/// Moves on to the next physical page, back to 1 after the last of a logical page.
		/// </summary>
		internal void IncrementLogicalPage( )
		{
			this.currentPageInLogicalPage = this.currentPageInLogicalPage % this.pagesPerLogicalPage + 1;
		}

		#endregion // Logical Pages

		#region Methods

		/// <summary>
		/// Moves DateIndex forward to the first date to print on or after <paramref name="date"/>
		/// (past the end when there is none).
		/// </summary>
		internal void MoveIndexTo( DateTime date )
		{
			while ( this.DateIndex < this.DatesToPrint.Length && this.DatesToPrint[ this.DateIndex ] < date.Date )
				this.DateIndex++;
		}

		/// <summary>
		/// Copies the whole position of <paramref name="source"/> into this one.
		/// </summary>
		internal void InitializeFrom( PrintPageInfo source )
		{
			this.pagesPerLogicalPage = source.pagesPerLogicalPage;
			this.currentPageInLogicalPage = source.currentPageInLogicalPage;
			this.pageInProgress = source.pageInProgress;
			this.DatesToPrint = source.DatesToPrint;
			this.DateIndex = source.DateIndex;
			this.CurrentOwnerIndex = source.CurrentOwnerIndex;
			this.HasMorePagesToPrint = source.HasMorePagesToPrint;
			this.Appointments = source.Appointments;
			this.AppointmentIndex = source.AppointmentIndex;
			this.AppointmentDescriptionRemaining = source.AppointmentDescriptionRemaining;
			this.LastPrintedMemoField = source.LastPrintedMemoField;
			this.CurrentPageStartDate = source.CurrentPageStartDate;
			this.CurrentPageEndDate = source.CurrentPageEndDate;
			this.CurrentPageFirstOwnerIndex = source.CurrentPageFirstOwnerIndex;
			this.CurrentPageLastOwnerIndex = source.CurrentPageLastOwnerIndex;
		}

		/// <summary>
		/// Returns a copy of the position.
		/// </summary>
		public object Clone( )
		{
			return this.MemberwiseClone( );
		}

		#endregion // Methods
	}
}
