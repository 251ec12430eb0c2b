// Stand-in for the framework's arguments of the event raised after a page.
using System;
using System.Drawing;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Arguments of <see cref="UltraPrintDocument.PagePrinted"/>: whether another page follows or
	/// this one is printed again.
	/// </summary>
	public partial class PagePrintedEventArgs : EventArgs
	{
		private readonly Rectangle pageBodyRect;
		private bool hasMorePages;
		private bool reprintPage;

		/// <summary>
		/// Creates the arguments for a page whose body section took <paramref name="pageBodyRect"/>.
		/// </summary>
		public PagePrintedEventArgs( Rectangle pageBodyRect )
		{
			this.pageBodyRect = pageBodyRect;
		}

		/// <summary>
		/// The rectangle of the page body section, before its margins, border and padding.
		/// </summary>
		public Rectangle PageBodyRect
		{
			get { return this.pageBodyRect; }
		}

		/// <summary>
		/// True when another page follows.
		/// </summary>
		public bool HasMorePages
		{
			get { return this.hasMorePages; }
			set { this.hasMorePages = value; }
		}

		/// <summary>
		/// True to print this page again.
		/// </summary>
		public bool ReprintPage
		{
			get { return this.reprintPage; }
			set { this.reprintPage = value; }
		}
	}
}
