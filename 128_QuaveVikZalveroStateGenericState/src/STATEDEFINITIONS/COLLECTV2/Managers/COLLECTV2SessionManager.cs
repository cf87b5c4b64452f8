/*
 * Connects a message-switch client to a set of state web services. Requests arriving on the shared
 * EventBoard are parsed by CollectOutgoingRequestBuilder into typed proxy requests, wrapped in
 * QueuedMessage objects and put on _inboundQueue. A single background thread, started in the
 * constructor, drains that queue and calls one Send method per message type; each Send runs its
 * proxy call on a task and waits for it, so requests go out one at a time in queue order. Replies
 * are formatted by CollectIncomingResponseBuilder and posted back on the board as
 * StateMessageArrivalEventArgs, with an "ERR" reply when a call throws. Initialize has to run
 * before requests are built and Connect before they are sent, because those calls create the
 * builders and the service proxies every other method uses.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.BASES;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.NETProxies;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Queues;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using PersonVehicleBoatQueryProxy = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using CorrelatedMessageQueryProxy = QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy;
using CaseFileQueryProxy = QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy;
using CriminalHistoryQueryProxy = QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy;
using StatePolicePersonLookupQueryProxy = QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Managers
{
    /// <summary>
    /// Implements StateInterface for this state's web-service interface and subscribes to the
    /// EventBoard, so it is both driven by board events and reports back through them. Its fields
    /// hold the two builders, the five service proxies and the state shared with the queue consumer
    /// thread.
    /// </summary>
    public class COLLECTV2SessionManager : StateInterface, IEventBoardSubscriber
    {
        #region PRIVATE_MEMBERS

        /// <summary>
        /// Shared message bus: commands arrive through EventBoard_EventPosted, and every trace
        /// line, connect or disconnect notice and state reply leaves through PostEvent on it.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn value posted on the board.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Work queue between the board side, which enqueues QueuedMessage objects, and ThreadProc,
        /// the consumer that takes them off.
        /// </summary>
        private BlockingQueue _inboundQueue;
        /// <summary>
        /// Background consumer thread for _inboundQueue; IsBackground lets the process exit without
        /// waiting for it.
        /// </summary>
        private Thread _inboundQueueThread;

        /// <summary>
        /// Loop flag for ThreadProc, set to true only by Dispose.
        /// </summary>
        private bool _done;
        /// <summary>
        /// Guards Dispose(bool) so its teardown runs once.
        /// </summary>
        private bool _disposed;

        private string _testResponseCorrelationID = string.Empty;

        /// <summary>
        /// Turns raw request strings into typed proxy requests; created in Initialize, so it is
        /// null until Initialize succeeds.
        /// </summary>
        private CollectOutgoingRequestBuilder _outgoingRequestBuilder;
        /// <summary>
        /// Turns proxy responses into reply text and raises the correlation-ID events wired up in
        /// SetupIncomingResponseBuilder; also created in Initialize.
        /// </summary>
        private CollectIncomingResponseBuilder _incomingResponseBuilder;

        /// <summary>
        /// Service proxies created by DoConnect and aborted and cleared by DoDisconnect; each Send
        /// method uses whatever instance its field holds at the moment it runs.
        /// </summary>
        private NETPersonVehicleBoayQueryProxy _NETPersonVehicleBoayQueryProxy;
        private NETCorrelatedMessageProxy _NETCorrelatedMessageProxy;
        private NETCaseFileProxy _NETCaseFileProxy;
        private NETCriminalHistoryQueryProxy _NETCriminalHistoryQueryProxy;
        private NETStatePolicePersonLookupQueryProxy _NETStatePolicePersonLookupQueryProxy;

        /// <summary>
        /// These two endpoints are read from app settings when the instance is created, unlike the
        /// other three URLs, which are public properties set by the caller; they are also left out
        /// of the non-empty check in DoConnect.
        /// </summary>
        private String CriminalHistoryQueryServiceURL = ConfigurationManager.AppSettings["CriminalHistoryQueryServiceURL"];
        private String StatePolicePersonLookupServiceURL = ConfigurationManager.AppSettings["StatePolicePersonLookupServiceURL"];

        /// <summary>
        /// Static, so every instance of this class shares one DelayOffset counter.
        /// </summary>
        private static int _delayCounter;
        /// <summary>
        /// Default value reported by StateID until a caller sets it.
        /// </summary>
        private string stateID = "CT";
        /// <summary>
        /// Backs IsConnected; written by DoConnect and DoDisconnect.
        /// </summary>
        private bool isConnected = false;

        #endregion

        #region PUBLIC_MEMBERS

        /// <summary>
        /// Raised synchronously by ReturnCorrelationID after each advance, carrying the new next
        /// value.
        /// </summary>
        public event NextCorrelationIDChangedEventHandler NextCorrelationIDChanged;
        /// <summary>
        /// Raised synchronously with progress text at the start and end of connect and disconnect.
        /// </summary>
        public event TransactionDetailChangedEventHandler TransactionDetailChanged;

        /// <summary>
        /// Endpoint and credential settings read by DoConnect; all five of these must be non-empty
        /// for any proxy to be built.
        /// </summary>
        public string PersonVehicleBoatQueryServiceURL { get; set; }
        public string CorrelatedMessageServiceURL { get; set; }
        public string CaseFileQueryServiceURL { get; set; }
        public string NetworkCredentialName { get; set; }
        public string NetworkCredentialPassword { get; set; }
        /// <summary>
        /// Copied into each service header built by the Get...ServiceHeader methods, so a change
        /// affects only requests built afterwards.
        /// </summary>
        public string ServiceHeaderSourceORI { get; set; }
        public string ServiceHeaderUserID { get; set; }
        /// <summary>
        /// Numeric string holding the correlation ID that ReturnCorrelationID hands out next.
        /// </summary>
        public string NextCorrelationID { get; set; }

        /// <summary>
        /// Numeric string read by DelayOffset; twice its value is the threshold, in seconds of
        /// accumulated call intervals, before a delay is reported as reached.
        /// </summary>
        public string DelayTime { get; set; }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Subscribes to the board and announces the new instance, then creates the queue and
        /// starts the consumer thread. Builders and proxies are not created here; Initialize and
        /// Connect do that, so a request that reaches the queue before them fails and is traced.
        /// </summary>
        public COLLECTV2SessionManager(EventBoard eventBoard)
        {
            // UnobservedTaskException is a static, process-wide event, so each new instance adds
            // one more handler to it.
            TaskScheduler.UnobservedTaskException += TaskUnobservedExceptionHandler;

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            // Announces this instance on the board through StateInstanceEventArgs before the
            // consumer thread exists.
            _eventBoard.PostEvent(this, new StateInstanceEventArgs(this));

            // Created before the thread starts so ThreadProc never reads a null queue on its first
            // pass.
            _inboundQueue = new BlockingQueue();

            _inboundQueueThread = new Thread(ThreadProc);
            _inboundQueueThread.IsBackground = true;
            _inboundQueueThread.Name = "InboundQueue";
            _inboundQueueThread.Start();

        }

        /// <summary>
        /// Marks faulted tasks whose exceptions were never read as observed, which keeps the
        /// runtime's unobserved-exception policy from escalating them.
        /// </summary>
        private static void TaskUnobservedExceptionHandler(object sender, UnobservedTaskExceptionEventArgs e)
        {
            e.SetObserved();
        }

        /// <summary>
        /// Consumer loop: takes one QueuedMessage at a time and hands it to the Send method for its
        /// MessageType. Because each Send waits for its task, the next item is not taken until the
        /// current call and its reply posting have finished.
        /// </summary>
        private void ThreadProc()
        {
            while (!_done)
            {
                // The try sits inside the loop, so a failing item is traced and the loop moves on
                // to the next one instead of ending the thread.
                try
                {
                    // The cast assumes only QueuedMessage objects are enqueued, which holds for
                    // every Enqueue call in this class.
                    QueuedMessage theRequest = (QueuedMessage)_inboundQueue.Dequeue();
                    // A MessageType with no case here is dequeued and dropped without a trace.
                    switch (theRequest.MessageType)
                    {
                        case MessageType.PersonVehicleBoatRequest:
                            {
                                // Only this case passes DmvDetailsType, which
                                // BuildCOLLECTV2QueryRequest chose from the message key so the
                                // response builder knows whether to format driver or registration
                                // details.
                                SendPersonVehicleBoayQuery(theRequest.PersonVehicleBoatQueryRequestType, theRequest.MessageID, theRequest.DeviceID, theRequest.DmvDetailsType);
                                break;
                            }
                        case MessageType.CorrelatedMessageRequest:
                            {
                                // Enqueued by DoCorrelatedMessageRequest when the response builder
                                // reports a correlation ID; CorrelatedQueryResponseType holds the
                                // agency name that later labels the reply.
                                SendCorrelatedMessageQuery(theRequest.CorrelatedMessageRequestType, theRequest.CorrelatedQueryResponseType, theRequest.MessageID, theRequest.DeviceID);
                                break;
                            }
                        case MessageType.CaseFileRequest:
                            {
                                // Enqueued only by DoCaseFileRequest.
                                SendCaseFileQuery(theRequest.CaseFileQueryRequestType, theRequest.MessageID, theRequest.DeviceID);
                                break;
                            }
                        case MessageType.NameInquiryRequestType:
                            {
                                // These three criminal-history cases come from the IQ, FQ and AQ
                                // keys in BuildCOLLECTV2QueryRequest.
                                SendNameInquiryRequestQuery(theRequest.NameInquiryRequestType, theRequest.MessageID, theRequest.DeviceID);
                                break;
                            }
                        case MessageType.SIDInquiryRequestType:
                            {
                                SendSIDInquiryRequestQuery(theRequest.SIDInquiryRequestType, theRequest.MessageID, theRequest.DeviceID);
                                break;
                            }
                        case MessageType.FreeFormInquiryRequestType:
                            {
                                SendFreeFormInquiryRequestQuery(theRequest.FreeFormInquiryRequestType, theRequest.MessageID, theRequest.DeviceID);
                                break;
                            }
                        case MessageType.PersonLookupRequestType:
                            {
                                // Queued by the IQ branch when the request's state codes include
                                // "CT".
                                SendPersonLookupRequestQuery(theRequest.PersonLookupRequestType, theRequest.MessageID, theRequest.DeviceID);
                                break;
                            }
                    }
                }
                catch(Exception ex)
                {
                    // Caught here are a failed cast, a null request and anything a Send method
                    // lets escape; the loop then continues with the next item.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "ThreadProc - Exception", ex.ToString(), TraceLevel.Error));
                }
            }
        }

        #endregion

        #region EVENTDRIVEN_METHODS

		/// <summary>
		/// Sets the process-wide TLS protocol from app settings and then creates both builders,
		/// returning false as soon as one builder fails. A missing setting converts to false; a
		/// value other than true or false makes Convert.ToBoolean throw FormatException, which this
		/// method does not catch.
		/// </summary>
		public bool Initialize()
        {
            // Checked in order: COLLECT_TLS1.1 and COLLECT_TLS1.2 both true gives Tls11 and Tls12,
            // either alone gives that one, and only when both are false is COLLECT_SSL consulted;
            // if that is false too, SecurityProtocol is left as it was.
            if ((Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_TLS1.1"])) && (Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_TLS1.2"])))
            {
                // ServicePointManager.SecurityProtocol is static, so this choice applies to every
                // connection the process makes, not only these proxies.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            }
            else if ((Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_TLS1.1"])) && (!Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_TLS1.2"])))
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11;
            }
            else if ((!Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_TLS1.1"])) && (Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_TLS1.2"])))
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            }
            else if (Convert.ToBoolean(ConfigurationManager.AppSettings["COLLECT_SSL"]))
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls;
            }

            // Outgoing builder first; if it fails the incoming builder is never created and the
            // method returns false.
            if(SetupOutgoingRequestBuilder() == false)
            {
                return false;
            }
            if (SetupIncomingResponseBuilder() == false)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Creates the request parser; on failure the exception is traced and false returned,
        /// leaving _outgoingRequestBuilder null.
        /// </summary>
        private bool SetupOutgoingRequestBuilder()
        {
            bool success = true;
            try
            {
                _outgoingRequestBuilder = new CollectOutgoingRequestBuilder(_eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SetupOutgoingRequestBuilder - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Creates the response builder and wires four of its correlation-ID events to handlers
        /// that queue follow-up correlated requests; a failure is traced and returns false.
        /// </summary>
        private bool SetupIncomingResponseBuilder()
        {
            bool success = true;
            try
            {
                _incomingResponseBuilder = new CollectIncomingResponseBuilder(_eventBoard);

                // Each subscription routes an ID reported by the builder back into _inboundQueue
                // through DoCorrelatedMessageRequest.
                _incomingResponseBuilder.NCICResponseCorrelIDAvailable += new NCICResponseCorrelIDAvailableEventHandler(OnNCICResponseCorrelIDAvailable);
                _incomingResponseBuilder.NLETSResponseCorrelIDAvailable += new NLETSResponseCorrelIDAvailableEventHandler(OnNLETSResponseCorrelIDAvailable);
                _incomingResponseBuilder.PRAWNResponseCorrelIDAvailable += new PRAWNResponseCorrelIDAvailableEventHandler(OnPRAWNResponseCorrelIDAvailable);
                _incomingResponseBuilder.WeaponsResponseCorrelIDAvailable += new WeaponsResponseCorrelIDAvailableEventHandler(OnWeaponsResponseCorrelIDAvailable);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SetupIncomingResponseBuilder - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Entry point for board events: dispatches on the runtime type of the event arguments and
        /// ignores any type not listed here.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is StateConnectEventArgs)
            {
                OnStateConnect(sender, (StateConnectEventArgs)e);
            }
            else if (e is StateDisconnectEventArgs)
            {
                OnStateDisconnect(sender, (StateDisconnectEventArgs)e);
            }
            else if (e is SendStateQueryRequestEventArgs)
            {
                OnStateQueryRequest(sender, (SendStateQueryRequestEventArgs)e);
            }
        }


        /// <summary>
        /// Stores the trace switch sent on the board.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Board-driven wrappers that forward to the StateInterface overrides Connect and
        /// Disconnect.
        /// </summary>
        protected void OnStateConnect(object sender, StateConnectEventArgs e)
        {
            Connect();
        }

        protected void OnStateDisconnect(object sender, StateDisconnectEventArgs e)
        {
            Disconnect();
        }
        /// <summary>
        /// Passes every field of the board request through unchanged; an empty CorrelationID makes
        /// the builder draw a new one from ReturnCorrelationID.
        /// </summary>
        protected void OnStateQueryRequest(object sender, SendStateQueryRequestEventArgs e)
        {
            PutRequestOnQueue(e.StateRequest, e.CorrelationID, e.ClientORI, e.ClientNmemonic, e.AgencyID, e.OfficerName);
        }


        #endregion

        #region INTERFACE_METHODS

        /// <summary>
        /// Overrides of StateInterface; the connection work itself is in DoConnect and
        /// DoDisconnect.
        /// </summary>
        public override void Connect()
        {
            DoConnect();
        }

        public override void Disconnect()
        {
            DoDisconnect();
        }

        /// <summary>
        /// Counts calls and returns true once the accumulated call time reaches twice DelayTime
        /// seconds, then restarts the count. For example, offsetInterval 0 becomes 1000, which is 1
        /// second per call; with DelayTime "15" the threshold is 30, so calls 1 to 29 return false
        /// and call 30 returns true and resets the counter. An empty DelayTime, or "0", uses 30; a
        /// non-numeric DelayTime throws before the counter moves, is traced, and gives false.
        /// </summary>
        public override bool DelayOffset(int offsetInterval)
        {
            bool delayTimeReached = false;

            int offsetIntervalAsSeconds = 0;
            int maxRevvsForOffSetInterval = 0;

            try
            {
                // Zero is treated as one second.
                if (offsetInterval == 0)
                {
                    offsetInterval = 1000;
                }
               
                // Integer division: 2500 ms gives 2 seconds per call.
                offsetIntervalAsSeconds = offsetInterval / 1000;
  
                if (!string.IsNullOrEmpty(DelayTime))
                {
                    // Twice DelayTime: "10" gives a threshold of 20.
                    maxRevvsForOffSetInterval = (Convert.ToInt32(DelayTime) * 2);
                    if (maxRevvsForOffSetInterval == 0)
                    {
                        maxRevvsForOffSetInterval = 30;
                    }
                   
                    // The counter is static, so calls from any instance advance the same count.
                    _delayCounter++;

                    // With 2-second calls and a threshold of 20, the tenth call gives 10 * 2 = 20,
                    // returns true and resets the counter.
                    if ((_delayCounter * offsetIntervalAsSeconds) >= maxRevvsForOffSetInterval)
                    {
                        delayTimeReached = true;
                        _delayCounter = 0;
                    }

                }
                else
                {
                    // No DelayTime configured: the same counting against a fixed threshold of 30.
                    maxRevvsForOffSetInterval = 30;
                    _delayCounter++;

                    if ((_delayCounter * offsetIntervalAsSeconds) >= maxRevvsForOffSetInterval)
                    {
                        delayTimeReached = true;
                        _delayCounter = 0;
                    }
                }
            }
            catch(Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DelayOffset - Exception", ex.ToString(), TraceLevel.Error));
            }

            return delayTimeReached;
        }

        /// <summary>
        /// Hands out the current NextCorrelationID and advances the stored value by one, raising
        /// NextCorrelationIDChanged with the new value. For "41" it returns "41", stores "42" and
        /// raises the event with "42". A null value converts to 0, so null is returned and "1"
        /// stored; a non-numeric value throws during conversion, is traced, and is returned
        /// unchanged without advancing.
        /// </summary>
        public override string ReturnCorrelationID()
        {
            string theReturn = string.Empty;
            try
            {
                theReturn = NextCorrelationID;

                int intReturn = Convert.ToInt32(theReturn);

                if ((intReturn + 1) > Int32.MaxValue)
                {
                    if ((intReturn + 1) > Int32.MaxValue)
                    {
                        theReturn = "1";
                    }
                }

                // The store and the event both happen before return, so a listener sees the next
                // value before the caller receives the current one.
                int nextValue = intReturn + 1;
                NextCorrelationID = Convert.ToString(nextValue);

                if (NextCorrelationIDChanged != null)
                {
                    var myArgs = new NextCorrelationIDChangedEventArgs();
                    myArgs.CorrelationID = Convert.ToString(nextValue);
                    NextCorrelationIDChanged(myArgs);
                }

            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "ReturnCorrelationID - Exception", e.ToString(), TraceLevel.Error));
            }
            return theReturn;
        }

        /// <summary>
        /// Builds the typed request and enqueues it on the calling thread; the network call happens
        /// later on the consumer thread in ThreadProc.
        /// </summary>
        public override void PutRequestOnQueue(MSGStateRequestString msgStateRequestString, String correlationID, String clientORI, string clientMnemonic, string agencyID, string[] officerName)
        {
            BuildCOLLECTV2QueryRequest(msgStateRequestString, correlationID, clientORI, clientMnemonic, agencyID, officerName);
        }

        /// <summary>
        /// Reports the flag DoConnect and DoDisconnect maintain; a caller can also overwrite it
        /// directly through the setter.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                return isConnected;
            }
            set
            {
                isConnected = value;
            }

        }

        /// <summary>
        /// Defaults to "CT" from the field initializer.
        /// </summary>
        public override string StateID
        {
            get
            {
                return stateID;
            }
            set
            {
                stateID = value;
            }
        }
        #endregion

        #region PRIVATE_METHODS

		/// <summary>
		/// Announces the connected state, then, when all five URL and credential properties are
		/// non-empty, reports progress, traces the endpoint and version, creates the five proxies
		/// with the shared credentials, and announces connected again. If any of the five is empty,
		/// nothing further happens after the first announcement. An exception anywhere ends with
		/// isConnected false and a StateDisconnectedEventArgs posted.
		/// </summary>
		private void DoConnect()
        {
            try
            {
                isConnected = true;
                _eventBoard.PostEvent(null, new StateConnectedEventArgs());

                // CriminalHistoryQueryServiceURL and StatePolicePersonLookupServiceURL are not
                // part of this check; they come from app settings and are passed to their proxies
                // as they are.
                if ((!string.IsNullOrEmpty(PersonVehicleBoatQueryServiceURL)) && (!string.IsNullOrEmpty(CorrelatedMessageServiceURL)) && (!string.IsNullOrEmpty(CaseFileQueryServiceURL)) && (!string.IsNullOrEmpty(NetworkCredentialName)) && (!string.IsNullOrEmpty(NetworkCredentialPassword)))
                {
                    if (TransactionDetailChanged != null)
                    {

                        TransactionDetailChangedEventArgs myArgs = new TransactionDetailChangedEventArgs();
                        myArgs.TransactionDetail = string.Format("Connecting to the State Web Services");
                        TransactionDetailChanged(myArgs);
                    }

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DoConnect", "Connecting to the State Web Services", TraceLevel.Info));
                    // The COLLECT_Version app setting is only traced here; no request reads it.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "COLLECT_Version", ConfigurationManager.AppSettings["COLLECT_Version"], TraceLevel.Info));

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "PersonVehicleBoatQueryServiceURL", PersonVehicleBoatQueryServiceURL, TraceLevel.Info));
					
					///Person vehicle Boat Proxy
                    _NETPersonVehicleBoayQueryProxy = new NETPersonVehicleBoayQueryProxy(PersonVehicleBoatQueryServiceURL, _eventBoard);
                    // All five proxies get the same NetworkCredentialName and
                    // NetworkCredentialPassword.
                    _NETPersonVehicleBoayQueryProxy.SetPersonVehicleBoatCredentials(NetworkCredentialName, NetworkCredentialPassword);
                    
                    ///Correlated Message Proxy
                    _NETCorrelatedMessageProxy = new NETCorrelatedMessageProxy(CorrelatedMessageServiceURL);
                    _NETCorrelatedMessageProxy.SetCorrelatedMessageCredentials(NetworkCredentialName, NetworkCredentialPassword);
                    
                    ///Case File Proxy
                    _NETCaseFileProxy = new NETCaseFileProxy(CaseFileQueryServiceURL);
                    _NETCaseFileProxy.SetCaseFileCredentials(NetworkCredentialName, NetworkCredentialPassword);

                    ///Criminal History Proxy
                    _NETCriminalHistoryQueryProxy = new NETCriminalHistoryQueryProxy(CriminalHistoryQueryServiceURL, _eventBoard);
                    _NETCriminalHistoryQueryProxy.SetCriminalHistoryCredentials(NetworkCredentialName, NetworkCredentialPassword);

					///State Police Person Lookup Proxy
                    _NETStatePolicePersonLookupQueryProxy = new NETStatePolicePersonLookupQueryProxy(StatePolicePersonLookupServiceURL, _eventBoard);
                    _NETStatePolicePersonLookupQueryProxy.SetStatePolicePersonLookupCredentials(NetworkCredentialName, NetworkCredentialPassword);

                    // Raised a second time once every proxy exists, so listeners of
                    // StateConnectedEventArgs receive two notices for a successful connect.
                    isConnected = true;
                    _eventBoard.PostEvent(null, new StateConnectedEventArgs());

                    if (TransactionDetailChanged != null)
                    {

                        TransactionDetailChangedEventArgs myArgs = new TransactionDetailChangedEventArgs();
                        myArgs.TransactionDetail = string.Format("Connected to State Web Services");
                        TransactionDetailChanged(myArgs);
                    }

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DoConnect", "Connected to State Web Services", TraceLevel.Info));
                }
            }
            catch (Exception ex)
            {
                // The catch ends with the flag false and a disconnected event wherever
                // construction stopped; proxies already created stay in their fields until
                // DoDisconnect.
                isConnected = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DoConnect - Exception", ex.ToString(), TraceLevel.Error));
                isConnected = false;
                _eventBoard.PostEvent(null, new StateDisconnectedEventArgs());
            }
        }

        /// <summary>
        /// Reports progress, aborts and clears each proxy that exists, then sets the flag false and
        /// posts StateDisconnectedEventArgs. Each field is null-checked, so calling this before
        /// Connect or twice in a row only repeats the events. If an Abort throws, the remaining
        /// proxies are left in their fields, the flag is set to true, the error is traced and no
        /// disconnected event is posted.
        /// </summary>
        private void DoDisconnect()
        {
            try
            {

                if (TransactionDetailChanged != null)
                {

                    TransactionDetailChangedEventArgs myArgs = new TransactionDetailChangedEventArgs();
                    myArgs.TransactionDetail = string.Format("Disconnecting from the State Web Services");
                    TransactionDetailChanged(myArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DoDisconnect", "Disconnecting from the State Web Services", TraceLevel.Info));

                if (_NETPersonVehicleBoayQueryProxy != null)
                {
                    // The field is cleared after Abort so a later DoConnect creates a new proxy
                    // and a repeated DoDisconnect skips this one.
                    _NETPersonVehicleBoayQueryProxy.Abort();
                    _NETPersonVehicleBoayQueryProxy = null;
                }
                if (_NETCorrelatedMessageProxy != null)
                {
                    _NETCorrelatedMessageProxy.Abort();
                    _NETCorrelatedMessageProxy = null;
                }
                if (_NETCaseFileProxy != null)
                {
                    _NETCaseFileProxy.Abort();
                    _NETCaseFileProxy = null;
                }

                if (_NETCriminalHistoryQueryProxy != null)
                {
                    _NETCriminalHistoryQueryProxy.Abort();
                    _NETCriminalHistoryQueryProxy = null;
                }

                if (_NETStatePolicePersonLookupQueryProxy != null)
                {
                    _NETStatePolicePersonLookupQueryProxy.Abort();
                    _NETStatePolicePersonLookupQueryProxy = null;
                }

                // Set only after every proxy field has been cleared.
                isConnected = false;
                _eventBoard.PostEvent(null, new StateDisconnectedEventArgs());
                if (TransactionDetailChanged != null)
                {

                    TransactionDetailChangedEventArgs myArgs = new TransactionDetailChangedEventArgs();
                    myArgs.TransactionDetail = string.Format("Disconnected from the State Web Services");
                    TransactionDetailChanged(myArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DoDisconnect", "Disconnected from the State Web Services", TraceLevel.Info));

            }
            catch (Exception ex)
            {
                isConnected = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "DoDisconnect - Exception", ex.ToString(), TraceLevel.Error));
            }

        }

        /// <summary>
        /// Turns one request string into one or two queued messages. The trimmed, upper-cased
        /// srMsgKey picks the service, the outgoing builder parses the variable portion into a
        /// typed request, and this method adds the service header and search options, traces the
        /// XML and enqueues a QueuedMessage carrying the correlation ID and clientORI as device ID.
        /// Only IQ can queue two messages. Any exception is traced and nothing more is queued,
        /// though a message already enqueued stays queued.
        /// </summary>
        private void BuildCOLLECTV2QueryRequest(MSGStateRequestString msgStateRequestString, String correlationID, String clientORI, String clientMnemonic, string agencyID, string[] officerName)
        {
            PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryRequestType thePersonVehicleBoatQueryRequestType = null;
            CriminalHistoryQueryProxy.NameInquiryRequestType theNameInquiryRequestType = null;
            CriminalHistoryQueryProxy.SIDInquiryRequestType theSIDInquiryRequestType = null;
            CriminalHistoryQueryProxy.FreeFormInquiryRequestType theFreeFormInquiryRequestType = null;
            StatePolicePersonLookupQueryProxy.PersonLookupRequestType thePersonLookupRequestType = null;

            string myXML = string.Empty;
            string myPersonLookupXML = string.Empty;

            try
            {
                // Null input queues nothing and posts no trace.
                if (msgStateRequestString != null)
                {
                    QueuedMessage myQueuedMessage = new QueuedMessage();

                    string theCorrelationID = string.Empty;

                    // An empty or null ID draws a new one, which advances NextCorrelationID; a
                    // supplied ID is used unchanged, and every message built from this request
                    // shares the same ID.
                    if (string.IsNullOrEmpty(correlationID))
                    {
                        theCorrelationID = ReturnCorrelationID();
                    }
                    else
                    {
                        theCorrelationID = correlationID;
                    }

                    // These traces are posted before parsing, so a request that later fails still
                    // leaves its key, type, ORI and variable portion in the trace.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - _personVehicleBoatCorrelationID", theCorrelationID, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - msgStateRequestString.srMsgKey", msgStateRequestString.srMsgKey, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - msgStateRequestString.srMsgType", msgStateRequestString.srMsgType, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - clientORI", clientORI, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - msgStateRequestString.VarPortion.Trim()", msgStateRequestString.VarPortion, TraceLevel.Info));

                    // Upper-casing applies only to this outer switch; the nested switch in the
                    // default branch uses the trimmed key as given, so a lower-case key such as
                    // "rq" reaches the default branch but matches none of its inner cases and
                    // keeps the newly created SearchOptionsType.
                    var messageKey = msgStateRequestString.srMsgKey.Trim().ToUpper();
                    switch(messageKey)
                    {
                        // Name inquiry with a state-code split: "CT" is taken out of the name
                        // inquiry and handled by a person lookup instead, and the name inquiry is
                        // queued only if other codes remain. StateCode ["CT","NY"] queues a person
                        // lookup and a name inquiry for ["NY"]; ["CT"] queues only the lookup;
                        // ["NY"] queues only the name inquiry. A null StateCode makes Array.Exists
                        // throw ArgumentNullException, so nothing is queued.
                        case "IQ":
                            {
                                theNameInquiryRequestType = _outgoingRequestBuilder.ParseOutgoingNameRequestQuery(msgStateRequestString.srMsgKey.Trim(), msgStateRequestString.srMsgType.Trim(), msgStateRequestString.srZALVEROMsgType.Trim(), msgStateRequestString.VarPortion.Trim(), clientORI.Trim(), officerName);

                                if (Array.Exists(theNameInquiryRequestType.StateCode, sc => sc == "CT"))
                                {
                                    //Remove CT from State code for Name Requests
                                    theNameInquiryRequestType.StateCode = theNameInquiryRequestType.StateCode.Where(sc => sc != "CT").ToArray();

                                    //SinP Person Lookup with CT State code
                                    thePersonLookupRequestType = _outgoingRequestBuilder.ParseOutgoingStatePolicePersonLookupRequestQuery(msgStateRequestString.srMsgKey.Trim(), msgStateRequestString.srMsgType.Trim(), msgStateRequestString.srZALVEROMsgType.Trim(), msgStateRequestString.VarPortion.Trim(), clientORI.Trim(), officerName);
                                    // The lookup is parsed again from the same request string and
                                    // gets its own header type from GetPersonLookupServiceHeader.
                                    thePersonLookupRequestType.ServiceHeader = GetPersonLookupServiceHeader();
                                    myQueuedMessage.DmvDetailsType = DmvDetailsType.None;

                                    // Serialized only for the trace; the queue carries the typed
                                    // object, not this XML.
                                    myPersonLookupXML = this.SerializeObjectToXML<StatePolicePersonLookupQueryProxy.PersonLookupRequestType>(thePersonLookupRequestType);
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - Request to State", myPersonLookupXML, TraceLevel.Info));

                                    myQueuedMessage.MessageType = MessageType.PersonLookupRequestType;
                                    myQueuedMessage.MessageID = theCorrelationID;
                                    myQueuedMessage.DeviceID = clientORI;
                                    myQueuedMessage.PersonLookupRequestType = thePersonLookupRequestType;
                                    // Once enqueued, myQueuedMessage may already be in the
                                    // consumer thread's hands, which is why the name inquiry below
                                    // gets a new QueuedMessage instead of reusing this one.
                                    _inboundQueue.Enqueue(myQueuedMessage);
                                }

                                // After "CT" has been filtered out, an empty array skips the name
                                // inquiry entirely.
                                if (theNameInquiryRequestType.StateCode.Count() >= 1)
                                {
                                    myQueuedMessage = new QueuedMessage();
                                    theNameInquiryRequestType.ServiceHeader = GetCriminalHistoryServiceHeader();
                                    // Score is cleared on every name inquiry, whatever the parser
                                    // set.
                                    theNameInquiryRequestType.Score = string.Empty;
                                    myQueuedMessage.DmvDetailsType = DmvDetailsType.None;

                                    myXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.NameInquiryRequestType>(theNameInquiryRequestType);

                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - Request to State", myXML, TraceLevel.Info));
                                    myQueuedMessage.MessageType = MessageType.NameInquiryRequestType;
                                    myQueuedMessage.MessageID = theCorrelationID;
                                    myQueuedMessage.DeviceID = clientORI;
                                    myQueuedMessage.NameInquiryRequestType = theNameInquiryRequestType;
                                    _inboundQueue.Enqueue(myQueuedMessage);
                                }

                                 break;
                            }
                        // FQ builds a SID inquiry and AQ a free-form inquiry; both go to the
                        // criminal-history service with no state-code split and no DMV detail
                        // type.
                        case "FQ":
                            {
                                theSIDInquiryRequestType = _outgoingRequestBuilder.ParseOutgoingSIDRequestQuery(msgStateRequestString.srMsgKey.Trim(), msgStateRequestString.srMsgType.Trim(), msgStateRequestString.srZALVEROMsgType.Trim(), msgStateRequestString.VarPortion.Trim(), clientORI.Trim(), officerName);
                                theSIDInquiryRequestType.ServiceHeader = GetCriminalHistoryServiceHeader();
                                myQueuedMessage.DmvDetailsType = DmvDetailsType.None;

                                myXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.SIDInquiryRequestType>(theSIDInquiryRequestType);
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - Request to State", myXML, TraceLevel.Info));
                                myQueuedMessage.MessageType = MessageType.SIDInquiryRequestType;
                                myQueuedMessage.MessageID = theCorrelationID;
                                myQueuedMessage.DeviceID = clientORI;
                                myQueuedMessage.SIDInquiryRequestType = theSIDInquiryRequestType;
                                _inboundQueue.Enqueue(myQueuedMessage);
                                break;
                            }
                        case "AQ":
                            {
                                theFreeFormInquiryRequestType = _outgoingRequestBuilder.ParseOutgoingFreeFormRequestQuery(msgStateRequestString.srMsgKey.Trim(), msgStateRequestString.srMsgType.Trim(), msgStateRequestString.srZALVEROMsgType.Trim(), msgStateRequestString.VarPortion.Trim(), clientORI.Trim(), officerName);
                                theFreeFormInquiryRequestType.ServiceHeader = GetCriminalHistoryServiceHeader();
                                myQueuedMessage.DmvDetailsType = DmvDetailsType.None;

                                myXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.FreeFormInquiryRequestType>(theFreeFormInquiryRequestType);
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - Request to State", myXML, TraceLevel.Info));
                                myQueuedMessage.MessageType = MessageType.FreeFormInquiryRequestType;
                                myQueuedMessage.MessageID = theCorrelationID;
                                myQueuedMessage.DeviceID = clientORI;
                                myQueuedMessage.FreeFormInquiryRequestType = theFreeFormInquiryRequestType;
                                _inboundQueue.Enqueue(myQueuedMessage);
                                break;
                            }
                        // Every other key goes to the person-vehicle-boat service.
                        // ParseOutgoingQuery takes no officer names, and SearchOptions starts as a
                        // new object that the nested switch fills in per key; a key with no inner
                        // case is sent with that object as created.
                        default:
                            {

                                thePersonVehicleBoatQueryRequestType = _outgoingRequestBuilder.ParseOutgoingQuery(msgStateRequestString.srMsgKey.Trim(), msgStateRequestString.srMsgType.Trim(), msgStateRequestString.srZALVEROMsgType.Trim(), msgStateRequestString.VarPortion.Trim(), clientORI.Trim());
                                thePersonVehicleBoatQueryRequestType.ServiceHeader = GetPerVehBoatServiceHeader();
                                thePersonVehicleBoatQueryRequestType.SearchOptions = new PersonVehicleBoatQueryProxy.SearchOptionsType();

                                // Pattern for RQ, RNQ, DQ, KQ, DNQ and BQ: when the relevant state
                                // code is not "CT", COLLECT, NCIC and NLETS are searched and DMV
                                // is not; when it is "CT", COLLECT, DMV and NCIC are searched and
                                // NLETS is not. PRAWN is added for the name-based searches (RNQ,
                                // DNQ, and DQ or KQ with NAM), DEP, Interpol and Weapons stay off,
                                // and RelatedSearchHitIndicator is not set in these branches.
                                switch (msgStateRequestString.srMsgKey.Trim())
                                {
                                    // Vehicle registration query: the plate state comes from
                                    // VehicleSearchParms.RegistrationRecord, and a missing record
                                    // throws and is traced by the outer catch. The reply is later
                                    // formatted as registration details.
                                    case "RQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvRegistrationDetails;
                                            if (thePersonVehicleBoatQueryRequestType.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode != "CT")
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            else
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            break;
                                        }
                                    // Uses PersonSearchParms.StateCode but still asks for
                                    // registration details in the reply.
                                    case "RNQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvRegistrationDetails;
                                            if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            else
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            break;
                                        }
                                    // Driver query where the variable portion decides the branch:
                                    // "OLN" is tested first, so text containing both "OLN" and
                                    // "NAM" takes the OLN branch with PRAWN off, and text with
                                    // neither leaves SearchOptions as created.
                                    case "DQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvDriverDetails;
                                            if (msgStateRequestString.VarPortion.Trim().Contains("OLN"))
                                            {
                                                if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                                else
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                            }
                                            else if (msgStateRequestString.VarPortion.Trim().Contains("NAM"))
                                            {
                                                if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                                else
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                            }

                                            break;
                                        }
                                    // Same rules as DQ, including the OLN-first test and the
                                    // fallthrough when neither marker is present.
                                    case "KQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvDriverDetails;
                                            if (msgStateRequestString.VarPortion.Trim().Contains("OLN"))
                                            {
                                                if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                                else
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }


                                            }
                                            else if (msgStateRequestString.VarPortion.Trim().Contains("NAM"))
                                            {
                                                if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                                else
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                            }

                                            break;
                                        }
                                    // Name-based driver query: PRAWN is on whichever state code is
                                    // given.
                                    case "DNQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvDriverDetails;
                                            if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            else
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            break;
                                        }
                                    // Boat query: the state comes from
                                    // BoatSearchParms.RegistrationRecord rather than the vehicle
                                    // parameters.
                                    case "BQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvRegistrationDetails;
                                            if (thePersonVehicleBoatQueryRequestType.BoatSearchParms.RegistrationRecord.RegistrationPlateStateCode != "CT")
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            else
                                            {
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                            }
                                            break;
                                        }
                                    // Chooses vehicle or person handling by which search
                                    // parameters the parser filled, vehicle first; when neither is
                                    // set, DmvDetailsType keeps its QueuedMessage default. The
                                    // indicators set in these branches are replaced by the
                                    // assignment after them, so only the DmvDetailsType choice
                                    // carries into the queued message.
                                    case "SQ":
                                        {
                                            if (thePersonVehicleBoatQueryRequestType.VehicleSearchParms != null)
                                            {
                                                myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvRegistrationDetails;
                                                if (thePersonVehicleBoatQueryRequestType.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode != "CT")
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                                else
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                            }
                                            else if (thePersonVehicleBoatQueryRequestType.PersonSearchParms != null)
                                            {
                                                myQueuedMessage.DmvDetailsType = DmvDetailsType.DmvDriverDetails;
                                                if (thePersonVehicleBoatQueryRequestType.PersonSearchParms.StateCode != "CT")
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                                else
                                                {
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchCOLLECTIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDEPIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchDMVIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchInterpolIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNCICIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchNLETSIndicator = false;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchPRAWNIndicator = true;
                                                    thePersonVehicleBoatQueryRequestType.SearchOptions.SearchWeaponsIndicator = false;
                                                }
                                            }

                                            // Replaces every indicator above with the set
                                            // GetPerVehBoatSearchOptions returns for "SQ", which
                                            // falls to its default branch and reads each indicator
                                            // from app settings.
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("SQ", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    // QV, QW, QA, QB, QG and QS all get the NCIC-only options with
                                    // related-hit searching, and MQ gets the NLETS-only set; none
                                    // of these asks for DMV details.
                                    case "QV":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("QV", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    case "QW":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("QW", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    case "QA":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("QA", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    case "QB":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("QB", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    case "QG":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("QG", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    case "QS":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("QS", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                    case "MQ":
                                        {
                                            myQueuedMessage.DmvDetailsType = DmvDetailsType.None;
                                            thePersonVehicleBoatQueryRequestType.SearchOptions = GetPerVehBoatSearchOptions("MQ", true, true, false, false, false, false, false, true);
                                            break;
                                        }
                                }

                                // Built for the trace only; the queued message carries the typed
                                // object.
                                myXML = this.SerializeObjectToXML<PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryRequestType>(thePersonVehicleBoatQueryRequestType);
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - Request to State", myXML, TraceLevel.Info));
                                myQueuedMessage.MessageType = MessageType.PersonVehicleBoatRequest;
                                myQueuedMessage.MessageID = theCorrelationID;
                                myQueuedMessage.DeviceID = clientORI;
                                myQueuedMessage.PersonVehicleBoatQueryRequestType = thePersonVehicleBoatQueryRequestType;
                                _inboundQueue.Enqueue(myQueuedMessage);
                            
                                break;
                            }
                      

                    }



                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "BuildCOLLECTV2QueryRequest - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                // Clearing these locals does not affect the objects already queued, which each
                // QueuedMessage still references; this block also runs after the return in the
                // catch.
                if (theSIDInquiryRequestType != null)
                {
                    theSIDInquiryRequestType = null;
                }
                if (theFreeFormInquiryRequestType != null)
                {
                    theFreeFormInquiryRequestType = null;
                }

                if (thePersonLookupRequestType != null)
                {
                    thePersonLookupRequestType = null;
                }

                if (theNameInquiryRequestType != null)
                {
                    theNameInquiryRequestType = null;
                }
                if (thePersonVehicleBoatQueryRequestType != null)
                {
                    thePersonVehicleBoatQueryRequestType = null;
                }

            }
        }

        /// <summary>
        /// Runs the proxy call on a task and blocks the consumer thread until it ends. A non-null
        /// response is traced as XML, turned into text by GetStateResponse with the DMV detail type
        /// chosen at build time, and posted as a "CTWEB" reply keyed by the builder's
        /// PersonVehicleBoatMsgKey. A null response posts nothing. Any exception becomes an "ERR"
        /// reply carrying the exception text, so the requester still gets an answer under its
        /// correlation ID.
        /// </summary>
        private void SendPersonVehicleBoayQuery(PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryRequestType personVehicleBoatQueryRequestType, String correlationID, String deviceID, DmvDetailsType dmvDetailsType)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryResponseType thePersonVehicleBoatQueryResponseType= null;
            _testResponseCorrelationID = correlationID;
            try
            {
                // StartNew followed by Wait runs the call on a thread-pool thread while this
                // thread waits, which keeps calls serialized in queue order.
                var task = Task.Factory.StartNew(() =>
                {
                    thePersonVehicleBoatQueryResponseType = _NETPersonVehicleBoayQueryProxy.PersonVehicleBoatQueryOperation(personVehicleBoatQueryRequestType);
                    if (thePersonVehicleBoatQueryResponseType != null)
                    {
                        string myXML = this.SerializeObjectToXML<PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryResponseType>(thePersonVehicleBoatQueryResponseType);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - Response from State", myXML, TraceLevel.Info));

                        string theStateResponse = string.Empty;


                        // The builder receives the correlation and device IDs along with the
                        // response and the DMV detail type chosen when the request was built.
                        theStateResponse = _incomingResponseBuilder.GetStateResponse(thePersonVehicleBoatQueryResponseType, correlationID, deviceID, dmvDetailsType);

                        stateReply.srMsgType = "CTWEB";
                        stateReply.srMsgKey = _incomingResponseBuilder.PersonVehicleBoatMsgKey;
                        stateReply.VarPortion = theStateResponse;
                        stateReply.srCorrelationID = correlationID;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                        // This is the reply the requester sees; it is posted from the task thread
                        // before Wait returns.
                        _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
                    }
                    return;
                });
                // Wait rethrows a task failure wrapped in AggregateException, which is why the
                // catch prefers InnerException: for a proxy fault the reply carries the inner
                // exception's full ToString text rather than the aggregate's generic message.
                task.Wait();
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                // An exception with no inner exception contributes only its Message.
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonVehicleBoayQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// Fetches a follow-up message for a correlation ID. The service is asked up to six times
        /// in a row, with no pause, while the formatted reply contains the retry tip text; the last
        /// reply is used as it is. The reply is labelled by the agency type from the queued
        /// message, and NLETS replies may be relabelled from their own header line. Failures become
        /// an "ERR" reply as in the other Send methods.
        /// </summary>
        private void SendCorrelatedMessageQuery(CorrelatedMessageQueryProxy.CorrelatedMessageRequestType correlatedMessageRequestType, string correlatedQueryResponseType, String correlationID, String deviceID)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            string responseString = string.Empty;

            try
            {
                var task = Task.Factory.StartNew(() =>
                {
                    string myXML = this.SerializeObjectToXML<CorrelatedMessageQueryProxy.CorrelatedMessageRequestType>(correlatedMessageRequestType);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - Request to State", myXML, TraceLevel.Info));
   
                    // Example: replies 1 and 2 contain the tip and reply 3 does not, so three
                    // calls are made and reply 3 is sent; six tipped replies in a row send the
                    // sixth.
                    for (int tryCounter = 0; tryCounter < 6; tryCounter++)
                    {

                        responseString = TryCorrelatedResponse(correlatedMessageRequestType, correlatedQueryResponseType);

                        // An empty string from TryCorrelatedResponse, returned when the proxy
                        // gives null, contains no tip text and also ends the loop.
                        if (!responseString.Contains("Error fix tip:Please Try Again"))
                        {
                            break;
                        }
                    }

                    // Only COLLECT, PRAWN, NCIC and NLETS are matched; for any other type, such as
                    // the WEAPONS value queued by OnWeaponsResponseCorrelIDAvailable, srMsgType
                    // and srMsgKey keep whatever MSGStateReplyString starts with.
                    switch (correlatedQueryResponseType)
                    {
                        case "COLLECT":
                            stateReply.srMsgType = "CTWEB";
                            stateReply.srMsgKey = "COLLECT";
                            break;
                        case "PRAWN":
                            stateReply.srMsgType = "CTWEB";
                            stateReply.srMsgKey = "PRAWN";
                            break;
                        case "NCIC":
                            stateReply.srMsgType = "CTWEB";
                            stateReply.srMsgKey = "NCIC";
                            break;
                        case "NLETS":
                            stateReply.srMsgType = "CTWEB";
                            stateReply.srMsgKey = "NLETS";

                            try
                            {
                                // NLETS header parsing: the second line of the reply, split on
                                // '.', must give exactly two parts. For a second line "ABC.123"
                                // the key becomes "ABC", srOrigDBID "123" and the type "NLETS";
                                // with no dot or with more than one, the labels stay "CTWEB" and
                                // "NLETS".
                                if (responseString.Contains("RECEIVED FROM NLETS"))
                                {
                                    // Splitting on '\n' alone keeps any '\r' at the end of the
                                    // second line, so it ends up on the last part.
                                    string[] nletResponseSplit = responseString.Split('\n');
                                    if (nletResponseSplit.Length >= 2)
                                    {
                                        if (nletResponseSplit[1].Contains("."))
                                        {
                                            string[] nletsMsgMetaData = nletResponseSplit[1].Split('.');

                                            if (nletsMsgMetaData.Length == 2)
                                            {
                                                stateReply.srMsgKey = nletsMsgMetaData[0];
                                                stateReply.srOrigDBID = nletsMsgMetaData[1];
                                                stateReply.srMsgType = "NLETS";
                                            }

                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any error in parsing falls back to the plain "NLETS" key;
                                // srMsgType keeps whatever value it had at that point.
                                stateReply.srMsgKey = "NLETS";
                            }
                            break;
                    }

                    // Posted even when every attempt returned empty text.
                    stateReply.VarPortion = responseString;
                    stateReply.srCorrelationID = correlationID;
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                    _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
                    return;
                });
                task.Wait();
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CollectSessionManager", "SendCorrelatedMessageQuery - Exception", ex.ToString(), TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// Sends a name inquiry to the criminal-history service and posts the text built by
        /// GetNLETSResponse as a "CTWEB" reply keyed "NLETS"; a null response posts nothing and an
        /// exception posts an "ERR" reply. SendSIDInquiryRequestQuery and
        /// SendFreeFormInquiryRequestQuery follow the same steps with their own proxy operations.
        /// </summary>
        private void SendNameInquiryRequestQuery(CriminalHistoryQueryProxy.NameInquiryRequestType nameInquiryRequestType, String correlationID, String deviceID)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            CriminalHistoryQueryProxy.NLETSResponseType theNLETSResponse = null;
            _testResponseCorrelationID = correlationID;

            try
            {
                var task = Task.Factory.StartNew(() =>
                {
                    string myXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.NameInquiryRequestType>(nameInquiryRequestType);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - Request to State", myXML, TraceLevel.Info));
                    // Runs on the task thread; a null _NETCriminalHistoryQueryProxy fails here and
                    // produces the "ERR" reply through the catch.
                    theNLETSResponse = _NETCriminalHistoryQueryProxy.NameQueryOperation(nameInquiryRequestType);
                    if (theNLETSResponse != null)
                    {
                        string myResponseXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.NLETSResponseType>(theNLETSResponse);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - Response from State", myResponseXML, TraceLevel.Info));

                        string theStateResponse = string.Empty;


                        // All three criminal-history senders format through GetNLETSResponse and
                        // label the reply "NLETS", whichever inquiry produced it.
                        theStateResponse = _incomingResponseBuilder.GetNLETSResponse(theNLETSResponse, correlationID, deviceID);

                        stateReply.srMsgType = "CTWEB";
                        stateReply.srMsgKey = "NLETS";
                        stateReply.VarPortion = theStateResponse;
                        stateReply.srCorrelationID = correlationID;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                        _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));


                    }
                    return;
                });
                task.Wait();
			}
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// Same flow as the name inquiry, using SIDQueryOperation for the call.
        /// </summary>
        private void SendSIDInquiryRequestQuery(CriminalHistoryQueryProxy.SIDInquiryRequestType sidInquiryRequestType, String correlationID, String deviceID)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            CriminalHistoryQueryProxy.NLETSResponseType theNLETSResponse = null;
            _testResponseCorrelationID = correlationID;
            try
            {
                var task = Task.Factory.StartNew(() =>
                {
                    string myXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.SIDInquiryRequestType>(sidInquiryRequestType);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendSIDInquiryRequestQuery - Request to State", myXML, TraceLevel.Info));
                    theNLETSResponse = _NETCriminalHistoryQueryProxy.SIDQueryOperation(sidInquiryRequestType);
                    if (theNLETSResponse != null)
                    {
                        string myResponseXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.NLETSResponseType>(theNLETSResponse);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendSIDInquiryRequestQuery - Response from State", myResponseXML, TraceLevel.Info));

                        string theStateResponse = string.Empty;


                        theStateResponse = _incomingResponseBuilder.GetNLETSResponse(theNLETSResponse, correlationID, deviceID);

                        stateReply.srMsgType = "CTWEB";
                        stateReply.srMsgKey = "NLETS";
                        stateReply.VarPortion = theStateResponse;
                        stateReply.srCorrelationID = correlationID;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendSIDInquiryRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                        _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));


                    }
                    return;
                });
                task.Wait();
			}
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendNameInquiryRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// Same flow again, using FreeFormQueryOperation for the call.
        /// </summary>
        private void SendFreeFormInquiryRequestQuery(CriminalHistoryQueryProxy.FreeFormInquiryRequestType freeFormInquiryRequestType, String correlationID, String deviceID)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            CriminalHistoryQueryProxy.NLETSResponseType theNLETSResponse = null;
            _testResponseCorrelationID = correlationID;

            try
            {
                var task = Task.Factory.StartNew(() =>
                {
                    string myXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.FreeFormInquiryRequestType>(freeFormInquiryRequestType);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - Request to State", myXML, TraceLevel.Info));
                    theNLETSResponse = _NETCriminalHistoryQueryProxy.FreeFormQueryOperation(freeFormInquiryRequestType);
                    if (theNLETSResponse != null)
                    {
                        string myResponseXML = this.SerializeObjectToXML<CriminalHistoryQueryProxy.NLETSResponseType>(theNLETSResponse);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - Response from State", myResponseXML, TraceLevel.Info));

                        string theStateResponse = string.Empty;


                        theStateResponse = _incomingResponseBuilder.GetNLETSResponse(theNLETSResponse, correlationID, deviceID);

                        stateReply.srMsgType = "CTWEB";
                        stateReply.srMsgKey = "NLETS";
                        stateReply.VarPortion = theStateResponse;
                        stateReply.srCorrelationID = correlationID;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                        _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));


                    }
                    return;
                });
                task.Wait();
			}
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendFreeFormInquiryRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// Person lookup with follow-up calls: after the first lookup, each returned item triggers
        /// a second call on the same proxy, a rap-sheet lookup for RapHitRecordType items and an
        /// alias lookup for AliasRecordType items, each reusing the original header, operator,
        /// requester and case tracking ID. The formatted texts are joined in item order, each
        /// followed by a blank line, and posted as one "CTWEB" reply keyed "CTSP". An exception in
        /// any follow-up discards the text gathered so far and posts an "ERR" reply instead.
        /// </summary>
        private void SendPersonLookupRequestQuery(StatePolicePersonLookupQueryProxy.PersonLookupRequestType personLookupRequestType, String correlationID, String deviceID)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            StatePolicePersonLookupQueryProxy.PersonLookupResponseType personLookupResponseType = null;
            _testResponseCorrelationID = correlationID;

            try
            {
                var task = Task.Factory.StartNew(() =>
               {
                   string myXML = this.SerializeObjectToXML<StatePolicePersonLookupQueryProxy.PersonLookupRequestType>(personLookupRequestType);
                   _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - Request to State", myXML, TraceLevel.Info));
                   // All follow-up calls run inside this same task, so the whole sequence finishes
                   // before the consumer thread takes the next queued item.
                   personLookupResponseType = _NETStatePolicePersonLookupQueryProxy.PersonLookupOperation(personLookupRequestType);
                   if (personLookupResponseType != null)
                   {
                       var responseMessageText = string.Empty;
                       string myResponseXML = this.SerializeObjectToXML<StatePolicePersonLookupQueryProxy.PersonLookupResponseType>(personLookupResponseType);
                       _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - Response from State", myResponseXML, TraceLevel.Info));

                       // Three cases: items present, items empty (GetEmptyPersonLookupResponse
                       // supplies the text), and items null, where the reply is still posted with
                       // empty text.
                       if (personLookupResponseType.Items != null && personLookupResponseType.Items.Count() > 0)
                       {

                           // Items of any other type are skipped without a follow-up call or any
                           // text.
                           foreach (var criminalHistoryItem in personLookupResponseType.Items)
                           {
                               // Rap Sheet Item
                               if (criminalHistoryItem is StatePolicePersonLookupQueryProxy.RapHitRecordType)
                               {
                                   var rapSheetLookupRequest = new StatePolicePersonLookupQueryProxy.RapSheetLookupRequestType();
                                   rapSheetLookupRequest.RapHitRecord = (StatePolicePersonLookupQueryProxy.RapHitRecordType) criminalHistoryItem;
                                   // The follow-up reuses the header object from the original
                                   // request instead of building a new one.
                                   rapSheetLookupRequest.ServiceHeader = personLookupRequestType.ServiceHeader;
                                   rapSheetLookupRequest.Operator = personLookupRequestType.PersonLookupRecord.Operator;
                                   rapSheetLookupRequest.Requester = personLookupRequestType.PersonLookupRecord.Requester;
                                   rapSheetLookupRequest.CaseTrackingID = personLookupRequestType.PersonLookupRecord.CaseTrackingID;
                                   // A null rap-sheet response adds nothing and the loop moves on
                                   // to the next item.
                                   var rapSheetResponse = _NETStatePolicePersonLookupQueryProxy.RapSheetLookupOperation(rapSheetLookupRequest);

                                   if (rapSheetResponse != null)
                                   {
                                       var rapSheetResponseMessageText = string.Empty;
                                       rapSheetResponseMessageText = _incomingResponseBuilder.GetRapSheetResponse(rapSheetResponse, correlationID, deviceID);

                                       if (!string.IsNullOrEmpty(rapSheetResponseMessageText))
                                       {
                                           // Example: two rap-sheet texts A and B give
                                           // "A\r\n\r\nB\r\n\r\n"; empty texts are not added.
                                           responseMessageText += string.Format("{0}\r\n\r\n", rapSheetResponseMessageText);
                                       }
                                   }
                               }
                               else if (criminalHistoryItem is StatePolicePersonLookupQueryProxy.AliasRecordType)
                               {
                                   var aliasLookupRequest = new StatePolicePersonLookupQueryProxy.AliasRequestType();
                                   aliasLookupRequest.RapHitRecord = (StatePolicePersonLookupQueryProxy.RapHitRecordType) criminalHistoryItem;
                                   aliasLookupRequest.ServiceHeader = personLookupRequestType.ServiceHeader;
                                   aliasLookupRequest.Operator = personLookupRequestType.PersonLookupRecord.Operator;
                                   aliasLookupRequest.Requester = personLookupRequestType.PersonLookupRecord.Requester;
                                   aliasLookupRequest.CaseTrackingID = personLookupRequestType.PersonLookupRecord.CaseTrackingID;
                                   var aliasLookupResponse = _NETStatePolicePersonLookupQueryProxy.AliasLookupOperation(aliasLookupRequest);

                                   if (aliasLookupResponse != null)
                                   {
                                       var aliasLookupResponseMessageText = string.Empty;
                                       aliasLookupResponseMessageText = _incomingResponseBuilder.GetAliasResponse(aliasLookupResponse, correlationID, deviceID);

                                       if (!string.IsNullOrEmpty(aliasLookupResponseMessageText))
                                       {
                                           responseMessageText += string.Format("{0}\r\n\r\n", aliasLookupResponseMessageText);
                                       }
                                   }
                               }
                           }
                       }
                       else if (personLookupResponseType.Items != null && personLookupResponseType.Items.Count() == 0)
                       {
                           var emptyResponseText = string.Empty;
                           // The empty-result text is added with the same trailing blank line as
                           // the item texts.
                           emptyResponseText = _incomingResponseBuilder.GetEmptyPersonLookupResponse(personLookupResponseType, correlationID, deviceID);

                           if (!string.IsNullOrEmpty(emptyResponseText))
                           {
                               responseMessageText += string.Format("{0}\r\n\r\n", emptyResponseText);
                           }
                       }

                       _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - Response from State after GetPersonLookupResponse", responseMessageText, TraceLevel.Info));

                       stateReply.srMsgType = "CTWEB";
                       stateReply.srMsgKey = "CTSP";
                       stateReply.VarPortion = responseMessageText;
                       stateReply.srCorrelationID = correlationID;
                       _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                       _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                       _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                       _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                       _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
                   }
                   return;
               });
                task.Wait();
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Error));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendPersonLookupRequestQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// One correlated-message call: traces the raw response and returns
        /// GetCorrelatedIDResponse's text for the given agency type, or an empty string when the
        /// proxy returns null. Exceptions are not caught here; they escape the retry loop and the
        /// task in SendCorrelatedMessageQuery, which turns them into an "ERR" reply.
        /// </summary>
        private string TryCorrelatedResponse(CorrelatedMessageQueryProxy.CorrelatedMessageRequestType correlatedMessageRequestType, string correlatedQueryResponseType)
        {
            CorrelatedMessageQueryProxy.CorrelatedMessageResponseType theCorrelatedMessageResponseType = null;

            string responseString = string.Empty;

            theCorrelatedMessageResponseType = _NETCorrelatedMessageProxy.CorrelatedMessageOperation(correlatedMessageRequestType);

            if (theCorrelatedMessageResponseType != null)
            {
                string myResponseXML = this.SerializeObjectToXML<CorrelatedMessageQueryProxy.CorrelatedMessageResponseType>(theCorrelatedMessageResponseType);
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCorrelatedMessageQuery - Response from State", myResponseXML, TraceLevel.Info));

                responseString = _incomingResponseBuilder.GetCorrelatedIDResponse(theCorrelatedMessageResponseType, correlatedQueryResponseType);
            }

            return responseString;
        }

        /// <summary>
        /// Case-file request through the same task-and-wait pattern; it does not trace the outgoing
        /// request, and the reply key is read from the builder's CaseFIleMsgKey after
        /// GetCaseFileResponse has run.
        /// </summary>
        private void SendCaseFileQuery(CaseFileQueryProxy.CaseFileQueryRequestType caseFileQueryRequestType, String correlationID, String deviceID)
        {
            MSGStateReplyString stateReply = new MSGStateReplyString();
            CaseFileQueryProxy.CaseFileQueryResponseType theCaseFileQueryResponseType = null;

            try
            {
                var task = Task.Factory.StartNew(() =>
                {

                    theCaseFileQueryResponseType = _NETCaseFileProxy.CaseFileQueryOperation(caseFileQueryRequestType);

                    // A null response posts no reply, as in the other Send methods.
                    if (theCaseFileQueryResponseType != null)
                    {
                        string myXML = this.SerializeObjectToXML<CaseFileQueryProxy.CaseFileQueryResponseType>(theCaseFileQueryResponseType);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - Response from State", myXML, TraceLevel.Info));

                        string theStateResponse = string.Empty;


                        theStateResponse = _incomingResponseBuilder.GetCaseFileResponse(theCaseFileQueryResponseType);

                        stateReply.srMsgType = "CTWEB";
                        stateReply.srMsgKey = _incomingResponseBuilder.CaseFIleMsgKey;
                        stateReply.VarPortion = theStateResponse;
                        stateReply.srCorrelationID = correlationID;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));

                        _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
                    }
                    return;
                });
                task.Wait();
            }
            catch (Exception ex)
            {
                string exMsg = string.Empty;
                if (ex.InnerException != null)
                {
                    exMsg = ex.InnerException.ToString();
                }
                else
                {
                    exMsg = ex.Message.ToString();
                }

                stateReply.VarPortion = exMsg;
                stateReply.srMsgType = "CTWEB";
                stateReply.srMsgKey = "ERR";
                stateReply.srCorrelationID = correlationID;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.srMsgType", stateReply.srMsgType, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.srMsgKey", stateReply.srMsgKey, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.srCorrelationID", stateReply.srCorrelationID, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SendCaseFileQuery - stateReply.VarPortion", stateReply.VarPortion, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CollectSessionManager", "SendCaseFileQuery - Exception", ex.ToString(), TraceLevel.Error));
                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceID, string.Empty, false, stateReply));
            }
        }

        /// <summary>
        /// Each service has its own generated ServiceHeaderType, so the same SourceORI and UserID
        /// pair is copied into a new header per request; a null property gives a null field.
        /// </summary>
        public PersonVehicleBoatQueryProxy.ServiceHeaderType GetPerVehBoatServiceHeader()
        {
            PersonVehicleBoatQueryProxy.ServiceHeaderType theServiceHeader = new PersonVehicleBoatQueryProxy.ServiceHeaderType();
            theServiceHeader.SourceORI = ServiceHeaderSourceORI;
            theServiceHeader.UserID = ServiceHeaderUserID;
            return theServiceHeader;
        }

        /// <summary>
        /// Criminal-history variant, used for IQ, FQ and AQ requests.
        /// </summary>
        public CriminalHistoryQueryProxy.ServiceHeaderType GetCriminalHistoryServiceHeader()
        {
            CriminalHistoryQueryProxy.ServiceHeaderType theServiceHeader = new CriminalHistoryQueryProxy.ServiceHeaderType();
            theServiceHeader.SourceORI = ServiceHeaderSourceORI;
            theServiceHeader.UserID = ServiceHeaderUserID;
            return theServiceHeader;
        }

        /// <summary>
        /// Person-lookup variant, used when an IQ request includes "CT".
        /// </summary>
        public StatePolicePersonLookupQueryProxy.ServiceHeaderType GetPersonLookupServiceHeader()
        {
            StatePolicePersonLookupQueryProxy.ServiceHeaderType theServiceHeader = new StatePolicePersonLookupQueryProxy.ServiceHeaderType();
            theServiceHeader.SourceORI = ServiceHeaderSourceORI;
            theServiceHeader.UserID = ServiceHeaderUserID;
            return theServiceHeader;
        }

        /// <summary>
        /// Returns a new SearchOptionsType chosen by msgKey: QV, QW, QA, QB, QG and QS search NCIC
        /// only, MQ searches NLETS only, and both of these sets turn related-hit searching on. Any
        /// other key, SQ included, takes every indicator from app settings. No branch sets the DEP
        /// indicator.
        /// </summary>
        public PersonVehicleBoatQueryProxy.SearchOptionsType GetPerVehBoatSearchOptions(string msgKey, bool collect, bool dmv, bool interpol, bool ncic, bool nlets, bool prawn, bool weapons, bool hit)
        {
            PersonVehicleBoatQueryProxy.SearchOptionsType theSearchOptions = new PersonVehicleBoatQueryProxy.SearchOptionsType();

            switch (msgKey)
            {
                case "QV":
                case "QW":
                case "QA":
                case "QB":
                case "QG":
                case "QS":
                    {
                        theSearchOptions.SearchCOLLECTIndicator = false;
                        theSearchOptions.SearchDMVIndicator = false;
                        theSearchOptions.SearchInterpolIndicator = false;
                        theSearchOptions.SearchNCICIndicator = true;
                        theSearchOptions.SearchNLETSIndicator = false;
                        theSearchOptions.SearchPRAWNIndicator = false;
                        theSearchOptions.SearchWeaponsIndicator = false;
                        theSearchOptions.RelatedSearchHitIndicator = true;
                        break;
                    }
                case "MQ":
                    {
                        theSearchOptions.SearchCOLLECTIndicator = false;
                        theSearchOptions.SearchDMVIndicator = false;
                        theSearchOptions.SearchInterpolIndicator = false;
                        theSearchOptions.SearchNCICIndicator = false;
                        theSearchOptions.SearchNLETSIndicator = true;
                        theSearchOptions.SearchPRAWNIndicator = false;
                        theSearchOptions.SearchWeaponsIndicator = false;
                        theSearchOptions.RelatedSearchHitIndicator = true;
                        break;
                    }
                default:
                    {
                        // A missing setting converts to false; a value that is neither "true" nor
                        // "false" in any letter case throws FormatException, which reaches the
                        // catch in BuildCOLLECTV2QueryRequest, so the request is traced and not
                        // queued.
                        theSearchOptions.SearchCOLLECTIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchCOLLECTIndicator"]);
                        theSearchOptions.SearchDMVIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchDMVIndicator"]);
                        theSearchOptions.SearchInterpolIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchInterpolIndicator"]);
                        theSearchOptions.SearchNCICIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchNCICIndicator"]);
                        theSearchOptions.SearchNLETSIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchNLETSIndicator"]);
                        theSearchOptions.SearchPRAWNIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchPRAWNIndicator"]);
                        theSearchOptions.SearchWeaponsIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["SearchWeaponsIndicator"]);
                        theSearchOptions.RelatedSearchHitIndicator = Convert.ToBoolean(ConfigurationManager.AppSettings["RelatedSearchHitIndicator"]);
                        break;
                    }
            }

            return theSearchOptions;
        }

        /// <summary>
        /// Correlated-message variant, used by DoCorrelatedMessageRequest.
        /// </summary>
        public CorrelatedMessageQueryProxy.ServiceHeaderType GetCorrelatedMessageServiceHeader()
        {
            CorrelatedMessageQueryProxy.ServiceHeaderType theServiceHeader = new CorrelatedMessageQueryProxy.ServiceHeaderType();
            theServiceHeader.SourceORI = ServiceHeaderSourceORI;
            theServiceHeader.UserID = ServiceHeaderUserID;
            return theServiceHeader;
        }

        /// <summary>
        /// Case-file variant, used by DoCaseFileRequest.
        /// </summary>
        public CaseFileQueryProxy.ServiceHeaderType GetCaseFileServiceHeader()
        {
            CaseFileQueryProxy.ServiceHeaderType theServiceHeader = new CaseFileQueryProxy.ServiceHeaderType();
            theServiceHeader.SourceORI = ServiceHeaderSourceORI;
            theServiceHeader.UserID = ServiceHeaderUserID;
            return theServiceHeader;
        }

        protected void OnCOLLECTResponseCorrelIDAvailable(COLLECTResponseCorrelIDAvailableEventArgs e)
        {
            // Each handler packs the agency name and the reported ID into a two-element array,
            // element 0 the agency and element 1 the correlation ID; the message and device IDs
            // from the event carry through so the follow-up reply is tied to the original request.
            string[] requestData = new string[] { "COLLECT", e.collectID };
            DoCorrelatedMessageRequest(requestData, e.messageID, e.deviceID);
        }

        protected void OnNCICResponseCorrelIDAvailable(NCICResponseCorrelIDAvailableEventArgs e)
        {
            string[] requestData = new string[] { "NCIC", e.ncicID };
            DoCorrelatedMessageRequest(requestData, e.messageID, e.deviceID);
        }

        protected void OnNLETSResponseCorrelIDAvailable(NLETSResponseCorrelIDAvailableEventArgs e)
        {
            string[] requestData = new string[] { "NLETS", e.nletsID };
            DoCorrelatedMessageRequest(requestData, e.messageID, e.deviceID);
        }

        protected void OnPRAWNResponseCorrelIDAvailable(PRAWNResponseCorrelIDAvailableEventArgs e)
        {
            string[] requestData = new string[] { "PRAWN", e.prawnID };
            DoCorrelatedMessageRequest(requestData, e.messageID, e.deviceID);
        }

        protected void OnWeaponsResponseCorrelIDAvailable(WeaponsResponseCorrelIDAvailableEventArgs e)
        {
            // The agency string has to match a member name of InterfaceAgencyNameType, because
            // DoCorrelatedMessageRequest parses it with Enum.Parse.
            string[] requestData = new string[] { "WEAPONS", e.weaponsID };
            DoCorrelatedMessageRequest(requestData, e.messageID, e.deviceID);
        }

        /// <summary>
        /// Replays saved service responses: each *.txt file in responseFolderPath is deserialized
        /// as the type named by responseDataType, formatted by the same response builder as live
        /// replies, and posted as a reply to the DeviceOri app setting under the given correlation
        /// ID. "PersonVehicleBoat" files use queryType to pick driver or registration details;
        /// "CorrelatedMessage" files use correlatedQueryResponseType for the label, or, when that
        /// is empty, look for an NLETS header in the raw message. Files of any other data type are
        /// skipped.
        /// </summary>
        public void TestResponse(string responseFolderPath, string correlationID, string responseDataType, string queryType, string correlatedQueryResponseType = "")
        {
            string deviceOri = ConfigurationManager.AppSettings["DeviceOri"];
            string theStateResponse = string.Empty;
            MSGStateReplyString stateReply = new MSGStateReplyString();
            PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryResponseType thePersonVehicleBoatQueryResponseType = null;
            CorrelatedMessageQueryProxy.CorrelatedMessageResponseType theCorrelatedMessageResponseType = null;

            List<string> xmlPaths = new List<string>();
            // A backslash is appended to the folder before searching; Directory.GetFiles gives no
            // guaranteed order, and a missing folder throws out of this method since nothing here
            // catches it.
            xmlPaths = Directory.GetFiles(responseFolderPath + "\\", "*.txt").ToList();

            if (xmlPaths.Count == 0)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "TestResponse - Error", "No response files were found", TraceLevel.Error));
                return;
            }

            if (xmlPaths.Count > 0)
            {
                foreach (String thePath in xmlPaths)
                {
                    string myXML = File.ReadAllText(thePath);

                    if (!string.IsNullOrEmpty(myXML))
                    {
                        // An empty correlationID is reported once per file, and nothing is posted
                        // for any of them.
                        if (!string.IsNullOrEmpty(correlationID))
                        {

                            switch (responseDataType)
                            {
                                case "PersonVehicleBoat":
                                    {

                                        // Deserialization errors are not caught here, so one
                                        // unreadable file ends the whole replay.
                                        thePersonVehicleBoatQueryResponseType = DeserializeFromXml<PersonVehicleBoatQueryProxy.PersonVehicleBoatQueryResponseType>(myXML);

                                        switch (queryType)
                                        {
                                            // Only "DmvDriverDetails" and "DmvRegDetails" produce
                                            // text in this branch.
                                            case "DmvDriverDetails":
                                                {
                                                    theStateResponse = _incomingResponseBuilder.GetStateResponse(thePersonVehicleBoatQueryResponseType, correlationID, deviceOri, DmvDetailsType.DmvDriverDetails);
                                                    break;
                                                }
                                            case "DmvRegDetails":
                                                {
                                                    theStateResponse = _incomingResponseBuilder.GetStateResponse(thePersonVehicleBoatQueryResponseType, correlationID, deviceOri, DmvDetailsType.DmvRegistrationDetails);
                                                    break;
                                                }
                                        }


                                        stateReply.srMsgType = "CTWEB";
                                        stateReply.srMsgKey = _incomingResponseBuilder.PersonVehicleBoatMsgKey;
                                        break;
                                    }
                                case "CorrelatedMessage":
                                    {
                                        theCorrelatedMessageResponseType = DeserializeFromXml<CorrelatedMessageQueryProxy.CorrelatedMessageResponseType>(myXML);

                                        // The formatted text comes from the same call
                                        // TryCorrelatedResponse uses for live replies.
                                        theStateResponse = _incomingResponseBuilder.GetCorrelatedIDResponse(theCorrelatedMessageResponseType, correlatedQueryResponseType);

                                        if (!string.IsNullOrEmpty(correlatedQueryResponseType))
                                        {
                                            switch (correlatedQueryResponseType)
                                            {
                                                case "COLLECT":
                                                    stateReply.srMsgType = "CTWEB";
                                                    stateReply.srMsgKey = "COLLECT";
                                                    break;
                                                case "PRAWN":
                                                    stateReply.srMsgType = "CTWEB";
                                                    stateReply.srMsgKey = "PRAWN";
                                                    break;
                                                case "NCIC":
                                                    stateReply.srMsgType = "CTWEB";
                                                    stateReply.srMsgKey = "NCIC";
                                                    break;
                                                case "NLETS":
                                                    stateReply.srMsgType = "CTWEB";
                                                    stateReply.srMsgKey = "NLETS";
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            stateReply.srMsgType = "CTWEB";

                                            // Reads the raw MessageResponse rather than the
                                            // formatted text, with the same second-line "key.dbid"
                                            // parsing as SendCorrelatedMessageQuery; here
                                            // srMsgType becomes "NLETS" as soon as the marker is
                                            // found, even when the header line does not parse.
                                            if (theCorrelatedMessageResponseType.MessageResponse.Contains("RECEIVED FROM NLETS"))
                                            {
                                                stateReply.srMsgType = "NLETS";

                                                string[] nletResonseSplit = theCorrelatedMessageResponseType.MessageResponse.Split('\n');
                                                if (nletResonseSplit.Length >= 2)
                                                {
                                                    if (nletResonseSplit[1].Contains("."))
                                                    {
                                                        string[] nletsMsgMetaData = nletResonseSplit[1].Split('.');

                                                        if (nletsMsgMetaData.Length == 2)
                                                        {
                                                            stateReply.srMsgKey = nletsMsgMetaData[0];
                                                            stateReply.srOrigDBID = nletsMsgMetaData[1];
                                                        }
                                                    }
                                                }

                                            }

                                        }

                                        break;
                                    }
                                default:
                                    {
                                        // Skips the reply for this file and continues with the
                                        // next one.
                                        continue;
                                    }
                            }

                            stateReply.VarPortion = theStateResponse;
                            stateReply.srCorrelationID = correlationID;
                            // One reply is posted per matching file, all under the same
                            // correlation ID and device.
                            _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(deviceOri, string.Empty, false, stateReply));
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "TestResponse - Error", "No correlationID was found", TraceLevel.Error));
                        }
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "TestResponse - Error", "No response file was read", TraceLevel.Error));
                    }
                }
            }
        }

        /// <summary>
        /// Deserializes an XML string into T with DTD processing prohibited and no resolver, so a
        /// document carrying a DTD makes the reader throw instead of being expanded, and no
        /// external resources are fetched. XML that is malformed or does not match T makes the
        /// serializer throw InvalidOperationException; nothing is caught here.
        /// </summary>
        public static T DeserializeFromXml<T>(string xml)
        {
            T result;
            XmlSerializer ser = new XmlSerializer(typeof(T));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (TextReader tr = new StringReader(xml))
            using (XmlReader xr = XmlReader.Create(tr, readerSettings))
            {
                result = (T)ser.Deserialize(xr);
            }
            return result;
        }

        /// <summary>
        /// Builds a correlated-message request for one agency and queues it behind whatever is
        /// already waiting, so the follow-up runs after earlier requests. requestData[0] sets both
        /// the reply label read by SendCorrelatedMessageQuery and the InterfaceAgencyName, parsed
        /// case-sensitively with Enum.Parse; a name with no matching member throws
        /// ArgumentException before anything is queued.
        /// </summary>
        private void DoCorrelatedMessageRequest(string[] requestData, string correlationID, string deviceID)
        {
            QueuedMessage myQueuedMessage = new QueuedMessage();
            myQueuedMessage.MessageType = MessageType.CorrelatedMessageRequest;
            myQueuedMessage.MessageID = correlationID;
            myQueuedMessage.DeviceID = deviceID;
            myQueuedMessage.CorrelatedQueryResponseType = requestData[0];

            CorrelatedMessageQueryProxy.CorrelatedMessageRequestType theCorrelatedMessageRequestType = new CorrelatedMessageQueryProxy.CorrelatedMessageRequestType();
            theCorrelatedMessageRequestType.ServiceHeader = GetCorrelatedMessageServiceHeader();
            theCorrelatedMessageRequestType.CorrelID = requestData[1];
            theCorrelatedMessageRequestType.InterfaceAgencyName = (CorrelatedMessageQueryProxy.InterfaceAgencyNameType)Enum.Parse(typeof(CorrelatedMessageQueryProxy.InterfaceAgencyNameType), requestData[0]);

            myQueuedMessage.CorrelatedMessageRequestType = theCorrelatedMessageRequestType;
            _inboundQueue.Enqueue(myQueuedMessage);
        }

        /// <summary>
        /// Queues a case-file request with empty ORI, message number and case tracking ID;
        /// requestData[0] fills the CorrelatedQueryResponseType on the queued message.
        /// </summary>
        private void DoCaseFileRequest(string[] requestData, string correlationID, string deviceID)
        {
            QueuedMessage myQueuedMessage = new QueuedMessage();
            myQueuedMessage.MessageType = MessageType.CaseFileRequest;
            myQueuedMessage.MessageID = correlationID;
            myQueuedMessage.DeviceID = deviceID;
            myQueuedMessage.CorrelatedQueryResponseType = requestData[0];

            CaseFileQueryProxy.CaseFileQueryRequestType theCaseFileQueryRequestType = new CaseFileQueryProxy.CaseFileQueryRequestType();
            theCaseFileQueryRequestType.ServiceHeader = GetCaseFileServiceHeader();
            theCaseFileQueryRequestType.OrganizationORIID = "";
            theCaseFileQueryRequestType.MessageNumber = "";
            theCaseFileQueryRequestType.CaseTrackingID = "";

            myQueuedMessage.CaseFileQueryRequestType = theCaseFileQueryRequestType;
            _inboundQueue.Enqueue(myQueuedMessage);
        }

        /// <summary>
        /// Public entry used for every trace in this class: no XML declaration and no xmlns:xsi or
        /// xmlns:xsd declarations on the root element.
        /// </summary>
        public string SerializeObjectToXML<T>(T objectToSerialize)
        {
            return this.SerializeObjectToXML(objectToSerialize, true, true);
        }

        /// <summary>
        /// Serializes T to a tab-indented UTF-8 string without a byte-order mark. On any failure
        /// the error is traced and an empty string returned, so callers receive "" rather than an
        /// exception and trace an empty payload.
        /// </summary>
        private string SerializeObjectToXML<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace)
        {
            string theReturn = string.Empty;

            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(T));
                XmlWriterSettings settings = new XmlWriterSettings();
                // UTF8Encoding(false) keeps the byte-order mark out of the stream, so the decoded
                // string does not start with an invisible character.
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.NewLineChars = Environment.NewLine;
                settings.ConformanceLevel = ConformanceLevel.Document;
                settings.OmitXmlDeclaration = omitXmlDeclaration;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (XmlWriter xmlWriter = XmlTextWriter.Create(memoryStream, settings))
                    {
                        if (omitDefaultXmlNamespace)
                        {
                            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                            // Mapping the empty prefix to the empty namespace stops XmlSerializer
                            // from writing its default xsi and xsd namespace declarations.
                            namespaces.Add("", "");
                            xs.Serialize(xmlWriter, objectToSerialize, namespaces);
                        }
                        else
                        {
                            xs.Serialize(xmlWriter, objectToSerialize);
                        }
                        theReturn = Encoding.UTF8.GetString(memoryStream.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("COLLECTV2SessionManager", "SerializeObjectToXML - Error", ex.ToString(), TraceLevel.Error));
            }

            return theReturn;
        }

        #endregion
        #region DISPOSE_METHODS

        /// <summary>
        /// Public disposal: stops the consumer loop, ends the thread and releases the queue
        /// reference.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once: sets _done so ThreadProc's loop condition fails, aborts the consumer thread
        /// and drops the queue reference. Proxies are not released here; DoDisconnect does that.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;

                    if (_inboundQueueThread != null)
                    {
                        // On .NET Framework, Abort raises ThreadAbortException in ThreadProc; its
                        // catch traces it and the runtime rethrows it at the end of the catch,
                        // which ends the thread.
                        _inboundQueueThread.Abort();
                        _inboundQueueThread = null;
                    }
                    if (_inboundQueue != null)
                    {
                        _inboundQueue = null;
                    }
                }

                _disposed = true;
            }
        }

        #endregion

    }
}
