/*
 * Hosts the office document control on a Windows Forms surface through AxHost and turns its COM
 * notifications into .NET events. When AxHost asks for a sink, CreateSink connects a new
 * AxOfficeControlEventMulticaster for this wrapper to the control's IDOfficeCtlEvents connection
 * point and keeps the cookie, and DetachSink disconnects through that cookie. Outside the class,
 * the events can be fired only through the internal RaiseOn methods, and each one forwards to a
 * single event when a handler is attached.
 */
using System;
using System.Windows.Forms;
using OfficeControlLIB;

namespace AxOfficeControlLIB
{
	/// <summary>
	/// Windows Forms wrapper of the office document control. The control's notifications arrive
	/// through an <see cref="AxOfficeControlEventMulticaster"/> connected to the control and are
	/// raised as this wrapper's events, with the wrapper as sender.
	/// </summary>
	public class AxOfficeControl : AxHost
	{
		#region Members
		/// <summary>
		/// Only CreateSink sets this, so it stays null until CreateSink has run, and DetachSink
		/// needs a prior CreateSink.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		#endregion

		/// <summary>
		/// The control's class id is not in these files; this one is a placeholder that must be
		/// replaced by the registered control's.
		/// </summary>
		public AxOfficeControl() : base("43dbd10f-0701-4b13-92fc-c4a175144883")
		{
		}

		#region Events
		/// <summary>
		/// There are seventeen events, one per IDOfficeCtlEvents method and in the same order, and
		/// each is fired only by its matching RaiseOn method below.
		/// </summary>
		public event IDOfficeCtlEvents_OnSheetChangeEventHandler OnSheetChange;
		public event IDOfficeCtlEvents_OnWordSelChangeEventHandler OnWordSelChange;
		public event IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler OnSheetBeforeRightClick;
		public event IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler OnSheetBeforeDoubleClick;
		public event IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler OnSheetSelectionChange;
		public event IDOfficeCtlEvents_OnSignSelectEventHandler OnSignSelect;
		/// <summary>
		/// AfterCheckSign, AfterPreviewClosed and OnDocumentClosed match interface methods that
		/// take no arguments, and they use the plain EventHandler type rather than their own
		/// delegates.
		/// </summary>
		public event EventHandler AfterCheckSign;
		public event IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler AfterHandSignOrDraw;
		public event IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler OnCustomFileMenuCmd;
		public event IDOfficeCtlEvents_OnCustomMenuCmdEventHandler OnCustomMenuCmd;
		public event IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler OnWebExecuteFinished;
		public event IDOfficeCtlEvents_OnWebGetFinishedEventHandler OnWebGetFinished;
		public event IDOfficeCtlEvents_OnStatusChangeEventHandler OnStatusChange;
		public event EventHandler AfterPreviewClosed;
		public event EventHandler OnDocumentClosed;
		public event IDOfficeCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened;
		public event IDOfficeCtlEvents_OnFileCommandEventHandler OnFileCommand;
		#endregion

		#region Sink
		/// <summary>
		/// Connects a multicaster over this wrapper to the control's <see cref="IDOfficeCtlEvents"/>.
		/// </summary>
		protected override void CreateSink()
		{
			// GetOcx gives the COM object of the created control, and the cookie connects the new
			// multicaster to that object's IDOfficeCtlEvents connection point, so the control's
			// notifications reach it from here on.
			cookie = new AxHost.ConnectionPointCookie(GetOcx(), new AxOfficeControlEventMulticaster(this), typeof(IDOfficeCtlEvents));
		}

		protected override void DetachSink()
		{
			// Ends the connection made in CreateSink, after which the control's notifications no
			// longer reach the multicaster.
			cookie.Disconnect();
		}
		#endregion

		#region Raising events
		/// <summary>
		/// Every RaiseOn method is internal, so only code in this assembly can fire the event. With
		/// no handler attached, the null-conditional call does nothing, and sender and argument are
		/// passed on unchanged.
		/// </summary>
		internal void RaiseOnOnSheetChange(object sender, IDOfficeCtlEvents_OnSheetChangeEvent e)
		{
			OnSheetChange?.Invoke(sender, e);
		}

		internal void RaiseOnOnWordSelChange(object sender, IDOfficeCtlEvents_OnWordSelChangeEvent e)
		{
			OnWordSelChange?.Invoke(sender, e);
		}

		internal void RaiseOnOnSheetBeforeRightClick(object sender, IDOfficeCtlEvents_OnSheetBeforeRightClickEvent e)
		{
			OnSheetBeforeRightClick?.Invoke(sender, e);
		}

		internal void RaiseOnOnSheetBeforeDoubleClick(object sender, IDOfficeCtlEvents_OnSheetBeforeDoubleClickEvent e)
		{
			OnSheetBeforeDoubleClick?.Invoke(sender, e);
		}

		internal void RaiseOnOnSheetSelectionChange(object sender, IDOfficeCtlEvents_OnSheetSelectionChangeEvent e)
		{
			OnSheetSelectionChange?.Invoke(sender, e);
		}

		internal void RaiseOnOnSignSelect(object sender, IDOfficeCtlEvents_OnSignSelectEvent e)
		{
			OnSignSelect?.Invoke(sender, e);
		}

		internal void RaiseOnAfterCheckSign(object sender, EventArgs e)
		{
			AfterCheckSign?.Invoke(sender, e);
		}

		internal void RaiseOnAfterHandSignOrDraw(object sender, IDOfficeCtlEvents_AfterHandSignOrDrawEvent e)
		{
			AfterHandSignOrDraw?.Invoke(sender, e);
		}

		internal void RaiseOnOnCustomFileMenuCmd(object sender, IDOfficeCtlEvents_OnCustomFileMenuCmdEvent e)
		{
			OnCustomFileMenuCmd?.Invoke(sender, e);
		}

		internal void RaiseOnOnCustomMenuCmd(object sender, IDOfficeCtlEvents_OnCustomMenuCmdEvent e)
		{
			OnCustomMenuCmd?.Invoke(sender, e);
		}

		internal void RaiseOnOnWebExecuteFinished(object sender, IDOfficeCtlEvents_OnWebExecuteFinishedEvent e)
		{
			OnWebExecuteFinished?.Invoke(sender, e);
		}

		internal void RaiseOnOnWebGetFinished(object sender, IDOfficeCtlEvents_OnWebGetFinishedEvent e)
		{
			OnWebGetFinished?.Invoke(sender, e);
		}

		internal void RaiseOnOnStatusChange(object sender, IDOfficeCtlEvents_OnStatusChangeEvent e)
		{
			OnStatusChange?.Invoke(sender, e);
		}

		internal void RaiseOnAfterPreviewClosed(object sender, EventArgs e)
		{
			AfterPreviewClosed?.Invoke(sender, e);
		}

		internal void RaiseOnOnDocumentClosed(object sender, EventArgs e)
		{
			OnDocumentClosed?.Invoke(sender, e);
		}

		internal void RaiseOnOnDocumentOpened(object sender, IDOfficeCtlEvents_OnDocumentOpenedEvent e)
		{
			OnDocumentOpened?.Invoke(sender, e);
		}

		internal void RaiseOnOnFileCommand(object sender, IDOfficeCtlEvents_OnFileCommandEvent e)
		{
			OnFileCommand?.Invoke(sender, e);
		}
		#endregion
	}
}
