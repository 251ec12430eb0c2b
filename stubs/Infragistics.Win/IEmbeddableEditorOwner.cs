// Stand-in for the framework's interface of a control that hosts the framework's embeddable editors.
namespace Infragistics.Win
{
	/// <summary>
	/// Implemented by a control that hosts the framework's embeddable editors.
	/// </summary>
	public partial interface IEmbeddableEditorOwner
	{
	}
}
