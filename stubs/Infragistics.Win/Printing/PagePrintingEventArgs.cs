// Stand-in for the framework's arguments of the event raised before a page is drawn.
using System.ComponentModel;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Arguments of <see cref="UltraPrintDocument.PagePrinting"/>; cancelling skips drawing the
	/// page, which still counts.
	/// </summary>
	public partial class PagePrintingEventArgs : CancelEventArgs
	{
		private readonly int pageNumber;

		/// <summary>
		/// Creates the arguments for page <paramref name="pageNumber"/>.
		/// </summary>
		public PagePrintingEventArgs( int pageNumber )
		{
			this.pageNumber = pageNumber;
		}

		/// <summary>
		/// The number of the page, from 1.
		/// </summary>
		public int PageNumber
		{
			get { return this.pageNumber; }
		}
	}
}
