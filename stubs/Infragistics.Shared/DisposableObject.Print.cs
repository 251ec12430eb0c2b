// Stand-in for the shared library's disposable base class: the check its users make before work.
using System;

namespace Infragistics.Shared
{
	public abstract partial class DisposableObject
	{
		/// <summary>
		/// Throws an ObjectDisposedException when the object was disposed.
		/// </summary>
		protected void VerifyNotDisposed( )
		{
			if ( this.Disposed )
				throw new ObjectDisposedException( this.GetType( ).Name );
		}
	}
}
