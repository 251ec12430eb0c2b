using System;
using System.Text.RegularExpressions;

namespace Infragistics.UltraChart.Core.Util
{
	/// <summary>
	/// Fills the keywords of a label format string from <see cref="ChartCore.Environment"/>.
	/// </summary>
	public static class LabelFormatter
	{
		/// <summary>
		/// A keyword: &lt;ITEM_LABEL&gt;, &lt;ITEM_NUMBER&gt; or &lt;PERCENT_VALUE&gt;.
		/// </summary>
		private static readonly Regex keyword = new Regex("<(ITEM_LABEL|ITEM_NUMBER|PERCENT_VALUE)>");

		/// <summary>
		/// Replaces each keyword in the format string with its value in the environment. A keyword
		/// that has no value there stays as written.
		/// </summary>
		public static string replaceKeywords(string format)
		{
			return keyword.Replace(format, new MatchEvaluator(GetKeywordValue));
		}

		/// <summary>
		/// The value in the environment of the matched keyword, or the keyword as written where it
		/// has none.
		/// </summary>
		private static string GetKeywordValue(Match match)
		{
			object value = ChartCore.Environment[match.Groups[1].Value];
			return value == null ? match.Value : value.ToString();
		}
	}
}
