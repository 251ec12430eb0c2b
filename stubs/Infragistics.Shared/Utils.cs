// Stand-in for the shared library's Utils class: the serialization helpers the parts call, in the
// Infragistics.Shared.Serialization namespace the data row imports. Values are written to and read
// from a SerializationInfo; a value that can't be serialized is left out.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Helper methods shared by the components.
	/// </summary>
	public partial class Utils
	{
		#region IsSafelySerializable

		/// <summary>
		/// Returns true if the value is not null and can be written by a BinaryFormatter, itself and
		/// everything it refers to.
		/// </summary>
		public static bool IsSafelySerializable( object value )
		{
			if ( value == null || !value.GetType( ).IsSerializable )
				return false;

			try
			{
				new BinaryFormatter( ).Serialize( Stream.Null, value );
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}

		#endregion // IsSafelySerializable

		#region SerializeObjectProperty

		/// <summary>
		/// Adds a value of any type to the info under the name; null and a value that can't be
		/// serialized are left out.
		/// </summary>
		public static void SerializeObjectProperty( SerializationInfo info, string name, object value )
		{
			if ( Utils.IsSafelySerializable( value ) )
				info.AddValue( name, value );
		}

		#endregion // SerializeObjectProperty

		#region SerializeProperty

		/// <summary>
		/// Adds a serializable value to the info under the name.
		/// </summary>
		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			info.AddValue( name, value );
		}

		#endregion // SerializeProperty

		#region DeserializeObjectProperty

		/// <summary>
		/// Returns the value of an entry written by SerializeObjectProperty or SerializeProperty.
		/// </summary>
		public static object DeserializeObjectProperty( SerializationEntry entry )
		{
			return entry.Value;
		}

		#endregion // DeserializeObjectProperty
	}
}
