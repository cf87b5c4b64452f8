/*
 * Keeps an in-memory set of MDBCallServer objects keyed by call number and reports changes to
 * subscribers through events. Each UpdateCall overload loads a call that is not yet held, from an
 * OpenCall record, a Dispatch record or the number alone, or else updates the held one. A call
 * that exists after loading, or after a successful update, goes through AddCall, which stores it
 * and may raise an update event; a held call that no longer exists goes through RemoveCall. Update
 * events fire only when the call found a trigger or while IsInitializing is true, and once
 * initialization is over AddCall also drops calls flagged isRecentCall. Every public method
 * catches its own exceptions and posts them to the EventBoard as trace events, returning a default
 * such as null, an empty string, 0 or false instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using System.Xml.Serialization;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer;

using System.Collections.Concurrent;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using System.Linq.Expressions;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    /// <summary>
    /// Holds the open calls keyed by call number in a ConcurrentDictionary so several poller
    /// threads can load, update and remove calls at once. Each change is reported either as XML or
    /// as a CallDTO, depending on the useZalveroDTOs flag.
    /// </summary>
    public class MDBCallsServer : IEventBoardSubscriber
    {
        #region Private Vars
        private bool _disposed = false;
        /// <summary>
        /// Mirrors the TraceOn value of the latest TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn = false;
        private string _mpsDataPath = string.Empty;
        private EventBoard _eventBoard = null;
        /// <summary>
        /// One CallDB shared by every MDBCallServer and CallMDBExtractor this class creates.
        /// </summary>
        private CallDB _odb = null;
        /// <summary>
        /// Passed unchanged to each new MDBCallServer, which decides from it whether a trigger was
        /// found.
        /// </summary>
        private List<CallTrigger> _callTriggers = null;
        private ConcurrentDictionary<string, MDBCallServer> colCalls = null;
        /// <summary>
        /// Starts true, so every call added before callers clear it raises an update event whatever
        /// its triggers, and recent calls are kept.
        /// </summary>
        private Boolean _isInitializing = true;
        /// <summary>
        /// Fixed at construction: true selects the CallDTO events, false selects the XML string
        /// events.
        /// </summary>
        private bool _useZalveroDTOs = false;
        #endregion

        #region Constructor
        public MDBCallsServer(EventBoard eventBoard, string mPSDataPath, List<CallTrigger> callTriggers, bool useZalveroDTOs)
        {
            _eventBoard = eventBoard;
            // Subscribing here lets EventBoard_EventPosted receive trace-on events from the moment
            // the object exists.
            _eventBoard.AddSubscriber(this);
            _mpsDataPath = mPSDataPath;
            _odb = new CallDB(eventBoard, mPSDataPath);
            _callTriggers = callTriggers;
            _useZalveroDTOs = useZalveroDTOs;
            colCalls = new ConcurrentDictionary<string, MDBCallServer>();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// While true, AddCall reports every stored call and never removes recent ones; once false,
        /// only calls with a trigger are reported and recent calls are removed right after being
        /// reported.
        /// </summary>
        public bool IsInitializing
        {
            set
            {
                _isInitializing = value;
            }
            get
            {
                return _isInitializing;
            }
        }
        #endregion

        #region Public Event Handler
        /// <summary>
        /// serializedCall may be an empty string when extraction returns nothing or XML creation
        /// fails; callTriggerFound is the call's CallTriggerFound list.
        /// </summary>
        public delegate void CallUpdatedEventHandler(MDBCallsServer MDBCallsServer, string callNumber, string serializedCall, List<CallTrigger> callTriggerFound);
        public delegate void CallDTOUpdatedEventHandler(MDBCallsServer MDBCallsServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggerFound);
        /// <summary>
        /// serializedCall is empty when the removal comes from AddCall's recent-call path, and
        /// holds rebuilt XML (or empty) when it comes from RemoveCall.
        /// </summary>
        public delegate void CallRemovedEventHandler(MDBCallsServer MDBCallsServer, string callNumber, string serializedCall);
        public delegate void CallDTORemovedEventHandler(MDBCallsServer MDBCallsServer, string callNumber, CallDTO callDTO);
        public event CallUpdatedEventHandler CallUpdated;
        public event CallRemovedEventHandler CallRemoved; 
        public event CallDTOUpdatedEventHandler CallDTOUpdated;
        public event CallDTORemovedEventHandler CallDTORemoved; 
        #endregion

        #region Public Methodss
        /// <summary>
        /// Returns null when the number is not held; a null callNumber makes TryGetValue throw
        /// ArgumentNullException, which is not caught here but is by the UpdateCall callers.
        /// </summary>
        public MDBCallServer ItemByCallNumber(string callNumber)
        {
            MDBCallServer oCall = null;

            if (colCalls.TryGetValue(callNumber, out oCall))
            {
                return oCall;
            }

            return null;
        }
        /// <summary>
        /// Indexes a snapshot of the dictionary, whose enumeration order is not defined, so an
        /// index does not name the same call across calls; with three calls, indexes 0 to 2 return
        /// a call while 3 or -1 post a warning and return null.
        /// </summary>
        public MDBCallServer CallItemByIndex(int indexID)
        {
            MDBCallServer oCall = null;

            try
            {
                // index is invalid then return a null mdbcall to be displayed.
                if (colCalls.Count > indexID && indexID > -1)
                {
                    // If another thread removes calls between the count check and the snapshot,
                    // the array access throws and the catch below logs it, leaving null.
                    oCall = colCalls.ToArray()[indexID].Value;
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : ItemByIndex(MDBCallServer)", "Index-" + indexID + " CallCount-" + colCalls.Count, System.Diagnostics.TraceLevel.Warning));
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : ItemByIndex(MDBCallServer) - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return oCall;
        }

        /// <summary>
        /// Returns the call number at the snapshot index, or an empty string; a negative index
        /// passes the count check, the array access throws, and the catch logs it as an error.
        /// </summary>
        public string ItemByIndex(int indexID)
        {
            string result = string.Empty;

            try
            {
                if (colCalls.Count > indexID)
                {
                    result = colCalls.ToArray()[indexID].Key;
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : ItemByIndex(CallNumber)", "Index-" + indexID + " CallCount-" + colCalls.Count, System.Diagnostics.TraceLevel.Warning));
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : ItemByIndex(CallNumber) - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return result;
        }
        /// <summary>
        /// Stores the call, raises an update event if it qualifies, then removes it again if it is
        /// a recent call and initialization has finished.
        /// </summary>
        private void AddCall(string callNumber, MDBCallServer oCall)
        {
            // add or update the dictionary record so that the callnumber and call are never null
            try
            {
                // An empty number is dropped silently, before any storing or events.
                if (string.IsNullOrEmpty(callNumber))
                {
                    return;
                }
                
                // The update factory returns the same oCall, so an existing entry is replaced; on
                // the update paths it is the same instance anyway.
                colCalls.AddOrUpdate(callNumber, oCall, (key, oldValue) => oCall);   

                // Example: after initialization a call with TriggerFound false is stored but
                // raises no update event.
                if (oCall.TriggerFound || _isInitializing)
                {
                    if (_useZalveroDTOs)
                    {
                        if (CallDTOUpdated != null)
                        {
                            CallDTOUpdated(this, callNumber, oCall.GetCallDTO(), oCall.CallTriggerFound);
                        }
                    }
                    else 
                    {
                        // raise event even if xml is null because the function to build the complete list depends on it
                        if (CallUpdated != null)
                        {
                            string callReportXML = string.Empty;

                            // A fresh extractor per event reads the call's report data through the
                            // shared CallDB.
                            CallMDBExtractor callExtractor = new CallMDBExtractor(_eventBoard, _odb);
                            CallReportDTO callDTO = callExtractor.GetCallData(callNumber);

                            if (callDTO != null)
                            {
                                try
                                {
                                    // Initialization is repeated before every serialization.
                                    CallReportHelper.InitializeCallReportHelper();
                                    callReportXML = CallReportHelper.CreateXMLFromCallReport(callDTO);
                                }
                                catch (Exception exc1)
                                {
                                    // Failures are logged at Info level and leave the XML empty so
                                    // the event below still fires.
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : AddCall " + callNumber + " CreateXMLFromCallReport Exception-", exc1.ToString() + " calldto-" + callDTO, System.Diagnostics.TraceLevel.Info));
                                }
                            }

                            CallUpdated(this, callNumber, callReportXML, oCall.CallTriggerFound); // raises event even if XML isn't successfully serialized
                        }
                    }
                }

                // Runs after the update event, so a recent call that qualifies is first reported
                // as updated and then reported as removed in the same AddCall.
                if ((_isInitializing == false) && oCall.isRecentCall)
                {
                    // Attemp to remove the call.
                    //
                    // Clarification - If two events system[ed] a call (e.g. OnModified and OnPendingCallComplete), 
                    //                 it is possible that the call will be attempted to be removed via two different
                    //                 threads at the same time and then the code below will attempt to remove it twice.
                    //                 This next bit of code is to protect against this and has been added after a recent
                    //                 error in a special case where COD XML is used.
                    if (string.IsNullOrEmpty(callNumber))
                    {
                        // Unreachable in practice because empty numbers return at the top, but
                        // logged rather than thrown if reached.
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : AddCall -", "Unable to remove call because call is null", System.Diagnostics.TraceLevel.Info));
                    }
                    else
                    {
                        MDBCallServer oCall2 = null;
                        // When two threads handle the same call, only one TryRemove succeeds; the
                        // other gets false and a null oCall2, so only one removal event is raised.
                        if ( !colCalls.TryRemove(callNumber, out oCall2) )
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : AddCall - Unable to Remove Call", callNumber, System.Diagnostics.TraceLevel.Info));
                        }

                        if (oCall2 != null)
                        {
                            if (_useZalveroDTOs)
                            {
                                if (CallDTORemoved != null)
                                {
                                    CallDTORemoved(this, callNumber, oCall2.GetCallDTO());
                                }
                            }
                            else if (CallRemoved != null)
                            {
                                // No XML is rebuilt on this path; subscribers receive an empty
                                // string.
                                CallRemoved(this, callNumber, string.Empty); 
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Subscriber handlers run on this thread inside the try, so their exceptions are
                // also swallowed and logged here.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : AddCall - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Returns 0 once Dispose has cleared the dictionary.
        /// </summary>
        public int CallCount()
        {
            int count = 0;

            try
            {
                if (colCalls != null)
                {
                    count = colCalls.Count;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : CallCount - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return (count);
        }
        public void RemoveCall(string callNumber)
        {
            try
            {
                if (string.IsNullOrEmpty(callNumber))
                {
                    // Logging does not stop the method: an empty key simply is not found, and a
                    // null key makes TryRemove throw, which the outer catch logs.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : RemoveCall", " Call Number is null or empty", System.Diagnostics.TraceLevel.Error));
                }

                MDBCallServer oCall = null;
                // Only the thread whose TryRemove succeeds raises the removal event and disposes
                // the call, so a duplicate RemoveCall does nothing.
                if (colCalls.TryRemove(callNumber, out oCall) && oCall != null)
                {
                    if (!string.IsNullOrEmpty(callNumber))
                    {
                        if (_useZalveroDTOs)
                        {
                            if (CallDTORemoved != null)
                            {
                                // The DTO is taken before the call is disposed below.
                                CallDTORemoved(this, callNumber, oCall.GetCallDTO());
                            }
                        }
                        else if (CallRemoved != null)
                        {
                            string callReportXML = string.Empty;

                            // The XML is rebuilt from the database at removal time, so it reflects
                            // whatever CallDB returns for that number now, not the stored object.
                            CallMDBExtractor callExtractor = new CallMDBExtractor(_eventBoard, _odb);
                            CallReportDTO callDTO = callExtractor.GetCallData(callNumber);

                            if (callDTO != null)
                            {
                                try
                                {
                                    CallReportHelper.InitializeCallReportHelper();
                                    callReportXML = CallReportHelper.CreateXMLFromCallReport(callDTO);
                                }
                                catch (Exception exc1)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : RemoveCall " + callNumber + " CreateXMLFromCallReport Exception-", exc1.ToString() + " calldto-" + callDTO, System.Diagnostics.TraceLevel.Info));
                                }
                            }

                            // Fires before the call is disposed, even when the XML is empty.
                            CallRemoved(this, callNumber, callReportXML); // raises event even if XML isn't successfully serialized
                        }
                    }
                    // Clean up the call
                    oCall.Dispose();
                    oCall = null;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : RemoveCall - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// A new call is loaded from the OpenCall record and added only if it exists, otherwise
        /// discarded with no event; a held call is updated, re-added only when Update reports a
        /// change, and removed when it no longer exists; returns true unless an exception escapes.
        /// </summary>
        public bool UpdateCall(string callNumber, OpenCall openCallRec)
        {
            bool success = false;

            try
            {
                MDBCallServer oCall = ItemByCallNumber(callNumber);

                if (oCall == null)
                {
                    // Each new call shares this server's board, data path, database and trigger
                    // list.
                    oCall = new MDBCallServer(_eventBoard, _mpsDataPath, _odb, _callTriggers);
                    oCall.Load(callNumber, openCallRec);
                    if (oCall.CallExists)
                    {
                        AddCall(callNumber, oCall);
                    }
                }
                else
                {
                    // An unchanged call that still exists raises no event, because AddCall is
                    // skipped.
                    bool updated = oCall.Update(callNumber, openCallRec);

                    if (oCall.CallExists)
                    {
                        if (updated)
                        {
                            AddCall(callNumber, oCall);
                        }
                    }
                    else
                    {
                        // RemoveCall raises the removal event and disposes the call.
                        RemoveCall(callNumber);
                    }
                }

                success = true;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : UpdateCall(OpenCall) - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return success;
        }
        /// <summary>
        /// Same flow as the OpenCall overload, driven by a Dispatch record.
        /// </summary>
        public bool UpdateCall(string callNumber, Dispatch dispatchRec)
        {
            bool success = false;

            try
            {
                MDBCallServer oCall = ItemByCallNumber(callNumber);

                if (oCall == null)
                {
                    oCall = new MDBCallServer(_eventBoard, _mpsDataPath, _odb, _callTriggers);
                    oCall.Load(callNumber, dispatchRec);
                    if (oCall.CallExists)
                    {
                        AddCall(callNumber, oCall);
                    }
                }
                else
                {
                    bool updated = oCall.Update(callNumber, dispatchRec);

                    if (oCall.CallExists)
                    {
                        if (updated)
                        {
                            AddCall(callNumber, oCall);
                        }
                    }
                    else
                    {
                        RemoveCall(callNumber);
                    }
                }

                success = true;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : UpdateCall(Dispatch) - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return success;
        }
        /// <summary>
        /// Same flow again, with the call loaded and refreshed from the number alone.
        /// </summary>
        public bool UpdateCall(string callNumber)
        {
            bool success = false;

            try
            {
                MDBCallServer oCall = ItemByCallNumber(callNumber);

                if (oCall == null)
                {
                    oCall = new MDBCallServer(_eventBoard, _mpsDataPath, _odb, _callTriggers);
                    oCall.Load(callNumber);
                    if (oCall.CallExists)
                    {
                        AddCall(callNumber, oCall);
                    }
                }
                else
                {
                    bool updated = oCall.Update(callNumber);

                    if (oCall.CallExists)
                    {
                        if (updated)
                        {
                            AddCall(callNumber, oCall);
                        }
                    }
                    else
                    {
                        RemoveCall(callNumber);
                    }
                }

                success = true;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : UpdateCall(Dispatch) - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return success;
        }

        /// <summary>
        /// Returns a snapshot of the held call numbers, or null (not an empty list) if reading the
        /// keys throws.
        /// </summary>
        public List<string> GetActivatedCalls()
        {
            List<string> activatedCalls = null;

            try
            {
                activatedCalls = colCalls.Keys.ToList();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallsServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : GetActivatedCalls - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return activatedCalls;
        }

        #endregion

        #region IEventBoardSubscriber Members
        /// <summary>
        /// Event board events
        /// </summary>
        /// <param name="sender">EventBoard object</param>
        /// <param name="e">EventPosted object</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Every event type other than TraceOnEventArgs is ignored.
            TraceOnEventArgs traceOnEvent = e as TraceOnEventArgs;

            // If this is a trace on event
            if (traceOnEvent != null)
            {
                OnTraceOn(sender, traceOnEvent);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Frees resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release managed resources
        /// </summary>
        /// <param name="disposing">disposing flag</param>
        protected internal void Dispose(Boolean disposing)
        {
            // Repeated calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    if (colCalls != null)
                    {
                        // Only the dictionary reference is dropped; the held MDBCallServer objects
                        // are not disposed here, and afterwards CallCount returns 0 through its
                        // null check.
                        colCalls = null;
                    }

                }
                _disposed = true;
            }
        }
        #endregion
    }
}
