// Stand-in for the framework's interface of selection strategies.
namespace Infragistics.Win
{
	/// <summary>
	/// Decides how an item reached by the user changes the selection.
	/// </summary>
	public partial interface ISelectionStrategy
	{
		/// <summary>
		/// Selects <paramref name="item"/> reached with the keyboard, with the Shift and Control
		/// keys as they were.
		/// </summary>
		bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control );
	}
}
