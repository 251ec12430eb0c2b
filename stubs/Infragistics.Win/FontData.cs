// Stand-in for the framework's font settings of an appearance.
namespace Infragistics.Win
{
	/// <summary>
	/// The font settings of an <see cref="Appearance"/>; unset values are null, 0 or Default.
	/// </summary>
	public partial class FontData
	{
		private readonly Appearance owner;
		private string name;
		private float sizeInPoints;
		private DefaultableBoolean bold;

		internal FontData( Appearance owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// The font family name.
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; this.owner.OnFontDataChanged( FontDataPropIds.Name ); }
		}

		/// <summary>
		/// The size in points.
		/// </summary>
		public float SizeInPoints
		{
			get { return this.sizeInPoints; }
			set { this.sizeInPoints = value; this.owner.OnFontDataChanged( FontDataPropIds.SizeInPoints ); }
		}

		/// <summary>
		/// Bold or not.
		/// </summary>
		public DefaultableBoolean Bold
		{
			get { return this.bold; }
			set { this.bold = value; this.owner.OnFontDataChanged( FontDataPropIds.Bold ); }
		}
	}
}
