// Plain stand-in for the schedule's serialization binder.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule.Serialization
{
	/// <summary>
	/// Resolves the types of serialized schedule objects to the types of this assembly, whatever
	/// version of it wrote them; other types are resolved as named.
	/// </summary>
	public partial class Binder : SerializationBinder
	{
		/// <summary>
		/// Returns the type named <paramref name="typeName"/>.
		/// </summary>
		public override Type BindToType( string assemblyName, string typeName )
		{
			return typeof( Binder ).Assembly.GetType( typeName ) ?? Type.GetType( typeName + ", " + assemblyName );
		}
	}
}
