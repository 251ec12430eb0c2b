// Stand-in for the shared library's product descriptions used by licence attributes: each holds
// the values it was built with and nothing more.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Describes a product a component can be licensed with.
	/// </summary>
	public abstract class UltraProductInfoBase
	{
		private string productName;

		/// <summary>
		/// Initializes the description with the product's display name.
		/// </summary>
		protected UltraProductInfoBase( string productName )
		{
			this.productName = productName;
		}

		/// <summary>
		/// Gets the product's display name.
		/// </summary>
		public string ProductName
		{
			get { return this.productName; }
		}
	}

	/// <summary>
	/// A product described by its name, family, code, id and version.
	/// </summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		private string family;
		private string productCode;
		private Guid id;
		private bool isSuite;
		private int majorVersion;
		private int minorVersion;

		/// <summary>
		/// Initializes the description with the values a licence attribute names.
		/// </summary>
		public UltraProductInfo( string productName, string family, string productCode, Guid id, bool isSuite, int majorVersion, int minorVersion )
			: base( productName )
		{
			this.family = family;
			this.productCode = productCode;
			this.id = id;
			this.isSuite = isSuite;
			this.majorVersion = majorVersion;
			this.minorVersion = minorVersion;
		}

		/// <summary>Gets the product family.</summary>
		public string Family { get { return this.family; } }

		/// <summary>Gets the product code.</summary>
		public string ProductCode { get { return this.productCode; } }

		/// <summary>Gets the product id.</summary>
		public Guid Id { get { return this.id; } }

		/// <summary>Gets whether the product is a suite of components.</summary>
		public bool IsSuite { get { return this.isSuite; } }

		/// <summary>Gets the major version.</summary>
		public int MajorVersion { get { return this.majorVersion; } }

		/// <summary>Gets the minor version.</summary>
		public int MinorVersion { get { return this.minorVersion; } }
	}
}
