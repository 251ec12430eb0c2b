// Stand-in for the framework's interface through which a selection strategy changes a control's
// selection.
namespace Infragistics.Win
{
	/// <summary>
	/// Holds a control's selection and its pivot (the item a range selection extends from).
	/// </summary>
	public partial interface ISelectionManager
	{
		/// <summary>
		/// Returns the pivot for items of <paramref name="item"/>'s kind, or null when there is none.
		/// </summary>
		ISelectableItem GetPivotItem( ISelectableItem item );

		/// <summary>
		/// Makes <paramref name="item"/> the pivot for items of its kind.
		/// </summary>
		void SetPivotItem( ISelectableItem item );

		/// <summary>
		/// Replaces the selection with the items from <paramref name="pivot"/> to
		/// <paramref name="item"/>; returns false when the change is refused.
		/// </summary>
		bool SelectRange( ISelectableItem pivot, ISelectableItem item );
	}
}
