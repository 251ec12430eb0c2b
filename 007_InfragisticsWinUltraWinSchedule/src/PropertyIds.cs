// Plain stand-in for the schedule components' property ids (the print document's appearances).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Identifies the property of a schedule component that changed.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>The print document's date header area appearance.</summary>
		DateHeaderAreaAppearance,
		/// <summary>The print document's date header day appearance.</summary>
		DateHeaderDayAppearance,
		/// <summary>The print document's notes area appearance.</summary>
		NotesAreaAppearance,
		/// <summary>The print document's notes area header appearance.</summary>
		NotesAreaHeaderAppearance,
		/// <summary>The print document's calendar details header appearance.</summary>
		CalendarDetailsHeaderAppearance,
		/// <summary>The print document's calendar details description appearance.</summary>
		CalendarDetailsDescriptionAppearance,
		/// <summary>The print document's memo title appearance.</summary>
		MemoTitleAppearance,
		/// <summary>The print document's memo field label appearance.</summary>
		MemoFieldLabelAppearance,
		/// <summary>The print document's memo field value appearance.</summary>
		MemoFieldValueAppearance,
	}
}
