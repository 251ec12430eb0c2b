// Stand-in for the framework's three-state boolean setting.
namespace Infragistics.Win
{
	/// <summary>
	/// A boolean setting that may be left to a default.
	/// </summary>
	public enum DefaultableBoolean
	{
		/// <summary>Not set; the owner resolves it.</summary>
		Default,
		/// <summary>Set to true.</summary>
		True,
		/// <summary>Set to false.</summary>
		False,
	}
}
