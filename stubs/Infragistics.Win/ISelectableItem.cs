// Stand-in for the framework's interface of items a selection strategy selects.
namespace Infragistics.Win
{
	/// <summary>
	/// An item that can be selected through an <see cref="ISelectionManager"/>.
	/// </summary>
	public partial interface ISelectableItem
	{
	}
}
