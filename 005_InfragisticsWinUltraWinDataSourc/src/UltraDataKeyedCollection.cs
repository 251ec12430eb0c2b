using System;
using System.Collections;

namespace Infragistics.Win.UltraWinDataSource
{
	#region UltraDataKeyedCollection

	/// <summary>
	/// Base class of the columns and child bands collections: items by position and by key.
	/// </summary>
	public abstract class UltraDataKeyedCollection<T> : ReadOnlyCollectionBase where T : class
	{
		/// <summary>
		/// Gets the item at the position.
		/// </summary>
		public T this[ int index ]
		{
			get { return (T)this.InnerList[ index ]; }
		}

		/// <summary>
		/// Gets the item with the key, compared without case, or null when there is none.
		/// </summary>
		public T this[ string key ]
		{
			get
			{
				foreach ( T item in this.InnerList )
				{
					if ( string.Equals( this.GetKey( item ), key, StringComparison.OrdinalIgnoreCase ) )
						return item;
				}

				return null;
			}
		}

		internal abstract string GetKey( T item );

		internal T AddItem( T item )
		{
			this.InnerList.Add( item );
			return item;
		}
	}

	#endregion // UltraDataKeyedCollection

	#region UltraDataColumnsCollection

	/// <summary>
	/// The columns of a band.
	/// </summary>
	public class UltraDataColumnsCollection : UltraDataKeyedCollection<UltraDataColumn>
	{
		private UltraDataBand band;

		internal UltraDataColumnsCollection( UltraDataBand band )
		{
			this.band = band;
		}

		/// <summary>
		/// Adds a column with the key and the type of its values.
		/// </summary>
		public UltraDataColumn Add( string key, Type dataType )
		{
			return this.AddItem( new UltraDataColumn( this.band, key, dataType, this.Count ) );
		}

		internal override string GetKey( UltraDataColumn item )
		{
			return item.Key;
		}
	}

	#endregion // UltraDataColumnsCollection

	#region UltraDataBandsCollection

	/// <summary>
	/// The child bands of a band.
	/// </summary>
	public class UltraDataBandsCollection : UltraDataKeyedCollection<UltraDataBand>
	{
		private UltraDataBand parentBand;

		internal UltraDataBandsCollection( UltraDataBand parentBand )
		{
			this.parentBand = parentBand;
		}

		/// <summary>
		/// Adds a child band with the key.
		/// </summary>
		public UltraDataBand Add( string key )
		{
			return this.AddItem( new UltraDataBand( key, this.parentBand.DataSource, this.parentBand, this.Count ) );
		}

		internal override string GetKey( UltraDataBand item )
		{
			return item.Key;
		}
	}

	#endregion // UltraDataBandsCollection
}
