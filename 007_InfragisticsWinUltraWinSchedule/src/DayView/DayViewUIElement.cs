// Plain stand-in for the day view's root UI element.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The root element of a day view; it holds the <see cref="MainUIElement"/>.
	/// </summary>
	public partial class DayViewUIElement : UIElement
	{
		private readonly UltraDayView dayView;
		private readonly MainUIElement mainElement;

		internal DayViewUIElement( UltraDayView dayView ) : base( null )
		{
			this.dayView = dayView;
			this.mainElement = new MainUIElement( this );
			this.ChildElements.Add( this.mainElement );
		}

		/// <summary>
		/// The day view.
		/// </summary>
		public override Control Control
		{
			get { return this.dayView; }
		}

		protected override void PositionChildElements( )
		{
			this.mainElement.Rect = this.Rect;
			this.mainElement.DirtyChildElements( false );
		}
	}
}
