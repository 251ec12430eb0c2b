using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Win.UltraWinDataSource
{
	#region UltraDataColumn

	/// <summary>
	/// A column of a band: its key, the type its cell values are converted to and the value of a
	/// cell that holds none.
	/// </summary>
	public class UltraDataColumn
	{
		#region Private Members

		private UltraDataBand band;
		private string key;
		private int index;
		private Type dataType;
		private object defaultValue;

		#endregion // Private Members

		#region Constructor

		internal UltraDataColumn( UltraDataBand band, string key, Type dataType, int index )
		{
			this.band = band;
			this.key = key;
			this.dataType = dataType;
			this.index = index;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets the key that identifies the column in its band.
		/// </summary>
		public string Key
		{
			get { return this.key; }
		}

		/// <summary>
		/// Gets the band the column belongs to.
		/// </summary>
		public UltraDataBand Band
		{
			get { return this.band; }
		}

		/// <summary>
		/// Gets the position of the column in its band's Columns.
		/// </summary>
		public int Index
		{
			get { return this.index; }
		}

		/// <summary>
		/// Gets the type of the column's values; values set into cells are converted to it.
		/// </summary>
		public Type DataType
		{
			get { return this.dataType; }
		}

		/// <summary>
		/// Gets or sets the value returned for a cell that holds no value.
		/// </summary>
		public object DefaultValue
		{
			get { return this.defaultValue; }
			set { this.defaultValue = value; }
		}

		#endregion // Public Properties

		#region ConvertToDataType

		/// <summary>
		/// Converts a value to the column's DataType; null and DBNull give null.
		/// </summary>
		internal object ConvertToDataType( object value )
		{
			if ( value == null || value is DBNull )
				return null;

			if ( this.dataType.IsInstanceOfType( value ) )
				return value;

			TypeConverter converter = TypeDescriptor.GetConverter( this.dataType );

			if ( converter.CanConvertFrom( value.GetType( ) ) )
				return converter.ConvertFrom( null, CultureInfo.CurrentCulture, value );

			return Convert.ChangeType( value, this.dataType, CultureInfo.CurrentCulture );
		}

		#endregion // ConvertToDataType
	}

	#endregion // UltraDataColumn
}
