// Plain stand-in for the schedule views' owner blocks and displayed week dates.
using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	public abstract partial class UltraScheduleControlBase
	{
		private OwnerDisplayStyle ownerDisplayStyle = OwnerDisplayStyle.Merged;
		private int maximumOwnersInView = 3;
		private int firstOwnerInView;

		/// <summary>
		/// Whether the owners are shown together or each in a block of its own.
		/// </summary>
		public OwnerDisplayStyle OwnerDisplayStyle
		{
			get { return this.ownerDisplayStyle; }
			set { this.ownerDisplayStyle = value; this.UIElement.DirtyChildElements( false ); }
		}

		/// <summary>
		/// The most owner blocks shown at once when the owners are shown separately.
		/// </summary>
		public int MaximumOwnersInView
		{
			get { return this.maximumOwnersInView; }
			set { this.maximumOwnersInView = Math.Max( 1, value ); this.UIElement.DirtyChildElements( false ); }
		}

		/// <summary>
		/// Scrolls the owner blocks so that <paramref name="owner"/> is the first shown, unless it
		/// is shown already.
		/// </summary>
		public void EnsureOwnerInView( Owner owner, bool invalidate )
		{
			int index = this.CalendarInfo.VisibleOwners.IndexOf( owner );

			if ( index >= 0 && ( index < this.firstOwnerInView || index >= this.firstOwnerInView + this.maximumOwnersInView ) )
				this.firstOwnerInView = index;

			this.UIElement.DirtyChildElements( invalidate );
		}

		/// <summary>
		/// The owner blocks shown: one holding null (every owner) when merged, else the visible
		/// owners from the first in view, at most MaximumOwnersInView.
		/// </summary>
		internal Owner[] OwnersInView
		{
			get
			{
				if ( this.ownerDisplayStyle == OwnerDisplayStyle.Merged )
					return new Owner[] { null };

				VisibleOwnersCollection owners = this.CalendarInfo.VisibleOwners;
				ArrayList list = new ArrayList( );

				for ( int i = Math.Min( this.firstOwnerInView, owners.Count - 1 ); i < owners.Count && list.Count < this.maximumOwnersInView; i++ )
					list.Add( owners[ i ] );

				return (Owner[])list.ToArray( typeof( Owner ) );
			}
		}

		/// <summary>
		/// The first date, on or before <paramref name="date"/>, of its week that the view shows.
		/// </summary>
		public DateTime GetFirstVisibleDateInWeekFromDate( DateTime date )
		{
			return this.CalendarInfo.GetFirstVisibleDateInWeek( date );
		}

		/// <summary>
		/// The visible dates of the week starting at <paramref name="weekStart"/>, all of them or
		/// the first or second half of them.
		/// </summary>
		internal DateTime[] GetDatesToDisplay( DateTime weekStart, WeekDisplayMode mode )
		{
			ArrayList dates = new ArrayList( );

			for ( int i = 0; i < 7; i++ )
			{
				if ( this.CalendarInfo.DaysOfWeek[ weekStart.AddDays( i ).DayOfWeek ].Visible )
					dates.Add( weekStart.AddDays( i ) );
			}

			int half = dates.Count / 2;

			if ( mode == WeekDisplayMode.FirstHalf )
				dates.RemoveRange( half, dates.Count - half );
			else if ( mode == WeekDisplayMode.SecondHalf )
				dates.RemoveRange( 0, half );

			return (DateTime[])dates.ToArray( typeof( DateTime ) );
		}

		/// <summary>
		/// Lays out the children of the view's root element (the week and month views).
		/// </summary>
		internal virtual void PositionViewElements( UIElement element )
		{
		}

		/// <summary>
		/// Draws what the view's root element shows between its children.
		/// </summary>
		internal virtual void DrawView( UIElement element, Graphics graphics )
		{
		}
	}
}
