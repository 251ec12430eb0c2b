// Stand-in for the shared library's property changed event arguments.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Arguments of a PropertyChanged event: the chain of the change.
	/// </summary>
	public partial class PropertyChangedEventArgs : EventArgs
	{
		private readonly PropChangeInfo changeInfo;

		/// <summary>
		/// Creates the arguments for <paramref name="changeInfo"/>.
		/// </summary>
		public PropertyChangedEventArgs( PropChangeInfo changeInfo )
		{
			this.changeInfo = changeInfo;
		}

		/// <summary>
		/// The change that happened.
		/// </summary>
		public PropChangeInfo ChangeInfo
		{
			get { return this.changeInfo; }
		}
	}
}
