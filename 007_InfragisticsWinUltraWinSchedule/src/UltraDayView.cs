using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.Serialization;

	namespace Infragistics.Win.UltraWinSchedule
	{
	public partial class UltraDayView : UltraScheduleControlBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner
		{
		/// <summary>
		/// Moves the selected time slot range one day later, keeping the same time of day. With
		/// Shift held the range is either shifted as a whole or extended by one day through the
		/// contiguous selection strategy. Returns false when the move would pass
		/// CalendarInfo.MaxDate or a listener cancels BeforeTimeSlotSelectionChanged.
		/// </summary>
		private bool PerformActionSameTimeSlotNextDay( bool shift, bool control )
		{
			// Called first so the visible-day comparisons below are made against days that show
			// the whole current range.
			this.VerifyAllDaysInSelectedTimeSlotRangeVisible( );

			if ( shift )
			{
				bool rangeScrolled = false;

				// if the range starts on the first visible date
				if ( this.SelectedTimeSlotRange.StartDateTime.Date == this.VisibleDays.FirstVisibleDay.Date )
				{
					// if last date visible then scroll range
					if ( this.SelectedTimeSlotRange.EndDateTime.Date == this.VisibleDays.LastVisibleDay.Date )
					{
						// The SelectedTimeSlotRange takes date times instead of time slot indexes.
						//
						SelectedTimeSlotRange newRange = new SelectedTimeSlotRange( this, this.SelectedTimeSlotRange.StartDateTime, this.SelectedTimeSlotRange.StartDateTime.AddMinutes( (int)this.TimeSlotInterval - 1 ) );
						// The new range is a single slot built from the range start and then moved
						// one day later. For example, with a 30-minute interval and a start of
						// 9:00 it becomes 9:00 to 9:29 on the following day, so the end falls
						// inside the slot and not on the next one.
						newRange.OffsetStartAndEndDates( 1.0);

						// if the time range was scrolled beyond the maximum allowable date
						// then just kill the event
						if ( newRange.EndDateTime.Date > CalendarInfo.MaxDate.Date )
							return false;

						// The old range is read from the field before it is replaced, so listeners
						// see both the current and the proposed range and can still cancel.
						BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newRange );
						this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, e );

						if ( !e.Cancel )
						{
							this.selectedTimeSlotRange = newRange;
							// Assigned before scrolling, so the scroll works from the new range.
							this.ScrollVisibleDays( true, false, false );

							// If we have a time slot pivot then we need to update it.
							//
							if ( null != this.timeSlotPivot )
								this.timeSlotPivot.OffsetTimeSlot( 1.0 );

							// ensure that the end date of the new time range is visible
							this.EnsureColumnInView( newRange.EndDateTime.Date, this.ActiveOwner, false );
							
							this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );

							rangeScrolled = true;
						}
						else
						{
							return false;
						}
					}
				}

				// Reached when the range did not both start and end on the edge days, so the
				// selection grows by one day instead of being shifted.
				if ( !rangeScrolled )
				{
					// increment the selection
					if ( this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.LastVisibleDay.Date )
					{
						// make sure we are not past the end of the available time period
						if ( this.VisibleDays.LastVisibleDay.Date >= this.CalendarInfo.MaxDate )
							return false;
						
						// We need to scroll even though we are in the middle of the visible range because
						// otherwise if the days visible is more than 2 then nothing will be scrolled because
						// we are allowing selection of previous days.
						//
						this.ScrollVisibleDays( true, false, false );
						this.InvalidateDayArea(true);

						// make sure we don't have any invalid calendar components
						this.UIElement.GetDescendant( typeof( MainUIElement ) ).VerifyChildElements( true );
					}

					// get the next timeslot
					TimeSlotUIElement element = this.TimeSlotFromDateAndIndex( this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays( 1.0 ).Date,
						this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser );

					if ( null != element )
					{
						// The element's selectable item is cast directly; a null item is skipped
						// instead of being selected.
						SelectableTimeSlot nextTimeSlot = (SelectableTimeSlot)element.SelectableItem;
					
						if ( null != nextTimeSlot )
						{
							// Shift is passed through here, so the strategy extends from the pivot
							// instead of replacing the selection.
							ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
							strategy.ProcessKeyBoardItem(nextTimeSlot, shift, control );
						}
					}
				}
			}
			else
			{
				// Works on a clone, so a cancelled event leaves the current range unchanged.
				SelectedTimeSlotRange newRange = this.selectedTimeSlotRange.Clone();
				newRange.OffsetStartAndEndDates( 1.0);

				// if the time range was scrolled beyond the maximum allowable date
				// then just kill the event
				if ( newRange.EndDateTime.Date > CalendarInfo.MaxDate.Date )
					return false;

				BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newRange );
				this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, e );
				
				if ( !e.Cancel )
				{
					// Compares against the range that is still current, because the field is only
					// replaced after the scroll decision.
					if ( this.SelectedTimeSlotRange.EndDateTime.Date == this.VisibleDays.LastVisibleDay.Date )
					{
						// if last date visible then scroll range
						this.ScrollVisibleDays( true, false, false );
					}

					this.selectedTimeSlotRange = newRange;

					// If we have a time slot pivot then we need to update it.
					//
					if ( null != this.timeSlotPivot )
						this.timeSlotPivot.OffsetTimeSlot( 1.0 );

					// ensure that the end date of the new time range is visible
					this.EnsureColumnInView( newRange.EndDateTime.Date, this.ActiveOwner, false );
				
					this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );
				}
				else
				{
					return false;
				}
					
			}

			// make sure everything gets invalidated and the ui is updated
			this.controlUIElement.DirtyChildElements();
			// Repainting is skipped while the control is initializing or inside an update block,
			// since the UI is refreshed when that ends anyway.
			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}
		
		/// <summary>
		/// The mirror of the next-day move, going one day earlier. It stops at CalendarInfo.MinDate
		/// and returns false on cancel.
		/// </summary>
		private bool PerformActionSameTimeSlotPreviousDay( bool shift, bool control )
		{
			this.VerifyAllDaysInSelectedTimeSlotRangeVisible( );

			if ( shift )
			{
				bool rangeScrolled = false;

				// if the range starts on the last visible date
				if ( this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser.Date == this.VisibleDays.LastVisibleDay.Date )
				{
					// if the range ends on the first visible date then scroll range
					if ( this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.FirstVisibleDay.Date )
					{
						// The SelectedTimeSlotRange takes date times instead of time slot indexes.
						//
						SelectedTimeSlotRange newRange = new SelectedTimeSlotRange( this, this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser, this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddMinutes( (int)this.TimeSlotInterval - 1 ) );
						// Uses the end the user selected as the anchor, so the one-slot range
						// lands on the day before the range's user end.
						newRange.OffsetStartAndEndDates( -1.0);

						// if the time range was scrolled beyond the minimum allowable date
						// then just kill the event
						if ( newRange.StartDateTime.Date < CalendarInfo.MinDate.Date )
							return false;

						BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newRange );
						this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, e );

						if ( !e.Cancel )
						{
							// if first date visible then scroll range
							this.ScrollVisibleDays( false, false, false );
							// Scrolls first, so the time slot lookup below sees the earlier day
							// among the visible days.
							this.selectedTimeSlotRange = newRange;

							// If we scrolled the days then we also need to scroll the time portion to 
							// keep up with it.
							//
							this.InvalidateDayArea( true );
							this.UIElement.GetDescendant( typeof( MainUIElement ) ).VerifyChildElements( true );

							// Update the time slot pivot.
							//
							TimeSlotUIElement timeSlotUIElement = this.TimeSlotFromDateAndIndex( 
								this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser.Date,
								this.SelectedTimeSlotRange.StartDateTimeSlotIndexAsSelectedByUser );
							
							// The pivot is replaced only when a UI element exists for the new
							// start. If none does, the earlier pivot is kept.
							if ( null != timeSlotUIElement )
								this.timeSlotPivot = (SelectableTimeSlot)timeSlotUIElement.SelectableItem;

							// ensure that the start date of the new time range is visible
							this.EnsureColumnInView( newRange.StartDateTime.Date, this.ActiveOwner, false );
						
							this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );

							rangeScrolled = true;
						}
						else
						{
							return false;
						}
					}
				}

				// Same as the forward case: the range is not shifted as a whole, so the user end
				// is stepped back one day through the strategy.
				if ( !rangeScrolled )
				{
					// decrement the selection
					if ( this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.FirstVisibleDay.Date )
					{
						// make sure we are not past the beginning of the available time period
						if ( this.VisibleDays.FirstVisibleDay.Date <= this.CalendarInfo.MinDate )
							return false;

						// We need to scroll even though we are in the middle of the visible range because
						// otherwise if the days visible is more than 2 then nothing will be scrolled because
						// we are allowing selection of previous days.
						//
						this.ScrollVisibleDays( false, false, false );
						this.InvalidateDayArea(true);

						// make sure we don't have any invalid calendar components
						this.UIElement.GetDescendant( typeof( MainUIElement ) ).VerifyChildElements( true );
					}

					// get the previous timeslot
					TimeSlotUIElement element = this.TimeSlotFromDateAndIndex( this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays( -1.0 ).Date,
						this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser );

					if ( null != element )
					{
						SelectableTimeSlot nextTimeSlot = (SelectableTimeSlot)element.SelectableItem;
					
						if ( null != nextTimeSlot )
						{
							ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
							strategy.ProcessKeyBoardItem(nextTimeSlot, shift, control );
						}
					}
				}
			}
			else
			{
				// A clone again, so the current range stays intact if the change is cancelled.
				SelectedTimeSlotRange newRange = this.selectedTimeSlotRange.Clone();
				newRange.OffsetStartAndEndDates( -1.0);

				// if the time range was scrolled beyond the minimum allowable date
				// then just kill the event
				if ( newRange.StartDateTime.Date < CalendarInfo.MinDate.Date )
					return false;

				BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newRange );
				this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, e );

				if ( !e.Cancel )
				{
					// The start of the current range is tested because a backward move leaves the
					// view at its first day.
					if ( this.SelectedTimeSlotRange.StartDateTime.Date == this.VisibleDays.FirstVisibleDay.Date )
					{
						// if first date visible then scroll range
						this.ScrollVisibleDays( false, false, false );
					}

					this.selectedTimeSlotRange = newRange;

					// If we have a time slot pivot then we need to update it.
					//
					if ( null != this.timeSlotPivot )
						this.timeSlotPivot.OffsetTimeSlot( -1.0 );

					// ensure that the start date of the new time range is visible
					this.EnsureColumnInView( newRange.StartDateTime.Date, this.ActiveOwner, false );

					this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );
				}
				else
				{
					return false;
				}
					
			}

			// make certain that everything gets invalidated and the ui is updated
			this.controlUIElement.DirtyChildElements( false );
			// This path also invalidates the control element explicitly after dirtying its
			// children.
			this.controlUIElement.Invalidate( true );

			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}

		/// <summary>
		/// Selects the single slot at the work day start or end time on the date of the current
		/// range start, using that weekday's settings in CalendarInfo.DaysOfWeek. Shift and Control
		/// are not used, and no selection changed events are raised here.
		/// </summary>
		private bool PerformActionWorkingHourTimeSlot( bool firstWorkingHour, bool shift, bool control )
		{
			DateTime oldStartDate = this.SelectedTimeSlotRange.StartDateTime;

			int hours, minutes;

			// get the hours from the appropriate work period
			// get the appropriate minutes
			DayOfWeek day = this.CalendarInfo.DaysOfWeek[ oldStartDate.DayOfWeek ];
			if ( firstWorkingHour )
			{
				hours = day.WorkDayStartTime.Hour;
				minutes = day.WorkDayStartTime.Minute;
			}
			else
			{
				hours = day.WorkDayEndTime.Hour;
				minutes = day.WorkDayEndTime.Minute;
			}

			// create the datetime object
			DateTime startDate = new System.DateTime( oldStartDate.Year, oldStartDate.Month, oldStartDate.Day, hours, minutes, 0 );

			// set the two selection parameters
			this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, startDate, startDate.AddMinutes( (int)this.TimeSlotInterval - 1 ) );
			// Read after assigning the new range, so the index refers to the working-hour slot.
			int timeSlotIndex = this.SelectedTimeSlotRange.StartDateTimeSlotIndex;

			// A false result is treated as the slot already being visible, so nothing was scrolled
			// and the day area must be repainted by hand.
			if ( !this.EnsureTimeSlotVisible( timeSlotIndex, false ) ) // time slot was already visible so lets make the UI update
			{
				// Instead of invalidating the top, only invalidate the day area.
				//
				this.InvalidateDayArea( true );
				this.UIElement.GetDescendant( typeof( MainUIElement ) ).Invalidate( true );
			}

			return true;
		}

		/// <summary>
		/// Pages by a count of slots, not by pixels. With 12 slots showing, the view moves 12 slots
		/// up; Page Down moves it the same amount the other way.
		/// </summary>
		private bool PerformActionPageUp( bool shift, bool control )
		{
			// Since the time slots are not all of the same height, scroll by the number
			// of visible time slots.
			//
			this.ScrollBy( -1 * this.TotalVisibleTimeSlots );

			return true;
		}

		private bool PerformActionPageDown( bool shift, bool control )
		{
			// Since the time slots are not all of the same height, scroll by the number
			// of visible time slots.
			//
			this.ScrollBy( this.TotalVisibleTimeSlots );

			return true;
		}

		/// <summary>
		/// Moves whole-day selection one visible day forward. When the selection is already at the
		/// last visible day, the days scroll first.
		/// </summary>
		private bool PerformActionNextVisibleDay( bool shift, bool control )
		{
			// shift key is still down
			if ( shift )
			{
				// if first date selected is the first visible day and the # selected == # visible days
				if ( this.SelectedVisibleDays.Count == this.VisibleDays.Count &&
					this.firstVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date )
				{
					// Every visible day is selected and the range starts at the first visible day,
					// so after scrolling the selection collapses to the new first day.
					this.ScrollVisibleDays(true, false, false);

					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add( this.VisibleDays.FirstVisibleDay );
					this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
					this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
					this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
				}
				else
				{
					// if selection cannot expand any further
					if ( this.lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date )
					{
						// scroll one date
						int pivotIndex = this.VisibleDays.GetIndexOf( this.visibleDayPivot );
						int firstIndex = this.VisibleDays.GetIndexOf( this.firstVisibleDaySelected );
						int lastIndex = this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected );
						this.ScrollVisibleDays(true, false, false);
						// The indexes were taken before scrolling. Scrolling forward by one day
						// moves each remaining day down one index; for example, a pivot at index 3
						// becomes index 2. The days selected keep their dates this way.
						this.visibleDayPivot = this.VisibleDays[ pivotIndex - 1 ];
						this.firstVisibleDaySelected = this.VisibleDays[ firstIndex - 1 ];
						this.lastVisibleDaySelected = this.VisibleDays[ lastIndex - 1 ];

						// Only an invalidate should be sufficient.
						//
						this.InvalidateAllDayEventArea( true, true );
					}

					// We can just call the selection strategy contiguous, no need to check for the key.
					//
					VisibleDay visibleDay = this.VisibleDays[ this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected ) + 1 ];
					// The day after the last selected one is found by index. After the scroll
					// above, that index is still inside the visible days.
					ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
					strategy.ProcessKeyBoardItem( visibleDay, shift, control );
				}
			}
			else // shift is not down
			{
				// if last date selected equals the last visible day
				if ( this.lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date )
				{
					// Without Shift, a move past the last visible day scrolls and selects only the
					// new last day.
					this.ScrollVisibleDays(true, false, false);

					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add( this.VisibleDays.LastVisibleDay );
					this.visibleDayPivot = this.VisibleDays.LastVisibleDay;
					this.firstVisibleDaySelected = this.VisibleDays.LastVisibleDay;
					this.lastVisibleDaySelected = this.VisibleDays.LastVisibleDay;
				}
				else
				{
					// We can just call the selection strategy contiguous, no need to check for the key.
					//
					VisibleDay visibleDay = this.VisibleDays[ this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected ) + 1 ];
					ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
					strategy.ProcessKeyBoardItem( visibleDay, shift, control );
				}
			}

			this.controlUIElement.DirtyChildElements();

			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}

		/// <summary>
		/// The backward counterpart of the next-visible-day move.
		/// </summary>
		private bool PerformActionPreviousVisibleDay( bool shift, bool control )
		{
			if ( shift )
			{
				// if first date selected is the last visible day and the # selected == # visible days
				if ( this.SelectedVisibleDays.Count == this.VisibleDays.Count &&
					this.firstVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date )
				{
					this.ScrollVisibleDays(false, false, false);

					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add( this.VisibleDays.FirstVisibleDay );
					this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
					this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
					this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
				}
				else
				{
					// if selection cannot expand any further
					if ( this.lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date )
					{
						// scroll back one date
						int pivotIndex = this.VisibleDays.GetIndexOf( this.visibleDayPivot );
						int firstIndex = this.VisibleDays.GetIndexOf( this.firstVisibleDaySelected );
						int lastIndex = this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected );
						this.ScrollVisibleDays(false, false, false);
						// Scrolling back one day moves each remaining day up one index, so each
						// stored index is increased by one to keep the same dates.
						this.visibleDayPivot = this.VisibleDays[ pivotIndex + 1 ];
						this.firstVisibleDaySelected = this.VisibleDays[ firstIndex + 1 ];
						this.lastVisibleDaySelected = this.VisibleDays[ lastIndex + 1 ];
						
						// Only an invalidate should be sufficient.
						//
						this.InvalidateAllDayEventArea( true, true );
					}

					// We can just call the selection strategy contiguous, no need to check for the key.
					//
					VisibleDay visibleDay = this.VisibleDays[ this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected ) - 1 ];
					ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
					strategy.ProcessKeyBoardItem( visibleDay, shift, control );
				}
			}
			else // shift is not down
			{
				// if last date selected equals the first visible day
				if ( this.lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date )
				{
					// Without Shift, a move before the first visible day scrolls back and selects
					// only the new first day.
					this.ScrollVisibleDays(false, false, false);

					this.SelectedVisibleDays.Clear();
					this.SelectedVisibleDays.Add( this.VisibleDays.FirstVisibleDay );
					this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
					this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
					this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
				}
				else
				{
					// We can just call the selection strategy contiguous, no need to check for the key.
					//
					VisibleDay visibleDay = this.VisibleDays[ this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected ) - 1 ];
					ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
					strategy.ProcessKeyBoardItem( visibleDay, shift, control );
				}
			}

			this.controlUIElement.DirtyChildElements();

			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}

		/// <summary>
		/// Deletes the selected appointments that are not locked, after the
		/// BeforeAppointmentsDeleted event and, when asked for, a Yes/No prompt. Returns false when
		/// there is nothing to delete, on cancel, or when the answer is not Yes.
		/// </summary>
		private bool PerformActionDeleteSelectedAppointments(bool shift, bool control)
		{
			// An empty selection returns false at once, and no event is raised.
			if ( this.CalendarInfo.SelectedAppointments.Count < 1 )
				return false;
			
			// get the appointments from the calendar info component
			Appointment[] items = new Appointment[this.CalendarInfo.SelectedAppointments.Count];
			// Copied into an array so the loop below does not walk the live selection while
			// appointments are being removed.
			this.CalendarInfo.SelectedAppointments.CopyTo( items, 0 );

			// count the selected appointments that are not locked
			int count = 0;
			for ( int i = 0; i < items.GetLength(0); i++ )
			{
				if ( !items[i].LockedResolved )
					count++;
			}

			// if there are no deletable appointments, there is nothing to do
			if ( count == 0 )
				return false;

			// fire the before appointment deleted event
			BeforeAppointmentsDeletedEventArgs e = new BeforeAppointmentsDeletedEventArgs( items, true );
			// The prompt is suppressed only when every selected item has a recurring root. For
			// example, with three items where one is not recurring, the prompt is shown.
			bool allRecurring = true;
			for ( int i = 0; i < items.GetLength( 0 ); i++ )
			{
				if ( null == items[i].RecurringAppointmentRoot )
				{
					allRecurring = false;
					break;
				}
			}
			
			// Listeners can still change this flag before it is read below.
			e.DisplayPromptMsg = !allRecurring;
			this.FireEvent( DayViewEventIds.BeforeAppointmentsDeleted, e );

			// see if the user cancelled the delete
			if ( !e.Cancel )
			{
				// don't try and delete the appointments if the user cancelled
				if ( e.DisplayPromptMsg )
				{
					// get the translated string
					string msgDeleteSelectedAppointment = Shared.SR.GetString( "DeleteSelectedDay", count.ToString() );
					string caption = Shared.SR.GetString( "LDR_UltraDayView_DeleteAppointmentsCaption" );

					// make a system beep
					NativeWindowMethods.Beep();

					// show the message
					DialogResult response = System.Windows.Forms.MessageBox.Show( msgDeleteSelectedAppointment, caption,
					  MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 );

					// see what the user wants to do
					if ( response != DialogResult.Yes )
						return false;
				}

				// Locked appointments are skipped here as well, matching the count shown in the
				// prompt.
				foreach ( Appointment appt in items )
				{
					// touch all the selected appointments
					if ( !appt.LockedResolved )
					{
						// if the selected appointment has a recurring appointment parent then
						// delete it as a recurring appointment
						if ( null != appt.RecurringAppointmentRoot && null != appt.RecurringAppointmentRoot.Recurrence )
						{
							// Since we are deleting a recurring appointment we want to try to abide by the current 
							// RecurringAppointmentEditStyle.
							//
							this.CalendarInfo.DeleteRecurringAppointment( appt );
						}
						else
						{
							// Also used when the recurring root has no Recurrence, so such an item
							// is removed like a plain appointment.
							this.CalendarInfo.Appointments.Remove( appt );
						}
					}
				}
				this.FireEvent( DayViewEventIds.AfterAppointmentsDeleted, new EventArgs() );
				this.controlUIElement.DirtyChildElements();
				return true;
			}

			// return without deleting the selected appointments
			return false;
		}
		
		/// <summary>
		/// Moves the whole-day selection one logical column to the right. When it is already in the
		/// last column, the visible days scroll forward first. Returns false when the scroll could
		/// not move.
		/// </summary>
		private bool PerformActionNextColumn( bool shift, bool control )
		{
			Owner owner = this.ActiveOwner;


			int columnIndex = this.GetLogicalColumnIndex( this.lastVisibleDaySelected.Date, owner );
			// For example, with no grouping and 7 columns, index 6 scrolls, is reset to 5, and the
			// increment below lands on 6, which is the newly shown day.
			if ( columnIndex == this.LogicalColumnCount - 1 )
			{
				DateTime firstVisibleDate = this.VisibleDays.FirstVisibleDay.Date;
					
				// here we need to scroll the date range forward one day
				this.ScrollVisibleDays( true, false, false );
				// An unchanged first visible day means the scroll could not advance, for example
				// at the end of the available dates, so nothing is selected.
				if ( firstVisibleDate == this.VisibleDays.FirstVisibleDay.Date )
				{
					return false;
				}
				else
				{
					switch ( this.groupingStyle )
					{
						case DayViewGroupingStyle.NoGrouping:
							columnIndex = this.LogicalColumnCount - 2;
							break;
						case DayViewGroupingStyle.OwnerWithinDate:
							columnIndex = this.LogicalColumnCount - ( 1 + this.LogicalOwnerCount );
							break;
						case DayViewGroupingStyle.DateWithinOwner:
							columnIndex = this.LogicalColumnCount - 2;
							break;
					}
				}
			}
			
			// for the rest of the cases just step ahead one visible day
			columnIndex++;
			// The owner and date are read from the column, so with grouping, crossing a group
			// boundary also changes the owner.
			Owner columnOwner = this.GetOwnerAtLogicalColumn( columnIndex );
			DateTime columnDate = this.GetDateAtLogicalColumn( columnIndex );

			// Set the ActiveOwner only if changed.
			//
			if ( DayViewGroupingStyle.NoGrouping != this.groupingStyle && columnOwner != owner )
				this.ActiveOwner = columnOwner;

			this.EnsureColumnInView( columnDate, this.ActiveOwner, false );

			// A day that is already selected is left as is. Shift and Control are not passed on,
			// so the selection is replaced rather than extended.
			if ( !this.SelectedVisibleDays.Exists( columnDate ) )
			{
				// after all the work set the appropriate visible day paramters
				VisibleDay visibleDay = this.VisibleDays[ columnDate ];

				ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
				strategy.ProcessKeyBoardItem( visibleDay, false, false );
			}				

			// update the UI
			this.controlUIElement.DirtyChildElements();

			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}

		
		/// <summary>
		/// The backward counterpart of the next-column move, scrolling back when at column 0.
		/// </summary>
		private bool PerformActionPreviousColumn( bool shift, bool control )
		{
			// get the current owner to use if we need to backup the preferences
			// and the column index to see if we need to backup the preferences
			Owner owner = this.ActiveOwner;
			int columnIndex = this.GetLogicalColumnIndex( this.lastVisibleDaySelected.Date, owner );

			// if the column index is 0 then we have stepped passed the beginning
			// of the visible days
			if ( columnIndex == 0 )
			{
				DateTime firstVisibleDate = this.VisibleDays.FirstVisibleDay.Date;
					
				// here we need to scroll the date range backwards one day
				this.ScrollVisibleDays( false, false, false );
				if ( firstVisibleDate == this.VisibleDays.FirstVisibleDay.Date )
				{
					return false;
				}
				else
				{
					switch ( this.groupingStyle )
					{
						case DayViewGroupingStyle.NoGrouping:
							// With no grouping this becomes 0 after the decrement, which is the
							// day just scrolled into view.
							columnIndex = 1;
							break;
						case DayViewGroupingStyle.OwnerWithinDate:
							columnIndex = this.LogicalOwnerCount;
							break;
						case DayViewGroupingStyle.DateWithinOwner:
							columnIndex = 1;
							break;
					}
				}
			}
			
			// for the rest of the cases just step back one visible day
			columnIndex--;
			Owner columnOwner = this.GetOwnerAtLogicalColumn( columnIndex );
			DateTime columnDate = this.GetDateAtLogicalColumn( columnIndex );

			// Set the ActiveOwner only if changed.
			//
			if ( DayViewGroupingStyle.NoGrouping != this.groupingStyle && columnOwner != owner )
				this.ActiveOwner = columnOwner;

			this.EnsureColumnInView( columnDate, this.ActiveOwner, false );

			if ( !this.SelectedVisibleDays.Exists( columnDate ) )
			{
				// after all the work set the appropriate visible day paramters
				VisibleDay visibleDay = this.VisibleDays[ columnDate ];

				ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
				strategy.ProcessKeyBoardItem( visibleDay, false, false );
			}				

			// update the UI
			this.controlUIElement.DirtyChildElements();

			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}

		
		/// <summary>
		/// Moves the time slot selection to the same time of day in the next logical column and
		/// collapses it to one slot.
		/// </summary>
		private bool PerformActionSameTimeSlotNextColumn( bool shift, bool control )
		{
			// get the current owner to use if we need to backup the preferences
			// and the column index to see if we need to backup the preferences
			Owner owner = this.ActiveOwner;
			int columnIndex = this.GetLogicalColumnIndex( this.SelectedTimeSlotRange.EndDateTime.Date, owner );

			// Uses >= instead of == so an index at or past the last column still triggers the
			// scroll.
			if ( columnIndex >= this.LogicalColumnCount - 1 )
			{
				DateTime firstVisibleDate = this.VisibleDays.FirstVisibleDay.Date;
					
				// here we need to scroll the date range forward one day
				this.ScrollVisibleDays( true, false, false );
				if ( firstVisibleDate == this.VisibleDays.FirstVisibleDay.Date )
				{
					return false;
				}
				else
				{
					switch ( this.groupingStyle )
					{
						case DayViewGroupingStyle.NoGrouping:
							columnIndex = this.LogicalColumnCount - 2;
							break;
						case DayViewGroupingStyle.OwnerWithinDate:
							columnIndex = this.LogicalColumnCount - ( 1 + this.LogicalOwnerCount );
							break;
						case DayViewGroupingStyle.DateWithinOwner:
							columnIndex = this.LogicalColumnCount - 2;
							break;
					}
				}
			}
			
			// for the rest of the cases just step ahead one visible day
			columnIndex++;
			Owner columnOwner = this.GetOwnerAtLogicalColumn( columnIndex );
			DateTime columnDate = this.GetDateAtLogicalColumn( columnIndex );

			// Set the ActiveOwner only if changed.
			//
			if ( DayViewGroupingStyle.NoGrouping != this.groupingStyle && columnOwner != owner )
				this.ActiveOwner = columnOwner;

			this.EnsureColumnInView( columnDate, this.ActiveOwner, false );

			// Called after the column is brought into view, so the check runs against the days now
			// shown.
			this.VerifyAllDaysInSelectedTimeSlotRangeVisible( );				

			// after all the work set the appropriate visible day paramters
			// create the new datetime object preserving the time values
			DateTime selEndDate = this.selectedTimeSlotRange.EndDateTime;
			DateTime newEndDate = new DateTime( columnDate.Year, columnDate.Month, columnDate.Day, selEndDate.Hour, selEndDate.Minute, 0, 0 );
			// The range ends at the preserved end time and starts one interval minus a minute
			// earlier. For example, an end of 10:29 with a 30-minute interval gives 10:00 to
			// 10:29.
			SelectedTimeSlotRange newRange = new SelectedTimeSlotRange( this, newEndDate.AddMinutes( 1 - (int)this.TimeSlotInterval ), newEndDate );

			// Events are raised only when the range actually changes.
			if ( this.selectedTimeSlotRange.StartDateTime != newRange.StartDateTime
				|| this.selectedTimeSlotRange.EndDateTime != newRange.EndDateTime )
			{
				BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newRange );
				this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, e );

				if ( !e.Cancel )
				{
					// The day difference is taken while the field still holds the old range. For
					// example, a move from the 3rd to the 4th offsets the pivot by 1.
					TimeSpan ts = newRange.StartDateTime.Date - this.selectedTimeSlotRange.StartDateTime.Date;
					if ( 0 != ts.Days && null != this.timeSlotPivot )
						this.timeSlotPivot.OffsetTimeSlot( ts.Days );

					// Set this after as we use its value before through the PivotTimeSlot.
					this.selectedTimeSlotRange = newRange;
					
					this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );
				}
				else
				{
					return false;
				}
			}

			// update the UI
			this.controlUIElement.DirtyChildElements();

			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}		
		
		/// <summary>
		/// The backward counterpart, scrolling back when the index is below 1.
		/// </summary>
		private bool PerformActionSameTimeSlotPreviousColumn( bool shift, bool control )
		{
			// get the current owner to use if we need to backup the preferences
			// and the column index to see if we need to backup the preferences
			Owner owner = this.ActiveOwner;
			int columnIndex = this.GetLogicalColumnIndex( this.SelectedTimeSlotRange.EndDateTime.Date, owner );

			if ( columnIndex < 1 )
			{
				DateTime firstVisibleDate = this.VisibleDays.FirstVisibleDay.Date;
					
				// here we need to scroll the date range backwards one day
				this.ScrollVisibleDays( false, false, false );
				if ( firstVisibleDate == this.VisibleDays.FirstVisibleDay.Date )
				{
					return false;
				}
				else
				{
					switch ( this.groupingStyle )
					{
						case DayViewGroupingStyle.NoGrouping:
							columnIndex = 1;
							break;
						case DayViewGroupingStyle.OwnerWithinDate:
							columnIndex = this.LogicalOwnerCount;
							break;
						case DayViewGroupingStyle.DateWithinOwner:
							columnIndex = 1;
							break;
					}
				}
			}
			
			// for the rest of the cases just step back one visible day
			columnIndex--;
			Owner columnOwner = this.GetOwnerAtLogicalColumn( columnIndex );
			DateTime columnDate = this.GetDateAtLogicalColumn( columnIndex );

			// Set the ActiveOwner only if changed.
			//
			if ( DayViewGroupingStyle.NoGrouping != this.groupingStyle && columnOwner != owner )
				this.ActiveOwner = columnOwner;

			this.EnsureColumnInView( columnDate, this.ActiveOwner, false );

			this.VerifyAllDaysInSelectedTimeSlotRangeVisible( );				

			// after all the work set the appropriate visible day paramters
			// create the new datetime object preserving the time values
			DateTime selEndDate = this.selectedTimeSlotRange.EndDateTime;
			DateTime newEndDate = new DateTime( columnDate.Year, columnDate.Month, columnDate.Day, selEndDate.Hour, selEndDate.Minute, 0, 0 );
			SelectedTimeSlotRange newRange = new SelectedTimeSlotRange( this, newEndDate.AddMinutes( 1 - (int)this.TimeSlotInterval ), newEndDate );

			if ( this.selectedTimeSlotRange.StartDateTime != newRange.StartDateTime
				|| this.selectedTimeSlotRange.EndDateTime != newRange.EndDateTime )
			{
				BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newRange );
				this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, e );
				
				if ( !e.Cancel )
				{
					TimeSpan ts = newRange.StartDateTime.Date - this.selectedTimeSlotRange.StartDateTime.Date;
					if ( 0 != ts.Days && null != this.timeSlotPivot )
						this.timeSlotPivot.OffsetTimeSlot( ts.Days );

					// Set this after as we use its value before through the PivotTimeSlot.
					this.selectedTimeSlotRange = newRange;
					
					this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );
				}
				else
				{
					return false;
				}
			}

			// update the UI
			this.controlUIElement.DirtyChildElements( true );
			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}

		/// <summary>
		/// Called as Control is pressed or released while appointments are being dragged. It does
		/// nothing when no drag is in progress.
		/// </summary>
		private void ProcessAppointmentDragControlKey( bool down )
		{
			// return if we don't have appoint drag defined
			if ( null == this.appointmentDragData ) 
				return;

			// Normally when the control key is not down, when a drag is being performed
			// we remember the original position of the appointments and move them around
			// the TimeSlots. When the control key is pressed, we create a brand new copy
			// of the appointments and drag those around instead of the original
			// appointments. When the control key is released, we need to delete these
			// new appointments and come back to the point where we will just drag around
			// the original appointments.
			//
			if ( down )
			{
				// If we already did this once (which is indicated by the DuplicatedAppointments
				// collection having more than 0 appointments, then return.
				//
				if ( this.appointmentDragData.DuplicatedAppointments.Count > 0 )
					return;

				// Each appointment that is in the drag data, duplicate it and add it to
				// the DuplicatedAppointments and add the duplicated appointments to the
				// calendar info.
				//
				Appointment newAppt = null;
				foreach ( Appointment appt in this.CalendarInfo.SelectedAppointments )
				{
					if ( !appt.LockedResolved )
					{
						// Copied through serialization, then attached to this CalendarInfo so the
						// copy belongs to it like the originals.
						newAppt = DisposableObject.CloneSerializableObject( appt, new Serialization.Binder( ) ) as Appointment;
						newAppt.InitCalendarInfo( this.CalendarInfo );

						foreach ( AppointmentInfo info in this.appointmentDragData.HoldAppointmentInfo )
						{
							if ( info.Appt.IsSameAppointment( appt ) )
							{
								// The copy is put back at the original position from the drag
								// data, so it stays where the drag started while the originals
								// keep moving.
								newAppt.StartDateTime = info.OriginalStartDateTime;
								newAppt.EndDateTime = info.OriginalEndDateTime;
								newAppt.AllDayEvent = info.OriginalAllDayEvent;

								break;
							}
						}

						this.appointmentDragData.DuplicatedAppointments.Add( newAppt );
						// Tracked in DuplicatedAppointments so that releasing Control can find and
						// remove exactly these copies.
						this.CalendarInfo.Appointments.Add( newAppt );
					}
				}
			}
			else // control key is no longer down
			{
				// if we didn't duplicate the appointments then no need to remove
				// the duplicated appointments.
				// 
				if ( this.appointmentDragData.DuplicatedAppointments.Count < 1 )
					return;

				// First we need to remove the duplicated appointments.
				//
				foreach ( object o in this.appointmentDragData.DuplicatedAppointments )
					CalendarInfo.Appointments.Remove( (Appointment)o );

				// Clearing lets the next Control press create copies again, because a non-empty
				// list blocks copying.
				this.appointmentDragData.DuplicatedAppointments.Clear( );
			}
		}

		/// <summary>
		/// Builds the list of visible dates from the selectable dates in the selected date ranges,
		/// in order. It stops at MaximumVisibleDaysResolved when that is above zero, and falls back
		/// to the active day when no date qualifies.
		/// </summary>
		private void ReloadVisibleDays( bool verifySelectedTimeSlotRange, bool updateUI )
		{
			ArrayList list = new ArrayList();

			if ( this.CalendarInfo.SelectedDateRanges.Count > 0 )
			{
				// A value of zero or below means no limit is applied.
				int max = this.MaximumVisibleDaysResolved;

				DateRangeEnumerator ranges = this.CalendarInfo.SelectedDateRanges.GetEnumerator();
				while ( ranges.MoveNext() )
				{
					DateRange selectedRange = ranges.Current;
					
					// Both ends are included. A range from the 1st to the 3rd gives three dates
					// unless some of them are not selectable.
					for ( DateTime date = selectedRange.StartDate; date <= selectedRange.EndDate; date = date.AddDays( 1 ) )
					{
						// check to see if the date would be selectable
						if ( this.CalendarInfo.IsDateSelectable( date ) )
							list.Add( date );

						// Check for the count greater than or equal to max since a date
						// may not be selectable.
						//
						if ( max > 0 && list.Count >= max )
							break;
					}
					
					// Check for the count greater than or equal to max since a date
					// may not be selectable.
					//
					if ( max > 0 && list.Count >= max )
						break;
				}
			}

			// if the list is empty then add the today's date
			if ( list.Count == 0 )
				list.Add( this.CalendarInfo.ActiveDay.Date );
				
			// create the wrapper array list and pass to the private method
			DateTime[] dates = (DateTime[])list.ToArray( typeof( DateTime) );
				
			// The dates are never empty here, because the active day is added when nothing else
			// qualified.
			this.ReloadVisibleDays( verifySelectedTimeSlotRange, updateUI, dates );
		}

		}

	}
