/*
 * Watches a polled database through MDBServer events and decides when a call or responder change
 * should be exported. It keeps XML snapshots of active calls and responders in the CallManager and
 * ResponderManager lists. The constructor builds per-export trigger flags from configuration,
 * starts the poller and then starts a background consumer thread. Event handlers update the lists,
 * compare old and new XML with XmlDiff, collect matching export setting IDs and a QueueTrigger,
 * and enqueue a CallQueueData. The consumer thread dequeues each item and hands it to
 * TransformManager.DoTransformedCall. While the poller reports initialization, snapshot events
 * only store records.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.Linq;
using System.Threading;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.Enums;
using QuaveVik.Zalvero.Mps.MDBPoller.Enums;
using QuaveVik.Zalvero.CadExchange.Host.Common.Queues;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using Microsoft.XmlDiffPatch;
using System.Xml;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// Receives events from two sources: MDBServer delegates for polled call and responder changes,
    /// and EventBoard posts through IEventBoardSubscriber. The handlers run on whatever thread
    /// raises them, while queued exports run on the CallQueue thread. The lists in CallManager and
    /// ResponderManager are therefore reached from more than one thread; they are used here only
    /// through TryGetValue, TryAdd, TryRemove, ContainsKey and indexer writes.
    /// </summary>
    public class TriggersManager : IDisposable, IEventBoardSubscriber
    {        
        #region Constants

        private const string CALL_DATA_START_OF_MSG = "<MDBCall>";
        private const string CALL_DATA_END_OF_MSG = "</MDBCall>";
        private const string RESP_DATA_START_OF_MSG = "<MDBResponder>";
        private const string RESP_DATA_END_OF_MSG = "</MDBResponder>";

        #endregion

        #region Member variables

        private DBHelpersOutgoing _dBHelpersOutgoing;
        private CallManager _callManager;
        private ResponderManager _responderManager;
        private TransformManager _transformManager;
        private bool _traceOn;
        /// <summary>
        /// _eventBoard carries every trace line, display message and call-list refresh this class
        /// emits. Dispose sets it to null, so nothing should post through it after disposal.
        /// </summary>
        public EventBoard _eventBoard;
        private Serializer _serializer;

        /// <summary>
        /// _mdbServer is created only inside the useDotNetMDB branch of the constructor. Dispose
        /// detaches the seven handlers from it before disposing it.
        /// </summary>
        private MDBServer _mdbServer = null;
        /// <summary>
        /// doUpdateFromResponder is set when ProcessResponderData finds a trigger. It is cleared
        /// once that call has been considered for queuing.
        /// </summary>
        private bool doUpdateFromResponder = false;
        /// <summary>
        /// doUpdateFromCall is a field rather than a local. ProcessCallData and
        /// ProcessCallDataDotNet set it to request a queue entry and reset it to false right after
        /// enqueuing.
        /// </summary>
        private bool doUpdateFromCall = false;
        /// <summary>
        /// isInitializing mirrors the poller: OnMDBServerInitialized sets it to the negation of
        /// InitializationDone. While it is true, ProcessCallData and ProcessResponderData store
        /// unseen records without evaluating triggers or queuing.
        /// </summary>
        private bool isInitializing = false;
        /// <summary>
        /// responderStatusIsPOR4 carries state from GetCallNumber to ProcessResponderData. It is
        /// set when a triggered responder has no on-call number but status "P" (or "4" for FireInfo
        /// records), cleared when a call number is found, and cleared again when
        /// ProcessResponderData consumes it.
        /// </summary>
        private bool responderStatusIsPOR4 = false;

        /// <summary>
        /// _callQueue decouples detection from export: handlers enqueue CallQueueData items, and
        /// ThreadProcCalls dequeues them one at a time on _callQueueThread. _callQueueDone ends
        /// that loop once Dispose sets it.
        /// </summary>
        private BlockingQueueExt _callQueue;
        private Thread _callQueueThread;
        private bool _callQueueDone = false;
        /// <summary>
        /// Guards Dispose(bool) so its cleanup body runs once.
        /// </summary>
        private bool _disposed;        
        private string _configFile;
        private ConfigurationManager _configManager;
        /// <summary>
        /// _xDoc and _interfaceSettings are read from the configuration manager once, in the
        /// constructor. The polling and delay intervals are looked up in _interfaceSettings.
        /// </summary>
        private List<XElement> _xDoc;
        private List<XElement> _interfaceSettings;

        /// <summary>
        /// duplicateCallCount and lastCallNumber track consecutive identical updates of one call
        /// inside ProcessCallData; the identical-data branch there explains the counting.
        /// </summary>
        private long duplicateCallCount = 0;
        private string lastCallNumber = string.Empty;
        /// <summary>
        /// useDotNetMDB starts as true and is not reassigned in this class, so the constructor
        /// takes the poller branch.
        /// </summary>
        private bool useDotNetMDB = true;
        private QuasaLin _quasaLin = null;

        
        #endregion



        /// <summary>
        /// The constructor wires everything in a fixed order. It subscribes to the event board
        /// first, so trace posts and TraceOn events flow from the start, then captures the managers
        /// and configuration. It builds the TransformManager the queue thread will call and one
        /// ResponderTrigger and one CallTrigger per configured export setting. It starts MDBServer
        /// with those triggers and intervals, and only then starts the CallQueue thread. Nothing
        /// here is wrapped in try, so configuration errors propagate to the caller.
        /// </summary>
        public TriggersManager(CallManager callManager,
            ResponderManager responderManager,
            EventBoard eventBoard,
            DBHelpersOutgoing dBHelpersOutgoing,
            string configFile,
            ConfigurationManager configManager,
            QuasaLin quasaLin)
        {

            _eventBoard = eventBoard;            
            _eventBoard.AddSubscriber(this);

            // The Serializer receives the event board; the handlers below use it to turn the
            // poller's XML strings into SerMDBCall and SerMDBResponder objects.
            _serializer = new Serializer(_eventBoard);            
            
            _callManager = callManager;
            _responderManager = responderManager;

            _dBHelpersOutgoing = dBHelpersOutgoing;
            _configManager = configManager;
            _configFile = configFile;
            // _xDoc is captured here alongside the application settings list that the interval
            // lookups read.
            _xDoc = configManager.GetXDocument();
            _interfaceSettings = configManager.GetApplicationSettings();
            _quasaLin = quasaLin;

            // TransformManager is handed the same CallManager and ResponderManager instances,
            // which gives the queued export work the lists this class maintains.
            _transformManager = new TransformManager(_eventBoard, _dBHelpersOutgoing, 
                _configManager, _quasaLin, _callManager, _responderManager);

            if (useDotNetMDB == true)
            {
                List<ResponderTrigger> responderTriggers = new List<ResponderTrigger>();

                // Each ExportSetting child under every export-settings element becomes one trigger
                // whose flags are "Y" or "N". For example, an export whose ResponderDispatch and
                // ResponderClear settings are reported by SettingValueExists, and nothing else,
                // yields Dispatch="Y", Clear="Y" and every other status flag "N".
                foreach (XElement xmlParent in _configManager.GetExportSettings())
                {
                    foreach (XElement xmlChild in xmlParent.Elements("ExportSetting"))
                    {

                        ResponderTrigger rTrigger = new ResponderTrigger();

                        // The ID attribute becomes TriggerID. ProcessResponderDataDotNet later
                        // uses it to map the poller's reported triggers back to export setting
                        // IDs.
                        string exportID = _configManager.GetXMLSetting(xmlChild, "ID");

                        // A child without an ID produces no trigger; the Info trace in the else
                        // branch reports it and the loop continues with the next child.
                        if (!string.IsNullOrEmpty(exportID))
                        {
                            rTrigger.TriggerID = exportID;

                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderDispatch", "True", "Y", exportID))
                                rTrigger.Dispatch = "Y";
                            else
                                rTrigger.Dispatch = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEnroute", "True", "Y", exportID))
                                rTrigger.Enroute = "Y";
                            else
                                rTrigger.Enroute = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderArrive", "True", "Y", exportID))
                                rTrigger.Arrive = "Y";
                            else
                                rTrigger.Arrive = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderClear", "True", "Y", exportID))
                                rTrigger.Clear = "Y";
                            else
                                rTrigger.Clear = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderArriveAtHospital", "True", "Y", exportID))
                                rTrigger.ArriveAtHospital = "Y";
                            else
                                rTrigger.ArriveAtHospital = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderClearFromHospital", "True", "Y", exportID))
                                rTrigger.ClearHospital = "Y";
                            else
                                rTrigger.ClearHospital = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderPutBackInQuarters", "True", "Y", exportID))
                                rTrigger.InQuarters = "Y";
                            else
                                rTrigger.InQuarters = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderPutBackInService", "True", "Y", exportID))
                                rTrigger.BackInService = "Y";
                            else
                                rTrigger.BackInService = "N";

                            rTrigger.TriggerID = exportID;
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEMS", "True", "Y", exportID))
                                rTrigger.IncludeEMS = "Y";
                            else
                                rTrigger.IncludeEMS = "N";

                            // The service flags IncludeEMS, IncludeFire and IncludePolice sit
                            // beside the status flags. In ProcessResponderTriggers the same three
                            // settings decide which responder services an export reacts to.
                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderFIRE", "True", "Y", exportID))
                                rTrigger.IncludeFire = "Y";
                            else
                                rTrigger.IncludeFire = "N";

                            if (_configManager.SettingValueExists("ResponderTrigger", "ResponderPOLICE", "True", "Y", exportID))
                                rTrigger.IncludePolice = "Y";
                            else
                                rTrigger.IncludePolice = "N";                            
                            
                            // AnyChange is set to "N" for every trigger built here.
                            rTrigger.AnyChange = "N";

                            responderTriggers.Add(rTrigger);

                            rTrigger = null;
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                                "Constructor(ResponderTrigger)", "Error-Empty ExportElementID",
                                System.Diagnostics.TraceLevel.Info));
                        }

                    }

                }

                // Call triggers repeat the same walk over the export settings using the
                // CallTrigger settings. CallClose feeds the Closed flag and CallCreated feeds
                // Created; FindCallTrigger translates these into QueueTrigger.Close and
                // QueueTrigger.Created.
                List<CallTrigger> CallTriggers = new List<CallTrigger>();

                foreach (XElement xmlParent in _configManager.GetExportSettings())
                {

                    foreach (XElement xmlChild in xmlParent.Elements("ExportSetting"))
                    {

                        CallTrigger cTrigger = new CallTrigger();

                        string exportID = _configManager.GetXMLSetting(xmlChild, "ID");

                        // As with responder triggers, an ExportSetting without ID is skipped with
                        // an Info trace, and the loop moves on to the next child.
                        if (!string.IsNullOrEmpty(exportID))
                        {
                            cTrigger.TriggerID = exportID;
                        if (_configManager.SettingValueExists("CallTrigger", "CallGeneral", "True", "Y", exportID))
                            cTrigger.General = "Y";
                        else
                            cTrigger.General = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallLocation", "True", "Y", exportID))
                            cTrigger.CallLocation = "Y";
                        else
                            cTrigger.CallLocation = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallParties", "True", "Y", exportID))
                            cTrigger.CallParties = "Y";
                        else
                            cTrigger.CallParties = "N"; 

                        if (_configManager.SettingValueExists("CallTrigger", "CallPartyNumbers", "True", "Y", exportID))
                            cTrigger.CallPartyNumbers = "Y";
                        else
                            cTrigger.CallPartyNumbers = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallVehicles", "True", "Y", exportID))
                            cTrigger.CallVehicles = "Y";
                        else
                            cTrigger.CallVehicles = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallNarrative", "True", "Y", exportID))
                            cTrigger.CallNarrative = "Y";
                        else
                            cTrigger.CallNarrative = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallEMD", "True", "Y", exportID))
                            cTrigger.CallEMD = "Y";
                        else
                            cTrigger.CallEMD = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallProtocols", "True", "Y", exportID))
                            cTrigger.CallProtocols = "Y";
                        else
                            cTrigger.CallProtocols = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallLocationChanges", "True", "Y", exportID))
                            cTrigger.CallLocationChanges = "Y";
                        else
                            cTrigger.CallLocationChanges = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallCases", "True", "Y", exportID))
                            cTrigger.CallCases = "Y";
                        else
                            cTrigger.CallCases = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallClose", "True", "Y", exportID))
                            cTrigger.Closed = "Y";
                        else
                            cTrigger.Closed = "N";

                        if (_configManager.SettingValueExists("CallTrigger", "CallCreated", "True", "Y", exportID))
                            cTrigger.Created = "Y";
                        else
                            cTrigger.Created = "N";

                        cTrigger.AnyChange = "N";

                        CallTriggers.Add(cTrigger);

                        cTrigger = null;
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                                "Constructor(CallTrigger)", "Error-Empty ExportElementID",
                                System.Diagnostics.TraceLevel.Info));
                        }

                    }

                }


                // PollingInterval must exist exactly once among the ApplicationSetting
                // descendants: Single throws when it is missing or repeated, and the exception
                // leaves the constructor. Every ApplicationSetting tested also needs an ID
                // attribute, because the predicate reads Attribute("ID").Value on each element.
                string pollSetting = _interfaceSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value == "PollingInterval").Single().Attribute("Value").Value;

                int pollInterval = 0;

                if (!string.IsNullOrEmpty(pollSetting))
                {
                    int.TryParse(pollSetting, out pollInterval);
                }

                // An empty, unparseable or zero value ends as 0 after TryParse, and 0 is then
                // replaced by 3000. For example, "abc" gives 3000 and "500" gives 500. A negative
                // value such as "-5" parses and passes through unchanged.
                if (pollInterval == 0) pollInterval = 3000;

                string delaySetting = string.Empty;
                // DispatchDelayInterval is optional: the Count() > 0 test guards Single, so a
                // missing setting leaves delaySetting empty and the delay at 0. Single still
                // throws if the setting appears twice. Unlike the polling interval, a 0 delay is
                // kept as is.
                var xDelaySettings = _interfaceSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value == "DispatchDelayInterval");

                if (xDelaySettings.Count() > 0)
                {
                    delaySetting = xDelaySettings.Single().Attribute("Value").Value;
                }

                int delayInterval = 0;

                if (!string.IsNullOrEmpty(delaySetting))
                {
                    int.TryParse(delaySetting, out delayInterval);
                }


                // Both values are concatenated without a separator, for example
                // "PollingInterval-3000DelayInterval-0".
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                            "Constructor(Starting MDBPoller)", "PollingInterval-" + pollInterval.ToString()
                            + "DelayInterval-" + delayInterval.ToString(),
                            System.Diagnostics.TraceLevel.Info));

                // MDBServer receives the two trigger lists built above and the two intervals. The
                // trigger lists passed back in its events are what FindCallTrigger and
                // FindResponderTrigger inspect.
                _mdbServer = new MDBServer(_eventBoard,
                                _quasaLin.Disk(1),
                                responderTriggers,
                                CallTriggers,
                                pollInterval,
                                delayInterval,
                                false);

                

                // Seven handlers are attached here and the same seven are detached in Dispose.
                // Each handler catches its own exceptions and traces them, so a failure in one
                // update is not thrown back into MDBServer.
                _mdbServer.CallUpdated += new MDBServer.CallUpdatedEventHandler(OnMDBCallUpdated);
                _mdbServer.CallRemoved += new MDBServer.CallRemovedEventHandler(OnMDBCallRemoved);
                _mdbServer.CallUpdatedInitial += new MDBServer.CallUpdatedInitialEventHandler(OnMDBCallUpdatedInitial);
                _mdbServer.ResponderRemoved += new MDBServer.ResponderRemovedEventHandler(OnMDBResponderRemoved);
                _mdbServer.ResponderUpdated += new MDBServer.ResponderUpdatedEventHandler(OnMDBResponderUpdated);
                _mdbServer.ResponderUpdatedInitial += new MDBServer.ResponderUpdatedInitialEventHandler(OnMDBResponderUpdatedInitial);
                _mdbServer.MdbServerInitialized += new MDBServer.MDBServerInitializedEventHandler(OnMDBServerInitialized);
            }

            // The consumer thread is started last, after the queue exists. As a background thread
            // it does not keep the process alive at shutdown, and the name "CallQueue" identifies
            // it in the debugger and in thread listings.
            _callQueue = new BlockingQueueExt();
            _callQueueThread = new Thread(new ThreadStart(ThreadProcCalls));
            _callQueueThread.IsBackground = true;
            _callQueueThread.Name = "CallQueue";
            _callQueueThread.Start();

        }

        #region MDB Server

        /// <summary>
        /// Tracks poller start-up: while InitializationDone is false, isInitializing is true. When
        /// initialization completes, a DisplayInitializeEventArgs(true) is posted; nothing is
        /// posted when the flag goes the other way.
        /// </summary>
        private void OnMDBServerInitialized(MDBServer mdbServer, bool InitializationDone)
        {
            isInitializing = !InitializationDone;

            if (InitializationDone)
            {
                _eventBoard.PostEvent(this, new DisplayInitializeEventArgs(true));
            }

        }

        /// <summary>
        /// Initial snapshot of a responder: only the responder list is updated, through
        /// ProcessResponderDataInitializingDotNET. The serialized call and the reported triggers
        /// are not used, so nothing is queued for export during start-up.
        /// </summary>
        private void OnMDBResponderUpdatedInitial(MDBServer mdbServer, string responderID, 
            string serializedResponder, string serializedCall, 
            List<ResponderTrigger> responderTriggersFound)
        {

            try
            {
                ProcessResponderDataInitializingDotNET(responderID, serializedResponder);
            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ONMDBResponderUpdatedInitial", 
                    "ResponderID-" + responderID + " Error-" + exp.ToString(), System.Diagnostics.TraceLevel.Error));
                
            }
        }

        /// <summary>
        /// Regular responder change: all arguments are forwarded to ProcessResponderDataDotNet. The
        /// catch here is a second layer, since that method already traces its own exceptions at
        /// Error level.
        /// </summary>
        private void OnMDBResponderUpdated(MDBServer mdbServer, string responderID, string serializedResponder, 
            string callNumber, string serializedCall, 
            List<ResponderTrigger> responderTriggersFound)
        {

            
            try
            {                
                ProcessResponderDataDotNet(responderID, serializedResponder, callNumber, serializedCall, responderTriggersFound);

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ONMDBResponderUpdated",
                    "Call Number-"+callNumber+ " ResponderID-" + responderID + 
                    " Error-" + exp.ToString(), System.Diagnostics.TraceLevel.Error));

            }

        }

        /// <summary>
        /// Removal is forwarded to ProcessResponderRemovedDotNET, which deletes the responder from
        /// ResponderManager's list. Calls the responder was on are left untouched.
        /// </summary>
        private void OnMDBResponderRemoved(MDBServer mdbServer, string responderID)
        {
            try
            {
                ProcessResponderRemovedDotNET(responderID);

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ONMDBResponderRemoved",
                    "ResponderID-" + responderID + 
                    " Error-" + exp.ToString(), System.Diagnostics.TraceLevel.Error));

            }
        }

        /// <summary>
        /// Initial snapshot of a call: the call is stored through ProcessCallDataInitializingDotNET
        /// and the reported triggers are ignored, mirroring the initial responder handler.
        /// </summary>
        private void OnMDBCallUpdatedInitial(MDBServer mdbServer, string callNumber, string serializedCall, List<CallTrigger> callTriggersFound)
        {
            try
            {
                ProcessCallDataInitializingDotNET(callNumber, serializedCall);

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ONMDBCallUpdatedInitial",
                    "Call Number-" + callNumber + 
                    " Error-" + exp.ToString(), System.Diagnostics.TraceLevel.Error));
                
            }
        }

        /// <summary>
        /// Regular call change: isResubmit is passed as false, so ProcessCallDataDotNet diffs the
        /// new XML against the stored copy before deciding whether to queue.
        /// </summary>
        private void OnMDBCallUpdated(MDBServer mdbServer, string callNumber, string serializedCall, List<CallTrigger> callTriggersFound)
        {
            try
            {              

                ProcessCallDataDotNet(callNumber, serializedCall, callTriggersFound, false);

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ONMDBCallUpdated",
                    "Call Number-" + callNumber + 
                    " Error-" + exp.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        /// <summary>
        /// Call removal only writes an Info trace that includes the current thread's hash code. The
        /// call stays in ActiveCallList and no export is queued.
        /// </summary>
        private void OnMDBCallRemoved(MDBServer mdbServer, string callNumber, string serializedCall)
        {
            
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ThreadID -"+Thread.CurrentThread.GetHashCode().ToString()+"ONMDBCallRemoved",
                "Call Number-" + callNumber,
                System.Diagnostics.TraceLevel.Info));
        }

        #endregion 

        #region EventBoard Subscriber Methods

        /// <summary>
        /// Both checks run independently. A TraceOnEventArgs updates _traceOn. A
        /// CallResubmitEventArgs re-runs ProcessCallData on its CallData with isResubmit set, on
        /// the thread that posted the event rather than the queue thread. Other event types are
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            if(e is CallResubmitEventArgs)
            {
                var transSubCallEvt = (CallResubmitEventArgs)e;
                ProcessCallData(transSubCallEvt.CallData, true);
            }
        }

        /// <summary>
        /// Only stores the flag; no method in this class reads _traceOn when deciding whether to
        /// trace.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion        

        #region  Process Call Data

        /// <summary>
        /// Retrieves the call number, deserializes the call and compares the existing call data with the new
        /// call data before checking the export triggers.
        /// </summary>
        /// <param name="callData"></param>
        private void ProcessCallData(string callData, bool isResubmit = false)
        {
            // The method deserializes the call, stops if the call number is empty, and enriches
            // the XML with dispatch records through getPoudispData. It then takes one of three
            // branches: stored and not resubmitted (diff plus per-export comparers), unseen or
            // resubmitted while running (Created check, or every export on resubmit), or unseen
            // during initialization (store only). Any exception escaping the branches is traced at
            // Info and the update is dropped.
            try
            {

                string existingCallData = null;

                QueueTrigger foundTrigger = QueueTrigger.None;
                string callNumber = string.Empty;
                List<string> exportSettingIds = new List<string>();

                _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Process Call Data"}:{"Before DeSerializing"}"));

                // DeSerializeMDBCall reads the raw XML. The enriched string produced afterwards by
                // getPoudispData is what gets stored and diffed, while newCallData keeps the
                // fields of the raw version.
                SerMDBCall newCallData = _serializer.DeSerializeMDBCall(callData);

                // A call without a number cannot be keyed in ActiveCallList, so processing stops
                // after a display message and an Info trace.
                if (string.IsNullOrEmpty(newCallData.CallNum))
                {
                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Process Call Data"}:{"Null After DeSerializing"}"));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                        "Process Call Data", "Call Number Null After Deserializing",
                        System.Diagnostics.TraceLevel.Info));
                    return; //No more processing
                }

                callNumber = newCallData.CallNum.Trim();
                string callComplete = string.Empty;

                // DispatchRec may be null. callComplete then stays empty; it is only used in the
                // trace below.
                if (newCallData.DispatchRec != null)
                {
                    callComplete = newCallData.DispatchRec.CompleteYN.Trim();
                }


                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Call Data",
                    "Call Number-" + callNumber + " CallComplete-" + callComplete+" poudispcount-"+newCallData.PouDispCount.ToString(),
                    System.Diagnostics.TraceLevel.Info));

                // From here callData is the enriched XML. getPoudispData may add a POUDISPCOUNT
                // element holding the call's dispatch records, or return an empty string if the
                // XML cannot be parsed. An empty string either throws in LoadXml or is stored as
                // is, depending on the branch.
                callData = getPoudispData(callNumber, callData);

                string serializedCall = callData;

                // TryGetValue leaves existingCallData null when the call is not stored, which
                // selects the new-call branch below.
                _callManager.ActiveCallList.TryGetValue(callNumber, out existingCallData);


                // Resubmits skip the diff even for stored calls, so they always reach the new-call
                // branch.
                if (existingCallData != null && !isResubmit)
                {
                    // Create a new algorithm object:
                    XmlDiffAlgorithm alg = XmlDiffAlgorithm.Precise;
                    // Create a new Diff object:
                    XmlDiff diff = new XmlDiff(XmlDiffOptions.IgnoreChildOrder |
                                               XmlDiffOptions.IgnoreComments |
                                               XmlDiffOptions.IgnoreDtd |
                                               XmlDiffOptions.IgnoreNamespaces |
                                               XmlDiffOptions.IgnorePI |
                                               XmlDiffOptions.IgnorePrefixes |
                                               XmlDiffOptions.IgnoreWhitespace |
                                               XmlDiffOptions.IgnoreXmlDecl);

                    // Assign the algorithm:
                    diff.Algorithm = alg;

                    // Load the original source:
                    XmlDocument xmldoc1 = new XmlDocument();
                    // A null XmlResolver stops the document from resolving external resources such
                    // as DTDs or external entities while loading.
                    xmldoc1.XmlResolver = null;
                    // Both loads sit outside the inner try. Malformed stored or new XML therefore
                    // throws to the outer catch, and the update is dropped without touching the
                    // list.
                    xmldoc1.LoadXml(existingCallData);

                    // Load changed XML file:
                    XmlDocument xmldoc2 = new XmlDocument();
                    xmldoc2.XmlResolver = null;
                    xmldoc2.LoadXml(callData);

                    try
                    {

                        // Compare returns true when the documents match under the ignore options.
                        // With IgnoreChildOrder and IgnoreWhitespace, for example, reordered
                        // sibling elements or re-indented XML count as identical, so only content
                        // changes reach the trigger checks.
                        if (!diff.Compare(xmldoc1, xmldoc2))
                        {
                            if (!string.IsNullOrEmpty(newCallData.CallNum))
                            {
                                // The stored snapshot is deserialized so the per-export comparers
                                // can compare field groups of the old and new call.
                                SerMDBCall existingData = _serializer.DeSerializeMDBCall(existingCallData);

                                // Every ExportSetting is checked on its own. Each one for which
                                // CheckCallTriggers reports a change adds its ID to
                                // exportSettingIds, so one update can target several exports.
                                foreach (XElement xmlParent in _configManager.GetExportSettings())
                                {

                                    foreach (XElement xmlChild in xmlParent.Elements("ExportSetting"))
                                    {
                                        foundTrigger = ProcessCallTriggers(existingData, newCallData, xmlChild);

                                        if (foundTrigger != QueueTrigger.None)
                                        {
                                            exportSettingIds.Add(xmlChild.Attribute("ID").Value);
                                            doUpdateFromCall = true;

                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Found Trigger-" + foundTrigger.ToString()
                                                + " for export Element-" + xmlChild.Attribute("ID").Value,
                                                newCallData.CallNum, System.Diagnostics.TraceLevel.Info));


                                        }


                                    }

                                }
                                existingData = null;

                                // The stored snapshot is replaced whenever the XML differed, even
                                // if no export matched, so the next diff starts from this version.
                                _callManager.ActiveCallList[newCallData.CallNum] = serializedCall;

                                _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Call updated"}:{newCallData.CallNum}"));

                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call updated", newCallData.CallNum,
                                                System.Diagnostics.TraceLevel.Info));

                            }

                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(callNumber))
                            {
                                // Only identical updates touch the count. A different call number
                                // resets it to 0 and becomes lastCallNumber, and each further
                                // identical update of that call adds one. With one call repeating,
                                // the trace starts on the 27th identical arrival, when the count
                                // first exceeds 25.
                                if(callNumber==lastCallNumber)
                                {
                                    duplicateCallCount = duplicateCallCount + 1;
                                    if(duplicateCallCount> 25)
                                    {
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "DuplicateCallCount",
                                            duplicateCallCount.ToString(),
                                            System.Diagnostics.TraceLevel.Info));
                                    }
                                }
                                else
                                {
                                    duplicateCallCount = 0;
                                    lastCallNumber = callNumber;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the diff, the comparers or the list update are traced at
                        // Info here. Processing then continues to the queuing step with whatever
                        // had been gathered.
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call updated-Comparing Identical",
                                e.ToString(), System.Diagnostics.TraceLevel.Info));
                    }
                    finally
                    {
                        xmldoc1 = null;
                        xmldoc2 = null;
                        diff = null;
                        newCallData = null;
                    }
                }
                else
                {


                    // Outside initialization, a call not seen before is checked only for the
                    // Created trigger. On a resubmit, every export setting is selected whatever
                    // that check returns.
                    if (!isInitializing)
                    {
                        foreach (XElement xmlParent in _configManager.GetExportSettings())
                        {

                            foreach (XElement xmlChild in xmlParent.Elements("ExportSetting"))
                            {
                                foundTrigger = ProcessCallAsNewCall(newCallData, xmlChild);

                                if (foundTrigger != QueueTrigger.None || isResubmit==true)
                                {
                                    exportSettingIds.Add(xmlChild.Attribute("ID").Value);
                                    doUpdateFromCall = true;

                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager Process as New Call", "Found Trigger-" + foundTrigger.ToString()
                                        + " for export Element-" + xmlChild.Attribute("ID").Value,
                                        newCallData.CallNum, System.Diagnostics.TraceLevel.Info));
                                }

                            }

                        }

                        // A resubmit does not store the call; only a first sighting is added.
                        // TryAdd fails, and this is traced, when the number is already present by
                        // then.
                        if (isResubmit == false)
                        {
                            var addSuccessful = _callManager.ActiveCallList.TryAdd(callNumber, serializedCall);
                            if (!addSuccessful)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call Failed to add to list", newCallData.CallNum,
                                    System.Diagnostics.TraceLevel.Info));
                            }
                            else
                            {

                                _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Call added"}:{newCallData.CallNum}"));

                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call added", newCallData.CallNum,
                                    System.Diagnostics.TraceLevel.Info));
                            }
                        }
                    }
                    else
                    {
                        // During initialization the call is stored without trigger evaluation and
                        // doUpdateFromCall is cleared, so nothing is queued. Both outcomes of
                        // TryAdd write the same trace text.
                        doUpdateFromCall = false;

                        if (_callManager.ActiveCallList.TryAdd(callNumber, serializedCall))
                        {
                            _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Call initialized"}:{newCallData.CallNum}"));

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call initialized", newCallData.CallNum,
                                System.Diagnostics.TraceLevel.Info));
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call initialized", newCallData.CallNum,
                                System.Diagnostics.TraceLevel.Info));
                        }
                    }
                }

                // The queue item carries the matched export IDs, the enriched XML and foundTrigger
                // from the checks above. TriggeringUnits stays null because this path is driven by
                // call data rather than by a responder.
                if (doUpdateFromCall)
                {

                    CallQueueData callQueueData = new CallQueueData();
                    callQueueData.ExportIds = new List<string>();
                    callQueueData.ExportIds = exportSettingIds;
                    callQueueData.CallNumber = callNumber;
                    callQueueData.CallData = serializedCall;

                    callQueueData.TriggerEventType = QueueTriggerEventType.Call;
                    callQueueData.TriggerFound = foundTrigger;
                    callQueueData.TriggeringUnits = null;

                    _callQueue.Enqueue(callQueueData);
                    doUpdateFromCall = false;
                }

                // The live ActiveCallList is posted so the display refreshes after every processed
                // update, including identical ones.
                _eventBoard.PostEvent(this, new DisplayCallListEventArgs(_callManager.ActiveCallList));
                exportSettingIds = null;
            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallData", exp.ToString(),
                    System.Diagnostics.TraceLevel.Info));
            }
        }

        /// <summary>
        /// Handles a responder change from the poller, which also supplies the call the responder
        /// is on and the triggers it matched. Export IDs come from those reported triggers, not
        /// from comparers. The call snapshot is inserted or diffed, then the responder is upserted.
        /// A Responder queue item is built only when a call number is present and the call snapshot
        /// is new or changed, so a trigger without a call change queues nothing.
        /// </summary>
        private void ProcessResponderDataDotNet(string responderID, string serializedResponder, 
            string callNumber, string serializedCall, 
            List<ResponderTrigger> responderTriggersFound)
        {
            try
            {
                Dictionary<string, SerMDBResponder> triggeringUnits = new Dictionary<string, SerMDBResponder>();
                List<ServiceTypes> triggeringUnitTypes = new List<ServiceTypes>();

                QueueTrigger foundTrigger = QueueTrigger.None;
                List<string> exportSettingIds = new List<string>();
                bool doUpdate = false;

                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString()+" Process Responder Data ResponderID-" + responderID
                    +" CallNumber-"+callNumber));

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                    "ResponderID-" + responderID + " CallNumber-" + callNumber,
                    System.Diagnostics.TraceLevel.Info));

                // The responder is deserialized to obtain its service type. The unit dictionary
                // sent with the queue item holds only this one unit, keyed by responderID.
                SerMDBResponder newResponder = _serializer.DeSerializeMDBResponder(serializedResponder);

                triggeringUnits.Add(responderID, newResponder);
                triggeringUnitTypes.Add(newResponder.ResponderService);

                exportSettingIds = new List<string>();

                // Each reported trigger that FindResponderTrigger maps to something other than
                // None adds its TriggerID. foundTrigger keeps the value from the last such trigger
                // in list order.
                if (responderTriggersFound != null)
                {
                    foreach (ResponderTrigger rTrigger in responderTriggersFound)
                    {
                        QueueTrigger exportTrigger = FindResponderTrigger(rTrigger);

                        if (exportTrigger != QueueTrigger.None)
                        {
                            exportSettingIds.Add(rTrigger.TriggerID);
                            foundTrigger = exportTrigger;
                        }

                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                        "No responder trigger received",
                        System.Diagnostics.TraceLevel.Info));
                }

               
                string existingCallData = string.Empty;

                // The call is handled only when both its number and its XML are supplied. A
                // responder not on a call skips straight to the responder list update.
                if(!string.IsNullOrEmpty(callNumber) && !string.IsNullOrEmpty(serializedCall))
                {
                    // A call not yet stored is added and, if TryAdd succeeds, counts as a change,
                    // so the first responder event for an unseen call can queue it.
                    if (!_callManager.ActiveCallList.TryGetValue(callNumber, out existingCallData))
                    {
                        var addSuccessful = _callManager.ActiveCallList.TryAdd(callNumber, serializedCall);
                        if (addSuccessful)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                                "Added CallNumber-" + callNumber + " FoundTrigger-" + foundTrigger.ToString(),
                                System.Diagnostics.TraceLevel.Info));

                            _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Added CallNumber-" + callNumber));
                            doUpdate = true;
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                                "Failed to Add CallNumber-" + callNumber,
                                System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    else
                    {
                        //Call exists in list
                        _callManager.ActiveCallList[callNumber] = serializedCall;

                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                            "Updated CallNumber-" + callNumber + " FoundTrigger-" + foundTrigger.ToString(),
                             System.Diagnostics.TraceLevel.Info));

                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Updated CallNumber-" + callNumber));


                        // The list entry was already overwritten above, but existingCallData still
                        // holds the previous string, so the diff compares old with new. A null
                        // stored value counts as changed.
                        if (existingCallData != null)
                        {
                            // Create a new algorithm object:
                            XmlDiffAlgorithm alg = XmlDiffAlgorithm.Precise;
                            // Create a new Diff object:
                            XmlDiff diff = new XmlDiff(XmlDiffOptions.IgnoreChildOrder |
                                                       XmlDiffOptions.IgnoreComments |
                                                       XmlDiffOptions.IgnoreDtd |
                                                       XmlDiffOptions.IgnoreNamespaces |
                                                       XmlDiffOptions.IgnorePI |
                                                       XmlDiffOptions.IgnorePrefixes |
                                                       XmlDiffOptions.IgnoreWhitespace |
                                                       XmlDiffOptions.IgnoreXmlDecl);

                            // Assign the algorithm:
                            diff.Algorithm = alg;

                            // Load the original source:
                            XmlDocument xmldoc1 = new XmlDocument();
                            // As in the other diffs, a null resolver keeps external DTDs and
                            // entities from being fetched during LoadXml.
                            xmldoc1.XmlResolver = null;
                            // These loads sit outside the inner try. Malformed XML ends the method
                            // in the outer catch after the call list was already updated but
                            // before the responder list is.
                            xmldoc1.LoadXml(existingCallData);

                            // Load changed XML file:
                            XmlDocument xmldoc2 = new XmlDocument();
                            xmldoc2.XmlResolver = null;
                            xmldoc2.LoadXml(serializedCall);

                            try
                            {

                                // Identical call XML means the responder event is only recorded. A
                                // difference sets doUpdate and leads to queuing below.
                                if (diff.Compare(xmldoc1, xmldoc2))
                                {
                                    
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet-New Call Data is Same as Last Call Data", callNumber,
                                        System.Diagnostics.TraceLevel.Info));
                                    
                                }
                                else
                                {
                                    doUpdate = true;
                                }
                            }
                            catch (Exception e)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet-Call updated-Comparing Identical",
                                        e.ToString(), System.Diagnostics.TraceLevel.Info));
                            }
                            finally
                            {
                                xmldoc1 = null;
                                xmldoc2 = null;
                                diff = null;
                            }
                        }
                        else
                        {
                            doUpdate = true;
                        }

                    }
                }

                string existingResponder = string.Empty;
                // Verbose-level trace of both list sizes, written before the responder upsert.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                            "ActiveCallCount-" + _callManager.ActiveCallList.Count.ToString() + " ResponderListCount-" +
                            _responderManager.ActiveResponderList.Count.ToString(), System.Diagnostics.TraceLevel.Verbose));
                // Responder upsert: a new ID is added and a known one overwritten. This runs
                // whether or not a call was supplied.
                if (!_responderManager.ActiveResponderList.TryGetValue(responderID, out existingResponder))
                {
                    var addSuccessful = _responderManager.ActiveResponderList.TryAdd(responderID, serializedResponder);
                    if (addSuccessful)
                    {                        
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                            "Added ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));

                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Added ResponderID-" + responderID));


                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                            "Failed to Add ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));
                    }
                }
                else
                {
                    //Responder exists in list
                    _responderManager.ActiveResponderList[responderID] = serializedResponder;

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                            "Updated ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));

                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Updated ResponderID-" + responderID));

                }

                // Queuing needs a call number and a call change. The item carries the new call
                // XML, the triggering unit with its service type, and the export IDs from the
                // reported triggers, which may be empty.
                if (!string.IsNullOrEmpty(callNumber))
                {
                    if (doUpdate)
                    {
                        CallQueueData callQueueData = new CallQueueData();
                        callQueueData.ExportIds = new List<string>();
                        callQueueData.ExportIds = exportSettingIds;
                        callQueueData.CallNumber = callNumber;
                        callQueueData.CallData = serializedCall;
                        callQueueData.TriggerEventType = QueueTriggerEventType.Responder;
                        callQueueData.TriggerFound = foundTrigger;
                        callQueueData.TriggeringUnits = triggeringUnits;
                        callQueueData.TriggeringUnitTypes = triggeringUnitTypes;

                        _callQueue.Enqueue(callQueueData);
                        doUpdateFromCall = false;
                    }
                }

                _eventBoard.PostEvent(this, new DisplayCallListEventArgs(_callManager.ActiveCallList));
                exportSettingIds = null;
            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataDotNet",
                    exp.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        /// <summary>
        /// Handles a call change reported by the poller. Export IDs come from the reported
        /// triggers. The call is upserted first, then the previous XML, if any, is diffed against
        /// the new one, and a Call queue item is built when the call is new, changed or
        /// resubmitted. Unlike ProcessCallData, this path does not call getPoudispData, so the
        /// stored XML is the poller's string unchanged.
        /// </summary>
        private void ProcessCallDataDotNet(string callNumber, string callData, List<CallTrigger> callTriggersFound, bool isResubmit = false)
        {

            try
            {
                string existingCallData = null;

                QueueTrigger foundTrigger = QueueTrigger.None;

                
                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Processing CallNumber-" + callNumber));

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataDotNet",
                                "Processing CallNumber-" + callNumber, System.Diagnostics.TraceLevel.Info));
                
                List<string> exportSettingIds = new List<string>();

                // A null trigger list leaves exportSettingIds empty; the call can still be queued,
                // just with no export IDs.
                if (callTriggersFound != null)
                {
                    foreach (CallTrigger cTrigger in callTriggersFound)
                    {
                        QueueTrigger exportTrigger = FindCallTrigger(cTrigger);

                        if (exportTrigger != QueueTrigger.None)
                        {
                            exportSettingIds.Add(cTrigger.TriggerID);
                            foundTrigger = exportTrigger;
                        }

                    }
                }

                // Verbose-level trace of both list sizes after the triggers have been mapped.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataDotNet",
                            "ActiveCallCount-" + _callManager.ActiveCallList.Count.ToString() + " ResponderListCount-" +
                            _responderManager.ActiveResponderList.Count.ToString(), System.Diagnostics.TraceLevel.Verbose));

                // TryGetValue leaves existingCallData null for an unseen call. The later check
                // then takes the else branch and queues it.
                if (!_callManager.ActiveCallList.TryGetValue(callNumber, out existingCallData))
                {
                    var addSuccessful = _callManager.ActiveCallList.TryAdd(callNumber, callData);
                    if (addSuccessful)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataDotNet",
                            "Added CallNumber-" + callNumber + " Trigger-" + foundTrigger.ToString(),
                            System.Diagnostics.TraceLevel.Info));

                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Added CallNumber-" + callNumber));
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataDotNet",
                            "Failed to Add CallNumber-" + callNumber,
                            System.Diagnostics.TraceLevel.Info));
                    }
                }
                else
                {
                    //Call exists in list
                    _callManager.ActiveCallList[callNumber] = callData;

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataDotNet",
                            "Updated CallNumber-" + callNumber + " Trigger-" + foundTrigger.ToString(),
                             System.Diagnostics.TraceLevel.Info));

                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Updated CallNumber-" + callNumber));
                }


                // Diffing happens only when there is a non-blank previous version, the new XML is
                // non-blank and this is not a resubmit. Every other case falls to the else branch
                // and is queued.
                if (!string.IsNullOrWhiteSpace(existingCallData) && !string.IsNullOrWhiteSpace(callData) && !isResubmit)
                {

                    // Create a new algorithm object:
                    XmlDiffAlgorithm alg = XmlDiffAlgorithm.Precise;
                    // Create a new Diff object:
                    XmlDiff diff = new XmlDiff(XmlDiffOptions.IgnoreChildOrder |
                                               XmlDiffOptions.IgnoreComments |
                                               XmlDiffOptions.IgnoreDtd |
                                               XmlDiffOptions.IgnoreNamespaces |
                                               XmlDiffOptions.IgnorePI |
                                               XmlDiffOptions.IgnorePrefixes |
                                               XmlDiffOptions.IgnoreWhitespace |
                                               XmlDiffOptions.IgnoreXmlDecl);

                    // Assign the algorithm:
                    diff.Algorithm = alg;

                    // Load the original source:
                    XmlDocument xmldoc1 = new XmlDocument();
                    xmldoc1.XmlResolver = null;
                    // A stored string that fails to parse is traced and replaced by an empty
                    // document instead of aborting, so the comparison still runs against whatever
                    // did load.
                    try
                    {
                        xmldoc1.LoadXml(existingCallData);
                    }
                    catch (Exception exp)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                            "ProcessCallDataDotNet - existingCallData-" + existingCallData + " Error-", exp.ToString(),
                            System.Diagnostics.TraceLevel.Error));

                        xmldoc1 = new XmlDocument();
                    }

                    // Load changed XML file:
                    XmlDocument xmldoc2 = new XmlDocument();
                    xmldoc2.XmlResolver = null;

                    // The same fallback applies to the new XML: a parse failure is traced at Error
                    // and an empty document takes its place.
                    try
                    {
                        xmldoc2.LoadXml(callData);
                    }
                    catch (Exception exp)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                            "ProcessCallDataDotNet - callData-" + callData + " Error-", exp.ToString(),
                            System.Diagnostics.TraceLevel.Error));

                        xmldoc2 = new XmlDocument();
                    }




                    try
                    {

                        // Identical documents only produce an Info trace. The list already holds
                        // the new string, so nothing else changes.
                        if (diff.Compare(xmldoc1, xmldoc2))
                        {

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "New Call Data is Same as Last Call Data", callNumber,
                                System.Diagnostics.TraceLevel.Info));
                        }
                        else
                        {
                            doUpdateFromCall = true;
                        }
                    }
                    catch (Exception e)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Call updated-Comparing Identical",
                                e.ToString(), System.Diagnostics.TraceLevel.Info));
                    }
                    finally
                    {
                        xmldoc1 = null;
                        xmldoc2 = null;
                        diff = null;
                    }
                }
                else
                {
                    //This is a new record, Init and Process (existing not found)


                    doUpdateFromCall = true;
                }


                if (doUpdateFromCall)
                {
                    CallQueueData callQueueData = new CallQueueData();
                    callQueueData.ExportIds = new List<string>();
                    callQueueData.ExportIds = exportSettingIds;
                    callQueueData.CallNumber = callNumber;
                    callQueueData.CallData = callData;

                    callQueueData.TriggerEventType = QueueTriggerEventType.Call;
                    callQueueData.TriggerFound = foundTrigger;
                    callQueueData.TriggeringUnits = null;

                    // The queued item carries the poller's XML and the export IDs from the
                    // reported triggers. The flag is reset right after, so the next update starts
                    // with it clear.
                    _callQueue.Enqueue(callQueueData);

                    doUpdateFromCall = false;
                }

                _eventBoard.PostEvent(this, new DisplayCallListEventArgs(_callManager.ActiveCallList));
                exportSettingIds = null;
            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataDotNet", exp.ToString(),
                    System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Maps a reported CallTrigger's flags to one QueueTrigger. Each flag is tested in turn and
        /// each "Y" overwrites the result, so the last matching test wins. The effective priority
        /// runs from Protocols through EMD, CaseLinks, LocationChange, Location, Narrative,
        /// PhoneNumbers, Parties, Vehicles and Created down to Close. For example, Closed="Y" with
        /// CallVehicles="Y" yields Vehicles. General has no mapping here, and the match is exact,
        /// so "y" does not count.
        /// </summary>
        private QueueTrigger FindCallTrigger(CallTrigger cTrigger)
        {
            QueueTrigger foundTrigger = QueueTrigger.None;

            try
            {
                if (cTrigger.Closed == "Y")
                {
                    foundTrigger = QueueTrigger.Close;

                }

                if (cTrigger.Created == "Y")
                {
                    foundTrigger = QueueTrigger.Created;
                }

                if (cTrigger.CallVehicles == "Y")
                {
                    foundTrigger = QueueTrigger.Vehicles;
                }

                if (cTrigger.CallParties == "Y")
                {
                    foundTrigger = QueueTrigger.Parties;
                }

                if (cTrigger.CallPartyNumbers == "Y")
                {
                    foundTrigger = QueueTrigger.PhoneNumbers;
                }

                if (cTrigger.CallNarrative == "Y")
                {
                    foundTrigger = QueueTrigger.Narrative;
                }

                if (cTrigger.CallLocation == "Y")
                {
                    foundTrigger = QueueTrigger.Location;
                }

                if (cTrigger.CallLocationChanges == "Y")
                {
                    foundTrigger = QueueTrigger.LocationChange;
                }

                if (cTrigger.CallCases == "Y")
                {
                    foundTrigger = QueueTrigger.CaseLinks;
                }

                if (cTrigger.CallEMD == "Y")
                {
                    foundTrigger = QueueTrigger.EMD;
                }

                if (cTrigger.CallProtocols == "Y")
                {
                    foundTrigger = QueueTrigger.Protocols;
                }

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "FindCallTrigger",
                    exp.ToString(), System.Diagnostics.TraceLevel.Error));

            }

            return foundTrigger;
        }

        /// <summary>
        /// Maps a reported ResponderTrigger's status flags to one QueueTrigger; later tests
        /// overwrite earlier ones. The effective priority runs from PutBackInQuarters through
        /// Enroute, Dispatch, ClearFromHospital, Clear, PutBackInService and ArriveAtHospital down
        /// to Arrive. For example, Dispatch="Y" with Arrive="Y" yields Dispatch. The service flags
        /// are not consulted here.
        /// </summary>
        private QueueTrigger FindResponderTrigger(ResponderTrigger rTrigger)
        {
            QueueTrigger foundTrigger = QueueTrigger.None;

            try
            {
                if (rTrigger.Arrive == "Y")
                {
                    foundTrigger = QueueTrigger.Arrive;
                }
                if (rTrigger.ArriveAtHospital == "Y")
                {
                    foundTrigger = QueueTrigger.ArriveAtHospital;
                }
                if (rTrigger.BackInService == "Y")
                {
                    foundTrigger = QueueTrigger.PutBackInService;
                }
                if (rTrigger.Clear == "Y")
                {
                    foundTrigger = QueueTrigger.Clear;
                }
                if (rTrigger.ClearHospital == "Y")
                {
                    foundTrigger = QueueTrigger.ClearFromHospital;
                }
                if (rTrigger.Dispatch == "Y")
                {
                    foundTrigger = QueueTrigger.Dispatch;
                }
                if (rTrigger.Enroute == "Y")
                {
                    foundTrigger = QueueTrigger.Enroute;
                }
                if (rTrigger.InQuarters == "Y")
                {
                    foundTrigger = QueueTrigger.PutBackInQuarters;
                }

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "FindResponderTrigger",
                    exp.ToString(), System.Diagnostics.TraceLevel.Error));

            }

            return foundTrigger;
        }

        /// <summary>
        /// Start-up upsert of a responder: a new ID is added and a known ID overwritten, with no
        /// comparison, trigger evaluation or queuing.
        /// </summary>
        private void ProcessResponderDataInitializingDotNET(string responderID, string serializedResponder)
        {
            try
            {
                string existingResponder = string.Empty;

                if (!_responderManager.ActiveResponderList.TryGetValue(responderID, out existingResponder))
                {
                    var addSuccessful = _responderManager.ActiveResponderList.TryAdd(responderID, serializedResponder);
                    if (addSuccessful)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataInitializingDotNet",
                            "Added ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));

                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Added Initial ResponderID-" + responderID));


                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataInitializingDotNet",
                            "Failed to Add ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));
                    }
                }
                else
                {
                    //Responder exists in list
                    _responderManager.ActiveResponderList[responderID] = serializedResponder;

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataInitializingDotNet",
                            "Updated ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));

                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + " Updated Initial ResponderID-" + responderID));

                }



            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataInitializingDotNet",
                    exp.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Removes a responder only if it is present. A TryRemove that fails after the lookup
        /// succeeded, for instance because the entry was removed in between, is traced rather than
        /// treated as an error.
        /// </summary>
        private void ProcessResponderRemovedDotNET(string responderID)
        {
            try
            {
                string existingResponder = string.Empty;

                _responderManager.ActiveResponderList.TryGetValue(responderID, out existingResponder);

                if (!_responderManager.ActiveResponderList.TryGetValue(responderID, out existingResponder))
                {
                    //No longer in the list
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderRemovedDotNet",
                            "Does not exist ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));

                }
                else
                {
                    string removedResponder = null;
                    var removeSuccessful = _responderManager.ActiveResponderList.TryRemove(responderID, out removedResponder);
                    if (removeSuccessful)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataRemovedDotNet",
                            "Removed ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));



                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataRemovedDotNet",
                            "Unable to Remove ResponderID-" + responderID, System.Diagnostics.TraceLevel.Info));
                    }

                }

            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderDataRemovedDotNet",
                    exp.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Start-up upsert of a call: new numbers are added and known ones overwritten. Nothing is
        /// compared or queued.
        /// </summary>
        private void ProcessCallDataInitializingDotNET(string callNumber, string callData)
        {
            try {

                string existingCallData = string.Empty;

                if (!_callManager.ActiveCallList.TryGetValue(callNumber, out existingCallData))
                {
                    var addSuccessful = _callManager.ActiveCallList.TryAdd(callNumber, callData);
                    if (addSuccessful)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataInitializingDotNet",
                            "Added CallNumber-" + callNumber,
                            System.Diagnostics.TraceLevel.Info));

                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + ":Added Initial CallNumber-" + callNumber));
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataInitializingDotNet",
                            "Unable to Add CallNumber-" + callNumber,
                            System.Diagnostics.TraceLevel.Info));
                    }
                }
                else
                {
                    //Call exists in list
                    _callManager.ActiveCallList[callNumber] = callData;

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataInitializingDotNet",
                            "Updated CallNumber-" + callNumber, System.Diagnostics.TraceLevel.Info));

                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(DateTime.Now.ToString() + "Updated Initial CallNumber-" + callNumber));
                }


            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessCallDataInitializingDotNet Error-", 
                    exp.ToString(),System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Pass to serialized database call object, and the outgoing export element to determine if a trigger 
        /// has been found for the new call which occurs when a call is initiated.
        /// </summary>
        /// <param name="newCallData"></param>
        /// <param name="exportElement"></param>
        /// <returns></returns>
        private QueueTrigger ProcessCallAsNewCall(SerMDBCall newCallData, XElement exportElement)
        {
            bool isNewCall = false;
            string exportID = string.Empty;
            exportID = _configManager.GetXMLSetting(exportElement, "ID");

            // Only the CallCreated setting is consulted for a first sighting; other call triggers
            // need a stored previous version and are evaluated in CheckCallTriggers.
            // CallCreatedComparer.IsNewCall decides whether the incoming call qualifies.
            if (_configManager.SettingValueExists("CallTrigger", "CallCreated", "True", "Y", exportID))
            {
                CallCreatedComparer comparer = new CallCreatedComparer(_eventBoard);

                if (comparer.IsNewCall(newCallData))
                {
                    isNewCall = true;
                }
            }


            if (isNewCall)
                return QueueTrigger.Created;
            else
                return QueueTrigger.None;
        }


        /// <summary>
        /// Pass the existing serialized database call object, and the new serialized object, to determine
        /// if the new call has triggered an outgoing export.
        /// </summary>
        /// <param name="existingCallData"></param>
        /// <param name="newCallData"></param>
        /// <param name="exportElement"></param>
        /// <returns></returns>
        private QueueTrigger ProcessCallTriggers(SerMDBCall existingCallData, SerMDBCall newCallData, XElement exportElement)
        {

            QueueTrigger exportTrigger = QueueTrigger.None;

            // If either snapshot is null, the result is None and no comparison runs.
            if (existingCallData != null && newCallData != null)
            {
                exportTrigger = CheckCallTriggers(existingCallData, newCallData, exportElement);
            }


            return exportTrigger;
        }


        /// <summary>
        /// Pass the existing serialized database call object, and the new serialized object, to determine
        /// if the new call has triggered an outgoing export.
        /// </summary>
        /// <param name="existingCallData"></param>
        /// <param name="newCallData"></param>
        /// <param name="exportElement"></param>
        /// <returns></returns>
        private QueueTrigger CheckCallTriggers(SerMDBCall existingCallData, SerMDBCall newCallData, XElement exportElement)
        {
            QueueTrigger exportTrigger = QueueTrigger.None;
            string exportID = string.Empty;

            exportID = _configManager.GetXMLSetting(exportElement, "ID");

            // The checks run in a fixed order and the first comparer that reports a difference
            // decides the result: General, Location, Parties, PartyNumbers, Vehicles, Narrative,
            // EMD, Protocols, LocationChanges, Cases, then Close. For an export enabling both
            // CallLocation and CallNarrative, an update changing both yields Location. Settings
            // not enabled for this export ID are skipped without running their comparer.
            if (_configManager.SettingValueExists("CallTrigger", "CallGeneral", "True", "Y", exportID))
            {
                CallGeneralComparer comparer = new CallGeneralComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.General;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallLocation", "True", "Y", exportID))
            {
                CallLocationComparer comparer = new CallLocationComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.Location;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallParties", "True", "Y", exportID))
            {
                CallPartiesComparer comparer = new CallPartiesComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.Parties;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallPartyNumbers", "True", "Y", exportID))
            {
                CallNumberComparer comparer = new CallNumberComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.PhoneNumbers;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallVehicles", "True", "Y", exportID))
            {
                CallVehiclesComparer comparer = new CallVehiclesComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.Vehicles;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallNarrative", "True", "Y", exportID))
            {
                CallNarrativeComparer comparer = new CallNarrativeComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.Narrative;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallEMD", "True", "Y", exportID))
            {
                CallEMDComparer comparer = new CallEMDComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.EMD;
                    return exportTrigger;
                }
            }
            if (_configManager.SettingValueExists("CallTrigger", "CallProtocols", "True", "Y", exportID))
            {
                CallProtocolsComparer comparer = new CallProtocolsComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.Protocols;
                    return exportTrigger;
                }
            }
            
            if (_configManager.SettingValueExists("CallTrigger", "CallLocationChanges", "True", "Y", exportID))
            {
                CallLocationChangesComparer comparer = new CallLocationChangesComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.LocationChange;
                    return exportTrigger;
                }
            }

            if (_configManager.SettingValueExists("CallTrigger", "CallCases", "True", "Y", exportID))
            {
                CallCasesComparer comparer = new CallCasesComparer(_eventBoard);
                if (comparer.Equals(existingCallData, newCallData) == false)
                {
                    exportTrigger = QueueTrigger.CaseLinks;
                    return exportTrigger;
                }
            }
            
            // Close fires only when the new dispatch record's CompleteYN is exactly "Y", with no
            // trimming here, and CallCloseComparer also sees a difference. newCallData.DispatchRec
            // must be non-null at this point; an exception here reaches the caller's catch.
            if (_configManager.SettingValueExists("CallTrigger", "CallClose", "True", "Y", exportID))
            {
                bool hadCallCloseTrigger = false;
                if (newCallData.DispatchRec.CompleteYN != "Y")
                {
                    hadCallCloseTrigger = false;
                }
                else
                {
                    CallCloseComparer comparer = new CallCloseComparer(_eventBoard);
                    if (comparer.Equals(existingCallData, newCallData) == false)
                    {
                        hadCallCloseTrigger = true;
                    }
                }
                if (hadCallCloseTrigger)
                {
                    exportTrigger = QueueTrigger.Close;
                    return exportTrigger;
                }
            }

            return exportTrigger;
        }

        #endregion 

        #region Process Responder Data


        /// <summary>
        /// Deserializes the responder data, compares the existing responder data with the new responder data
        /// and determines the triggers and the call number before queueing the call.
        /// </summary>
        /// <param name="responderData"></param>
        private void ProcessResponderData(string responderData)
        {
            // The method reads status and unit code from the CurInfo or FireInfo record, then
            // takes one of three paths. A known responder is diffed and every export setting
            // evaluated. A new responder outside initialization is evaluated and added. During
            // initialization the responder is only added. A Responder queue item needs a trigger,
            // a call number, and that call already in ActiveCallList; its CallData is the stored
            // call XML, not the responder XML.
            try
            {
                string existingCallData = null;
                string existingResponderData = null;
                string newResponderData = responderData;
                QueueTrigger foundTrigger = QueueTrigger.None;
                List<string> exportSettingIds = new List<string>();
                CallQueueData callQueueData = new CallQueueData();
                Dictionary<string, SerMDBResponder> triggeringUnits = new Dictionary<string, SerMDBResponder>();
                List<ServiceTypes> triggeringUnitTypes = new List<ServiceTypes>();


                // The deserialize and the display post share a line; the display message reads
                // ResponderCodeType and ResponderID from the new object.
                SerMDBResponder newResponder = _serializer.DeSerializeMDBResponder(responderData); _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Process Responder Data"}:{"ResponderCodeType-" + newResponder.ResponderCodeType} for responder {newResponder.ResponderID}"));

                var responderTableType = ResponderTableType.None;
                var newUnitStatus = string.Empty;
                var responderCode = string.Empty;

                // ResponderTable selects which record holds the status and unit code. Any other
                // table leaves the type None and both strings empty, and ProcessResponderTriggers
                // then matches nothing because it handles only CurInfo and FireInfo.
                switch (newResponder.ResponderTable)
                {
                    case ResponderTable.CurInfo:
                        responderTableType = ResponderTableType.CurInfo;
                        newUnitStatus = newResponder.CurInfoRec.CurrentUnitStatus;
                        responderCode = newResponder.CurInfoRec.Unit;
                        break;

                    case ResponderTable.FireInfo:
                        responderTableType = ResponderTableType.FireInfo;
                        newUnitStatus = newResponder.FireInfoRec.CurrentUnitStatus;
                        responderCode = newResponder.FireInfoRec.UnitCode;
                        break;



                }

                // GetUnitStatusDesc turns the status into text for this trace; for example "D"
                // becomes "Dispatched", and an unrecognized "X" becomes "X-Unknown".
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Responder update Received-Status: " + GetUnitStatusDesc(newUnitStatus) + " ID: " + responderCode, newResponder.ResponderID, System.Diagnostics.TraceLevel.Info));

                string callNumber = string.Empty;

                // A null result means the responder is not stored yet and selects the
                // new-responder branch.
                _responderManager.ActiveResponderList.TryGetValue(newResponder.ResponderID, out existingResponderData);

                if (existingResponderData != null)
                {
                    // Create a new algorithm object:
                    XmlDiffAlgorithm alg = XmlDiffAlgorithm.Precise;
                    // Create a new Diff object:
                    XmlDiff diff = new XmlDiff(XmlDiffOptions.IgnoreChildOrder |
                                               XmlDiffOptions.IgnoreComments |
                                               XmlDiffOptions.IgnoreDtd |
                                               XmlDiffOptions.IgnoreNamespaces |
                                               XmlDiffOptions.IgnorePI |
                                               XmlDiffOptions.IgnorePrefixes |
                                               XmlDiffOptions.IgnoreWhitespace |
                                               XmlDiffOptions.IgnoreXmlDecl);

                    // Assign the algorithm:
                    diff.Algorithm = alg;

                    // Load the original source:
                    XmlDocument xmldoc1 = new XmlDocument();
                    xmldoc1.XmlResolver = null;
                    // These loads sit outside the inner try. Malformed XML goes to the outer
                    // catch, is traced at Info, and the responder list keeps the old string.
                    xmldoc1.LoadXml(existingResponderData);

                    // Load changed XML file:
                    XmlDocument xmldoc2 = new XmlDocument();
                    xmldoc2.XmlResolver = null;
                    xmldoc2.LoadXml(newResponderData);

                    try
                    {

                        if (!diff.Compare(xmldoc1, xmldoc2))
                        {
                           
                            if (!string.IsNullOrEmpty(newResponder.ResponderID))
                            {
                                
                                foreach (XElement xmlParent in _configManager.GetExportSettings())
                                {

                                    foreach (XElement xmlChild in xmlParent.Elements("ExportSetting"))
                                    {
                                        // ProcessResponderTriggers returns the trigger for this
                                        // export and, as an out value, the responder's call number
                                        // when a trigger was found (empty otherwise). callNumber
                                        // is overwritten on every iteration, while
                                        // callQueueData.CallNumber is set only on matches.
                                        foundTrigger = ProcessResponderTriggers(newResponder, responderTableType, xmlChild, out callNumber);

                                        if (foundTrigger != QueueTrigger.None)
                                        {
                                            exportSettingIds.Add(xmlChild.Attribute("ID").Value);
                                            callQueueData.TriggerFound = foundTrigger;
                                            callQueueData.CallNumber = callNumber.Trim();
                                            // triggeringUnits is keyed by ResponderCode, so a unit
                                            // matched by several exports is recorded once; its
                                            // service type is added alongside.
                                            if (!triggeringUnits.ContainsKey(newResponder.ResponderCode))
                                            {
                                                triggeringUnits.Add(newResponder.ResponderCode, newResponder);
                                                triggeringUnitTypes.Add(newResponder.ResponderService);
                                            }
                                            doUpdateFromResponder = true;

                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Existing Responder Data - Responder Trigger Found-"
                                                + foundTrigger.ToString() + " ResponderID-",
                                                newResponder.ResponderID, System.Diagnostics.TraceLevel.Info));

                                        }


                                    }

                                }

                                // Fallback when GetCallNumber flagged a put-back status without an
                                // on-call number and the last export evaluated left callNumber
                                // empty. The call number is then read from the previously stored
                                // responder XML with XMLParser, and the flag is cleared. The
                                // recovered number appears in the display and trace messages
                                // below; callQueueData.CallNumber is not changed by it.
                                if (responderStatusIsPOR4 == true && string.IsNullOrEmpty(callNumber))
                                {
                                    XMLParser xmlParser = new XMLParser(_eventBoard);
                                    responderStatusIsPOR4 = false;
                                    switch (responderTableType)
                                    {
                                        case ResponderTableType.CurInfo:
                                            callNumber = xmlParser.GetCurInfoOnCallNumber(existingResponderData);
                                            break;
                                        case ResponderTableType.FireInfo:
                                            callNumber = xmlParser.GetFireInfoOnCallNumber(existingResponderData);
                                            break;
                                    }
                                    // In both branches the stored responder is replaced with the
                                    // new XML after triggers are evaluated, so the next diff
                                    // compares against this version.
                                    _responderManager.ActiveResponderList[newResponder.ResponderID] = newResponderData;
                                    xmlParser = null;
                                }
                                else
                                {
                                    _responderManager.ActiveResponderList[newResponder.ResponderID] = newResponderData;
                                }

                                _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Process Responder Data - Responder updated"}:{newResponder.ResponderID} for call {callNumber}"));

                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Responder updated-"
                                    + newResponder.ResponderID + " CallNumber-",
                                    callNumber, System.Diagnostics.TraceLevel.Info));

                            }
                        }
                        else
                        {
                            // Identical responder XML changes nothing: no triggers, no list
                            // update, no queue item.
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data", 
                                    "Responder Data Identical - not processed ResponderID-" + newResponder.ResponderID,
                                    System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    catch (Exception exp)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Exception",
                            exp.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                    finally
                    {
                        xmldoc1 = null;
                        xmldoc2 = null;
                        diff = null;
                    }

                }
                else
                {
                    // A responder not seen before is evaluated against every export and then
                    // added. If its ID is already present by then, TryAdd fails and only a trace
                    // is written.
                    if (!isInitializing)
                    {
                        foreach (XElement xmlParent in _configManager.GetExportSettings())
                        {

                            foreach (XElement xmlChild in xmlParent.Elements("ExportSetting"))
                            {
                                foundTrigger = ProcessResponderTriggers(newResponder, responderTableType, xmlChild, out callNumber);

                                if (foundTrigger != QueueTrigger.None)
                                {
                                    exportSettingIds.Add(xmlChild.Attribute("ID").Value);
                                    callQueueData.TriggerFound = foundTrigger;
                                    callQueueData.CallNumber = callNumber.Trim();
                                    if (!triggeringUnits.ContainsKey(newResponder.ResponderCode))
                                    {
                                        triggeringUnits.Add(newResponder.ResponderCode, newResponder);
                                        triggeringUnitTypes.Add(newResponder.ResponderService);
                                    }
                                    doUpdateFromResponder = true;

                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process New Responder Data - Responder Trigger Found-",
                                        newResponder.ResponderID, System.Diagnostics.TraceLevel.Info));

                                }


                            }

                        }

                        if (_responderManager.ActiveResponderList.TryAdd(newResponder.ResponderID, newResponderData))
                        {
                            _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Process Responder Data - Responder added"}:{newResponder.ResponderID}"));

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Responder added",
                                newResponder.ResponderID,
                                System.Diagnostics.TraceLevel.Info));
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Failed to Add Responder",
                                newResponder.ResponderID,
                                System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    else
                    {
                        // During initialization the responder is stored without trigger
                        // evaluation, and the flag is cleared so nothing is queued.
                        doUpdateFromResponder = false;

                        if (_responderManager.ActiveResponderList.TryAdd(newResponder.ResponderID, newResponderData))
                        {
                            _eventBoard.PostEvent(this, new DisplayInformationEventArgs($"{DateTime.Now.ToString()} : {"Process Responder Data - Responder initialized"}:{newResponder.ResponderID}"));

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Responder initialized",
                                newResponder.ResponderID,
                                System.Diagnostics.TraceLevel.Info));
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "Process Responder Data - Responder Failed to Add to Initial List",
                                newResponder.ResponderID,
                                System.Diagnostics.TraceLevel.Info));
                        }
                    }
                }



                // The queued CallData is the stored call XML, looked up by the trimmed call number
                // set during the loops. If that call is not stored, no item is queued, and
                // doUpdateFromResponder is reset either way.
                if (doUpdateFromResponder && !string.IsNullOrEmpty(callQueueData.CallNumber))
                {
                    _callManager.ActiveCallList.TryGetValue(callQueueData.CallNumber, out existingCallData);

                    if (existingCallData != null)
                    {
                        callQueueData.ExportIds = new List<string>();
                        callQueueData.ExportIds = exportSettingIds;
                        callQueueData.TriggeringUnitTypes = triggeringUnitTypes;
                        callQueueData.TriggeringUnits = triggeringUnits;
                        callQueueData.TriggerEventType = QueueTriggerEventType.Responder;
                        callQueueData.CallData = existingCallData;
                        _callQueue.Enqueue(callQueueData);
                    }

                    doUpdateFromResponder = false;

                }

            }
            catch(Exception exp)
            {
                // Exceptions from outside the inner try end here and are traced at Info.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ProcessResponderData",
                    exp.ToString(), System.Diagnostics.TraceLevel.Info));
            }


        }


        /// <summary>
        /// Decides whether this export covers the responder's service and, if so, maps its status
        /// to a trigger. CurInfo records count only for Police units on exports with
        /// ResponderPOLICE. For FireInfo records, Fire and Ems units both qualify when ResponderEMS
        /// and ResponderFIRE are both set; with only one set, only that service qualifies. For
        /// example, an Ems unit on an export enabling only ResponderFIRE yields None. The call
        /// number lookup runs only after a match and also updates responderStatusIsPOR4.
        /// </summary>
        private QueueTrigger ProcessResponderTriggers(SerMDBResponder responder, ResponderTableType responderTableType,
            XElement exportElement, out string onCallNumber)
        {
            QueueTrigger exportTrigger = QueueTrigger.None;
            string exportID = string.Empty;
            exportID = _configManager.GetXMLSetting(exportElement, "ID");

            switch (responderTableType)
            {
                case ResponderTableType.CurInfo:

                    if ((_configManager.SettingValueExists("ResponderTrigger", "ResponderPOLICE", "True", "Y",
                        exportID)) && (responder.ResponderService == ServiceTypes.Police)) //Only service that uses it is POLICE
                    {
                        exportTrigger = CheckResponderStatusTriggers(responder.CurInfoRec.CurrentUnitStatus, exportElement);
                    }

                    
                    break;

                case ResponderTableType.FireInfo:


                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEMS", "True", "Y",
                                exportID) && 
                        _configManager.SettingValueExists("ResponderTrigger", "ResponderFIRE", "True", "Y",
                                exportID))
                    {
                        switch (responder.ResponderService)
                        {
                            case ServiceTypes.Fire:
                                exportTrigger = CheckResponderStatusTriggers(responder.FireInfoRec.CurrentUnitStatus, exportElement);
                                break;
                            case ServiceTypes.Ems:
                                exportTrigger = CheckResponderStatusTriggers(responder.FireInfoRec.CurrentUnitStatus, exportElement);
                                break;
                        }
                    }
                    else if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEMS", "True", "Y",
                                exportID))
                    {
                        if (responder.ResponderService == ServiceTypes.Ems)
                        {
                            exportTrigger = CheckResponderStatusTriggers(responder.FireInfoRec.CurrentUnitStatus, exportElement);
                        }
                    }
                    else if(_configManager.SettingValueExists("ResponderTrigger", "ResponderFIRE", "True", "Y",
                                exportID))
                    {
                        if (responder.ResponderService == ServiceTypes.Fire)
                        {
                            exportTrigger = CheckResponderStatusTriggers(responder.FireInfoRec.CurrentUnitStatus, exportElement);
                        }
                    }

                    
                    break;
            }

            // onCallNumber is always assigned, so callers can trim it without a null check.
            if (exportTrigger != QueueTrigger.None)
                onCallNumber = GetCallNumber(responder, responderTableType,exportID);
            else
                onCallNumber = string.Empty;

            return exportTrigger;
        }


        /// <summary>
        /// Maps a status code to the QueueTrigger enabled for this export ID: D Dispatch, E
        /// Enroute, A Arrive, C Clear, 1 ArriveAtHospital, 2 ClearFromHospital, 3
        /// PutBackInQuarters, and both P and 4 PutBackInService. A code whose setting is not
        /// enabled, or any other code, yields None. Matching is exact and case-sensitive, so a
        /// padded value such as "E " falls through.
        /// </summary>
        private QueueTrigger CheckResponderStatusTriggers(string responderStatus, XElement exportElement)
        {
            QueueTrigger exportTrigger = QueueTrigger.None;
            string exportID = string.Empty;
            exportID = _configManager.GetXMLSetting(exportElement, "ID");

            switch (responderStatus)
            {
                case "D":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderDispatch", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.Dispatch;
                    }
                    break;

                case "E":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEnroute", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.Enroute;
                    }
                    break;

                case "A":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderArrive", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.Arrive;

                    }
                    break;

                case "C":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderClear", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.Clear;
                    }
                    break;

                case "1":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderArriveAtHospital", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.ArriveAtHospital;

                    }
                    break;

                case "2":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderClearFromHospital", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.ClearFromHospital;
                    }
                    break;

                case "3":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderPutBackInQuarters", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.PutBackInQuarters;
                    }
                    break;

                case "P":
                case "4":
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderPutBackInService", "True", "Y",
                        exportID))
                    {
                        exportTrigger = QueueTrigger.PutBackInService;
                    }
                    break;
            }
            
            return exportTrigger;
        }


        /// <summary>
        /// Text form of the same status codes, used only for tracing. Unknown codes are echoed with
        /// "-Unknown" appended, and a null status gives just "-Unknown".
        /// </summary>
        private string GetUnitStatusDesc(string responderStatus)
        {
            string statusDesc = string.Empty;

            switch (responderStatus)
            {
                case "D":
                    statusDesc = "Dispatched";
                    break;

                case "E":
                    statusDesc = "Enroute";
                    break;

                case "A":
                    statusDesc = "Arrived";
                    break;

                case "C":
                    statusDesc = "Cleared";
                    break;

                case "1":
                    statusDesc = "ArrivedAtHospital";
                    break;

                case "2":
                    statusDesc = "ClearedFromHospital";
                    break;

                case "3":
                    statusDesc = "PutInQuarters";
                    break;

                case "P":
                case "4":
                    statusDesc = "PutBackInService";
                    break;
                default:
                    statusDesc = responderStatus + "-Unknown";
                    break;
            }

            return statusDesc;
        }


        /// <summary>
        /// Reads the trimmed on-call number from the record chosen by the same table and service
        /// rules as ProcessResponderTriggers, and posts a display line and a trace when one is
        /// found. As a side effect it sets responderStatusIsPOR4: true when no number was found and
        /// the status is "P" (CurInfo) or "4" or "P" (FireInfo), false when a number was found. If
        /// no branch's setting matches, the flag keeps its previous value.
        /// </summary>
        private string GetCallNumber(SerMDBResponder responder, ResponderTableType responderTableType, string exportID)
        {
            string callNumber = string.Empty;
            string responderName = string.Empty;

            switch (responderTableType)
            {
                case ResponderTableType.CurInfo:
                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderPOLICE", "True", "Y",
                                    exportID))
                    {
                        if (responder.ResponderService == ServiceTypes.Police)
                        {
                            responderName = "POLICE";
                            callNumber = responder.CurInfoRec.ONCALLNUM.ToString().Trim();

                            if (callNumber != string.Empty)
                            {
                                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1}", responderName + " responder for call", callNumber)));
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", responderName + "-Responder for call-" + callNumber + " ResponderID-", 
                                    responder.ResponderID, System.Diagnostics.TraceLevel.Info));
                            }
                        }

                        if (string.IsNullOrEmpty(callNumber))
                        {
                            // The status is trimmed before comparing here, and for CurInfo records
                            // only "P" sets the flag.
                            if (responder.CurInfoRec.CurrentUnitStatus.ToString().Trim() == "P")
                            {
                                responderStatusIsPOR4 = true;
                            }
                        }
                        else
                        {
                            responderStatusIsPOR4 = false;
                        }
                    }
                    break;

                case ResponderTableType.FireInfo:

                    if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEMS", "True", "Y",
                                exportID) && 
                      _configManager.SettingValueExists("ResponderTrigger", "ResponderFIRE", "True", "Y",
                                exportID))
                    {

                        switch (responder.ResponderService)
                        {
                            case ServiceTypes.Fire:

                                responderName = "FIRE";
                                callNumber = responder.FireInfoRec.ONCALLNUM.ToString().Trim();
                                break;

                            case ServiceTypes.Ems:

                                responderName = "EMS";
                                callNumber = responder.FireInfoRec.ONCALLNUM.ToString().Trim();
                                break;
                        }

                        if (string.IsNullOrEmpty(callNumber))
                        {
                            string respStatus = responder.FireInfoRec.CurrentUnitStatus.ToString().Trim();
                            if (respStatus == "4" || respStatus == "P")
                            {
                                responderStatusIsPOR4 = true;
                            }
                        }
                        else
                        {
                            responderStatusIsPOR4 = false;
                        }
                    }
                    else if (_configManager.SettingValueExists("ResponderTrigger", "ResponderEMS", "True", "Y",
                                exportID))
                    {

                        if(responder.ResponderService == ServiceTypes.Ems)
                        {
                            responderName = "EMS";
                            callNumber = responder.FireInfoRec.ONCALLNUM.ToString().Trim();
                        }
                        
                        
                        if (string.IsNullOrEmpty(callNumber))
                        {
                            string respStatus = responder.FireInfoRec.CurrentUnitStatus.ToString().Trim();
                            if (respStatus == "4" || respStatus == "P")
                            {
                                responderStatusIsPOR4 = true;
                            }
                        }
                        else
                        {
                            responderStatusIsPOR4 = false;
                        }
                    }
                    else if (_configManager.SettingValueExists("ResponderTrigger", "ResponderFIRE", "True", "Y",
                                exportID))
                    {

                        if (responder.ResponderService == ServiceTypes.Fire)
                        {
                            responderName = "FIRE";
                            callNumber = responder.FireInfoRec.ONCALLNUM.ToString().Trim();
                        }

                        if (string.IsNullOrEmpty(callNumber))
                        {
                            string respStatus = responder.FireInfoRec.CurrentUnitStatus.ToString().Trim();
                            if (respStatus == "4" || respStatus == "P")
                            {
                                responderStatusIsPOR4 = true;
                            }
                        }
                        else
                        {
                            responderStatusIsPOR4 = false;
                        }
                    }


                    // For FireInfo the display and trace are posted once, after whichever branch
                    // ran, and name FIRE or EMS according to the service.
                    if (callNumber != string.Empty)
                    {
                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1}", responderName + " responder for call", callNumber)));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", responderName + "-Responder for call-" + callNumber + " ResponderID-",
                            responder.ResponderID, System.Diagnostics.TraceLevel.Info));
                    }


                    break;
            }

            return callNumber;
        }

        #endregion

        #region Do Call Update

        /// <summary>
        /// Runs on the CallQueue thread for each dequeued item. An item without a call number is
        /// dropped silently; otherwise TransformManager performs the export.
        /// </summary>
        private void DoCallUpdate(CallQueueData callQueueData)
        {
            if (!string.IsNullOrEmpty(callQueueData.CallNumber))
            {
                _transformManager.DoTransformedCall(callQueueData);
            }

        }
        #endregion

        #region Do Responder Update

        /// <summary>
        /// Puts an item back on the same queue that ThreadProcCalls drains; a null item is ignored.
        /// </summary>
        private void DoResponderUpdate(CallQueueData callQueueData)
        {
            if (callQueueData != null)
            {                
                _callQueue.Enqueue(callQueueData);
            }

        }

        /// <summary>
        /// Builds the set of stored responders attached to a stored call. Each dispatch entry gives
        /// one ID, taken from Unit, else Post, else Officer1 (all trimmed). That ID is matched
        /// against the responder code XMLParser extracts from each stored responder XML, and the
        /// first match is deserialized and added under that code. A call with 3 entries and 40
        /// stored responders can need up to 120 extractions. An empty or unknown call number
        /// returns an empty dictionary.
        /// </summary>
        private ConcurrentDictionary<string, SerMDBResponder> GetRespondersOnCall(string callNumber)
        {
            ConcurrentDictionary<string, SerMDBResponder> returnUnits = new ConcurrentDictionary<string, SerMDBResponder>();
            string responderItem = string.Empty;
            SerMDBResponder newResponder;

            string existingCallData = string.Empty;




            XMLParser xmlParser = new XMLParser(_eventBoard);


            if (!string.IsNullOrEmpty(callNumber))
            {

                _callManager.ActiveCallList.TryGetValue(callNumber, out existingCallData);

                if (!string.IsNullOrEmpty(existingCallData))
                {
                    SerMDBCall existingCall = _serializer.DeSerializeMDBCall(existingCallData);
                    foreach (Poudisp item in existingCall.CallDispList)
                    {
                        string responderID = item.Unit.Trim();

                        if (string.IsNullOrEmpty(responderID))
                        {
                            responderID = item.Post.Trim();

                            if (string.IsNullOrEmpty(responderID))
                            {
                                responderID = item.Officer1.Trim();
                            }
                        }

                        if (!string.IsNullOrEmpty(responderID))
                        {
                            foreach (string responderData in _responderManager.ActiveResponderList.Values)
                            {
                                responderItem = xmlParser.GetResponderCode(responderData);

                                if (!string.IsNullOrEmpty(responderItem))
                                {
                                    if (responderID == responderItem)
                                    {
                                        if (returnUnits.Keys.Contains(responderItem) == false)
                                        {
                                            newResponder = _serializer.DeSerializeMDBResponder(responderData);

                                            var addSuccessful = returnUnits.TryAdd(responderItem, newResponder);
                                            if (!addSuccessful)
                                            {
                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "GetRespondersOnCall - Unable to Add Call",
                                                    callNumber,
                                                    System.Diagnostics.TraceLevel.Info));
                                            }


                                        }
                                        // break stops scanning once this ID has matched, whether
                                        // or not the unit was added, so each dispatch entry
                                        // contributes at most one responder.
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            if (xmlParser != null)
            {
                xmlParser = null;
            }

            return returnUnits;


        }

        /// <summary>
        /// Removes the call if it is stored and, on success, refreshes the call list display. It
        /// then removes each given responder by ResponderID, ignoring whether each removal
        /// succeeded. The responder removals run even when the call was not stored.
        /// </summary>
        private void RemoveCallAndResponders(string callNumber, List<SerMDBResponder> responders)
        {

            if (_callManager.ActiveCallList.ContainsKey(callNumber))
            {
                string removedCall = string.Empty;

                var removeSuccessful = _callManager.ActiveCallList.TryRemove(callNumber, out removedCall);
                if (removeSuccessful)
                {
                    _eventBoard.PostEvent(this, new DisplayCallListEventArgs(_callManager.ActiveCallList));
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "RemoveCallAndResponders - TryRemove",
                       callNumber,
                       System.Diagnostics.TraceLevel.Info));

                }

            }

            string responderItem = string.Empty;
            // responderItem only receives the removed values and is discarded.
            responders.ForEach((r) => { _responderManager.ActiveResponderList.TryRemove(r.ResponderID, out responderItem); });
        }

        #endregion

        #region Thread Proc

        /// <summary>
        /// Consumer loop of the CallQueue thread. It dequeues one item at a time, traces the
        /// remaining queue count and hands the item to DoCallUpdate, so items queued here are
        /// exported one after another in queue order. An exception from one item is traced at Error
        /// and the loop moves on. The loop ends when _callQueueDone is true at the top of an
        /// iteration or when Dispose aborts the thread.
        /// </summary>
        private void ThreadProcCalls()
        {

            while(_callQueueDone == false)
            {
                CallQueueData callQueueData = null;

                // On .NET Framework an aborted thread re-raises ThreadAbortException at the end of
                // the empty catch below, so Abort still ends the loop even though the exception is
                // caught.
                try
                {
                    callQueueData = (CallQueueData)_callQueue.Dequeue();

                    if (callQueueData != null)
                    {

                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ThreadProcCalls", 
                                "QueueCount-" + _callQueue.Count.ToString() + 
                                " Dequeued Call Number-" + callQueueData.CallNumber, System.Diagnostics.TraceLevel.Info));

                        DoCallUpdate(callQueueData);
                    }
                }
                catch (ThreadAbortException)
                { }
                catch (Exception exp)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ThreadProcCalls", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                }

            }

        }
        #endregion
        /// <summary>
        /// Makes sure the call XML carries its dispatch records under a POUDISPCOUNT element on the
        /// root, and returns the result as a string. Empty inputs return an empty string, and parse
        /// failures are traced and also return an empty string. When POUDISPCOUNT already has a
        /// Value other than "0", the input is returned unchanged, so records are read from the file
        /// only while the count is missing or zero.
        /// </summary>
        private string getPoudispData(string callNumber, string callData)
        {
            if (string.IsNullOrEmpty(callData) || string.IsNullOrEmpty(callNumber) )
                return string.Empty;

            string returnVal = callData;

            XDocument xDoc = null;


            try
            {
                xDoc = XDocument.Parse(callData);


                if (xDoc != null)
                {
                    XElement pouCount = null;

                    // Three cases follow. With no POUDISPCOUNT element, one is created with Value
                    // "0" and the records are read. An element with Value "0" is refilled. An
                    // element without a Value attribute gets "0" added, but pouCountValue stays
                    // empty, so no records are read and the original string is returned without
                    // the added attribute.
                    if (xDoc.Root.Element("POUDISPCOUNT") != null)
                    {
                        pouCount = xDoc.Root.Element("POUDISPCOUNT");
                    }
                    else
                    {
                        pouCount = new XElement("POUDISPCOUNT");
                        pouCount.Add(new XAttribute("Value", "0"));

                        xDoc.Root.Add(pouCount);
                    }

                    string pouCountValue = string.Empty;

                    if (pouCount.Attribute("Value") != null)
                    {
                        pouCountValue = pouCount.Attribute("Value").Value;
                    }
                    else
                    {
                        pouCount.Add(new XAttribute("Value", "0"));
                    } 

                    if (pouCountValue == "0")
                    {


                        int pouCounter = 0;

                        PoudispDALC poudispDALC = null;
                        Poudisp poudisp = null;

                        
                        try
                        {
                            // The file path is the string from _quasaLin.Disk(1) with
                            // "POUDISP.ZUR" appended. The finally block below closes the DALC
                            // whether the read loop succeeds or throws.
                            poudispDALC = new PoudispDALC(_quasaLin.Disk(1) + "POUDISP.ZUR", "", true, BtrFileMode.NORMAL,
                        -1, " ");

                            poudisp = new Poudisp();
                            poudisp.AutoTrimFields = true;
                            poudisp.CallNum = callNumber;
                            
                            // The read starts from the record located with the call number set on
                            // poudisp. The loop then reads forward while the status is NO_ERROR
                            // and the record's call number still equals the trimmed input,
                            // stopping at the first record of another call or when a read fails.
                            poudispDALC.GetGreaterOrEqual(ref poudisp, 0);

                            // RemoveNodes clears earlier child records from POUDISPCOUNT but keeps
                            // its Value attribute, so a refill does not duplicate entries.
                            pouCount.RemoveNodes();

                            while (poudispDALC.LastStatus == BtrStatus.NO_ERROR && poudisp.CallNum==callNumber.Trim())
                            {
                                // Each record becomes a recPoudisp element with one child per
                                // field, each child holding its value in a Value attribute;
                                // VARPORTION is always written empty.
                                XElement pouRec = new XElement("recPoudisp");
                                pouCount.Add(pouRec);

                                pouRec.Add(new XElement("CALLNUM", new XAttribute("Value", poudisp.CallNum)));
                                pouRec.Add(new XElement("SEQ", new XAttribute("Value", poudisp.Seq)));
                                pouRec.Add(new XElement("DISPATCHEDBY", new XAttribute("Value", poudisp.DispatchedBy)));
                                pouRec.Add(new XElement("UNIT", new XAttribute("Value", poudisp.Unit)));
                                pouRec.Add(new XElement("UNITTYPE", new XAttribute("Value", poudisp.UnitType)));
                                pouRec.Add(new XElement("SHIFT", new XAttribute("Value", poudisp.Shift)));
                                pouRec.Add(new XElement("POST", new XAttribute("Value", poudisp.Post)));
                                pouRec.Add(new XElement("OFFICER1", new XAttribute("Value", poudisp.Officer1)));
                                pouRec.Add(new XElement("OFFICER2", new XAttribute("Value", poudisp.Officer2)));
                                pouRec.Add(new XElement("DATEDISPATCHED", new XAttribute("Value", poudisp.DateDispatched)));
                                pouRec.Add(new XElement("DISPATCHED", new XAttribute("Value", poudisp.Dispatched)));
                                pouRec.Add(new XElement("DISPATCHEDSEC", new XAttribute("Value", poudisp.DispatchedSec)));
                                pouRec.Add(new XElement("ONAIR", new XAttribute("Value", poudisp.OnAir)));
                                pouRec.Add(new XElement("ONAIRSEC", new XAttribute("Value", poudisp.OnAirSec)));
                                pouRec.Add(new XElement("ENROUTE", new XAttribute("Value", poudisp.Enroute)));
                                pouRec.Add(new XElement("ENROUTESEC", new XAttribute("Value", poudisp.EnrouteSec)));
                                pouRec.Add(new XElement("ARRIVED", new XAttribute("Value", poudisp.Arrived)));
                                pouRec.Add(new XElement("ARRIVEDSEC", new XAttribute("Value", poudisp.ArrivedSec)));
                                pouRec.Add(new XElement("DATECLEARED", new XAttribute("Value", poudisp.DateCleared)));
                                pouRec.Add(new XElement("CLEARED", new XAttribute("Value", poudisp.Cleared)));
                                pouRec.Add(new XElement("CLEAREDSEC", new XAttribute("Value", poudisp.ClearedSec)));
                                pouRec.Add(new XElement("ARRIVEDATHOSPITAL", new XAttribute("Value", poudisp.ArrivedAtHospital)));
                                pouRec.Add(new XElement("ARRIVEDATHOSPITALSEC", new XAttribute("Value", poudisp.ArrivedAtHospitalSec)));
                                pouRec.Add(new XElement("CLEAREDHOSPITAL", new XAttribute("Value", poudisp.ClearedHospital)));
                                pouRec.Add(new XElement("CLEAREDHOSPITALSEC", new XAttribute("Value", poudisp.ClearedHospitalSec)));
                                pouRec.Add(new XElement("DATEINQUARTERS", new XAttribute("Value", poudisp.DateInQuarters)));
                                pouRec.Add(new XElement("INQUARTERS", new XAttribute("Value", poudisp.InQuarters)));
                                pouRec.Add(new XElement("INQUARTERSSEC", new XAttribute("Value", poudisp.InQuartersSec)));
                                pouRec.Add(new XElement("BACKINSERVICE", new XAttribute("Value", poudisp.BackInService)));
                                pouRec.Add(new XElement("BACKINSERVICESEC", new XAttribute("Value", poudisp.BackInServiceSec)));
                                pouRec.Add(new XElement("ID3", new XAttribute("Value", poudisp.ID3)));
                                pouRec.Add(new XElement("ID4", new XAttribute("Value", poudisp.ID4)));
                                pouRec.Add(new XElement("ID5", new XAttribute("Value", poudisp.ID5)));
                                pouRec.Add(new XElement("ID6", new XAttribute("Value", poudisp.ID6)));
                                pouRec.Add(new XElement("APPARATUSTYPE", new XAttribute("Value", poudisp.ApparatusType)));
                                pouRec.Add(new XElement("TROOP", new XAttribute("Value", poudisp.Troop)));
                                pouRec.Add(new XElement("BARRACKS", new XAttribute("Value", poudisp.Barracks)));
                                pouRec.Add(new XElement("ENROUTEBY", new XAttribute("Value", poudisp.EnrouteBy)));
                                pouRec.Add(new XElement("ONAIRBY", new XAttribute("Value", poudisp.OnAirBy)));
                                pouRec.Add(new XElement("ARRIVEDBY", new XAttribute("Value", poudisp.ArrivedBy)));
                                pouRec.Add(new XElement("CLEAREDBY", new XAttribute("Value", poudisp.ClearedBy)));
                                pouRec.Add(new XElement("ATHOSPITALBY", new XAttribute("Value", poudisp.AtHospitalBy)));
                                pouRec.Add(new XElement("CLEARHOSPITALBY", new XAttribute("Value", poudisp.ClearHospitalBy)));
                                pouRec.Add(new XElement("INQUARTERSBY", new XAttribute("Value", poudisp.InQuartersBy)));
                                pouRec.Add(new XElement("BACKINSERVICEBY", new XAttribute("Value", poudisp.BackInServiceBy)));
                                pouRec.Add(new XElement("MODIFIEDDATE", new XAttribute("Value", poudisp.ModifiedDate)));
                                pouRec.Add(new XElement("MODIFIEDTIME", new XAttribute("Value", poudisp.ModifiedTime)));
                                pouRec.Add(new XElement("MODIFIEDID", new XAttribute("Value", poudisp.ModifiedID)));
                                pouRec.Add(new XElement("CREATEDDATE", new XAttribute("Value", poudisp.CreatedDate)));
                                pouRec.Add(new XElement("CREATEDTIME", new XAttribute("Value", poudisp.CreatedTime)));
                                pouRec.Add(new XElement("LOCKEDBYID", new XAttribute("Value", poudisp.LockedByID)));
                                pouRec.Add(new XElement("DONOTTONEYN", new XAttribute("Value", poudisp.DoNotToneYN)));
                                pouRec.Add(new XElement("VARPORTION", new XAttribute("Value", string.Empty)));

                                pouCounter = pouCounter + 1;


                                poudispDALC.GetNext(ref poudisp, 0);
                            }
                            
                            

                            // The number of records written replaces Value. For a call with three
                            // dispatch records the element ends with Value "3" and three
                            // recPoudisp children. A call with none stays at "0" and is read again
                            // on its next update.
                            pouCount.Attribute("Value").Value = pouCounter.ToString().Trim();

                        }
                        catch (Exception exp)
                        {
                            // A file error is traced, and the document, with whatever records were
                            // added before the failure and Value possibly still "0", is still
                            // serialized below.
                            _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0} : {1}:{2} from active call list",DateTime.Now.ToString(), "Error getting responders on call", callNumber)));

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", 
                                "GetPouDispData - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                        }
                        finally
                        {
                            if (poudispDALC != null)
                            {
                                poudispDALC.CloseFile();
                                poudispDALC = null;
                            }
                            poudisp = null;
                        }
                        
                        returnVal = xDoc.ToString();
                    }
                    
                }

               
            }
            catch (Exception exp)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager",
                    "getPouDispData - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));

                // A parse failure returns an empty string. ProcessCallData then carries that empty
                // string into its store or diff step.
                returnVal = string.Empty;
            }


            return returnVal;
        }

        #region Dispose

        /// <summary>
        /// Standard dispose pattern: the cleanup runs with disposing set to true and finalization
        /// is suppressed. The class declares no finalizer, so Dispose(false) is not reached from
        /// here.
        /// </summary>
        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup order: the manager, event board and transform manager references are dropped,
        /// and only DBHelpersOutgoing is disposed, so the caller that passed it in must not use it
        /// afterwards. Then the queue loop is told to stop and its thread aborted. Finally the
        /// seven poller handlers are detached and MDBServer is disposed. A second call finds
        /// _disposed set and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
          if (!_disposed)
          {
            if (disposing)
            {
                if (_callManager != null)
                {
                     _callManager = null;
                }

                if (_responderManager != null)
                {
                    _responderManager = null;
                }

                if (_dBHelpersOutgoing != null)
                {
                    _dBHelpersOutgoing.Dispose();
                    _dBHelpersOutgoing = null;
                }

                if (_eventBoard != null)
                {
                    _eventBoard = null;
                }

                if (_transformManager != null)
                {
                  _transformManager = null;
                }

                // The flag is set before Abort so the loop condition is already false when the
                // thread is interrupted.
                _callQueueDone = true;

                if (_callQueueThread != null)
                {
                  _callQueueThread.Abort();
                  _callQueueThread = null;
                }

                if (_callQueue != null)
                {
                  _callQueue = null;
                }

                if (_mdbServer != null)
                {
                  // Removing with a new delegate instance works because delegates compare equal
                  // when they target the same method on the same object.
                  _mdbServer.CallUpdated -= new MDBServer.CallUpdatedEventHandler(OnMDBCallUpdated);
                  _mdbServer.CallRemoved -= new MDBServer.CallRemovedEventHandler(OnMDBCallRemoved);
                  _mdbServer.CallUpdatedInitial -= new MDBServer.CallUpdatedInitialEventHandler(OnMDBCallUpdatedInitial);
                  _mdbServer.ResponderRemoved -= new MDBServer.ResponderRemovedEventHandler(OnMDBResponderRemoved);
                  _mdbServer.ResponderUpdated -= new MDBServer.ResponderUpdatedEventHandler(OnMDBResponderUpdated);
                  _mdbServer.ResponderUpdatedInitial -= new MDBServer.ResponderUpdatedInitialEventHandler(OnMDBResponderUpdatedInitial);
                  _mdbServer.MdbServerInitialized -= new MDBServer.MDBServerInitializedEventHandler(OnMDBServerInitialized);
                  _mdbServer.Dispose();
                  _mdbServer = null;
                }

            }

            _disposed = true;
          }
        }

        #endregion
    }
    
}
