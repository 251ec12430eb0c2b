// Plain stand-in for the day view's BeforeTimeSlotSelectionChanged event data.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Data of the day view's BeforeTimeSlotSelectionChanged event; cancelling it keeps the
	/// current selection.
	/// </summary>
	public partial class BeforeTimeSlotSelectionChangedEventArgs : CancelEventArgs
	{
		private readonly SelectedTimeSlotRange currentSelection;
		private readonly SelectedTimeSlotRange newSelection;

		/// <summary>
		/// Creates the data of a change from <paramref name="currentSelection"/> to <paramref name="newSelection"/>.
		/// </summary>
		public BeforeTimeSlotSelectionChangedEventArgs( SelectedTimeSlotRange currentSelection, SelectedTimeSlotRange newSelection )
		{
			this.currentSelection = currentSelection;
			this.newSelection = newSelection;
		}

		/// <summary>
		/// The selected range now.
		/// </summary>
		public SelectedTimeSlotRange CurrentSelection
		{
			get { return this.currentSelection; }
		}

		/// <summary>
		/// The range that is to be selected.
		/// </summary>
		public SelectedTimeSlotRange NewSelection
		{
			get { return this.newSelection; }
		}
	}
}
