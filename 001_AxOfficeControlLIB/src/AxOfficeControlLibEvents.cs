/*
 * Turns callbacks from the OfficeControlLIB control's IDOfficeCtlEvents interface into .NET events
 * on an AxOfficeControl. For each callback with arguments, a small class holds those arguments as
 * public fields, and a matching delegate takes a sender and that object.
 * AxOfficeControlEventMulticaster implements the interface: each method builds a new argument
 * object, or a new EventArgs when the callback has no arguments, and passes it to the matching
 * RaiseOn method of the parent control, which is also the sender. For the three callbacks with a
 * ref isCancel parameter, the flag a handler leaves on the argument object is copied back to the
 * caller after the raise returns.
 */
using System;
using System.Windows.Forms;
using OfficeControlLIB;

namespace AxOfficeControlLIB
{
	//IDOfficeCtlEvents_OnSheetChangeEventHandler delegate
	public class IDOfficeCtlEvents_OnSheetChangeEvent
	{
		/// <summary>
		/// The fields are public and writable; the constructor copies the callback's sheet name and
		/// cell position into them unchanged.
		/// </summary>
		public string sheetName;
		public int row;
		public int col;

		public IDOfficeCtlEvents_OnSheetChangeEvent(string sheetName, int row, int col)
		{
			this.sheetName = sheetName;
			this.row = row;
			this.col = col;
		}
	}

	/// <summary>
	/// Handlers get the parent AxOfficeControl as sender, not the multicaster, because every Raise
	/// call passes parent twice.
	/// </summary>
	public delegate void IDOfficeCtlEvents_OnSheetChangeEventHandler(object sender, IDOfficeCtlEvents_OnSheetChangeEvent e);

	//IDOfficeCtlEvents_OnWordSelChangeEventHandler delegate
	public class IDOfficeCtlEvents_OnWordSelChangeEvent
	{
		/// <summary>
		/// The selection is passed through as a plain object, exactly as the control supplied it,
		/// with no cast or check.
		/// </summary>
		public object selection;

		public IDOfficeCtlEvents_OnWordSelChangeEvent(object selection)
		{
			this.selection = selection;
		}
	}

	public delegate void IDOfficeCtlEvents_OnWordSelChangeEventHandler(object sender, IDOfficeCtlEvents_OnWordSelChangeEvent e);

	//IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler delegate
	public class IDOfficeCtlEvents_OnSheetBeforeRightClickEvent
	{
		public string sheetName;
		public int row;
		public int col;
		/// <summary>
		/// Starts as the value the control passed in. A handler may overwrite it, and
		/// OnSheetBeforeRightClick writes the final value back into its ref parameter.
		/// </summary>
		public bool isCancel;

		public IDOfficeCtlEvents_OnSheetBeforeRightClickEvent(string sheetName, int row, int col, bool isCancel)
		{
			this.sheetName = sheetName;
			this.row = row;
			this.col = col;
			this.isCancel = isCancel;
		}
	}

	public delegate void IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler(object sender, IDOfficeCtlEvents_OnSheetBeforeRightClickEvent e);

	//IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler delegate
	public class IDOfficeCtlEvents_OnSheetBeforeDoubleClickEvent
	{
		public string sheetName;
		public int row;
		public int col;
		/// <summary>
		/// Starts as the value the control passed in; after the raise, OnSheetBeforeDoubleClick
		/// copies whatever a handler left here back to the control.
		/// </summary>
		public bool isCancel;

		public IDOfficeCtlEvents_OnSheetBeforeDoubleClickEvent(string sheetName, int row, int col, bool isCancel)
		{
			this.sheetName = sheetName;
			this.row = row;
			this.col = col;
			this.isCancel = isCancel;
		}
	}

	public delegate void IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler(object sender, IDOfficeCtlEvents_OnSheetBeforeDoubleClickEvent e);

	//IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler delegate
	public class IDOfficeCtlEvents_OnSheetSelectionChangeEvent
	{
		public string sheetName;
		public int row;
		public int col;

		public IDOfficeCtlEvents_OnSheetSelectionChangeEvent(string sheetName, int row, int col)
		{
			this.sheetName = sheetName;
			this.row = row;
			this.col = col;
		}
	}

	public delegate void IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler(object sender, IDOfficeCtlEvents_OnSheetSelectionChangeEvent e);

	//IDOfficeCtlEvents_OnSignSelectEventHandler delegate
	public class IDOfficeCtlEvents_OnSignSelectEvent
	{
		public bool isValidSign;
		/// <summary>
		/// The sign details string goes to handlers as given, and null is not replaced.
		/// </summary>
		public string signInfo;

		public IDOfficeCtlEvents_OnSignSelectEvent(bool isValidSign, string signInfo)
		{
			this.isValidSign = isValidSign;
			this.signInfo = signInfo;
		}
	}

	public delegate void IDOfficeCtlEvents_OnSignSelectEventHandler(object sender, IDOfficeCtlEvents_OnSignSelectEvent e);

	//IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler delegate
	public class IDOfficeCtlEvents_AfterHandSignOrDrawEvent
	{
		/// <summary>
		/// The integer is forwarded untouched; this class does not interpret or range-check it.
		/// </summary>
		public int drawOrSign;
		/// <summary>
		/// Unlike the isCancel fields, this flag arrives by value, so a handler that changes it has
		/// no effect outside the event object.
		/// </summary>
		public bool isCanceled;

		public IDOfficeCtlEvents_AfterHandSignOrDrawEvent(int drawOrSign, bool isCanceled)
		{
			this.drawOrSign = drawOrSign;
			this.isCanceled = isCanceled;
		}
	}

	public delegate void IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler(object sender, IDOfficeCtlEvents_AfterHandSignOrDrawEvent e);

	//IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler delegate
	public class IDOfficeCtlEvents_OnCustomFileMenuCmdEvent
	{
		public int menuIndex;
		public string menuCaption;
		/// <summary>
		/// The menu index, caption and ID are copied as received; two menu items with the same
		/// caption can be told apart only by these numbers.
		/// </summary>
		public int myMenuID;

		public IDOfficeCtlEvents_OnCustomFileMenuCmdEvent(int menuIndex, string menuCaption, int myMenuID)
		{
			this.menuIndex = menuIndex;
			this.menuCaption = menuCaption;
			this.myMenuID = myMenuID;
		}
	}

	public delegate void IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler(object sender, IDOfficeCtlEvents_OnCustomFileMenuCmdEvent e);

	//IDOfficeCtlEvents_OnCustomMenuCmdEventHandler delegate
	public class IDOfficeCtlEvents_OnCustomMenuCmdEvent
	{
		public int menuIndex;
		public string menuCaption;
		public int myMenuID;

		public IDOfficeCtlEvents_OnCustomMenuCmdEvent(int menuIndex, string menuCaption, int myMenuID)
		{
			this.menuIndex = menuIndex;
			this.menuCaption = menuCaption;
			this.myMenuID = myMenuID;
		}
	}

	public delegate void IDOfficeCtlEvents_OnCustomMenuCmdEventHandler(object sender, IDOfficeCtlEvents_OnCustomMenuCmdEvent e);

	//IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler delegate
	public class IDOfficeCtlEvents_OnWebExecuteFinishedEvent
	{
		/// <summary>
		/// The string is the raw data handed over by the control, passed to handlers without
		/// parsing.
		/// </summary>
		public string retData;

		public IDOfficeCtlEvents_OnWebExecuteFinishedEvent(string retData)
		{
			this.retData = retData;
		}
	}

	public delegate void IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler(object sender, IDOfficeCtlEvents_OnWebExecuteFinishedEvent e);

	//IDOfficeCtlEvents_OnWebGetFinishedEventHandler delegate
	public class IDOfficeCtlEvents_OnWebGetFinishedEvent
	{
		public string retData;

		public IDOfficeCtlEvents_OnWebGetFinishedEvent(string retData)
		{
			this.retData = retData;
		}
	}

	public delegate void IDOfficeCtlEvents_OnWebGetFinishedEventHandler(object sender, IDOfficeCtlEvents_OnWebGetFinishedEvent e);

	//IDOfficeCtlEvents_OnStatusChangeEventHandler delegate
	public class IDOfficeCtlEvents_OnStatusChangeEvent
	{
		public string statusText;
		/// <summary>
		/// The status code stays an untyped object, so handlers must cast it to whatever type the
		/// control actually sends.
		/// </summary>
		public object statusCode;

		public IDOfficeCtlEvents_OnStatusChangeEvent(string statusText, object statusCode)
		{
			this.statusText = statusText;
			this.statusCode = statusCode;
		}
	}

	public delegate void IDOfficeCtlEvents_OnStatusChangeEventHandler(object sender, IDOfficeCtlEvents_OnStatusChangeEvent e);

	//IDOfficeCtlEvents_OnDocumentOpenedEventHandler delegate
	public class IDOfficeCtlEvents_OnDocumentOpenedEvent
	{
		public string file;
		/// <summary>
		/// The document object is forwarded as the control supplied it, next to the file string.
		/// </summary>
		public object document;

		public IDOfficeCtlEvents_OnDocumentOpenedEvent(string file, object document)
		{
			this.file = file;
			this.document = document;
		}
	}

	public delegate void IDOfficeCtlEvents_OnDocumentOpenedEventHandler(object sender, IDOfficeCtlEvents_OnDocumentOpenedEvent e);

	//IDOfficeCtlEvents_OnFileCommandEventHandler delegate
	public class IDOfficeCtlEvents_OnFileCommandEvent
	{
		/// <summary>
		/// The command is a dsoFileCommandType value from OfficeControlLIB, passed through
		/// unchanged.
		/// </summary>
		public dsoFileCommandType item;
		/// <summary>
		/// This is the only file-command value that can flow back: OnFileCommand copies it into its
		/// ref parameter after handlers run.
		/// </summary>
		public bool isCancel;

		public IDOfficeCtlEvents_OnFileCommandEvent(dsoFileCommandType item, bool isCancel)
		{
			this.item = item;
			this.isCancel = isCancel;
		}
	}

	public delegate void IDOfficeCtlEvents_OnFileCommandEventHandler(object sender, IDOfficeCtlEvents_OnFileCommandEvent e);


	//Event multicasters

	public class AxOfficeControlEventMulticaster : IDOfficeCtlEvents
	{
		/// <summary>
		/// Every callback uses this reference to raise its event and as the sender. It is set only
		/// in the constructor, so a null parent makes each callback throw once it is invoked.
		/// </summary>
		private AxOfficeControl parent;

		public AxOfficeControlEventMulticaster(AxOfficeControl parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// The callbacks are virtual, so a subclass can override one to change or suppress how it
		/// reaches the parent.
		/// </summary>
		public virtual void OnSheetChange(string sheetName, int row, int col)
		{
			IDOfficeCtlEvents_OnSheetChangeEvent e = new IDOfficeCtlEvents_OnSheetChangeEvent(sheetName, row, col);
			parent.RaiseOnOnSheetChange(parent, e);
		}

		public virtual void OnWordSelChange(object selection)
		{
			IDOfficeCtlEvents_OnWordSelChangeEvent e = new IDOfficeCtlEvents_OnWordSelChangeEvent(selection);
			parent.RaiseOnOnWordSelChange(parent, e);
		}

		public virtual void OnSheetBeforeRightClick(string sheetName, int row, int col, ref bool isCancel)
		{
			// The incoming isCancel goes into the event object so that handlers see the control's
			// current value before they decide.
			IDOfficeCtlEvents_OnSheetBeforeRightClickEvent e = new IDOfficeCtlEvents_OnSheetBeforeRightClickEvent(sheetName, row, col, isCancel);
			parent.RaiseOnOnSheetBeforeRightClick(parent, e);
			// Without this write-back, a handler's choice would be lost. Example: the control
			// passes false, a handler sets e.isCancel = true, and the ref parameter is true when
			// this method returns.
			isCancel = e.isCancel;
		}

		public virtual void OnSheetBeforeDoubleClick(string sheetName, int row, int col, ref bool isCancel)
		{
			IDOfficeCtlEvents_OnSheetBeforeDoubleClickEvent e = new IDOfficeCtlEvents_OnSheetBeforeDoubleClickEvent(sheetName, row, col, isCancel);
			parent.RaiseOnOnSheetBeforeDoubleClick(parent, e);
			// Copies the handler's decision back the same way as the right-click case; the last
			// handler to write the field wins.
			isCancel = e.isCancel;
		}

		public virtual void OnSheetSelectionChange(string sheetName, int row, int col)
		{
			IDOfficeCtlEvents_OnSheetSelectionChangeEvent e = new IDOfficeCtlEvents_OnSheetSelectionChangeEvent(sheetName, row, col);
			parent.RaiseOnOnSheetSelectionChange(parent, e);
		}

		public virtual void OnSignSelect(bool isValidSign, string signInfo)
		{
			IDOfficeCtlEvents_OnSignSelectEvent e = new IDOfficeCtlEvents_OnSignSelectEvent(isValidSign, signInfo);
			parent.RaiseOnOnSignSelect(parent, e);
		}

		public virtual void AfterCheckSign()
		{
			// The callback carries no data, so a new empty EventArgs is created on each call
			// rather than shared.
			EventArgs e = new EventArgs();
			parent.RaiseOnAfterCheckSign(parent, e);
		}

		public virtual void AfterHandSignOrDraw(int drawOrSign, bool isCanceled)
		{
			IDOfficeCtlEvents_AfterHandSignOrDrawEvent e = new IDOfficeCtlEvents_AfterHandSignOrDrawEvent(drawOrSign, isCanceled);
			// isCanceled is read into the event but never written back, because the interface
			// method takes it by value.
			parent.RaiseOnAfterHandSignOrDraw(parent, e);
		}

		public virtual void OnCustomFileMenuCmd(int menuIndex, string menuCaption, int myMenuID)
		{
			IDOfficeCtlEvents_OnCustomFileMenuCmdEvent e = new IDOfficeCtlEvents_OnCustomFileMenuCmdEvent(menuIndex, menuCaption, myMenuID);
			parent.RaiseOnOnCustomFileMenuCmd(parent, e);
		}

		public virtual void OnCustomMenuCmd(int menuIndex, string menuCaption, int myMenuID)
		{
			IDOfficeCtlEvents_OnCustomMenuCmdEvent e = new IDOfficeCtlEvents_OnCustomMenuCmdEvent(menuIndex, menuCaption, myMenuID);
			// Same path as the file-menu callback, but it goes to a separate raise method, so the
			// two kinds of menu command reach different handlers.
			parent.RaiseOnOnCustomMenuCmd(parent, e);
		}

		public virtual void OnWebExecuteFinished(string retData)
		{
			IDOfficeCtlEvents_OnWebExecuteFinishedEvent e = new IDOfficeCtlEvents_OnWebExecuteFinishedEvent(retData);
			parent.RaiseOnOnWebExecuteFinished(parent, e);
		}

		public virtual void OnWebGetFinished(string retData)
		{
			IDOfficeCtlEvents_OnWebGetFinishedEvent e = new IDOfficeCtlEvents_OnWebGetFinishedEvent(retData);
			parent.RaiseOnOnWebGetFinished(parent, e);
		}

		public virtual void OnStatusChange(string statusText, object statusCode)
		{
			IDOfficeCtlEvents_OnStatusChangeEvent e = new IDOfficeCtlEvents_OnStatusChangeEvent(statusText, statusCode);
			parent.RaiseOnOnStatusChange(parent, e);
		}

		public virtual void AfterPreviewClosed()
		{
			EventArgs e = new EventArgs();
			// Like AfterCheckSign, this callback has no data and raises with a fresh EventArgs.
			parent.RaiseOnAfterPreviewClosed(parent, e);
		}

		public virtual void OnDocumentClosed()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnDocumentClosed(parent, e);
		}

		public virtual void OnDocumentOpened(string file, object document)
		{
			IDOfficeCtlEvents_OnDocumentOpenedEvent e = new IDOfficeCtlEvents_OnDocumentOpenedEvent(file, document);
			// The file name and document object reach handlers in one object, in the order the
			// control supplied them.
			parent.RaiseOnOnDocumentOpened(parent, e);
		}

		public virtual void OnFileCommand(dsoFileCommandType item, ref bool isCancel)
		{
			IDOfficeCtlEvents_OnFileCommandEvent e = new IDOfficeCtlEvents_OnFileCommandEvent(item, isCancel);
			parent.RaiseOnOnFileCommand(parent, e);
			// The write-back happens after every handler has run, so the control sees the flag's
			// final state, not its initial value.
			isCancel = e.isCancel;
		}
	}
}
