/*
 * Holds one MDBResponderServer per responder ID in a concurrent dictionary and turns their record
 * changes into outbound update and removal events. UpdateResponder fetches or creates the
 * responder and feeds it the record. AddResponder then stores it and decides whether to publish
 * now, start the responder's dispatch delay, or stay silent. When a delay ends, the responder
 * posts a DispatchResponderSendEventArgs on the shared EventBoard, and this class's board handler
 * looks the ID up and publishes the responder then. Publishing uses either the DTO events or the
 * serialized-XML events, chosen once by the useZalveroDTOs constructor flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuaveVik.Zalvero.Common.CommonTypes;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer;
using UnitReportDTO = QuaveVik.Zalvero.Mps.ReportObjects.UnitReportDTO;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Concurrent;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events.MDBPoller;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    public class MDBRespondersServer : IEventBoardSubscriber
    {
        #region Members
        private bool _disposed = false;
        private bool _traceOn;
        private string _mpsDataPath = string.Empty;
        /// <summary>
        /// Starts true. While it is true, every update is published at once, whether or not a
        /// trigger fired. The caller clears it through IsInitializing.
        /// </summary>
        private bool _isInitializing = true;
        private EventBoard _eventBoard;
        private List<ResponderTrigger> _responderTriggers;
        /// <summary>
        /// Milliseconds to hold back a dispatch-triggered update. Zero publishes dispatches
        /// immediately.
        /// </summary>
        private int _dispatchDelayInterval;
        private bool _useZalveroDTOs;
        /// <summary>
        /// Keyed by responder ID. Entries are added by AddResponder and removed by RemoveResponder
        /// or Dispose.
        /// </summary>
        private ConcurrentDictionary<string, MDBResponderServer> colResponders;
        #endregion
        #region constructor
        public MDBRespondersServer(EventBoard eventBoard, string mPSDataPath, List<ResponderTrigger> responderTriggers, int dispatchDelayInterval, bool useZalveroDTOs)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            this._mpsDataPath = mPSDataPath;
            _responderTriggers = responderTriggers;
            _dispatchDelayInterval = dispatchDelayInterval;
            _useZalveroDTOs = useZalveroDTOs;
            colResponders = new ConcurrentDictionary<string, MDBResponderServer>();
        }
        #endregion
        #region delegates
        /// <summary>
        /// Only one event pair is raised, depending on _useZalveroDTOs. Handlers attached to the
        /// other pair receive nothing.
        /// </summary>
        public delegate void ResponderDTORemovedEventHandler(MDBRespondersServer mdbRespondersServer, string responderID, ResponderDTO responderDTO);
        public delegate void ResponderDTOUpdatedEventHandler(MDBRespondersServer mdbRespondersServer, string responderID, ResponderDTO responderDTO, string callNumber, List<ResponderTrigger> responderTriggersFound);
        public delegate void ResponderRemovedEventHandler(MDBRespondersServer mdbRespondersServer, string responderID);
        public delegate void ResponderUpdatedEventHandler(MDBRespondersServer mdbRespondersServer, string responderID, string serializedResponder, string callNumber, string serializedCall, List<ResponderTrigger> responderTriggersFound);
        #endregion
        #region outbound event properties
        public event ResponderUpdatedEventHandler ResponderUpdated;
        public event ResponderRemovedEventHandler ResponderRemoved;
        public event ResponderDTOUpdatedEventHandler ResponderDTOUpdated;
        public event ResponderDTORemovedEventHandler ResponderDTORemoved;
        #endregion

        #region inbound event handlers

        /// <summary>
        /// After Dispose, every board event is ignored. Dispatch events from any responder on the
        /// shared board arrive here.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, EventArgs e)
        {
            if (_disposed)
            {
                return;
            }
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is DispatchResponderSendEventArgs)
            {
                OnDispatchResponderSent(sender, (DispatchResponderSendEventArgs)e);
            }
        }
        #endregion

        #region Event Responces

        /// <summary>
        /// Publishes the responder's state as it is when the delayed event arrives. If the ID was
        /// removed in the meantime, only an info trace is posted.
        /// </summary>
        private void OnDispatchResponderSent(Object sender, DispatchResponderSendEventArgs e)
        {
            _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : OnDispatchResponderSent - ResponderID-", e.ResponderID + " CallNumber-" + e.CallNumber, System.Diagnostics.TraceLevel.Info));
            MDBResponderServer responder = ItemByResponderID(e.ResponderID);
            if (responder != null)
            {
                DoResponderUpdate(responder);
            }
            else
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : OnDispatchResponderSent - ResponderID Not Found-", e.ResponderID, System.Diagnostics.TraceLevel.Info));
            }

        }

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion
        #region properties
        public Int32 Count
        {
            get { return colResponders.Count(); }
        }


        public bool IsInitializing
        {
            get { return _isInitializing; }
            set { _isInitializing = value; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Returns null for an unknown ID instead of throwing.
        /// </summary>
        public MDBResponderServer ItemByResponderID(String responderID)
        {
            MDBResponderServer responderServer = null;
            colResponders.TryGetValue(responderID, out responderServer);
            return responderServer;
        }

        /// <summary>
        /// Indexes a snapshot of the dictionary, whose order ConcurrentDictionary does not promise
        /// to keep stable. An out-of-range index is logged and yields an empty string.
        /// </summary>
        public String ItemByIndex(Int32 indexID)
        {
            String responderServerID = String.Empty;
            try
            {
                responderServerID = colResponders.ToArray()[indexID].Key;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : ItemByIndex - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return responderServerID;
            
        }

        private String AddResponder(String responderID, MDBResponderServer oResponder)
        {
            String returnKey = String.Empty;
            try
            {
                // For an existing ID, the stored entry is usually the same instance that was just
                // updated, so the replacement leaves the entry unchanged.
                colResponders.AddOrUpdate(responderID, oResponder, (key, oldValue) => oResponder);
                // Without a fired trigger, updates made after initialization are stored silently.
                if (oResponder.TriggerFound || _isInitializing)
                {

                    // During initialization or with a zero delay, even dispatch triggers publish
                    // at once.
                    if (_dispatchDelayInterval == 0 || _isInitializing)
                    {
                        DoResponderUpdate(oResponder);
                    }
                    else
                    {
                        bool isDispatch = false;
                        // Only a Dispatch flag causes a delay; any other fired flag publishes
                        // immediately. Example: delay 5000 and status changed to "D" with a
                        // matching trigger starts a 5-second timer, and the event arrives later
                        // through OnDispatchResponderSent.
                        foreach (ResponderTrigger trigger in oResponder.ResponderTriggerFound)
                        {
                            if (trigger.Dispatch == "Y")
                            {
                                isDispatch = true;
                                break;
                            }
                        }

                        if (isDispatch)
                        {
                            oResponder.StartDelay(this._dispatchDelayInterval);
                        }
                        else
                        {
                            DoResponderUpdate(oResponder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : AddResponder - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return returnKey;
        }

        /// <summary>
        /// Raises only one of the two event forms, chosen by _useZalveroDTOs; subscribers to the other
        /// form receive nothing.
        /// </summary>
        private void DoResponderUpdate(MDBResponderServer oResponder)
        {
            try
            {
                // The DTO path builds the DTO only when a handler is attached. A null DTO, as from
                // a responder with no table set, is passed through as null.
                if (_useZalveroDTOs)
                {
                    if (ResponderDTOUpdated != null)
                    {
                        ResponderDTO responder = oResponder.GetResponderDTO();
                        ResponderDTOUpdated(this, oResponder.ResponderID, responder, oResponder.CallNumber, oResponder.ResponderTriggerFound);
                    }
                }
                else
                {
                    if (ResponderUpdated != null)
                    {
                        UnitReportDTO responder = oResponder.GetResponderData();
                        string serializedResponder = String.Empty;
                        if (responder != null)
                        {
                            // The helper is initialized before each serialization. If the unit
                            // report is null, an empty responder string is sent and an error trace
                            // is posted.
                            UnitReportHelper.InitializeUnitReportHelper();
                            serializedResponder = UnitReportHelper.CreateXMLFromUnitReport(responder);
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : DoResponderUpdate -", "UnitDTO=Null", System.Diagnostics.TraceLevel.Error));
                        }

                        string serializedCall = String.Empty;
                        if (!String.IsNullOrEmpty(oResponder.CallNumber))
                        {
                            // A new call database reader and extractor are created on every
                            // publish that has a call number, reading from the MPS data path.
                            CallDB callDB = new CallDB(_eventBoard, _mpsDataPath);
                            CallMDBExtractor callMdbExtractor = new CallMDBExtractor(_eventBoard, callDB);
                            CallReportDTO callrecord = callMdbExtractor.GetCallData(oResponder.CallNumber);
                            if (callrecord != null)
                            {
                                try
                                {
                                    CallReportHelper.InitializeCallReportHelper();
                                    serializedCall = CallReportHelper.CreateXMLFromCallReport(callrecord);
                                }
                                catch (Exception xmlEx)
                                {
                                    // A call serialization failure is traced at Info level, and
                                    // the event still goes out with an empty call string.
                                    _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBResponderssServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : AddCall " + oResponder.CallNumber + " CreateXMLFromCallReport Exception-", xmlEx.ToString() + " calldto-" + callrecord.ToString(), System.Diagnostics.TraceLevel.Info));
                                }
                            }
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : DoResponderUpdate -", "CallNumber=NullorEmpty", System.Diagnostics.TraceLevel.Info));
                        }
                        ResponderUpdated(this, oResponder.ResponderID, serializedResponder, oResponder.CallNumber, serializedCall, oResponder.ResponderTriggerFound);
                    }
                }

                // Runs after publishing, whether or not a handler was attached. A BackInService
                // flag clears the responder's previous call number, so the next publish no longer
                // falls back to it.
                foreach (ResponderTrigger oTrigger in oResponder.ResponderTriggerFound)
                {
                    if (oTrigger.BackInService == "Y")// If Back In Service set the flag to clear the Call Number. 
                    {
                        oResponder.ClearRecentCallNumber();
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : DoResponderUpdate - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// An unknown ID does nothing. The removal event is raised before Dispose so DTO handlers
        /// can still read the responder's records.
        /// </summary>
        public void RemoveResponder(String responderID)
        {
            try
            {
                MDBResponderServer responderServer = null;
                if (colResponders.TryRemove(responderID, out responderServer) && responderServer != null)
                {
                    if (_useZalveroDTOs)
                    {
                        if (ResponderDTORemoved != null)
                        {
                            ResponderDTORemoved(this, responderID, responderServer.GetResponderDTO());
                        }
                    }
                    else
                    {
                        if (ResponderRemoved != null)
                        {
                            ResponderRemoved(this, responderID);
                        }
                    }
                    responderServer.Dispose();
                    responderServer = null;
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : RemoveResponder - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// A new responder subscribes itself to the board in its constructor. Update must run
        /// before AddResponder, because AddResponder reads the trigger results that Update
        /// produced.
        /// </summary>
        public bool UpdateResponder(string responderID, Fireinfo fireInfoRec)
        {
            bool TriggerFound = false;

            try
            {
                MDBResponderServer responderServer = ItemByResponderID(responderID);
                if (responderServer == null)
                {
                    responderServer = new MDBResponderServer(_eventBoard, _mpsDataPath, _responderTriggers);
                }

                responderServer.Update(responderID, fireInfoRec);
                AddResponder(responderID, responderServer);

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : UpdateResponder(fireInfo) - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return TriggerFound;
        }

        /// <summary>
        /// Police-side counterpart of the fire overload, with the same get-or-create, update, then
        /// store-and-publish order.
        /// </summary>
        public bool UpdateResponder(string responderID, Curinfo curInfoRec)
        {
            bool TriggerFound = false;

            try
            {
                MDBResponderServer responderServer = ItemByResponderID(responderID);
                if (responderServer == null)
                {
                    responderServer = new MDBResponderServer(_eventBoard, _mpsDataPath, _responderTriggers);
                }

                responderServer.Update(responderID, curInfoRec);
                AddResponder(responderID, responderServer);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBRespondersServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : UpdateResponder(curInfo) - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return TriggerFound;
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Calls the local Dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Implements IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        /// </summary>
        protected internal void Dispose(bool disposing)
        { 
        // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // Each child responder is disposed, which stops any pending dispatch timers,
                // before the collection is cleared and dropped.
                if (disposing &&
                    colResponders != null)
                {
                        foreach (MDBResponderServer responder in colResponders.Values)
                        {
                            responder.Dispose();
                        }
                        colResponders.Clear();
                        colResponders = null;
                }


                // Note that this is not thread safe.
                // Another thread could start disposing the object
                // after the managed resources are disposed,
                // but before the disposed flag is set to true.
                // Hence, don't reset the 'disposed' flag.
                this._disposed = true;
            }
        }
        #endregion
    }
}
