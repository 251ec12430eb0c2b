// Stand-in for the shared library's UltraLicenseBaseAttribute: the base of a component's licence
// attribute, holding the component's name and naming the products it is licensed with. Nothing
// here checks a licence.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base class of the attribute that names a licensed component and the products it comes with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class UltraLicenseBaseAttribute : Attribute
	{
		private string componentName;

		/// <summary>
		/// Initializes the attribute with the name of the component it is applied to.
		/// </summary>
		protected UltraLicenseBaseAttribute( string componentName )
		{
			this.componentName = componentName;
		}

		/// <summary>
		/// Gets the name of the licensed component.
		/// </summary>
		public string ComponentName
		{
			get { return this.componentName; }
		}

		/// <summary>
		/// Returns the products the component is licensed with.
		/// </summary>
		public abstract UltraProductInfoBase[ ] GetLicensedWithProducts( );
	}
}
