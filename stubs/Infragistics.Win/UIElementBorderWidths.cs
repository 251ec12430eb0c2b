// Stand-in for the framework's widths of a border's four sides.
namespace Infragistics.Win
{
	/// <summary>
	/// The width of each side of a border.
	/// </summary>
	public partial struct UIElementBorderWidths
	{
		/// <summary>The left side.</summary>
		public int Left;
		/// <summary>The top side.</summary>
		public int Top;
		/// <summary>The right side.</summary>
		public int Right;
		/// <summary>The bottom side.</summary>
		public int Bottom;
	}
}
