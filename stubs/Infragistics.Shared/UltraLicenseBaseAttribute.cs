// Stand-in for the shared library's UltraLicenseBaseAttribute: the base of a component's licence
// attribute, naming the products the component is licensed with. Nothing here checks a licence,
// and nothing in this build reads the component's name.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base class of the attribute that names a licensed component and the products it comes with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class UltraLicenseBaseAttribute : Attribute
	{
		/// <summary>
		/// Initializes the attribute with the name of the component it is applied to.
		/// </summary>
		protected UltraLicenseBaseAttribute( string componentName )
		{
		}

		/// <summary>
		/// Returns the products the component is licensed with.
		/// </summary>
		public abstract UltraProductInfoBase[ ] GetLicensedWithProducts( );
	}
}
