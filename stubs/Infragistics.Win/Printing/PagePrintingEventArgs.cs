// Stand-in for the framework's arguments of the event raised before a page is drawn.
using System.ComponentModel;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Arguments of <see cref="UltraPrintDocument.PagePrinting"/>; cancelling skips drawing the
	/// page.
	/// </summary>
	public partial class PagePrintingEventArgs : CancelEventArgs
	{
	}
}
