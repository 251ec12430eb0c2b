// Stand-in for the framework's appearance base class: an object whose changes are reported up to
// the object that holds it.
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Base class of appearances.
	/// </summary>
	public abstract partial class AppearanceBase
	{
		/// <summary>
		/// Raised when a property of the appearance (or of its font data) changed.
		/// </summary>
		public event PropertyChangedEventHandler SubObjectPropChanged;

		/// <summary>
		/// Reports a change of the appearance to its holder.
		/// </summary>
		protected void NotifyPropChange( AppearancePropIds propId, PropChangeInfo trigger )
		{
			if ( null != this.SubObjectPropChanged )
				this.SubObjectPropChanged( this, new PropertyChangedEventArgs( new PropChangeInfo( this, propId, trigger ) ) );
		}
	}
}
