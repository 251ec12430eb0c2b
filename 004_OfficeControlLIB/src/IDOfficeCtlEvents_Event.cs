using System.Runtime.InteropServices;

namespace OfficeControlLIB
{
    /// <summary>
    /// The control's notifications as .NET events, one per <see cref="IDOfficeCtlEvents"/> method.
    /// A caller casts the control's object to this interface; the runtime then hands the handlers to
    /// the provider that <see cref="ComEventInterfaceAttribute"/> names, which connects a sink per handler.
    /// </summary>
    [ComEventInterface(typeof(IDOfficeCtlEvents), typeof(IDOfficeCtlEvents_EventProvider))]
    [ComVisible(false)]
    public interface IDOfficeCtlEvents_Event
    {
        event IDOfficeCtlEvents_OnSheetChangeEventHandler OnSheetChange;
        event IDOfficeCtlEvents_OnWordSelChangeEventHandler OnWordSelChange;
        event IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler OnSheetBeforeRightClick;
        event IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler OnSheetBeforeDoubleClick;
        event IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler OnSheetSelectionChange;
        event IDOfficeCtlEvents_OnSignSelectEventHandler OnSignSelect;
        event IDOfficeCtlEvents_AfterCheckSignEventHandler AfterCheckSign;
        event IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler AfterHandSignOrDraw;
        event IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler OnCustomFileMenuCmd;
        event IDOfficeCtlEvents_OnCustomMenuCmdEventHandler OnCustomMenuCmd;
        event IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler OnWebExecuteFinished;
        event IDOfficeCtlEvents_OnWebGetFinishedEventHandler OnWebGetFinished;
        event IDOfficeCtlEvents_OnStatusChangeEventHandler OnStatusChange;
        event IDOfficeCtlEvents_AfterPreviewClosedEventHandler AfterPreviewClosed;
        event IDOfficeCtlEvents_OnDocumentClosedEventHandler OnDocumentClosed;
        event IDOfficeCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened;
        event IDOfficeCtlEvents_OnFileCommandEventHandler OnFileCommand;
    }
}
