// Stand-in for the framework's wrappers of native window functions.
using System.Media;

namespace Infragistics.Win
{
	/// <summary>
	/// Native calls the controls make.
	/// </summary>
	public static partial class NativeWindowMethods
	{
		/// <summary>
		/// Plays the system beep.
		/// </summary>
		public static void Beep( )
		{
			SystemSounds.Beep.Play( );
		}
	}
}
