// Stand-in for the framework's border styles of UI elements and page sections.
namespace Infragistics.Win
{
	/// <summary>
	/// How a border is drawn.
	/// </summary>
	public enum UIElementBorderStyle
	{
		/// <summary>Not set: no border.</summary>
		Default,
		/// <summary>No border.</summary>
		None,
		/// <summary>A one pixel line.</summary>
		Solid,
		/// <summary>A one pixel dashed line.</summary>
		Dashed,
		/// <summary>A two pixel raised edge.</summary>
		Raised,
		/// <summary>A two pixel sunken edge.</summary>
		Inset,
	}
}
