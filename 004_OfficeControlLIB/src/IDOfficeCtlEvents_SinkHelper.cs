/*
 * Routes events raised through the office control's IDOfficeCtlEvents interface to .NET delegates.
 * The class implements that interface, and each of its methods checks one matching public delegate
 * field and, when it is set, calls it with the same arguments; when the field is null the call
 * ends with no effect. Handlers are wired by assigning those fields directly, so a field can be
 * replaced or cleared between calls. Events that carry a ref bool cancel hand it through by
 * reference, so the handler's decision flows back to the caller.
 */
using System.Runtime.InteropServices;

namespace OfficeControlLIB
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the interfaces it implements, here IDOfficeCtlEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDOfficeCtlEvents_SinkHelper : OfficeControlLIB.IDOfficeCtlEvents
    {
        #region Delegates...
        /// <summary>
        /// Each delegate field pairs with the interface method of the same event name. Because
        /// delegates can be multicast, a field built with += or Delegate.Combine calls every
        /// handler in its list, in order, from a single event.
        /// </summary>
        public IDOfficeCtlEvents_OnSheetChangeEventHandler m_OnSheetChangeDelegate;
        public IDOfficeCtlEvents_OnWordSelChangeEventHandler m_OnWordSelChangeDelegate;
        public IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler m_OnSheetBeforeRightClickDelegate;
        public IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler m_OnSheetBeforeDoubleClickDelegate;
        public IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler m_OnSheetSelectionChangeDelegate;
        public IDOfficeCtlEvents_OnSignSelectEventHandler m_OnSignSelectDelegate;
        public IDOfficeCtlEvents_AfterCheckSignEventHandler m_AfterCheckSignDelegate;
        public IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler m_AfterHandSignOrDrawDelegate;
        public IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler m_OnCustomFileMenuCmdDelegate;
        public IDOfficeCtlEvents_OnCustomMenuCmdEventHandler m_OnCustomMenuCmdDelegate;
        public IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler m_OnWebExecuteFinishedDelegate;
        public IDOfficeCtlEvents_OnWebGetFinishedEventHandler m_OnWebGetFinishedDelegate;
        public IDOfficeCtlEvents_OnStatusChangeEventHandler m_OnStatusChangeDelegate;
        public IDOfficeCtlEvents_AfterPreviewClosedEventHandler m_AfterPreviewClosedDelegate;
        public IDOfficeCtlEvents_OnDocumentClosedEventHandler m_OnDocumentClosedDelegate;
        public IDOfficeCtlEvents_OnDocumentOpenedEventHandler m_OnDocumentOpenedDelegate;
        public IDOfficeCtlEvents_OnFileCommandEventHandler m_OnFileCommandDelegate;
        /// <summary>
        /// An int the constructor sets to 0; none of the forwarding methods in this class read or
        /// change it.
        /// </summary>
        public int m_dwCookie;
        #endregion
        public void OnSheetChange(string sheetName, int row, int column)
        {
            #region
                       
            // The sheet name, row and column go to the handler unchanged, with no range or null
            // checks made here.
            if (m_OnSheetChangeDelegate != null)
            {
                m_OnSheetChangeDelegate(sheetName, row, column);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnWordSelChange(object selection)
        {
            #region
                       
            if (m_OnWordSelChangeDelegate != null)
            {
                // The selection arrives typed as object, so the handler has to cast it to whatever
                // type it expects.
                m_OnWordSelChangeDelegate(selection);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnSheetBeforeRightClick(string sheetName, int row, int column, ref bool cancel)
        {
            #region
                       
            if (m_OnSheetBeforeRightClickDelegate != null)
            {
                // Because cancel is passed by ref, a handler that sets it to true changes the
                // caller's variable too; with no handler attached, cancel keeps the value the
                // caller passed in.
                m_OnSheetBeforeRightClickDelegate(sheetName, row, column, ref cancel);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnSheetBeforeDoubleClick(string sheetName, int row, int column, ref bool cancel)
        {
            #region
                       
            if (m_OnSheetBeforeDoubleClickDelegate != null)
            {
                // Works the same way as the right-click event: the handler may flip cancel, and
                // that value is what the caller reads back after this method returns.
                m_OnSheetBeforeDoubleClickDelegate(sheetName, row, column, ref cancel);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnSheetSelectionChange(string sheetName, int row, int column)
        {
            #region
                       
            if (m_OnSheetSelectionChangeDelegate != null)
            {
                // Uses its own delegate field, separate from the sheet-change one, so a handler
                // attached for changes is not called for selection moves.
                m_OnSheetSelectionChangeDelegate(sheetName, row, column);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnSignSelect(bool isSelected, string signInfo)
        {
            #region
                       
            if (m_OnSignSelectDelegate != null)
            {
                // isSelected and signInfo are forwarded as a pair; signInfo is passed along as
                // given, including null.
                m_OnSignSelectDelegate(isSelected, signInfo);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void AfterCheckSign()
        {
            #region
                       
            if (m_AfterCheckSignDelegate != null)
            {
                // Carries no arguments, so the handler learns only that the event happened.
                m_AfterCheckSignDelegate();
            }
            else
            {
                return;
            }
            #endregion
        }

        public void AfterHandSignOrDraw(int kind, bool result)
        {
            #region
                       
            if (m_AfterHandSignOrDrawDelegate != null)
            {
                // kind and result are passed as a raw int and bool; this class gives no meaning to
                // particular kind values.
                m_AfterHandSignOrDrawDelegate(kind, result);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnCustomFileMenuCmd(int itemIndex, string itemCaption, int itemId)
        {
            #region
                       
            if (m_OnCustomFileMenuCmdDelegate != null)
            {
                // The three menu values keep their order. File-menu and general-menu commands use
                // separate fields, so each handler sees only the commands of its own menu.
                m_OnCustomFileMenuCmdDelegate(itemIndex, itemCaption, itemId);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnCustomMenuCmd(int itemIndex, string itemCaption, int itemId)
        {
            #region
                       
            if (m_OnCustomMenuCmdDelegate != null)
            {
                m_OnCustomMenuCmdDelegate(itemIndex, itemCaption, itemId);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnWebExecuteFinished(string result)
        {
            #region
                       
            if (m_OnWebExecuteFinishedDelegate != null)
            {
                // The result string is forwarded as received, whether null or empty, and the
                // web-get event below follows the same rule.
                m_OnWebExecuteFinishedDelegate(result);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnWebGetFinished(string result)
        {
            #region
                       
            if (m_OnWebGetFinishedDelegate != null)
            {
                m_OnWebGetFinishedDelegate(result);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnStatusChange(string status, object data)
        {
            #region
                       
            if (m_OnStatusChangeDelegate != null)
            {
                // data is typed as object and goes through untouched, so its runtime type depends
                // on the status being reported.
                m_OnStatusChangeDelegate(status, data);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void AfterPreviewClosed()
        {
            #region
                       
            if (m_AfterPreviewClosedDelegate != null)
            {
                // Like the other argument-less events, this only signals that the preview was
                // closed.
                m_AfterPreviewClosedDelegate();
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnDocumentClosed()
        {
            #region
                       
            if (m_OnDocumentClosedDelegate != null)
            {
                // Once the handler returns, control goes straight back to the caller; this class
                // keeps no record of the document's state.
                m_OnDocumentClosedDelegate();
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnDocumentOpened(string fileName, object document)
        {
            #region
                       
            if (m_OnDocumentOpenedDelegate != null)
            {
                // The document object goes to the handler as received, so the handler casts it to
                // the type it expects.
                m_OnDocumentOpenedDelegate(fileName, document);
            }
            else
            {
                return;
            }
            #endregion
        }

        public void OnFileCommand(dsoFileCommandType command, ref bool cancel)
        {
            #region
                       
            if (m_OnFileCommandDelegate != null)
            {
                // command is the dsoFileCommandType value the caller supplied; the handler can set
                // cancel to true, and that value goes back to the caller through the ref
                // parameter.
                m_OnFileCommandDelegate(command, ref cancel);
            }
            else
            {
                return;
            }
            #endregion
        }

        /// <summary>
        /// Because the constructor is internal, only code inside this assembly can create a sink;
        /// outside code can assign handlers only to an instance it is given.
        /// </summary>
        internal IDOfficeCtlEvents_SinkHelper ()
        {
            m_dwCookie = 0;
            // Reference fields already default to null, so these assignments leave every event
            // unhandled until a delegate is assigned to its field.
            m_OnSheetChangeDelegate = null;
            m_OnWordSelChangeDelegate = null;
            m_OnSheetBeforeRightClickDelegate = null;
            m_OnSheetBeforeDoubleClickDelegate = null;
            m_OnSheetSelectionChangeDelegate = null;
            m_OnSignSelectDelegate = null;
            m_AfterCheckSignDelegate = null;
            m_AfterHandSignOrDrawDelegate = null;
            m_OnCustomFileMenuCmdDelegate = null;
            m_OnCustomMenuCmdDelegate = null;
            m_OnWebExecuteFinishedDelegate = null;
            m_OnWebGetFinishedDelegate = null;
            m_OnStatusChangeDelegate = null;
            m_AfterPreviewClosedDelegate = null;
            m_OnDocumentClosedDelegate = null;
            m_OnDocumentOpenedDelegate = null;
            m_OnFileCommandDelegate = null;
        }
    }
}
