// Stand-in for the shared library's property change record: which object changed which property,
// and the change further down (in a sub-object) that set it off.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Describes a property change as a chain: the object and property that changed, and the
	/// change of a sub-object that caused it.
	/// </summary>
	public partial class PropChangeInfo
	{
		private readonly object source;
		private readonly object propId;
		private readonly PropChangeInfo trigger;

		/// <summary>
		/// Creates the record of a change of <paramref name="propId"/> on <paramref name="source"/>,
		/// set off by <paramref name="trigger"/> (null when the change started there).
		/// </summary>
		public PropChangeInfo( object source, object propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		/// <summary>
		/// The object whose property changed.
		/// </summary>
		public object Source
		{
			get { return this.source; }
		}

		/// <summary>
		/// The id of the property that changed (an enum value of the source's property ids).
		/// </summary>
		public object PropId
		{
			get { return this.propId; }
		}

		/// <summary>
		/// The change that set this one off, or null.
		/// </summary>
		public PropChangeInfo Trigger
		{
			get { return this.trigger; }
		}
	}
}
