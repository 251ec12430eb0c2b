// Stand-in for the framework's appearance: here only the font part of it.
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// How an area looks; only its font is held.
	/// </summary>
	public partial class Appearance : AppearanceBase
	{
		private FontData fontData;

		/// <summary>
		/// The font settings; unset parts come from the defaults.
		/// </summary>
		public FontData FontData
		{
			get
			{
				if ( null == this.fontData )
					this.fontData = new FontData( this );

				return this.fontData;
			}
		}

		/// <summary>
		/// Copies the set parts of the appearance that <paramref name="requestedProps"/> asks for
		/// and <paramref name="appData"/> doesn't hold yet.
		/// </summary>
		public void MergeData( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			if ( null != this.fontData && ( requestedProps & AppearancePropFlags.FontData ) != 0 )
				appData.MergeFontData( this.fontData.Name, this.fontData.SizeInPoints, this.fontData.Bold );
		}

		internal void OnFontDataChanged( FontDataPropIds propId )
		{
			this.NotifyPropChange( AppearancePropIds.FontData, new PropChangeInfo( this.fontData, propId, null ) );
		}
	}
}
