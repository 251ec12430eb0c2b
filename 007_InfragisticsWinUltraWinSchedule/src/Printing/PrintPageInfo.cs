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

		private DateTime[]							datesToPrint;
		private int									dateIndex;
		private int									currentOwnerIndex;
		private bool								hasMorePagesToPrint;
		private Appointment[]						appointments;
		private int									appointmentIndex;
		private string								appointmentDescriptionRemaining;
		private MemoField							lastPrintedMemoField;
		private DateTime							currentPageStartDate;
		private DateTime							currentPageEndDate;
		private int									currentPageFirstOwnerIndex;
		private int									currentPageLastOwnerIndex;

		internal PrintPageInfo( int pagesPerLogicalPage )
		{
			this.pagesPerLogicalPage = pagesPerLogicalPage;
			this.DatesToPrint = new DateTime[ 0 ];
			this.LastPrintedMemoField = MemoField.Description;
		}

		#region Position

		/// <summary>
		/// The dates to print, in order.
		/// </summary>
		internal DateTime[] DatesToPrint
		{
			get
			{
				return this.datesToPrint;
			}
			set
			{
				this.datesToPrint = value;
			}
		}

		/// <summary>
		/// The index in DatesToPrint of the next date to print.
		/// </summary>
		internal int DateIndex
		{
			get
			{
				return this.dateIndex;
			}
			set
			{
				this.dateIndex = value;
			}
		}

		/// <summary>
		/// The index among the visible owners of the next owner to print.
		/// </summary>
		internal int CurrentOwnerIndex
		{
			get
			{
				return this.currentOwnerIndex;
			}
			set
			{
				this.currentOwnerIndex = value;
			}
		}

		/// <summary>
		/// True while another page follows.
		/// </summary>
		internal bool HasMorePagesToPrint
		{
			get
			{
				return this.hasMorePagesToPrint;
			}
			set
			{
				this.hasMorePagesToPrint = value;
			}
		}

		/// <summary>
		/// The appointments being printed (a memo's, or a calendar details date's).
		/// </summary>
		internal Appointment[] Appointments
		{
			get
			{
				return this.appointments;
			}
			set
			{
				this.appointments = value;
			}
		}

		/// <summary>
		/// The index in Appointments of the next appointment to print.
		/// </summary>
		internal int AppointmentIndex
		{
			get
			{
				return this.appointmentIndex;
			}
			set
			{
				this.appointmentIndex = value;
			}
		}

		/// <summary>
		/// The rest of a description split at the end of the last page, or null.
		/// </summary>
		internal string AppointmentDescriptionRemaining
		{
			get
			{
				return this.appointmentDescriptionRemaining;
			}
			set
			{
				this.appointmentDescriptionRemaining = value;
			}
		}

		/// <summary>
		/// The last memo field printed of a split appointment; Description when none is split.
		/// </summary>
		internal MemoField LastPrintedMemoField
		{
			get
			{
				return this.lastPrintedMemoField;
			}
			set
			{
				this.lastPrintedMemoField = value;
			}
		}

		#endregion // Position

		#region Current Page

		/// <summary>
		/// The first date the page shows.
		/// </summary>
		internal DateTime CurrentPageStartDate
		{
			get
			{
				return this.currentPageStartDate;
			}
			set
			{
				this.currentPageStartDate = value;
			}
		}

		/// <summary>
		/// The last date the page shows.
		/// </summary>
		internal DateTime CurrentPageEndDate
		{
			get
			{
				return this.currentPageEndDate;
			}
			set
			{
				this.currentPageEndDate = value;
			}
		}

		/// <summary>
		/// The index of the first visible owner the page shows.
		/// </summary>
		internal int CurrentPageFirstOwnerIndex
		{
			get
			{
				return this.currentPageFirstOwnerIndex;
			}
			set
			{
				this.currentPageFirstOwnerIndex = value;
			}
		}

		/// <summary>
		/// The index of the last visible owner the page shows.
		/// </summary>
		internal int CurrentPageLastOwnerIndex
		{
			get
			{
				return this.currentPageLastOwnerIndex;
			}
			set
			{
				this.currentPageLastOwnerIndex = value;
			}
		}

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
