// Stand-in for the framework's print document: a PrintDocument whose pages are raised as
// PagePrinting (which may skip drawing a page), the page body drawn inside its section, and
// PagePrinted (which says whether another page follows).
using System;
using System.Drawing.Printing;
using Infragistics.Shared;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A print document made of page sections.
	/// </summary>
	public partial class UltraPrintDocument : PrintDocument
	{
		private PageSection pageBody;

		/// <summary>
		/// Raised after a property of the document changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before a page is drawn; cancel it to skip drawing the page.
		/// </summary>
		public event EventHandler<PagePrintingEventArgs> PagePrinting;

		/// <summary>
		/// Raised after a page.
		/// </summary>
		public event EventHandler<PagePrintedEventArgs> PagePrinted;

		/// <summary>
		/// The section of each page that holds the document's content.
		/// </summary>
		public PageSection PageBody
		{
			get
			{
				if ( null == this.pageBody )
					this.pageBody = new PageSection( this );

				return this.pageBody;
			}
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/>.
		/// </summary>
		protected internal void NotifyPropChange( PropChangeInfo changeInfo )
		{
			if ( null != this.PropertyChanged )
				this.PropertyChanged( this, new PropertyChangedEventArgs( changeInfo ) );
		}

		/// <summary>
		/// Runs the page events and draws the page body of the next page that is not skipped.
		/// </summary>
		protected override void OnPrintPage( PrintPageEventArgs e )
		{
			base.OnPrintPage( e );

			while ( true )
			{
				PagePrintingEventArgs printing = new PagePrintingEventArgs( );
				this.OnPagePrinting( printing );

				if ( !printing.Cancel )
					this.OnPrintPageBody( new PrintPageEventArgs( e.Graphics, this.PageBody.PrintSection( e.Graphics, e.MarginBounds ), e.PageBounds, e.PageSettings ) );

				PagePrintedEventArgs printed = new PagePrintedEventArgs( e.MarginBounds );
				this.OnPagePrinted( printed );

				e.HasMorePages = printed.HasMorePages || printed.ReprintPage;

				// a skipped page takes no sheet: go on with the next one
				if ( !printing.Cancel || !e.HasMorePages )
					return;
			}
		}

		/// <summary>
		/// Draws the page body; <paramref name="e"/>'s MarginBounds is the area inside the section.
		/// </summary>
		protected virtual void OnPrintPageBody( PrintPageEventArgs e )
		{
		}

		/// <summary>
		/// Raises <see cref="PagePrinting"/>.
		/// </summary>
		protected virtual void OnPagePrinting( PagePrintingEventArgs e )
		{
			if ( null != this.PagePrinting )
				this.PagePrinting( this, e );
		}

		/// <summary>
		/// Raises <see cref="PagePrinted"/>.
		/// </summary>
		protected virtual void OnPagePrinted( PagePrintedEventArgs e )
		{
			if ( null != this.PagePrinted )
				this.PagePrinted( this, e );
		}
	}
}
