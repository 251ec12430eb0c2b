// Plain stand-in for the fields of a printed memo item.
using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The fields of a memo item in printing order; the position of a split item is the last
	/// field printed, and printing resumes with the next one.
	/// </summary>
	internal enum MemoField
	{
		/// <summary>The first field: the title (owner name).</summary>
		First = 0,
		/// <summary>The title (owner name).</summary>
		OwnerName = First,
		/// <summary>The subject.</summary>
		Subject,
		/// <summary>The location.</summary>
		Location,
		/// <summary>The start.</summary>
		Start,
		/// <summary>The end.</summary>
		End,
		/// <summary>The recurrence frequency.</summary>
		Recurrence,
		/// <summary>The recurrence pattern in words.</summary>
		RecurrencePattern,
		/// <summary>The description, the last field: a new item starts from the first.</summary>
		Description,
	}
}
