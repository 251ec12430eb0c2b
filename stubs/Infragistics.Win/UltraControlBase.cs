// Stand-in for the framework's base class of its WinForms controls: a control with update and
// initialization blocks that lays out and paints itself through a tree of UI elements.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Base class of the controls drawn through UI elements.
	/// </summary>
	public abstract partial class UltraControlBase : Control, ISupportInitialize, IUltraControlElement
	{
		private int updateCount;
		private int initializeCount;

		/// <summary>
		/// Creates the control, painted double buffered by the control itself.
		/// </summary>
		protected UltraControlBase( )
		{
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true );
		}

		/// <summary>
		/// The root UI element of the control.
		/// </summary>
		public UIElement UIElement
		{
			get { return this.ControlUIElement; }
		}

		/// <summary>
		/// Supplies the root UI element; derived controls create it.
		/// </summary>
		protected abstract UIElement ControlUIElement { get; }

		UIElement IUltraControlElement.MainUIElement
		{
			get { return this.ControlUIElement; }
		}

		/// <summary>
		/// True once <see cref="BeginUpdate"/> was called.
		/// </summary>
		public bool IsUpdating
		{
			get { return this.updateCount > 0; }
		}

		/// <summary>
		/// True between <see cref="BeginInit"/> and the matching <see cref="EndInit"/>.
		/// </summary>
		public bool IsInitializing
		{
			get { return this.initializeCount > 0; }
		}

		/// <summary>
		/// Suspends painting.
		/// </summary>
		public void BeginUpdate( )
		{
			this.updateCount++;
		}

		/// <summary>
		/// Starts initialization (as designer code does).
		/// </summary>
		public void BeginInit( )
		{
			this.initializeCount++;
		}

		/// <summary>
		/// Ends initialization; the last call lays out and repaints the control.
		/// </summary>
		public void EndInit( )
		{
			if ( this.initializeCount > 0 && --this.initializeCount == 0 )
				this.ControlUIElement.DirtyChildElements( );
		}

		/// <summary>
		/// Lays out the element tree over the client area and draws it.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			if ( this.IsUpdating )
				return;

			UIElement element = this.ControlUIElement;
			if ( element.Rect != this.ClientRectangle )
			{
				element.Rect = this.ClientRectangle;
				element.DirtyChildElements( false );
			}

			element.VerifyChildElements( true );
			element.Draw( e.Graphics );
		}

		/// <summary>
		/// Marks the layout dirty when the size changes.
		/// </summary>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			this.ControlUIElement.Rect = this.ClientRectangle;
			this.ControlUIElement.DirtyChildElements( );
		}
	}
}
