// Stand-in for the shared library's Utils class: the serialization helpers the parts call. Values
// are written to and read from a SerializationInfo; a value that can't be serialized itself is
// written as its invariant text (Serialization.ConvertedObject) or left out.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Shared.Serialization;

namespace Infragistics.Shared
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
		/// Adds a value of any type to the info under the name. A value that can't be serialized is
		/// written as its invariant text when its type converter can read that text back, else it
		/// is left out; null is left out.
		/// </summary>
		public static void SerializeObjectProperty( SerializationInfo info, string name, object value )
		{
			if ( value == null )
				return;

			if ( Utils.IsSafelySerializable( value ) )
				info.AddValue( name, value );
			else
			{
				ConvertedObject converted = ConvertedObject.Create( value );

				if ( converted != null )
					info.AddValue( name, converted );
			}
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
			ConvertedObject converted = entry.Value as ConvertedObject;

			return converted != null ? converted.GetObject( ) : entry.Value;
		}

		#endregion // DeserializeObjectProperty
	}
}
