// Stand-in for the shared library's serialization namespace: holds a value that can't be
// serialized itself as its type's name and its invariant text, so Utils can write it and read it
// back through the type's converter.
using System;
using System.ComponentModel;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// A value kept as its type and invariant text.
	/// </summary>
	[Serializable]
	public sealed class ConvertedObject
	{
		private string typeName;
		private string text;

		private ConvertedObject( string typeName, string text )
		{
			this.typeName = typeName;
			this.text = text;
		}

		/// <summary>
		/// Returns the value as text, or null when its type converter can't read the text back.
		/// </summary>
		public static ConvertedObject Create( object value )
		{
			TypeConverter converter = TypeDescriptor.GetConverter( value );

			if ( !converter.CanConvertTo( typeof( string ) ) || !converter.CanConvertFrom( typeof( string ) ) )
				return null;

			return new ConvertedObject( value.GetType( ).AssemblyQualifiedName, converter.ConvertToInvariantString( value ) );
		}

		/// <summary>
		/// Converts the text back to a value of the type it was taken from.
		/// </summary>
		public object GetObject( )
		{
			return TypeDescriptor.GetConverter( Type.GetType( this.typeName, true ) ).ConvertFromInvariantString( this.text );
		}
	}
}
