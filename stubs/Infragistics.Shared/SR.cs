// Stand-in for the shared library's string resource lookup: plain texts held in Strings.resx.
using System;
using System.Globalization;
using System.Resources;

namespace Infragistics.Shared
{
	/// <summary>
	/// Looks up the string resources of the components by name.
	/// </summary>
	public static partial class SR
	{
		private static readonly ResourceManager resources = new ResourceManager( "Infragistics.Shared.Strings", typeof( SR ).Assembly );

		/// <summary>
		/// Returns the resource held under <paramref name="name"/>, formatted with <paramref name="args"/>
		/// when any are given, or the name itself when no resource is held under it.
		/// </summary>
		public static string GetString( string name, params object[] args )
		{
			string text = resources.GetString( name, CultureInfo.CurrentUICulture );

			if ( null == text )
				return name;

			if ( null == args || args.Length == 0 )
				return text;

			return string.Format( CultureInfo.CurrentCulture, text, args );
		}
	}
}
