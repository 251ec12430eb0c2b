// Stand-in for the framework's interface that hands out a control's root UI element.
namespace Infragistics.Win
{
	/// <summary>
	/// Implemented by controls drawn through UI elements.
	/// </summary>
	public partial interface IUltraControlElement
	{
		/// <summary>
		/// The control's root UI element.
		/// </summary>
		UIElement MainUIElement { get; }
	}
}
