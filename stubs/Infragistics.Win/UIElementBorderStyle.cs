// Stand-in for the framework's border styles of UI elements and page sections.
namespace Infragistics.Win
{
	/// <summary>
	/// How a border is drawn.
	/// </summary>
	public enum UIElementBorderStyle
	{
		/// <summary>No border.</summary>
		None,
		/// <summary>A one pixel line.</summary>
		Solid,
	}
}
