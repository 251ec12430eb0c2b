/*
 * Declares a license attribute for classes that reports which products the component is licensed
 * with. A static constructor builds one shared product array, and GetLicensedWithProducts returns
 * that array for every instance.
 */
using System;

#region Using directives

using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinDataSource
{

	#region UltraDataSourceLicenseAttribute
	/// <summary>
	/// License attribute for the ultraDataSource.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraDataSourceLicenseAttribute : UltraLicenseBaseAttribute
	{
		#region Private Members

		/// <summary>
		/// Shared by all instances and filled by the static constructor before any instance is
		/// created.
		/// </summary>
		private static UltraProductInfoBase[ ] products;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Passes only the component name to the base class; the product list does not depend on
		/// it.
		/// </summary>
		internal UltraDataSourceLicenseAttribute( string componentName ) : base( componentName )
		{
		}

		#endregion // Constructor

		#region GetLicensedWithProducts (override)

		/// <summary>
		/// Returns the products this component is licensed with.
		/// </summary>
		public override UltraProductInfoBase[ ] GetLicensedWithProducts( )
		{
			// Returns the shared array reference itself, not a copy.
			return UltraDataSourceLicenseAttribute.products;
		}

		#endregion // GetLicensedWithProducts (override)

		#region Static Constructor

		static UltraDataSourceLicenseAttribute( )
		{
			// Holds exactly one product entry.
			products = new UltraProductInfoBase[ ]
				{
					new UltraProductInfo(
						"NetAdvantage 2004 Vol. 2",
						"Infragistics.NET.Advantage",
						"8410",
						new System.Guid( "{2353EDA0-6995-4113-807F-9EB2D7E31649}" ),
						true,
						4,
						2 )
				};
		}

		#endregion // Static Constructor
	}
	
	#endregion // UltraDataSourceLicenseAttribute
}
