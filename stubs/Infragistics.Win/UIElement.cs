// Stand-in for the framework's UI element: a rectangle in a tree of elements that is laid out on
// demand, drawn parent first and hit-tested deepest child first.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// One rectangle of a control's element tree.
	/// </summary>
	public abstract partial class UIElement
	{
		private UIElement parent;
		private Rectangle rect;
		private bool childElementsDirty = true;
		private readonly List<UIElement> childElements = new List<UIElement>( );

		/// <summary>
		/// Creates an element under <paramref name="parent"/> (null for a root element).
		/// </summary>
		protected UIElement( UIElement parent )
		{
			this.parent = parent;
		}

		/// <summary>
		/// The element this one lies in.
		/// </summary>
		public UIElement Parent
		{
			get { return this.parent; }
		}

		/// <summary>
		/// The control the element tree belongs to.
		/// </summary>
		public virtual Control Control
		{
			get { return null != this.parent ? this.parent.Control : null; }
		}

		/// <summary>
		/// The element's bounds in the control's client coordinates.
		/// </summary>
		public Rectangle Rect
		{
			get { return this.rect; }
			set { this.rect = value; }
		}

		/// <summary>
		/// The elements inside this one, in drawing order.
		/// </summary>
		public List<UIElement> ChildElements
		{
			get { return this.childElements; }
		}

		/// <summary>
		/// Creates and positions the child elements; called by <see cref="VerifyChildElements"/>
		/// when they are dirty.
		/// </summary>
		protected virtual void PositionChildElements( )
		{
		}

		/// <summary>
		/// Lays out the child elements again if they were dirtied, and their children when
		/// <paramref name="recursive"/> is true.
		/// </summary>
		public void VerifyChildElements( bool recursive )
		{
			if ( this.childElementsDirty )
			{
				this.childElementsDirty = false;
				this.PositionChildElements( );
			}

			if ( recursive )
			{
				foreach ( UIElement child in this.childElements )
					child.VerifyChildElements( true );
			}
		}

		/// <summary>
		/// Marks the child elements for layout and invalidates the element.
		/// </summary>
		public void DirtyChildElements( )
		{
			this.DirtyChildElements( true );
		}

		/// <summary>
		/// Marks the child elements for layout, invalidating the element when asked.
		/// </summary>
		public void DirtyChildElements( bool invalidate )
		{
			this.childElementsDirty = true;

			if ( invalidate )
				this.Invalidate( true );
		}

		/// <summary>
		/// Invalidates the element's area of the control (which holds its children too).
		/// </summary>
		public void Invalidate( bool invalidateChildren )
		{
			Control control = this.Control;
			if ( null != control )
				control.Invalidate( this.rect, invalidateChildren );
		}

		/// <summary>
		/// Returns this element or the first descendant that is of <paramref name="type"/>.
		/// </summary>
		public UIElement GetDescendant( Type type )
		{
			if ( type.IsInstanceOfType( this ) )
				return this;

			foreach ( UIElement child in this.childElements )
			{
				UIElement found = child.GetDescendant( type );
				if ( null != found )
					return found;
			}

			return null;
		}

		/// <summary>
		/// Returns the deepest element whose rectangle holds <paramref name="point"/>.
		/// </summary>
		public UIElement ElementFromPoint( Point point )
		{
			if ( !this.rect.Contains( point ) )
				return null;

			for ( int i = this.childElements.Count - 1; i >= 0; i-- )
			{
				UIElement found = this.childElements[i].ElementFromPoint( point );
				if ( null != found )
					return found;
			}

			return this;
		}

		/// <summary>
		/// Draws the element, then its children over it, each clipped to its rectangle.
		/// </summary>
		public void Draw( Graphics graphics )
		{
			if ( !graphics.IsVisible( this.rect ) )
				return;

			System.Drawing.Drawing2D.GraphicsState state = graphics.Save( );
			graphics.IntersectClip( this.rect );
			this.DrawElement( graphics );

			foreach ( UIElement child in this.childElements )
				child.Draw( graphics );

			graphics.Restore( state );
		}

		/// <summary>
		/// Draws what the element itself shows.
		/// </summary>
		protected virtual void DrawElement( Graphics graphics )
		{
		}
	}
}
