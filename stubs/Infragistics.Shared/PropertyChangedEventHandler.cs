// Stand-in for the shared library's property changed event handler.
namespace Infragistics.Shared
{
	/// <summary>
	/// Handles a PropertyChanged event.
	/// </summary>
	public delegate void PropertyChangedEventHandler( object sender, PropertyChangedEventArgs e );
}
