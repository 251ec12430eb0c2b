/*
 * Bridges .NET event subscriptions to the control's COM connection point for IDOfficeCtlEvents.
 * Each handler that is added gets a new sink: the sink is advised, its cookie is stored, one
 * delegate field is set, and the sink is kept in a list. Removing a handler searches that list for
 * the first sink holding an equal delegate, clears it, unadvises it by its cookie and drops it.
 * The connection point is looked up on the first add and reused by every later add and remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace OfficeControlLIB
{
    /// <summary>
    /// Connects the handlers of <see cref="IDOfficeCtlEvents_Event"/> to the control: each added
    /// handler gets its own <see cref="IDOfficeCtlEvents_SinkHelper"/>, advised to the control's
    /// connection point for <see cref="IDOfficeCtlEvents"/>; removing the handler unadvises its sink.
    /// </summary>
    internal sealed class IDOfficeCtlEvents_EventProvider : IDOfficeCtlEvents_Event
    {
        #region Members
        /// <summary>
        /// Set once by the constructor; Add asks it for the connection point when that has not yet
        /// been found.
        /// </summary>
        private readonly IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first Add. Remove can only reach it after an Add has set it, because
        /// until then the sink list is empty, Find returns null and Remove returns early.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Holds one sink per added handler. Adding the same handler twice gives two sinks, and
        /// each removal takes away only one of them.
        /// </summary>
        private readonly List<IDOfficeCtlEvents_SinkHelper> m_aEventSinkHelpers = new List<IDOfficeCtlEvents_SinkHelper>();
        #endregion

        /// <summary>
        /// Created by the runtime with the control's object, its connection point container.
        /// </summary>
        public IDOfficeCtlEvents_EventProvider(object pointContainer)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer, so a wrong object fails here rather than at the first
            // subscription.
            m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }

        #region Events
        /// <summary>
        /// Every event follows this pattern: lambdas pick this event's delegate field on the sink,
        /// so the shared Add and Remove stay the same for all events. A new event needs only its
        /// own pair of lambdas.
        /// </summary>
        public event IDOfficeCtlEvents_OnSheetChangeEventHandler OnSheetChange
        {
            add { Add(sink => sink.m_OnSheetChangeDelegate = value); }
            remove { Remove(value, sink => sink.m_OnSheetChangeDelegate, sink => sink.m_OnSheetChangeDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnWordSelChangeEventHandler OnWordSelChange
        {
            add { Add(sink => sink.m_OnWordSelChangeDelegate = value); }
            remove { Remove(value, sink => sink.m_OnWordSelChangeDelegate, sink => sink.m_OnWordSelChangeDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnSheetBeforeRightClickEventHandler OnSheetBeforeRightClick
        {
            add { Add(sink => sink.m_OnSheetBeforeRightClickDelegate = value); }
            remove { Remove(value, sink => sink.m_OnSheetBeforeRightClickDelegate, sink => sink.m_OnSheetBeforeRightClickDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnSheetBeforeDoubleClickEventHandler OnSheetBeforeDoubleClick
        {
            add { Add(sink => sink.m_OnSheetBeforeDoubleClickDelegate = value); }
            remove { Remove(value, sink => sink.m_OnSheetBeforeDoubleClickDelegate, sink => sink.m_OnSheetBeforeDoubleClickDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnSheetSelectionChangeEventHandler OnSheetSelectionChange
        {
            add { Add(sink => sink.m_OnSheetSelectionChangeDelegate = value); }
            remove { Remove(value, sink => sink.m_OnSheetSelectionChangeDelegate, sink => sink.m_OnSheetSelectionChangeDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnSignSelectEventHandler OnSignSelect
        {
            add { Add(sink => sink.m_OnSignSelectDelegate = value); }
            remove { Remove(value, sink => sink.m_OnSignSelectDelegate, sink => sink.m_OnSignSelectDelegate = null); }
        }

        public event IDOfficeCtlEvents_AfterCheckSignEventHandler AfterCheckSign
        {
            add { Add(sink => sink.m_AfterCheckSignDelegate = value); }
            remove { Remove(value, sink => sink.m_AfterCheckSignDelegate, sink => sink.m_AfterCheckSignDelegate = null); }
        }

        public event IDOfficeCtlEvents_AfterHandSignOrDrawEventHandler AfterHandSignOrDraw
        {
            add { Add(sink => sink.m_AfterHandSignOrDrawDelegate = value); }
            remove { Remove(value, sink => sink.m_AfterHandSignOrDrawDelegate, sink => sink.m_AfterHandSignOrDrawDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnCustomFileMenuCmdEventHandler OnCustomFileMenuCmd
        {
            add { Add(sink => sink.m_OnCustomFileMenuCmdDelegate = value); }
            remove { Remove(value, sink => sink.m_OnCustomFileMenuCmdDelegate, sink => sink.m_OnCustomFileMenuCmdDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnCustomMenuCmdEventHandler OnCustomMenuCmd
        {
            add { Add(sink => sink.m_OnCustomMenuCmdDelegate = value); }
            remove { Remove(value, sink => sink.m_OnCustomMenuCmdDelegate, sink => sink.m_OnCustomMenuCmdDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnWebExecuteFinishedEventHandler OnWebExecuteFinished
        {
            add { Add(sink => sink.m_OnWebExecuteFinishedDelegate = value); }
            remove { Remove(value, sink => sink.m_OnWebExecuteFinishedDelegate, sink => sink.m_OnWebExecuteFinishedDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnWebGetFinishedEventHandler OnWebGetFinished
        {
            add { Add(sink => sink.m_OnWebGetFinishedDelegate = value); }
            remove { Remove(value, sink => sink.m_OnWebGetFinishedDelegate, sink => sink.m_OnWebGetFinishedDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnStatusChangeEventHandler OnStatusChange
        {
            add { Add(sink => sink.m_OnStatusChangeDelegate = value); }
            remove { Remove(value, sink => sink.m_OnStatusChangeDelegate, sink => sink.m_OnStatusChangeDelegate = null); }
        }

        public event IDOfficeCtlEvents_AfterPreviewClosedEventHandler AfterPreviewClosed
        {
            add { Add(sink => sink.m_AfterPreviewClosedDelegate = value); }
            remove { Remove(value, sink => sink.m_AfterPreviewClosedDelegate, sink => sink.m_AfterPreviewClosedDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnDocumentClosedEventHandler OnDocumentClosed
        {
            add { Add(sink => sink.m_OnDocumentClosedDelegate = value); }
            remove { Remove(value, sink => sink.m_OnDocumentClosedDelegate, sink => sink.m_OnDocumentClosedDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened
        {
            add { Add(sink => sink.m_OnDocumentOpenedDelegate = value); }
            remove { Remove(value, sink => sink.m_OnDocumentOpenedDelegate, sink => sink.m_OnDocumentOpenedDelegate = null); }
        }

        public event IDOfficeCtlEvents_OnFileCommandEventHandler OnFileCommand
        {
            add { Add(sink => sink.m_OnFileCommandDelegate = value); }
            remove { Remove(value, sink => sink.m_OnFileCommandDelegate, sink => sink.m_OnFileCommandDelegate = null); }
        }
        #endregion

        #region Connecting
        /// <summary>
        /// Advises a new sink to the control, keeps its cookie and sets its handler.
        /// </summary>
        private void Add(Action<IDOfficeCtlEvents_SinkHelper> setHandler)
        {
            // The lookup happens once, on the first Add, so a provider that never gets a handler
            // never queries the control.
            if (m_ConnectionPoint == null)
            {
                // The GUID of the events interface selects which connection point the container
                // returns.
                Guid riid = typeof(IDOfficeCtlEvents).GUID;
                m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
            }
            IDOfficeCtlEvents_SinkHelper sink = new IDOfficeCtlEvents_SinkHelper();
            // Advise writes the cookie straight into the sink's field, and Remove later passes
            // that cookie to Unadvise. If Advise throws, the sink is neither given the handler nor
            // listed.
            m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            setHandler(sink);
            // The sink is listed only after Advise has succeeded, so Remove never unadvises a sink
            // that was not advised.
            m_aEventSinkHelpers.Add(sink);
        }

        /// <summary>
        /// Clears the handler from the first sink that holds it and unadvises that sink.
        /// </summary>
        private void Remove(Delegate handler, Func<IDOfficeCtlEvents_SinkHelper, Delegate> getHandler, Action<IDOfficeCtlEvents_SinkHelper> clearHandler)
        {
            // getHandler reads only this event's field, and sinks made for other events keep that
            // field null, so they never match. A null handler matches nothing and the method
            // returns. Delegate equality compares target and method, so after two adds of the same
            // handler H to OnSheetChange, removing H matches the earlier sink in list order.
            IDOfficeCtlEvents_SinkHelper sink = m_aEventSinkHelpers.Find(s => handler != null && handler.Equals(getHandler(s)));
            if (sink == null)
            {
                return;
            }
            // The delegate is cleared before Unadvise, so this sink no longer holds the handler
            // once removal starts.
            clearHandler(sink);
            // The cookie is the value Advise stored for this sink, which tells the control which
            // connection to drop.
            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
            // The sink leaves the list only after Unadvise returns. If Unadvise throws, the sink
            // stays listed with its delegate already cleared.
            m_aEventSinkHelpers.Remove(sink);
        }
        #endregion
    }
}
