// Stand-in for the framework's contiguous selection strategy.
namespace Infragistics.Win
{
	/// <summary>
	/// Selects one contiguous range: the item alone, or with Shift the items from the pivot to it.
	/// </summary>
	public partial class SelectionStrategyContiguous : ISelectionStrategy
	{
		private readonly ISelectionManager manager;

		/// <summary>
		/// Creates the strategy over the selection of <paramref name="manager"/>.
		/// </summary>
		public SelectionStrategyContiguous( ISelectionManager manager )
		{
			this.manager = manager;
		}

		/// <summary>
		/// With Shift and a pivot, selects from the pivot to <paramref name="item"/>; otherwise
		/// selects the item alone and makes it the pivot.
		/// </summary>
		public bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control )
		{
			ISelectableItem pivot = shift ? this.manager.GetPivotItem( item ) : null;

			if ( null == pivot )
			{
				if ( !this.manager.SelectRange( item, item ) )
					return false;

				this.manager.SetPivotItem( item );
				return true;
			}

			return this.manager.SelectRange( pivot, item );
		}
	}
}
