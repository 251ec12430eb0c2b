// Stand-in for the framework's ids of a font data's properties.
namespace Infragistics.Win
{
	/// <summary>
	/// Identifies the property of a <see cref="FontData"/> that changed.
	/// </summary>
	public enum FontDataPropIds
	{
		/// <summary>The font name.</summary>
		Name,
		/// <summary>The font size.</summary>
		SizeInPoints,
		/// <summary>Bold or not.</summary>
		Bold,
	}
}
