// Stand-in for the shared library's disposable base class and its serialization clone helper.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base class for objects that release resources once when disposed.
	/// </summary>
	[Serializable]
	public abstract partial class DisposableObject : IDisposable
	{
		[NonSerialized]
		private bool disposed;

		/// <summary>
		/// True once <see cref="Dispose"/> has run.
		/// </summary>
		public bool Disposed
		{
			get { return this.disposed; }
		}

		/// <summary>
		/// Disposes the object; <see cref="OnDispose"/> runs the first time only.
		/// </summary>
		public void Dispose( )
		{
			if ( this.disposed )
				return;

			this.disposed = true;
			this.OnDispose( );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Releases what the derived class holds.
		/// </summary>
		protected virtual void OnDispose( )
		{
		}

		/// <summary>
		/// Returns a deep copy of a serializable object, made by serializing and deserializing it
		/// with the given binder resolving the types.
		/// </summary>
		public static object CloneSerializableObject( object obj, SerializationBinder binder )
		{
			BinaryFormatter formatter = new BinaryFormatter( );
			formatter.Binder = binder;

			using ( MemoryStream stream = new MemoryStream( ) )
			{
				formatter.Serialize( stream, obj );
				stream.Position = 0;
				return formatter.Deserialize( stream );
			}
		}
	}
}
