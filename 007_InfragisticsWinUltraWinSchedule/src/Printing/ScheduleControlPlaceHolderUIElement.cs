// Plain stand-in for the place holder of a schedule view on a printed page.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// The area of a printed page that a schedule control is drawn into.
	/// </summary>
	internal partial class ScheduleControlPlaceHolderUIElement : UIElement
	{
		private readonly SchedulePlaceHolderType placeHolderType;

		internal ScheduleControlPlaceHolderUIElement( UIElement parent, Rectangle rect, SchedulePlaceHolderType placeHolderType ) : base( parent )
		{
			this.Rect = rect;
			this.placeHolderType = placeHolderType;
		}

		/// <summary>
		/// The control drawn into the area.
		/// </summary>
		internal SchedulePlaceHolderType PlaceHolderType
		{
			get { return this.placeHolderType; }
		}
	}
}
