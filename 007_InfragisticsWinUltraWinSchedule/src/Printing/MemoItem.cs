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
		private int									labelColumnWidth;
		private int									totalHeight;
		private string								ownerName;
		private int									titleHeight;
		private string								subject;
		private int									subjectHeight;
		private string								location;
		private int									locationHeight;
		private string								start;
		private int									startHeight;
		private string								end;
		private int									endHeight;
		private string								recurrence;
		private int									recurrenceHeight;
		private string								recurrencePattern;
		private int									recurrencePatternHeight;
		private string								description;
		private int									descriptionHeight;

		internal MemoItem( Appointment appointment, PrintManager printManager ) : base( appointment )
		{
		}

		/// <summary>
		/// The width of the label column.
		/// </summary>
		internal int LabelColumnWidth
		{
			get
			{
				return this.labelColumnWidth;
			}
			set
			{
				this.labelColumnWidth = value;
			}
		}

		/// <summary>
		/// The height of the whole item.
		/// </summary>
		internal int TotalHeight
		{
			get
			{
				return this.totalHeight;
			}
			set
			{
				this.totalHeight = value;
			}
		}

		/// <summary>
		/// The title: the owner's name.
		/// </summary>
		internal string OwnerName
		{
			get
			{
				return this.ownerName;
			}
			set
			{
				this.ownerName = value;
			}
		}

		/// <summary>
		/// The height of the title.
		/// </summary>
		internal int TitleHeight
		{
			get
			{
				return this.titleHeight;
			}
			set
			{
				this.titleHeight = value;
			}
		}

		/// <summary>
		/// The subject.
		/// </summary>
		internal string Subject
		{
			get
			{
				return this.subject;
			}
			set
			{
				this.subject = value;
			}
		}

		/// <summary>
		/// The height of the subject row.
		/// </summary>
		internal int SubjectHeight
		{
			get
			{
				return this.subjectHeight;
			}
			set
			{
				this.subjectHeight = value;
			}
		}

		/// <summary>
		/// The location.
		/// </summary>
		internal string Location
		{
			get
			{
				return this.location;
			}
			set
			{
				this.location = value;
			}
		}

		/// <summary>
		/// The height of the location row.
		/// </summary>
		internal int LocationHeight
		{
			get
			{
				return this.locationHeight;
			}
			set
			{
				this.locationHeight = value;
			}
		}

		/// <summary>
		/// The start.
		/// </summary>
		internal string Start
		{
			get
			{
				return this.start;
			}
			set
			{
				this.start = value;
			}
		}

		/// <summary>
		/// The height of the start row.
		/// </summary>
		internal int StartHeight
		{
			get
			{
				return this.startHeight;
			}
			set
			{
				this.startHeight = value;
			}
		}

		/// <summary>
		/// The end.
		/// </summary>
		internal string End
		{
			get
			{
				return this.end;
			}
			set
			{
				this.end = value;
			}
		}

		/// <summary>
		/// The height of the end row.
		/// </summary>
		internal int EndHeight
		{
			get
			{
				return this.endHeight;
			}
			set
			{
				this.endHeight = value;
			}
		}

		/// <summary>
		/// The recurrence frequency.
		/// </summary>
		internal string Recurrence
		{
			get
			{
				return this.recurrence;
			}
			set
			{
				this.recurrence = value;
			}
		}

		/// <summary>
		/// The height of the recurrence row.
		/// </summary>
		internal int RecurrenceHeight
		{
			get
			{
				return this.recurrenceHeight;
			}
			set
			{
				this.recurrenceHeight = value;
			}
		}

		/// <summary>
		/// The recurrence pattern in words.
		/// </summary>
		internal string RecurrencePattern
		{
			get
			{
				return this.recurrencePattern;
			}
			set
			{
				this.recurrencePattern = value;
			}
		}

		/// <summary>
		/// The height of the recurrence pattern row.
		/// </summary>
		internal int RecurrencePatternHeight
		{
			get
			{
				return this.recurrencePatternHeight;
			}
			set
			{
				this.recurrencePatternHeight = value;
			}
		}

		/// <summary>
		/// The description (or the part of it that fits).
		/// </summary>
		internal string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		/// <summary>
		/// The height of the description.
		/// </summary>
		internal int DescriptionHeight
		{
			get
			{
				return this.descriptionHeight;
			}
			set
			{
				this.descriptionHeight = value;
			}
		}
	}
}
