using System;

namespace Infragistics.Win.UltraWinDataSource
{
	#region UltraDataBand

	/// <summary>
	/// Defines the structure of a level of rows: its columns and its child bands.
	/// </summary>
	public class UltraDataBand
	{
		#region Private Members

		private string key;
		private UltraDataSource dataSource;
		private UltraDataBand parentBand;
		private int index;
		private UltraDataColumnsCollection columns;
		private UltraDataBandsCollection childBands;

		/// <summary>
		/// Set when the last row of a collection was removed by cancelling its add; refers weakly
		/// to that row's child rows collection of this band.
		/// </summary>
		internal WeakReference tempNotificationRowsCollection;

		#endregion // Private Members

		#region Constructor

		internal UltraDataBand( string key, UltraDataSource dataSource, UltraDataBand parentBand, int index )
		{
			this.key = key;
			this.dataSource = dataSource;
			this.parentBand = parentBand;
			this.index = index;
			this.columns = new UltraDataColumnsCollection( this );
			this.childBands = new UltraDataBandsCollection( this );
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets or sets the key that identifies the band.
		/// </summary>
		public string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		/// <summary>
		/// Gets the band this band is a child band of, or null for the root band.
		/// </summary>
		public UltraDataBand ParentBand
		{
			get { return this.parentBand; }
		}

		/// <summary>
		/// Gets the position of this band in its parent band's ChildBands.
		/// </summary>
		public int Index
		{
			get { return this.index; }
		}

		/// <summary>
		/// Gets the columns of the band.
		/// </summary>
		public UltraDataColumnsCollection Columns
		{
			get { return this.columns; }
		}

		/// <summary>
		/// Gets the child bands; each row of this band has one rows collection per child band.
		/// </summary>
		public UltraDataBandsCollection ChildBands
		{
			get { return this.childBands; }
		}

		#endregion // Public Properties

		#region Internal Members

		internal UltraDataSource DataSource
		{
			get { return this.dataSource; }
		}

		/// <summary>
		/// Returns true if the column belongs to this band; otherwise throws an ArgumentException
		/// or returns false.
		/// </summary>
		internal bool ValidateColumn( UltraDataColumn column, bool throwException )
		{
			if ( column != null && column.Band == this )
				return true;

			if ( throwException )
				throw new ArgumentException( "The column is not a column of band '" + this.key + "'.", "column" );

			return false;
		}

		/// <summary>
		/// Returns true if the band is a child band of this band; otherwise throws an
		/// ArgumentException or returns false.
		/// </summary>
		internal bool ValidateChildBand( UltraDataBand childBand, bool throwException )
		{
			if ( childBand != null && childBand.ParentBand == this )
				return true;

			if ( throwException )
				throw new ArgumentException( "The band is not a child band of band '" + this.key + "'.", "childBand" );

			return false;
		}

		#endregion // Internal Members
	}

	#endregion // UltraDataBand
}
