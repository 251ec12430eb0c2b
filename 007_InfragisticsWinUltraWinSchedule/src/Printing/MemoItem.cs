// Plain stand-in for a memo item of a printed page.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// One appointment of a memo page, as the print manager measured it: the fields that fit on
	/// the page (null for those printed elsewhere) and the height of each.
	/// </summary>
	internal partial class MemoItem : PrintItem
	{
		internal MemoItem( Appointment appointment, PrintManager printManager ) : base( appointment )
		{
		}

		/// <summary>The width of the label column.</summary>
		internal int LabelColumnWidth { get; set; }

		/// <summary>The height of the whole item.</summary>
		internal int TotalHeight { get; set; }

		/// <summary>The title: the owner's name.</summary>
		internal string OwnerName { get; set; }
		/// <summary>The height of the title.</summary>
		internal int TitleHeight { get; set; }

		/// <summary>The subject.</summary>
		internal string Subject { get; set; }
		/// <summary>The height of the subject row.</summary>
		internal int SubjectHeight { get; set; }

		/// <summary>The location.</summary>
		internal string Location { get; set; }
		/// <summary>The height of the location row.</summary>
		internal int LocationHeight { get; set; }

		/// <summary>The start.</summary>
		internal string Start { get; set; }
		/// <summary>The height of the start row.</summary>
		internal int StartHeight { get; set; }

		/// <summary>The end.</summary>
		internal string End { get; set; }
		/// <summary>The height of the end row.</summary>
		internal int EndHeight { get; set; }

		/// <summary>The recurrence frequency.</summary>
		internal string Recurrence { get; set; }
		/// <summary>The height of the recurrence row.</summary>
		internal int RecurrenceHeight { get; set; }

		/// <summary>The recurrence pattern in words.</summary>
		internal string RecurrencePattern { get; set; }
		/// <summary>The height of the recurrence pattern row.</summary>
		internal int RecurrencePatternHeight { get; set; }

		/// <summary>The description (or the part of it that fits).</summary>
		internal string Description { get; set; }
		/// <summary>The height of the description.</summary>
		internal int DescriptionHeight { get; set; }
	}
}
