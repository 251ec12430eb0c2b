// Stand-in for the framework's flags naming the appearance properties a resolve asks for.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The appearance properties still to resolve.
	/// </summary>
	[Flags]
	public enum AppearancePropFlags
	{
		/// <summary>Nothing.</summary>
		None = 0,
		/// <summary>The font.</summary>
		FontData = 1,
	}
}
