// Stand-in for the shared library's product descriptions used by licence attributes. No licence
// check exists in this build, so nothing reads a description's values and none are kept.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Describes a product a component can be licensed with.
	/// </summary>
	public abstract class UltraProductInfoBase
	{
	}

	/// <summary>
	/// A product described by its name, family, code, id and version.
	/// </summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		/// <summary>
		/// Initializes the description with the values a licence attribute names.
		/// </summary>
		public UltraProductInfo( string productName, string family, string productCode, Guid id, bool isSuite, int majorVersion, int minorVersion )
		{
		}
	}
}
