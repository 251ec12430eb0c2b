using System;
using System.Resources;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The part's string resources.
	/// </summary>
	public static class SR
	{
		private static readonly ResourceManager resources = new ResourceManager("Infragistics.UltraChart.Resources.SR", typeof(SR).Assembly);

		/// <summary>
		/// The string held under the key, or the key itself where no resource holds it.
		/// </summary>
		public static string GetString(string name)
		{
			return resources.GetString(name) ?? name;
		}
	}
}
