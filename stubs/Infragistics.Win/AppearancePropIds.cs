// Stand-in for the framework's ids of an appearance's properties.
namespace Infragistics.Win
{
	/// <summary>
	/// Identifies the property of an appearance that changed.
	/// </summary>
	public enum AppearancePropIds
	{
		/// <summary>The font data.</summary>
		FontData,
		/// <summary>The font data passed on to children.</summary>
		FontDataInheritable,
	}
}
