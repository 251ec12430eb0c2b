// Stand-in for the framework's ids of the print document's properties.
namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Identifies the property of an <see cref="UltraPrintDocument"/> that changed.
	/// </summary>
	public enum UltraPrintDocumentPropertyIds
	{
		/// <summary>The page body's appearance.</summary>
		PageBodyAppearance,
		/// <summary>The page body's border style.</summary>
		PageBodyBorderStyle,
		/// <summary>The page body's border sides.</summary>
		PageBodyBorderSides,
	}
}
