namespace Infragistics.Win.UltraWinDataSource.Design
{
	#region IDataSourceDesignInfo interface

	/// <summary>
	/// Helper interface used by the UltraDataSourceDesigner to set UltraDataSource's read-only properties at design-time.
	/// </summary>
	public interface IDataSourceDesignInfo
	{
		/// <summary>
		/// Indicates whether this UltraDataSource is being used in design-time.
		/// </summary>
		bool DesignMode
		{
			get;
			// The setter lets the designer assign this value through the interface.
			set;
		}

		/// <summary>
		/// Indicates whether InitializeLayout event has been or is currently being fired.
		/// </summary>
		bool Initializing
		{
			get;
			// The setter lets the designer switch this state on and off.
			set;
		}
	}

	#endregion // IDataSourceDesignInfo interface

}
