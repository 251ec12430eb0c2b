// Plain stand-in for the week and month views' root element.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The root element of the week and month views: its view lays out the children and draws
	/// what lies between them.
	/// </summary>
	internal partial class ViewUIElement : UIElement
	{
		private readonly UltraScheduleControlBase view;

		internal ViewUIElement( UltraScheduleControlBase view ) : base( null )
		{
			this.view = view;
		}

		public override Control Control
		{
			get { return this.view; }
		}

		protected override void PositionChildElements( )
		{
			this.ChildElements.Clear( );
			this.view.PositionViewElements( this );
		}

		protected override void DrawElement( Graphics graphics )
		{
			graphics.FillRectangle( Brushes.White, this.Rect );
			this.view.DrawView( this, graphics );
		}
	}
}
