// Plain stand-in for the calendar's owner (a person or resource).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A person or resource that appointments belong to.
	/// </summary>
	public partial class Owner
	{
		private readonly string key;
		private readonly string name;

		/// <summary>
		/// Creates an owner identified by <paramref name="key"/>.
		/// </summary>
		public Owner( string key, string name )
		{
			this.key = key;
			this.name = name;
		}

		/// <summary>
		/// The key the owner is found by.
		/// </summary>
		public string Key
		{
			get { return this.key; }
		}

		/// <summary>
		/// The name shown for the owner: its name, else its key.
		/// </summary>
		public string NameResolved
		{
			get { return string.IsNullOrEmpty( this.name ) ? this.key : this.name; }
		}
	}
}
