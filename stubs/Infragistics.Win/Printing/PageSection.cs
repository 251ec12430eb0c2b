// Stand-in for the framework's section of a printed page (here the page body): its margins,
// border, padding and appearance.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A section of each printed page.
	/// </summary>
	public partial class PageSection
	{
		private readonly UltraPrintDocument document;
		private readonly SectionMargins margins = new SectionMargins( );
		private readonly SectionMargins padding = new SectionMargins( );
		private UIElementBorderStyle borderStyle;
		private Border3DSide borderSides = Border3DSide.All;
		private Appearance appearance;

		internal PageSection( UltraPrintDocument document )
		{
			this.document = document;
		}

		/// <summary>
		/// The space outside the border.
		/// </summary>
		public SectionMargins Margins
		{
			get { return this.margins; }
		}

		/// <summary>
		/// The space inside the border.
		/// </summary>
		public SectionMargins Padding
		{
			get { return this.padding; }
		}

		/// <summary>
		/// True when a margin is set.
		/// </summary>
		public bool HasMargins
		{
			get { return this.margins.IsSet; }
		}

		/// <summary>
		/// True when a padding is set.
		/// </summary>
		public bool HasPadding
		{
			get { return this.padding.IsSet; }
		}

		/// <summary>
		/// The style of the section's border.
		/// </summary>
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				this.document.NotifyPropChange( new PropChangeInfo( this, UltraPrintDocumentPropertyIds.PageBodyBorderStyle, null ) );
			}
		}

		/// <summary>
		/// The sides that have a border.
		/// </summary>
		public Border3DSide BorderSides
		{
			get { return this.borderSides; }
			set
			{
				this.borderSides = value;
				this.document.NotifyPropChange( new PropChangeInfo( this, UltraPrintDocumentPropertyIds.PageBodyBorderSides, null ) );
			}
		}

		/// <summary>
		/// The section's appearance (its font is the base of the printed fonts).
		/// </summary>
		public Appearance Appearance
		{
			get
			{
				if ( null == this.appearance )
				{
					this.appearance = new Appearance( );
					this.appearance.SubObjectPropChanged += delegate( object sender, PropertyChangedEventArgs e )
					{
						this.document.NotifyPropChange( new PropChangeInfo( this.appearance, UltraPrintDocumentPropertyIds.PageBodyAppearance, e.ChangeInfo ) );
					};
				}

				return this.appearance;
			}
		}

		/// <summary>
		/// True when the appearance was created.
		/// </summary>
		public bool HasAppearance
		{
			get { return null != this.appearance; }
		}

		/// <summary>
		/// Draws the section's border within <paramref name="rect"/> less the margins and returns
		/// the area inside the border and padding.
		/// </summary>
		internal Rectangle PrintSection( Graphics graphics, Rectangle rect )
		{
			rect = this.margins.AdjustRect( rect, false );
			DrawUtility.DrawBorders( graphics, rect, this.borderStyle, this.borderSides );

			UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths( this.borderStyle, this.borderSides );
			rect = Rectangle.FromLTRB( rect.Left + widths.Left, rect.Top + widths.Top, rect.Right - widths.Right, rect.Bottom - widths.Bottom );
			return this.padding.AdjustRect( rect, false );
		}
	}
}
