// Stand-in for the shared library's marker interface of licensed components.
namespace Infragistics.Shared
{
	/// <summary>
	/// Implemented by the components that are licensed.
	/// </summary>
	public partial interface IUltraLicensedComponent
	{
	}
}
