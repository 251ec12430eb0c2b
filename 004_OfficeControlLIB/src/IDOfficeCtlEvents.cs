/*
 * Declares the office control's outgoing IDispatch interface and one delegate per notification, in
 * the same order. A sink that implements IDOfficeCtlEvents and is connected to the control
 * receives these calls, and the delegates give .NET handlers the same parameter lists.
 */
using System.Runtime.InteropServices;

namespace OfficeControlLIB
{
    /// <summary>
    /// The control's event interface: the control calls each method of every connected sink when
    /// the matching notification happens.
    /// </summary>
    [ComImport]
    [Guid("5b452a16-af3c-4395-8d4a-4be889f56da3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDOfficeCtlEvents
    {
        void OnSheetChange(string sheetName, int row, int column);
        void OnWordSelChange(object selection);
        /// <summary>
        /// cancel is passed by reference, so whatever value the handler leaves in it is what the
        /// control reads after the call returns. OnSheetBeforeDoubleClick and OnFileCommand work
        /// the same way.
        /// </summary>
        void OnSheetBeforeRightClick(string sheetName, int row, int column, ref bool cancel);
        void OnSheetBeforeDoubleClick(string sheetName, int row, int column, ref bool cancel);
        void OnSheetSelectionChange(string sheetName, int row, int column);
        void OnSignSelect(bool isSelected, string signInfo);
        void AfterCheckSign();
        void AfterHandSignOrDraw(int kind, bool result);
        void OnCustomFileMenuCmd(int itemIndex, string itemCaption, int itemId);
        void OnCustomMenuCmd(int itemIndex, string itemCaption, int itemId);
        void OnWebExecuteFinished(string result);
        void OnWebGetFinished(string result);
        /// <summary>
        /// data, like selection and document, arrives as object, so a handler must cast it or call
        /// it late-bound.
        /// </summary>
        void OnStatusChange(string status, object data);
        void AfterPreviewClosed();
        void OnDocumentClosed();
        void OnDocumentOpened(string fileName, object document);
        /// <summary>
        /// dsoFileCommandType declares no names, so command is read as its integer value.
        /// </summary>
        void OnFileCommand(dsoFileCommandType command, ref bool cancel);
    }

    /// <summary>
    /// The file command the control is about to run, as handed to <see cref="IDOfficeCtlEvents.OnFileCommand"/>.
    /// </summary>
    public enum dsoFileCommandType
    {
    }

    #region Event handlers
    /// <summary>
    /// Each delegate repeats its interface method's parameters, ref modifiers included, so a
    /// handler sees exactly the arguments the control sends.
    /// </summary>
    public delegate void IDOfficeCtlEvents_OnSheetChangeEventHandler(string sheetName, int row, int column);
    public delegate void IDOfficeCtlEvents_OnWordSelChangeEventHandler(object selection);
    public delegate void IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler(string sheetName, int row, int column, ref bool cancel);
    public delegate void IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler(string sheetName, int row, int column, ref bool cancel);
    public delegate void IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler(string sheetName, int row, int column);
    public delegate void IDOfficeCtlEvents_OnSignSelectEventHandler(bool isSelected, string signInfo);
    /// <summary>
    /// This delegate, like AfterPreviewClosed and OnDocumentClosed below, takes no parameters.
    /// AxOfficeControl declares those three events as EventHandler rather than with these
    /// delegates.
    /// </summary>
    public delegate void IDOfficeCtlEvents_AfterCheckSignEventHandler();
    public delegate void IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler(int kind, bool result);
    public delegate void IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler(int itemIndex, string itemCaption, int itemId);
    public delegate void IDOfficeCtlEvents_OnCustomMenuCmdEventHandler(int itemIndex, string itemCaption, int itemId);
    public delegate void IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler(string result);
    public delegate void IDOfficeCtlEvents_OnWebGetFinishedEventHandler(string result);
    public delegate void IDOfficeCtlEvents_OnStatusChangeEventHandler(string status, object data);
    public delegate void IDOfficeCtlEvents_AfterPreviewClosedEventHandler();
    public delegate void IDOfficeCtlEvents_OnDocumentClosedEventHandler();
    public delegate void IDOfficeCtlEvents_OnDocumentOpenedEventHandler(string fileName, object document);
    public delegate void IDOfficeCtlEvents_OnFileCommandEventHandler(dsoFileCommandType command, ref bool cancel);
    #endregion
}
