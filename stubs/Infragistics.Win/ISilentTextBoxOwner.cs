// Stand-in for the framework's interface of a control that hosts the framework's in-place text box.
namespace Infragistics.Win
{
	/// <summary>
	/// Implemented by a control that hosts the framework's in-place text box.
	/// </summary>
	public partial interface ISilentTextBoxOwner
	{
	}
}
