// Stand-in for the control a printed page of a schedule is laid out in: its element holds the
// date headers, notes areas, calendar details and memo entries, and a place holder for each
// schedule view the page style needs.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The control a printed page is laid out in.
	/// </summary>
	internal partial class UltraSchedulePrintControl : UltraControlBase
	{
		private readonly UltraSchedulePrintDocument document;
		private readonly SchedulePrintControlUIElement element;

		internal UltraSchedulePrintControl( UltraSchedulePrintDocument document )
		{
			this.document = document;
			this.element = new SchedulePrintControlUIElement( this );
		}

		protected override UIElement ControlUIElement
		{
			get { return this.element; }
		}

		/// <summary>
		/// The document being printed.
		/// </summary>
		internal UltraSchedulePrintDocument Document
		{
			get { return this.document; }
		}

		/// <summary>
		/// The print manager of the job being printed.
		/// </summary>
		internal PrintManager PrintManager
		{
			get { return this.document.PrintManager; }
		}
	}
}
