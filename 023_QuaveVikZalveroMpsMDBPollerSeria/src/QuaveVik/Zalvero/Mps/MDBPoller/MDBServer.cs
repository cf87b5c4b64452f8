/*
 * Ties a calls sub-server and a responders sub-server to one poller and republishes their change
 * notifications as its own events. The constructor builds both sub-servers and subscribes to their
 * update and removal events. It then scans the responder triggers to decide whether the poller
 * watches police data, fire/EMS data or both, and creates the poller with the requested interval.
 * Until the poller reports that initialization is done, update notifications go to the Initial
 * events; afterwards they go to the regular events. Removals always use the regular events.
 * Dispose detaches every handler and disposes the poller and both sub-servers.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    public class MDBServer : IEventBoardSubscriber, IDisposable
    {
        #region Delegate(s)
        public delegate void MDBServerInitializedEventHandler(MDBServer mdbServer, bool InitializationDone);
        /// <summary>
        /// Forwarded from each poller initialization report; the flag says whether initialization
        /// has finished.
        /// </summary>
        public event MDBServerInitializedEventHandler MdbServerInitialized;

        #region Responders
        //The string here is the ResponderID for that particular record updated
        public delegate void ResponderUpdatedEventHandler(MDBServer mdbServer, string responderID, string serializedResponder, string callNumber, string serializedCall, List<ResponderTrigger> responderTriggersFound);
        public delegate void ResponderRemovedEventHandler(MDBServer mdbServer, string responderID);
        //Used while initializing
        public delegate void ResponderUpdatedInitialEventHandler(MDBServer mdbServer, string responderID, string serializedResponder, string serializedCall, List<ResponderTrigger> responderTriggersFound);

        /// <summary>
        /// Each responder update raises exactly one of ResponderUpdated or ResponderUpdatedInitial,
        /// chosen by _isInitializing, so a listener needs both to see every update.
        /// </summary>
        public event ResponderUpdatedEventHandler ResponderUpdated;
        public event ResponderUpdatedInitialEventHandler ResponderUpdatedInitial;
        public event ResponderRemovedEventHandler ResponderRemoved;

        public delegate void ResponderDTOUpdatedEventHandler(MDBServer mdbServer, string responderID, ResponderDTO responderDTO, string callNumber, List<ResponderTrigger> responderTriggersFound);
        public delegate void ResponderDTORemovedEventHandler(MDBServer mdbServer, string responderID, ResponderDTO responderDTO);
        //Used while initializing
        public delegate void ResponderDTOUpdatedInitialEventHandler(MDBServer mdbServer, string responderID, ResponderDTO responderDTO, string serializedCall, List<ResponderTrigger> responderTriggersFound);

        /// <summary>
        /// The DTO forms follow the same split as the string forms; only the update event has an
        /// Initial variant.
        /// </summary>
        public event ResponderDTOUpdatedEventHandler ResponderDTOUpdated;
        public event ResponderDTOUpdatedInitialEventHandler ResponderDTOUpdatedInitial;
        public event ResponderDTORemovedEventHandler ResponderDTORemoved;
        #endregion

        #region Calls
        //The string here is the CallNumber for that particular record updated

        /// <summary>
        /// Call updated notification delegate
        /// </summary>
        /// <param name="mdbServer">mdb server instance</param>
        /// <param name="callNumber">CallNumber - The string here is the CallNumber for that particular record updated</param>
        /// <param name="serializedCall">serialized call</param>
        /// <param name="callTriggersFound">List of call triggers found</param>
        public delegate void CallUpdatedEventHandler(MDBServer mdbServer, string callNumber, string serializedCall, List<CallTrigger> callTriggersFound);
        public delegate void CallRemovedEventHandler(MDBServer mdbServer, string callNumber, string serializedCall);

        /// <summary>
        /// Used while initializing
        /// </summary>
        /// <param name="mdbServer">mdb server instance</param>
        /// <param name="callNumber">CallNumber - The string here is the CallNumber for that particular record updated</param>
        /// <param name="serializedCall">serialized call</param>
        /// <param name="callTriggersFound">List of call triggers found</param>
        public delegate void CallUpdatedInitialEventHandler(MDBServer mdbServer, string callNumber, string serializedCall, List<CallTrigger> callTriggersFound);

        /// <summary>
        /// Each call update raises exactly one of CallUpdated or CallUpdatedInitial, chosen by
        /// _isInitializing; removals always go to CallRemoved.
        /// </summary>
        public event CallUpdatedEventHandler CallUpdated;
        public event CallUpdatedInitialEventHandler CallUpdatedInitial;
        public event CallRemovedEventHandler CallRemoved;

        public delegate void CallDTOUpdatedEventHandler(MDBServer mdbServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggersFound);
        public delegate void CallDTORemovedEventHandler(MDBServer mdbServer, string callNumber, CallDTO callDT);
        /// <summary>
        /// Used while initializing
        /// </summary>
        /// <param name="mdbServer">mdb server instance</param>
        /// <param name="callNumber">CallNumber - The string here is the CallNumber for that particular record updated</param>
        /// <param name="callDT">CallDTO</param>
        /// <param name="callTriggersFound">List of call triggers found</param>
        public delegate void CallDTOUpdatedInitialEventHandler(MDBServer mdbServer, string callNumber, CallDTO callDT, List<CallTrigger> callTriggersFound);

        /// <summary>
        /// DTO forms of the call events, split the same way between the Initial and regular update
        /// events.
        /// </summary>
        public event CallDTOUpdatedEventHandler CallDTOUpdated;
        public event CallDTOUpdatedInitialEventHandler CallDTOUpdatedInitial;
        public event CallDTORemovedEventHandler CallDTORemoved;
        #endregion
        #endregion Delegate(s)

        #region Constructors

        /// <summary>
        /// responderTriggers must not be null, because it is enumerated below. returnZalveroDtos is
        /// handed unchanged to both sub-servers.
        /// </summary>
        public MDBServer(EventBoard eventBoard, string MPSDataPath, List<ResponderTrigger> responderTriggers, List<CallTrigger> callTriggers, int pollingInterval, int dispatchDelayInterval,bool returnZalveroDtos = false)
        {
            _eventBoard = eventBoard;
            // Registers for board events so trace-on messages reach EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);
            _mpsDataPath = MPSDataPath;
            _responderTriggers = responderTriggers;
            _callTriggers = callTriggers;
            // The same flag goes to both sub-servers; this class relays both string and DTO events
            // whatever the flag's value.
            _useZalveroDtos = returnZalveroDtos;

            // Local start time that UpTimeInMinutes measures from.
            mStartUpTime = DateTime.Now;

            if (null == mCalls)
            {
                mCalls = new MDBCallsServer(eventBoard, _mpsDataPath, callTriggers, _useZalveroDtos);
                // Handlers are attached before the poller is created below.
                mCalls.CallUpdated += new MDBCallsServer.CallUpdatedEventHandler(mCalls_CallUpdated);
                mCalls.CallRemoved += new MDBCallsServer.CallRemovedEventHandler(mCalls_CallRemoved);
                mCalls.CallDTOUpdated += new MDBCallsServer.CallDTOUpdatedEventHandler(mCalls_CallDTOUpdated);
                mCalls.CallDTORemoved += new MDBCallsServer.CallDTORemovedEventHandler(mCalls_CallDTORemoved);
            }

            if (null == mResponders)
            {
                // Only the responders server receives dispatchDelayInterval; the calls server
                // takes no such argument.
                mResponders = new MDBRespondersServer(eventBoard, _mpsDataPath, _responderTriggers, dispatchDelayInterval, _useZalveroDtos);
                mResponders.ResponderUpdated += new MDBRespondersServer.ResponderUpdatedEventHandler(mResponders_ResponderUpdated);
                mResponders.ResponderRemoved += new MDBRespondersServer.ResponderRemovedEventHandler(mResponders_ResponderRemoved);
                mResponders.ResponderDTOUpdated += new MDBRespondersServer.ResponderDTOUpdatedEventHandler(mResponders_ResponderDTOUpdated);
                mResponders.ResponderDTORemoved += new MDBRespondersServer.ResponderDTORemovedEventHandler(mResponders_ResponderDTORemoved);
            }

            //Determine if any of the triggers are a fire or a police so that we can determine if we should listen to the primary curinfo in fdb change
            bool police = false;
            bool fire = false; // and/or EMS
            // Flags are set by an exact, case-sensitive comparison with "Y". Example: triggers
            // {IncludeEMS="Y"} and {IncludePolice="Y", IncludeFire="N"} give fire=true and
            // police=true, while an empty list leaves both false.
            foreach (ResponderTrigger rtrigger in _responderTriggers)
            {
                if (rtrigger.IncludeEMS == "Y" || rtrigger.IncludeFire == "Y")
                {
                    fire = true;
                }
                if (rtrigger.IncludePolice == "Y")
                {
                    police = true;
                }
            }

            // The poller receives both sub-servers, so they must exist first.
            oPoller = new MDBPoller(_eventBoard, MPSDataPath, mCalls, mResponders, police, fire);
            oPoller.PollingInterval = pollingInterval;
            // This handler is what ends the initializing phase; until it is called with true,
            // updates keep going to the Initial events.
            oPoller.PollerInitialized += new MDBPoller.PollerInitializedEventHandler(oPoller_PollerInitialized);
        }

        private void oPoller_PollerInitialized(MDBPoller mdbPoller, bool initializeDone)
        {
            // A false report leaves the initializing state on but is still forwarded to
            // MdbServerInitialized below.
            if (initializeDone)
            {
                //When all done, don't need to check initialize state
                _isInitializing = false;
                // The sub-servers keep their own initializing flags, cleared here together with
                // this class's flag so both layers switch at once.
                oCalls.IsInitializing = false;
                oResponders.IsInitializing = false;
            }

            if (MdbServerInitialized != null)
            {
                MdbServerInitialized(this, initializeDone);
            }
        }
        #region Dispose
        private bool _disposed = false;

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Repeat calls do nothing once _disposed is true. The poller, which holds references to
        /// both sub-servers, is disposed before them.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (null != oPoller)
                    {
                        // Removal with a freshly created delegate works because delegates compare
                        // equal when their target and method match.
                        oPoller.PollerInitialized -= new MDBPoller.PollerInitializedEventHandler(oPoller_PollerInitialized);
                        oPoller.Dispose();
                        oPoller = null;
                    }
                    #region Call Events
                    if (null != mCalls)
                    {
                        mCalls.CallUpdated -= new MDBCallsServer.CallUpdatedEventHandler(mCalls_CallUpdated);
                        mCalls.CallRemoved -= new MDBCallsServer.CallRemovedEventHandler(mCalls_CallRemoved);
                        mCalls.CallDTOUpdated -= new MDBCallsServer.CallDTOUpdatedEventHandler(mCalls_CallDTOUpdated);
                        mCalls.CallDTORemoved -= new MDBCallsServer.CallDTORemovedEventHandler(mCalls_CallDTORemoved);
                        mCalls.Dispose();
                        mCalls = null;
                    }
                    #endregion Call Events
                    #region Responder Events
                    if (null != mResponders)
                    {
                        mResponders.ResponderUpdated -= new MDBRespondersServer.ResponderUpdatedEventHandler(mResponders_ResponderUpdated);
                        mResponders.ResponderRemoved -= new MDBRespondersServer.ResponderRemovedEventHandler(mResponders_ResponderRemoved);
                        mResponders.ResponderDTOUpdated -= new MDBRespondersServer.ResponderDTOUpdatedEventHandler(mResponders_ResponderDTOUpdated);
                        mResponders.ResponderDTORemoved -= new MDBRespondersServer.ResponderDTORemovedEventHandler(mResponders_ResponderDTORemoved);
                        mResponders.Dispose();
                        mResponders = null;
                    }
                    #endregion Responder Events

                    // Only drops the reference; this instance is not removed from the board's
                    // subscriber list here.
                    if (null != _eventBoard)
                    {
                        _eventBoard = null;
                    }
                }
            }
            _disposed = true;
        }
        #endregion
        #endregion Constructor(s)

        #region Fields and Accessors
        //Polling interval to be used when the Poller Server computer has NO recent Calls
        private const int MaxPollingInterval = 1000 * 30; // milliseconds

        private string _mpsDataPath = string.Empty;

        private MDBRespondersServer mResponders;
        /// <summary>
        /// Created in the constructor and nulled in Dispose; oCalls and oResponders return these
        /// fields directly, so they read null after disposal.
        /// </summary>
        private MDBCallsServer mCalls;

        private MDBPoller oPoller;

        private EventBoard _eventBoard;

        private List<CallTrigger> _callTriggers;
        private List<ResponderTrigger> _responderTriggers;

        private bool _traceOn = false;
        /// <summary>
        /// True from construction until the poller reports initialization done; each update relay
        /// reads it to pick the Initial or regular event.
        /// </summary>
        private bool _isInitializing = true;

        private DateTime mStartUpTime;

        private bool _useZalveroDtos = false;

        /// <summary>
        /// The polling interval used by the poller
        /// </summary>
        public long PollingInterval
        {
            get
            {
                // Passes straight through to the poller, so it needs the poller that Dispose sets
                // to null.
                return oPoller.PollingInterval;
            }
            set
            {
                oPoller.PollingInterval = value;
            }
        }
        public MDBCallsServer oCalls
        {
            get
            {
                return mCalls;
            }
        }
        public MDBRespondersServer oResponders
        {
            get
            {
                return mResponders;
            }
        }

        /// <summary>
        /// Polling time interval for last poll:  Poll and Update TransferObjects()  
        /// </summary>
        public long LastPollDuration
        {
            get
            {
                // Read from the poller on each access; valid only before Dispose.
                return oPoller.LastPollDuration;
            }
        }

        /// <summary>
        /// Polling time interval for last recent poll
        /// </summary>
        public long LastRecentPollDuration
        {
            get
            {
                return oPoller.LastRecentPollDuration;
            }
        }

        /// <summary>
        /// Uptime in minutes
        /// </summary>
        public long UpTimeInMinutes
        {
            get
            {
                // Whole minutes, truncated by the cast, so 90.9 elapsed minutes reads as 90.
                return (long)(DateTime.Now - mStartUpTime).TotalMinutes;
            }
        }
        #endregion Fields and Accessors

        #region Methods and Events
        #region mCalls Events
        private void mCalls_CallRemoved(MDBCallsServer MDBCallsServer, string callNumber, string serializedCall)
        {
            // Removals are forwarded the same way during and after initialization.
            if (CallRemoved != null)
            {
                CallRemoved(this, callNumber, serializedCall);
            }
        }

        private void mCalls_CallUpdated(MDBCallsServer MDBCallsServer, string callNumber, string serializedCall, List<CallTrigger> callTriggerFound)
        {
            // The choice is made when each event is raised, so updates in flight around the moment
            // initialization ends can land on either event.
            if (_isInitializing)
            {
                if (CallUpdatedInitial != null)
                {
                    CallUpdatedInitial(this, callNumber, serializedCall, callTriggerFound);
                }
            }
            else
            {
                if (CallUpdated != null)
                {
                    CallUpdated(this, callNumber, serializedCall, callTriggerFound);
                }
            }
        }

        private void mCalls_CallDTORemoved(MDBCallsServer MDBCallsServer, string callNumber, CallDTO callDTO)
        {
            if (CallDTORemoved != null)
            {
                CallDTORemoved(this, callNumber, callDTO);
            }
        }

        private void mCalls_CallDTOUpdated(MDBCallsServer MDBCallsServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggerFound)
        {
            // Same initializing split as the string call update.
            if (_isInitializing)
            {
                if (CallDTOUpdatedInitial != null)
                {
                    CallDTOUpdatedInitial(this, callNumber, callDTO, callTriggerFound);
                }
            }
            else
            {
                if (CallDTOUpdated != null)
                {
                    CallDTOUpdated(this, callNumber, callDTO, callTriggerFound);
                }
            }
        }

        #endregion mCalls Events
        #region mResponders Events
        private void mResponders_ResponderDTORemoved(MDBRespondersServer mdbRespondersServer, string responderID, ResponderDTO responderDTO)
        {
            if (ResponderDTORemoved != null)
            {
                ResponderDTORemoved(this, responderID, responderDTO);
            }
        }

        private void mResponders_ResponderDTOUpdated(MDBRespondersServer mdbRespondersServer, string responderID, ResponderDTO responderDto, string callNumber, List<ResponderTrigger> responderTriggersFound)
        {
            // Same initializing split; callNumber is passed on in both branches.
            if (_isInitializing)
            {
                if (ResponderDTOUpdatedInitial != null)
                {
                    ResponderDTOUpdatedInitial(this, responderID, responderDto, callNumber, responderTriggersFound);
                }
            }
            else
            {
                if (ResponderDTOUpdated != null)
                {
                    ResponderDTOUpdated(this, responderID, responderDto, callNumber, responderTriggersFound);
                }
            }
        }

        private void mResponders_ResponderRemoved(MDBRespondersServer mdbRespondersServer, string responderID)
        {
            if (ResponderRemoved != null)
            {
                ResponderRemoved(this, responderID);
            }
        }

        private void mResponders_ResponderUpdated(MDBRespondersServer mdbRespondersServer, string responderID, string serializedResponder, string callNumber, string serializedCall, List<ResponderTrigger> responderTriggersFound)
        {
            if (_isInitializing)
            {
                if (ResponderUpdatedInitial != null)
                {
                    // The initial variant has no call-number parameter, so callNumber is not
                    // passed on during initialization.
                    ResponderUpdatedInitial(this, responderID, serializedResponder, serializedCall, responderTriggersFound);
                }
            }
            else
            {
                if (ResponderUpdated != null)
                {
                    ResponderUpdated(this, responderID, serializedResponder, callNumber, serializedCall, responderTriggersFound);
                }
            }
        }
        #endregion
        #region TraceListener Events
        //Posted by MDBServerTraceListener.
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs changes state here; all other board events are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion
        #endregion Methods and Events

    }
}
