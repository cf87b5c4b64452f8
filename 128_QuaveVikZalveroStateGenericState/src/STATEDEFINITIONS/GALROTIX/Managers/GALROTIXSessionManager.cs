using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Threading;

using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Configuration;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;

using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Services;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Queues;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Enums;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.BASES;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.SOAPLOGGER;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Managers
{
    /// <summary>
    /// Session manager that plays the StateInterface role for one set of state web services. It
    /// listens to the shared EventBoard for commands and implements IDisposable, but Dispose only
    /// stops the inbound queue thread. The response host and the four proxies are torn down through
    /// Disconnect, so a caller that wants both must call Disconnect before Dispose.
    /// </summary>
    public class GALROTIXSessionManager : StateInterface, WeakEvents.Interfaces.IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Shared board, set once in the constructor. It carries commands in through
        /// EventBoard_EventPosted and carries traces, connect or disconnect notices and parsed
        /// replies out through PostEvent.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn flag received from the board through OnTraceOn.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Hand-off point between producers (the request builders and SendTestStateTransaction,
        /// which run on whatever thread posts the board event) and the single consumer, ThreadProc,
        /// which runs on the inbound thread.
        /// </summary>
        private BlockingQueue _inboundQueue;
        /// <summary>
        /// The single consumer thread. It is a background thread so it does not keep the process
        /// alive, it is started in the constructor, and Dispose aborts it and clears the field.
        /// </summary>
        private Thread _inboundQueueThread;
        /// <summary>
        /// Loop flag for ThreadProc, set only by Dispose. It is checked only between messages, so a
        /// thread waiting inside Dequeue does not see it until an item arrives; that is why Dispose
        /// also aborts the thread.
        /// </summary>
        private bool _done;
        /// <summary>
        /// Makes Dispose idempotent: a second call skips the teardown once this is true.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created in Initialize and used by every branch of the request routing; query requests
        /// reach a null builder if Initialize has not run or failed before this step.
        /// </summary>
        private GalrotixOutgoingRequestBuilder _outgoingRequestBuilder;
        /// <summary>
        /// Created in Initialize. It turns raw reply text into MSGStateReplyString objects and
        /// raises the two NCIC/DCJS events that are wired up in SetupIncomingResponseBuilder.
        /// </summary>
        private GalrotixIncomingResponseBuilder _incomingResponseBuilder;

        /// <summary>
        /// Receive side. Packets delivered to its ResponseWS service reach
        /// OnResponseWSReceivedPacket through a static event. The host is rebuilt by
        /// SetupResponseServiceHost and opened by DoConnect.
        /// </summary>
        private ServiceHostBase<ResponseWS> _responseWSHost;
        /// <summary>
        /// One proxy per remote domain; ThreadProc picks between these four by MessageType. All
        /// four are created and opened only in DoConnect and stay null until then.
        /// </summary>
        private RegistrationDomainWSClient _regDomainWSProxy;
        private PersonDomainWSClient _perDomainWSProxy;
        private PropertyDomainWSClient _propDomainWSProxy;
        private MiscellaneousDomainWSClient _miscDomainWSProxy;

        /// <summary>
        /// Counter used only by SendTestStateTransaction. It grows by one per test message and is
        /// formatted to at least four digits, so 7 becomes "0007" and 12345 stays "12345".
        /// </summary>
        private int _messageID;
        /// <summary>
        /// Correlation ID of the last driver lookup that was sent. It starts empty, so the first
        /// lookup with a non-empty ID always passes the duplicate check in OnAutoDriverLookup.
        /// </summary>
        private String _lastAutoDriverLookupCorrelationID = string.Empty;

        /// <summary>
        /// Raised by ReturnCorrelationID with the value that NextCorrelationID has just been
        /// advanced to, so a listener can persist the counter.
        /// </summary>
        public event NextCorrelationIDChangedEventHandler NextCorrelationIDChanged;
        /// <summary>
        /// Carries human-readable progress text (host state, proxy state, requests, errors). Every
        /// raise site checks for null first, so having no subscriber is allowed.
        /// </summary>
        public event TransactionDetailChangedEventHandler TransactionDetailChanged;

        /// <summary>
        /// DoConnect does nothing unless all five of these properties are non-empty. The four
        /// domain values are passed straight to the proxy constructors.
        /// </summary>
        public string NYRegistrationDomainWSServiceURL { get; set; }
        public string NYPersonDomainWSServiceURL { get; set; }
        public string NYPropertyDomainWSServiceURL { get; set; }
        public string NYMiscellaneousDomainWSServiceURL { get; set; }
        /// <summary>
        /// Despite its name, this value is matched against endpoint Name attributes in the exe
        /// config by GetServiceEndpoint. The host's base address comes from that endpoint's
        /// Address, not from this string.
        /// </summary>
        public string NYResponseWSServiceURL { get; set; }

        /// <summary>
        /// Credentials handed to the RequestEndpointBehavior attached to each of the four proxies
        /// in DoConnect.
        /// </summary>
        public string NetworkCredentialName { get; set; }
        public string NetworkCredentialPassword { get; set; }
        /// <summary>
        /// Trimmed and passed into every outgoing request build. If it is null, the Trim call
        /// throws inside the builders' try blocks, so the exception is traced and no request is
        /// queued.
        /// </summary>
        public string CertificateID { get; set; }
        /// <summary>
        /// Decimal counter kept as a string. ReturnCorrelationID returns it and then advances it,
        /// and BuildGALROTIXQueryRequest uses it as is (without advancing it) when a request
        /// arrives with no correlation ID.
        /// </summary>
        public string NextCorrelationID { get; set; }
        /// <summary>
        /// Number of seconds as a string. DelayOffset doubles it to get its target; an empty value
        /// or "0" falls back to 30.
        /// </summary>
        public string DelayTime { get; set; }

        /// <summary>
        /// Static, so every instance of this class in the process shares one DelayOffset call
        /// count.
        /// </summary>
        private static int _delayCounter;
        private bool isConnected;

        /// <summary>
        /// Default state code reported through the StateID property; it can be replaced through the
        /// property setter.
        /// </summary>
        private string stateID = "NY";

        /// <summary>
        /// The order matters. The subscription comes first so that later board events reach
        /// EventBoard_EventPosted, and this instance is then announced to other subscribers. The
        /// queue thread starts right away, before Initialize or Connect have run.
        /// </summary>
        public GALROTIXSessionManager(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;

            _eventBoard.AddSubscriber(this);

            // Passes this instance as the payload so other board subscribers can hold a reference
            // to the active state interface.
            _eventBoard.PostEvent(this, new StateInstanceEventArgs(this));

            _inboundQueue = new BlockingQueue();
            // ThreadProc is the thread body. The thread runs for the life of the object,
            // independent of connect state.
            _inboundQueueThread = new Thread(ThreadProc);
            _inboundQueueThread.IsBackground = true;
            _inboundQueueThread.Name = "InboundQueue";
            _inboundQueueThread.Start();
        }

        /// <summary>
        /// Single consumer of _inboundQueue. Each message is sent synchronously through the proxy
        /// that matches its type, so sends are strictly serialised in queue order. The return
        /// values of the send calls are not kept here.
        /// </summary>
        private void ThreadProc()
        {
            // Let's data exit the queue and push it to the web services
            while (!_done) 
            {
                // The try sits inside the loop, so an exception from one message (for example a
                // proxy that is still null before Connect, or a remote failure) is traced and the
                // loop moves on to the next message instead of ending the thread.
                try 
                {
                    // Get the next request
                    QueuedMessage queuedMessage = (QueuedMessage)_inboundQueue.Dequeue();
                
                    // The routing rule: RegistrationRequest goes to the registration proxy,
                    // PropertyRequest to property, PersonRequest to person and MiscRequest to
                    // miscellaneous. Any other MessageType falls through with no send and no
                    // trace.
                    switch (queuedMessage.MessageType)
                    {
                        case MessageType.RegistrationRequest:
                            _regDomainWSProxy.sendIJPRegistrationRequest(queuedMessage.Message);
                            break;
                        case MessageType.PropertyRequest:
                            _propDomainWSProxy.sendIJPPropertyRequest(queuedMessage.Message);
                            break;
                        case MessageType.PersonRequest:
                            _perDomainWSProxy.sendIJPPersonRequest(queuedMessage.Message);
                            break;
                        case MessageType.MiscRequest:
                            _miscDomainWSProxy.sendIJPMiscellaneousRequest(queuedMessage.Message);
                            break;
                    }
            } catch (Exception ex)
            {
                // Traced under this class's name at Error level with the full exception text. The
                // failed message is not retried or put back on the queue.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "ThreadProc - Exception", ex.ToString(), TraceLevel.Error));
            }
          }
        }

        /// <summary>
        /// Sets the process-wide ServicePointManager protocol from three app settings, then runs
        /// the setup steps in order. It returns false at the first step that fails.
        /// Convert.ToBoolean treats a missing setting (null) as false, but a value that is neither
        /// "true" nor "false" throws a FormatException, which this method does not catch. For
        /// example, TLS1.1=false, TLS1.2=false and SSL=true selects Ssl3|Tls. If all three are
        /// false, the protocol setting is left as it was.
        /// </summary>
        public bool Initialize()
        {
          //Check to ensure that TLS1.1 or TLS1.2 is enabled in configuration
          if (Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_TLS1.1"]) == true && Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_TLS1.2"]) == true)
          {
            //Setting for both TLS 1.1 and 1.2 based on the configuration
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
          }
          else if (Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_TLS1.1"]) == true && Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_TLS1.2"]) == false)
          {
            //Setting for only TLS 1.1 based on the configuration
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11;
          }
          else if (Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_TLS1.1"]) == false && Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_TLS1.2"]) == true)
          {
            //Setting for only TLS 1.2 based on the configuration
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
          } 
          else if (Convert.ToBoolean(ConfigurationManager.AppSettings["GALROTIX_SSL"]) == true)
          {
            // Setting to allow for Ssl3
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls;
          }            

            // The steps short-circuit. For example, if SetupResponseServiceHost fails, the two
            // builders are never created and later query requests have no builder to use.
            if (!SetupRegistrationRequestQueue())
            {
                return false;
            }

            if (!SetupPersonRequestQueue())
            {
                return false;
            }

            if (!SetupPropertyRequestQueue())
            {
                return false;
            }

            if (!SetupMiscellaneousRequestQueue())
            {
                return false;
            }

            // With an empty NYResponseWSServiceURL this step still succeeds but creates no host,
            // and DoConnect then skips the host.
            if (!SetupResponseServiceHost())
            {
                return false;
            }

            if (!SetupOutgoingRequestBuilder())
            {
                return false;
            }

            if (!SetupIncomingResponseBuilder())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true, so this step never stops Initialize; the same holds for the next three
        /// queue-setup steps.
        /// </summary>
        private bool SetupRegistrationRequestQueue()
        {
            bool retVal = true;

            return retVal;
        }

        private bool SetupPersonRequestQueue()
        {
            bool retVal = true;

           return retVal;
        }

        private bool SetupPropertyRequestQueue()
        {
            bool retVal = true;

           return retVal;
        }

        private bool SetupMiscellaneousRequestQueue()
        {
            bool retVal = true;

           return retVal;
        }

        /// <summary>
        /// Builds a fresh response host from the configured endpoint and wires its events. Any
        /// existing host is aborted and disposed first, so the repeated calls from Initialize and
        /// DoConnect do not leave two hosts with handlers attached. Any exception is traced and
        /// reported as false.
        /// </summary>
        private bool SetupResponseServiceHost()
        {
            bool retVal = true;

            try
            {
                if (_responseWSHost != null)
                {
                    CleanUpResponseWSHost(_responseWSHost);
                }
                
                // An empty value skips host creation but still returns true; any host torn down
                // above is not replaced.
                if (!String.IsNullOrEmpty(NYResponseWSServiceURL))
                {
                    ServiceEndpointElement endPointConfig =null;
                    // GetServiceEndpoint returns null when no endpoint has this name. Reading
                    // Address on null then throws a NullReferenceException, which the catch below
                    // turns into a trace and a false result.
                    endPointConfig = GetServiceEndpoint(NYResponseWSServiceURL);
                    // The base address is the configured endpoint's Address, so the listening URI
                    // is defined in config, not in this class.
                    _responseWSHost = new ServiceHostBase<ResponseWS>(typeof(ResponseWS), new Uri[] { endPointConfig.Address });

                    // ReceivedPacket is reached through the type name, so it is static and
                    // outlives each host instance. Removing the handler first guarantees it is
                    // attached exactly once, however many times the host is rebuilt; removing a
                    // delegate that was never added has no effect.
                    ResponseWS.ReceivedPacket -= new EventHandler<QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS.ServiceReceivedPacketEventArgs>(OnResponseWSReceivedPacket);
                    ResponseWS.ReceivedPacket += new EventHandler<QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS.ServiceReceivedPacketEventArgs>(OnResponseWSReceivedPacket);
                    // These four are instance events on the new host. The old host's copies are
                    // removed in CleanUpResponseWSHost before that host is disposed.
                    _responseWSHost.ServiceCommunicationState += new EventHandler<QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS.ServiceCommunicationStateEventArgs>(OnResponseWSHostServiceCommunicationState);
                    _responseWSHost.ServiceError += new EventHandler<QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS.ServiceErrorEventArgs>(OnResponseWSHostServiceError);
                    _responseWSHost.ServiceFaulted += new EventHandler<QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS.ServiceFaultEventArgs>(OnResponseWSHostServiceFaulted);
                    _responseWSHost.ServiceSessionID += new EventHandler<QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS.ServiceSessionIDEventArgs>(OnResponseWSHostServiceSessionID);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SetupResponseServiceHost - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The argument is only type-checked; the teardown always acts on the _responseWSHost
        /// field. Abort comes first, then the handlers are removed. Any exception from those steps
        /// is swallowed, and Dispose in the finally block runs regardless.
        /// </summary>
        private void CleanUpResponseWSHost(object serviceHost)
        {
          if (serviceHost is ServiceHostBase<ResponseWS>)
          {
            if (_responseWSHost != null)
            {
              try
              {
                _responseWSHost.Abort();
                // Removing through a new delegate instance works because delegates compare equal
                // when they have the same target and method.
                _responseWSHost.ServiceCommunicationState -= new EventHandler<ServiceCommunicationStateEventArgs>(OnResponseWSHostServiceCommunicationState);
                _responseWSHost.ServiceError -= new EventHandler<ServiceErrorEventArgs>(OnResponseWSHostServiceError);
                _responseWSHost.ServiceFaulted -= new EventHandler<ServiceFaultEventArgs>(OnResponseWSHostServiceFaulted);
                _responseWSHost.ServiceSessionID -= new EventHandler<ServiceSessionIDEventArgs>(OnResponseWSHostServiceSessionID);
              }
              catch
              {
              }
              finally
              {
                _responseWSHost.Dispose();
              }
            }
          }
        }

      /// <summary>
      /// Opens the exe configuration on every call and scans each service's endpoints for an exact,
      /// case-sensitive Name match. The break only leaves the inner loop, so scanning goes on
      /// through later services and the last match wins. It returns null when nothing matches.
      /// </summary>
      private ServiceEndpointElement GetServiceEndpoint(string endPointName)
      {

        ServiceEndpointElement targetEndpoint = null;

        Configuration cfg = ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

        ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(cfg);
        BindingsSection bindings = serviceModel.Bindings;

        //the services section gives you access to the <services> element,
        //and then stuff like your actual <service> elements
        ServicesSection services = serviceModel.Services;

        // Outer loop over each service element in the system.serviceModel services section; the
        // inner loop checks that service's endpoint elements.
        for (int i = 0; i < services.Services.Count; i++)
        {
          ServiceEndpointElementCollection serviceEndpoints = services.Services[i].Endpoints;
          for (int x = 0; x < serviceEndpoints.Count; x++)
          {
            if (serviceEndpoints[x].Name == endPointName)
            {
              targetEndpoint = serviceEndpoints[x];
              break;
            }
          }
        }

        return targetEndpoint;
      }

        /// <summary>
        /// Replaces any previous builder and gives it the shared board so it can post its own
        /// traces. A constructor exception is traced and makes Initialize return false.
        /// </summary>
        private bool SetupOutgoingRequestBuilder()
        {
            bool retVal = true;

            try
            {
                _outgoingRequestBuilder = new GalrotixOutgoingRequestBuilder(this._eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SetupOutgoingRequestBuilder - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates the reply parser and subscribes to its two special-case events. These route PTST
        /// and WINQ replies that carry NCIC and DCJS data to their own parsers rather than the
        /// general BuildIncomingResponse path.
        /// </summary>
        private bool SetupIncomingResponseBuilder()
        {
            bool retVal = true;

            try
            {
                _incomingResponseBuilder = new GalrotixIncomingResponseBuilder(this._eventBoard);
                // Handlers are attached to the new builder only; a builder replaced by a second
                // call keeps its own subscriptions.
                _incomingResponseBuilder.PTSThasNCICandDCJSChanged += new GalrotixIncomingResponseBuilder.PTSThasNCICandDCJSHandler(OnPTSThasNCICandDCJS);
                _incomingResponseBuilder.WINQhasNCICandDCJSChanged += new GalrotixIncomingResponseBuilder.WINQhasNCICandDCJSHandler(OnWINQhasNCICandDCJS);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SetupIncomingResponseBuilder - Exception", ex.ToString(), TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// This and the host handlers below only turn host notifications into TransactionDetail
        /// text; they do not change IsConnected or try to reconnect.
        /// </summary>
        private void OnResponseWSHostServiceCommunicationState(object sender, ServiceCommunicationStateEventArgs e)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                args.TransactionDetail = "ResponseWS Host Communication State - " + e.CommunicationState;
                TransactionDetailChanged(args);
            }
        }

        private void OnResponseWSHostServiceError(object sender, ServiceErrorEventArgs e)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                args.TransactionDetail = "ResponseWS Host Error - " + e.Error;
                TransactionDetailChanged(args);
            }
        }

        private void OnResponseWSHostServiceFaulted(object sender, ServiceFaultEventArgs e)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                args.TransactionDetail = "ResponseWS Host Faulted - " + e.Faulted.ToString();
                TransactionDetailChanged(args);
            }
        }

        /// <summary>
        /// Runs on the thread that raises the static ReceivedPacket event, not on the queue thread.
        /// The packet text is first reported, then parsed and posted to the board as a
        /// StateMessageArrivalEventArgs.
        /// </summary>
        private void OnResponseWSReceivedPacket(object sender, ServiceReceivedPacketEventArgs e)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                args.TransactionDetail = "ResponseWS Received - " + e.Packet;
                TransactionDetailChanged(args);
            }

            BuildGALROTIXQueryResponse(e.Packet);
        }

        private void OnResponseWSHostServiceSessionID(object sender, ServiceSessionIDEventArgs e)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                args.TransactionDetail = "ResponseWS Host - " + e.SessionID;
                TransactionDetailChanged(args);
            }
        }

        /// <summary>
        /// Raised by the incoming response builder; hands the raw text to the PTST parser, which
        /// posts its own arrival event.
        /// </summary>
        protected void OnPTSThasNCICandDCJS(GalrotixIncomingResponseBuilder.PTSThasNCICandDCJSEventArgs e)
        {
            BuildPTSTWithNCICAndDCJSQueryResponse(e.response);

        }
        /// <summary>
        /// Same pattern as the PTST handler, but for WINQ replies through ParseWINQWithNCICandNYSP.
        /// </summary>
        protected void OnWINQhasNCICandDCJS(GalrotixIncomingResponseBuilder.WINQhasNCICandDCJSEventArgs e)
        {
            BuildWINQWithNCICAndDCJSQueryResponse(e.response);

        }

        #region Interfaces.IEventBoardSubscriber Members

        /// <summary>
        /// Entry point for every event posted on the board. Each type test is a separate if, not an
        /// else-if, so an argument object matching more than one listed type runs each matching
        /// handler in the order shown. Types not listed here are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // State Interface events start here...
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }

            if (e is StateConnectEventArgs)
            {
                OnStateConnect(sender, e as StateConnectEventArgs);
            }

            if (e is StateDisconnectEventArgs)
            {
                OnStateDisconnect(sender, e as StateDisconnectEventArgs);
            }

            if (e is SendStateQueryRequestEventArgs)
            {
                OnStateQueryRequest(sender, e as SendStateQueryRequestEventArgs);
            }
            if (e is AutoDriverLookupEventArgs)
            {
                OnAutoDriverLookup(sender, e as AutoDriverLookupEventArgs);
            }
            if (e is DGRPLookupEventArgs)
            {
                OnDGRPLookup(sender, e as DGRPLookupEventArgs);
            }            
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Records the flag; trace posts in this class are made whatever its value.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// A board connect request goes through the public Connect, which calls DoConnect.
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
        /// Forwards all fields of the request event; PutRequestOnQueue then ignores the officer
        /// names.
        /// </summary>
        protected void OnStateQueryRequest(object sender, SendStateQueryRequestEventArgs e)
        {
            PutRequestOnQueue(e.StateRequest, e.CorrelationID, e.ClientORI, e.ClientNmemonic, e.AgencyID, e.OfficerName);
        }
        /// <summary>
        /// Drops a lookup only when its correlation ID equals the one immediately before it. For
        /// example, the IDs A, A, B, A send A, B and A, and drop only the second A.
        /// </summary>
        protected void OnAutoDriverLookup(object sender, AutoDriverLookupEventArgs e)
        {

            //Prevent sending the request twice.
            if (_lastAutoDriverLookupCorrelationID != e.CorrelationID)
            {
                // The ID is stored before the request is built, so a lookup that fails while
                // building still counts as sent for the duplicate check.
                _lastAutoDriverLookupCorrelationID = e.CorrelationID;
                BuildAutoDriverLookup(e.ClientOri, e.CorrelationID, e.LastName, e.FirstName, e.MiddleName, e.Suffix, e.DOB, e.Sex, e.State);
            }
            else
            {
                // The skipped duplicate is recorded at Error level with the text "failed"; nothing
                // is queued.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "OnAutoDriverLookup - if (_lastAutoDriverLookupCorrelationID != correlationID)", "failed", TraceLevel.Error));
            }
        }
        /// <summary>
        /// Unlike driver lookups, DGRP lookups have no duplicate-ID check; each event builds and
        /// queues a request.
        /// </summary>
        protected void OnDGRPLookup(object sender, DGRPLookupEventArgs e)
        {
            BuildDGRPLookup(e.ClientOri, e.CorrelationID, e.LastName, e.FirstName, e.MiddleName, e.Suffix, e.DOB, e.Sex, e.State);
        }
        #endregion


        #region State Interface methods
        /// <summary>
        /// Public entry points required by StateInterface; both run synchronously on the caller's
        /// thread.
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
        /// Called once per timer tick with the tick length in milliseconds, 0 meaning 1000. It
        /// counts ticks in the shared static counter and returns true, resetting the count, once
        /// ticks times seconds-per-tick reaches twice DelayTime. Example: offsetInterval 5000 gives
        /// 5 seconds per tick, and DelayTime "10" gives a target of 20; the counts 1, 2, 3 and 4
        /// give 5, 10, 15 and 20 seconds, so the fourth call returns true.
        /// </summary>
        public override bool DelayOffset(int offsetInterval)
        {
            bool delayFinished = false;
            int timerInterval = 0;
            int delayTime = 0;

            try
            {
                if (offsetInterval == 0)
                {
                    offsetInterval = 1000;
                }

                // Integer division gives whole seconds per tick: 1000 gives 1 and 2500 gives 2.
                timerInterval = offsetInterval / 1000;

                if (!string.IsNullOrEmpty(DelayTime))
                {
                    // A non-numeric DelayTime throws here, before the counter is increased. The
                    // catch traces it and the method returns false.
                    delayTime = Convert.ToInt32(DelayTime) * 2;
                    // A DelayTime of "0" would make any count finish at once, so it is replaced by
                    // 30, the same default used when DelayTime is empty.
                    if (delayTime == 0)
                    {
                        delayTime = 30;
                    }

                    _delayCounter++;
                    if (_delayCounter * timerInterval >= delayTime)
                    {
                        delayFinished = true;
                        _delayCounter = 0;
                    }
                }
                else
                {
                    delayTime = 30;
                    _delayCounter++;
                    if (_delayCounter * timerInterval >= delayTime)
                    {
                        delayFinished = true;
                        _delayCounter = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // This trace uses the fixed source name "GALROTIX" rather than the runtime type
                // name used elsewhere in the class.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("GALROTIX", "DelayOffset - Exception", ex.ToString(), TraceLevel.Error));
            }
            return delayFinished;
        }

        /// <summary>
        /// Returns the current NextCorrelationID and stores that value plus one, then raises
        /// NextCorrelationIDChanged with the new value. Example: "41" returns "41", stores "42" and
        /// raises the event with "42". A null value parses as 0, so null is returned and "1" is
        /// stored. A non-numeric value throws, is traced, and comes back unchanged without
        /// advancing.
        /// </summary>
        public override string ReturnCorrelationID()
        {
            string retVal = String.Empty;
            int nextCorrelationID = 0;
            int currentCorrelationID = 0;

            try
            {
                retVal = NextCorrelationID;
                currentCorrelationID = Convert.ToInt32(retVal);

                if ((currentCorrelationID + 1) > Int32.MaxValue || currentCorrelationID + 1 > Int32.MaxValue)
                {
                    retVal = "1";
                    currentCorrelationID = 0;
                }

                nextCorrelationID = currentCorrelationID + 1;
                // The stored counter is written back as a plain decimal string; the four-digit
                // padding and prefix are added later, in BuildGALROTIXQueryRequest.
                NextCorrelationID = Convert.ToString(nextCorrelationID);

                if (NextCorrelationIDChanged != null)
                {
                    NextCorrelationIDChangedEventArgs args = new NextCorrelationIDChangedEventArgs();
                    args.CorrelationID = Convert.ToString(nextCorrelationID);
                    NextCorrelationIDChanged(args);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "ReturnCorrelationID - Exception", ex.ToString(), TraceLevel.Error));
            }

            return retVal;

        }

        /// <summary>
        /// Returns as soon as the request is built and queued; the actual send happens later on the
        /// queue thread. The officer names are not passed on.
        /// </summary>
        public override void PutRequestOnQueue(MSGStateRequestString msgStateRequestString, string correlationID, string clientORI, string clientMnemonic, string agencyID, string[] officerName)
        {
            BuildGALROTIXQueryRequest(msgStateRequestString, correlationID, clientORI, clientMnemonic, agencyID);
        }

        /// <summary>
        /// Set true by DoConnect only after every proxy has opened, and false by DoDisconnect or by
        /// a failed connect. The public setter lets callers override it directly.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                return this.isConnected;
            }
            set
            {
                this.isConnected = value;
            }
        }

        public override string StateID
        {
            get
            {
                return this.stateID;
            }
            set
            {
                this.stateID = value;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Opens or rebuilds the response host, then creates, configures and opens the four domain
        /// proxies in a fixed order, reporting each proxy's state. IsConnected becomes true and
        /// StateConnectedEventArgs is posted only after all of them succeed. If any URL property is
        /// empty, it does nothing: no event is posted and IsConnected is unchanged. Any exception
        /// posts StateDisconnectedEventArgs and clears IsConnected.
        /// </summary>
        private void DoConnect()
        {
            try
            {
                if ((!string.IsNullOrEmpty(NYRegistrationDomainWSServiceURL)) &&
                    (!string.IsNullOrEmpty(NYPersonDomainWSServiceURL)) &&
                    (!string.IsNullOrEmpty(NYPropertyDomainWSServiceURL)) &&
                    (!string.IsNullOrEmpty(NYMiscellaneousDomainWSServiceURL)) &&
                    (!string.IsNullOrEmpty(NYResponseWSServiceURL)))
                {

                    if (_responseWSHost != null)
                    {
                        // A host already past Created (opened, closed or faulted) is rebuilt from
                        // config before opening. A host still in Created, such as the one made by
                        // Initialize, is opened as it is.
                        if (_responseWSHost.State != CommunicationState.Created)
                        {
                            SetupResponseServiceHost();
        
                            if (_responseWSHost != null)
                            {
                                // Uses the first endpoint of the rebuilt host. If the host has no
                                // endpoints, the index throws and the catch marks the connection
                                // as failed.
                                ServiceEndpoint endPoint = _responseWSHost.Description.Endpoints[0];

                                if (TransactionDetailChanged != null)
                                {
                                    TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                                    args.TransactionDetail = "Service endpoint - " + endPoint.Name;
                                    TransactionDetailChanged(args);
                                }

                                // The endpoint behavior is added before Open, while the host is
                                // still being configured.
                                endPoint.Behaviors.Add(new ResponseEndpointBehavior());

                                _responseWSHost.Open();
                            }
                        }
                        else
                        {
                            ServiceEndpoint endPoint = _responseWSHost.Description.Endpoints[0];

                            if (TransactionDetailChanged != null)
                            {
                                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                                args.TransactionDetail = "Service endpoint - " + endPoint.Name;
                                TransactionDetailChanged(args);
                            }

                            endPoint.Behaviors.Add(new ResponseEndpointBehavior());

                            _responseWSHost.Open();
                        }
                    }

                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                        args.TransactionDetail = "Connecting to the State Web Services";
                        TransactionDetailChanged(args);
                    }

                    // A new proxy is made on every connect, replacing the field, so a reconnect
                    // always uses freshly opened proxies.
                    _regDomainWSProxy = new RegistrationDomainWSClient(NYRegistrationDomainWSServiceURL);
                    // Each proxy gets a request behavior built from the current credential
                    // properties, so credential changes take effect on the next connect.
                    _regDomainWSProxy.Endpoint.Behaviors.Add(new RequestEndpointBehavior(NetworkCredentialName, NetworkCredentialPassword));
                    _regDomainWSProxy.Open();
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                        args.TransactionDetail = "RegistrationDomainWSClient state : " + _regDomainWSProxy.State.ToString();
                        TransactionDetailChanged(args);
                    }

                    _perDomainWSProxy = new PersonDomainWSClient(NYPersonDomainWSServiceURL);
                    _perDomainWSProxy.Endpoint.Behaviors.Add(new RequestEndpointBehavior(NetworkCredentialName, NetworkCredentialPassword));
                    _perDomainWSProxy.Open();
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                        args.TransactionDetail = "PersonDomainWSClient state : " + _perDomainWSProxy.State.ToString();
                        TransactionDetailChanged(args);
                    }

                    _propDomainWSProxy = new PropertyDomainWSClient(NYPropertyDomainWSServiceURL);
                    _propDomainWSProxy.Endpoint.Behaviors.Add(new RequestEndpointBehavior(NetworkCredentialName, NetworkCredentialPassword));
                    _propDomainWSProxy.Open();
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                        args.TransactionDetail = "PropertyDomainWSClient state : " + _propDomainWSProxy.State.ToString();
                        TransactionDetailChanged(args);
                    }

                    _miscDomainWSProxy = new MiscellaneousDomainWSClient(NYMiscellaneousDomainWSServiceURL);
                    _miscDomainWSProxy.Endpoint.Behaviors.Add(new RequestEndpointBehavior(NetworkCredentialName, NetworkCredentialPassword));
                    _miscDomainWSProxy.Open();
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                        args.TransactionDetail = "MiscellaneousDomainWSClient state : " + _miscDomainWSProxy.State.ToString();
                        TransactionDetailChanged(args);
                    }

                    // Reached only when every step above has succeeded; the board event uses a
                    // null sender.
                    this.IsConnected = true;
                    _eventBoard.PostEvent(null, new StateConnectedEventArgs());


                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                        args.TransactionDetail = "Connected to State Web Services";
                        TransactionDetailChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(null, new StateDisconnectedEventArgs());
                this.IsConnected = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "DoConnect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Closes the host and aborts the four proxies, then clears IsConnected and posts
        /// StateDisconnectedEventArgs. Messages still queued are not removed; the queue thread
        /// keeps sending them through the aborted proxies. On an exception, IsConnected is set back
        /// to true and no disconnected event is posted.
        /// </summary>
        private void DoDisconnect()
        {
            try
            {
                if (_responseWSHost != null)
                {
                    // The host gets Close, while the proxies below get Abort; the host goes first,
                    // before the disconnect text is reported.
                    _responseWSHost.Close();
                }

                if (TransactionDetailChanged != null)
                {
                    TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                    args.TransactionDetail = "Disconnecting from the State Web Services";
                    TransactionDetailChanged(args);
                }

                // The proxy fields keep their aborted objects rather than being set to null; the
                // next DoConnect replaces them.
                if (_regDomainWSProxy != null)
                {
                    _regDomainWSProxy.Abort();
                }

                if (_perDomainWSProxy != null)
                {
                    _perDomainWSProxy.Abort();
                }

                if (_propDomainWSProxy != null)
                {
                    _propDomainWSProxy.Abort();
                }

                if (_miscDomainWSProxy != null)
                {
                    _miscDomainWSProxy.Abort();
                }

                this.IsConnected = false;
                _eventBoard.PostEvent(null, new StateDisconnectedEventArgs());

                if (TransactionDetailChanged != null)
                {
                    TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                    args.TransactionDetail = "Disconnected from the State Web Services";
                    TransactionDetailChanged(args);
                }
            }
            catch (Exception ex)
            {
                this.IsConnected = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "DoDisconnect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Queues a test registration message whose ID is a fixed prefix plus the test counter
        /// padded to four digits; for example, the seventh call uses the suffix "0007". It is
        /// routed as a RegistrationRequest. Failures are reported only through
        /// TransactionDetailChanged, not traced to the board.
        /// </summary>
        public void SendTestStateTransaction()
        {
            QueuedMessage item = new QueuedMessage();
            XmlDocument regRequest = null;

            try
            {
                this._messageID++;
                string tmpMessageID = string.Empty;
                tmpMessageID = string.Format("{0:0000}", this._messageID);

                string correlationID = string.Empty;
                correlationID = "JalverioPDMessageID" + tmpMessageID;

                regRequest = _outgoingRequestBuilder.BuildTestStateTransaction(correlationID);
                
                item.MessageType = MessageType.RegistrationRequest;
                item.Message = regRequest;
                item.MessageID = correlationID;
                _inboundQueue.Enqueue(item);
                
            }
            catch (Exception ex)
            {
                if (TransactionDetailChanged != null)
                {
                    TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                    args.TransactionDetail = "SendTestStateTransaction : Exception" + ex.ToString();
                    TransactionDetailChanged(args);
                }
            }
        }

        /// <summary>
        /// Turns one query request into one or more queued XML messages. The message ID comes from
        /// the given correlation ID, or from NextCorrelationID when none is given; it is padded to
        /// four digits and prefixed with the MessageIDMnemonic setting. The trimmed message key
        /// then picks the builder method and the MessageType, and parts of the request text choose
        /// between variants. Any exception is traced and nothing more is queued.
        /// </summary>
        private void BuildGALROTIXQueryRequest(MSGStateRequestString msgStateRequestString, string correlationID, string clientORI, string clientMnemonic, string agencyId)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs args = new TransactionDetailChangedEventArgs();
                // The request text is reported and traced before the try block, so a null
                // VarPortion throws to the caller instead of being traced as a build failure.
                args.TransactionDetail = "GALROTIX request : " + msgStateRequestString.VarPortion.ToString();
                TransactionDetailChanged(args);
            }
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - zalvero request", msgStateRequestString.VarPortion.ToString(), TraceLevel.Info));

            //Generate GALROTIX Query request (MessageID has to be less than 10 characters)
            QueuedMessage queuedMessage = new QueuedMessage();
            XmlDocument ruloadRequest = null;

            try
            {
                string nextCorrelationID = string.Empty;
                // The fallback reads NextCorrelationID without advancing it; advancing happens
                // only in ReturnCorrelationID.
                if (String.IsNullOrEmpty(correlationID))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - nextCorrelationID", "Empty", TraceLevel.Info));
                    nextCorrelationID = NextCorrelationID;
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - correlationID", correlationID, TraceLevel.Info));
                    nextCorrelationID = correlationID;
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - nextCorrelationID", nextCorrelationID, TraceLevel.Info));

                // Example: a correlation ID of "123" with MessageIDMnemonic "P" gives "P0123". A
                // value of "12345" keeps all five digits, giving "P12345". A non-numeric ID throws
                // here, so it is traced and nothing is queued. A missing mnemonic setting joins as
                // an empty string, leaving just "0123".
                string tmpMessageID = string.Format("{0:0000}", Convert.ToInt32(nextCorrelationID));

                nextCorrelationID = System.Configuration.ConfigurationManager.AppSettings["MessageIDMnemonic"] + tmpMessageID;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - msgStateRequestString.srMsgKey.Trim()", msgStateRequestString.srMsgKey.Trim(), TraceLevel.Info));

                // Every builder call gets the same seven arguments: the trimmed request text, key
                // and type, client ORI, certificate, message ID and the FuturePath setting. A key
                // that matches no case leaves the switch with nothing queued and no trace beyond
                // the key trace above.
                switch (msgStateRequestString.srMsgKey.Trim())
                {
                    // AINQ and the other property-style keys (BINQ, SINQ, GINQ, VINQ, LINQ, QW)
                    // are queued as PropertyRequest and sent through the property proxy.
                    case "AINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetAINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "BINQ":
                        // A BINQ whose text contains "QNIC" anywhere is built as a QNIC request
                        // and sent through the miscellaneous proxy. The break inside the if leaves
                        // the switch, so the normal BINQ path below is skipped.
                        if (msgStateRequestString.VarPortion.Trim().Contains("QNIC"))
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetQNICRequest(msgStateRequestString.VarPortion.Trim()
                                                                                            , msgStateRequestString.srMsgKey.Trim()
                                                                                            , msgStateRequestString.srMsgType.Trim()
                                                                                            , clientORI.Trim()
                                                                                            , CertificateID.Trim()
                                                                                            , nextCorrelationID.Trim()
                                                                                            , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.MiscRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                        }


                        queuedMessage.Message = _outgoingRequestBuilder.GetBINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                        , msgStateRequestString.srMsgKey.Trim()
                                                                                        , msgStateRequestString.srMsgType.Trim()
                                                                                        , clientORI.Trim()
                                                                                        , CertificateID.Trim()
                                                                                        , nextCorrelationID.Trim()
                                                                                        , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "SINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetSINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "GINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetGINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "VINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetVINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "LINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetLINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    // WINQ, MINQ and OINQ are the keys routed to the person proxy.
                    case "WINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetWINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PersonRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "MINQ":
                       queuedMessage.Message = _outgoingRequestBuilder.GetMINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                       queuedMessage.MessageType = MessageType.PersonRequest;
                       queuedMessage.MessageID = nextCorrelationID.Trim();
                       _inboundQueue.Enqueue(queuedMessage);
                       break;

                    case "OINQ":
                        queuedMessage.Message = _outgoingRequestBuilder.GetOINQRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PersonRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    // QNIC and HAZM are routed to the miscellaneous proxy.
                    case "QNIC":
                        queuedMessage.Message = _outgoingRequestBuilder.GetQNICRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.MiscRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "QW":
                        queuedMessage.Message = _outgoingRequestBuilder.GetQWRequest(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.PropertyRequest;
                        // Unlike every other case, QW tags the queued message with the caller's
                        // correlationID exactly as passed, which may be empty, not with the
                        // prefixed message ID. The built XML still receives the prefixed ID.
                        queuedMessage.MessageID = correlationID;
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    // From here on, the vehicle, name, registration and driver keys are all routed
                    // to the registration proxy.
                    case "BVEH":
                        queuedMessage.Message = _outgoingRequestBuilder.GetBVEH(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "BVIN":
                        queuedMessage.Message = _outgoingRequestBuilder.GetBVIN(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim(); ;
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "BNAM":
                        queuedMessage.Message = _outgoingRequestBuilder.GetBNAM(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim(); ;
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "SVEH":
                        queuedMessage.Message = _outgoingRequestBuilder.GetSVEH(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim(); ;
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "SVIN":
                        queuedMessage.Message = _outgoingRequestBuilder.GetSVIN(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim(); ;
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "SNAM":
                        queuedMessage.Message = _outgoingRequestBuilder.GetSNAM(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "RALL":
                        // Text of the form "first ||| second" is split at the "|||" separator. The
                        // first part is built as an RALL request and the second as an out-of-state
                        // RVEH request; both are queued under the same message ID, and parts after
                        // the second are ignored. For example, "A ||| B" yields the parts "A" and
                        // "B" after trimming.
                        if (msgStateRequestString.VarPortion.Trim().Contains("|||"))
                        {
                            string[] allStringSearch = (msgStateRequestString.VarPortion.Trim().Split( new string[]{"|||"},StringSplitOptions.None));
                             
                            queuedMessage.Message = _outgoingRequestBuilder.GetRALL(allStringSearch[0].Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim(); ;
                            _inboundQueue.Enqueue(queuedMessage);


                            //I do not know why this is so.  They are not supposed to bundle but they do.  I have to send 2 requests now.
                            queuedMessage.Message = _outgoingRequestBuilder.GetRVEHOutOfState(allStringSearch[1].Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;

                        }
                        else
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetRALL(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                        }

                    case "RVEH":
                        // Checked in order: text containing "LETS" is built as out-of-state, else
                        // text containing "CLET" as Canadian, else as in-state. Text containing
                        // both strings takes the out-of-state path.
                        if (msgStateRequestString.VarPortion.Trim().Contains("LETS"))
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetRVEHOutOfState(msgStateRequestString.VarPortion.Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientORI.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , nextCorrelationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                        }
                        else if (msgStateRequestString.VarPortion.Trim().Contains("CLET"))
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetRVEHCanadian(msgStateRequestString.VarPortion.Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientORI.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , nextCorrelationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                        }
                        else
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetRVEHInState(msgStateRequestString.VarPortion.Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientORI.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , nextCorrelationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                        }

                    // With "|||", the first part is built as an in-state RVIN request and the
                    // second as an out-of-state one, both queued under the same message ID.
                    case "RVIN":
                        // I have to send 2 registration requests out as this doesn't bundle all teh registrations returned.  return CAR & VIN requests independently for same vin
                        if (msgStateRequestString.VarPortion.Trim().Contains("|||"))
                        {
                            string[] allStringSearch = (msgStateRequestString.VarPortion.Trim().Split(new string[] { "|||" }, StringSplitOptions.None));

                            queuedMessage.Message = _outgoingRequestBuilder.GetRVINInState(allStringSearch[0].Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);

                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);

                            queuedMessage.Message = _outgoingRequestBuilder.GetRVINOutOfState(allStringSearch[1].Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);

                            break;

                        }
                        else
                        {
                            // Without the separator, the "CAR/" and "VIN/" checks are independent.
                            // Text containing both queues two requests, and text containing
                            // neither queues nothing.
                            if (msgStateRequestString.VarPortion.Trim().Contains("CAR/"))
                                {
                                    queuedMessage.Message = _outgoingRequestBuilder.GetRVINInState(msgStateRequestString.VarPortion.Trim()
                                                                                                  , msgStateRequestString.srMsgKey.Trim()
                                                                                                  , msgStateRequestString.srMsgType.Trim()
                                                                                                  , clientORI.Trim()
                                                                                                  , CertificateID.Trim()
                                                                                                  , nextCorrelationID.Trim()
                                                                                                  , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);

                                    queuedMessage.MessageType = MessageType.RegistrationRequest;
                                    queuedMessage.MessageID = nextCorrelationID.Trim();
                                    _inboundQueue.Enqueue(queuedMessage);
                                }

                                if (msgStateRequestString.VarPortion.Trim().Contains("VIN/"))
                                {
                                    // Within the "VIN/" case, text containing "CLET" uses the
                                    // Canadian builder; anything else uses the out-of-state
                                    // builder.
                                    if (msgStateRequestString.VarPortion.Trim().Contains("CLET"))
                                    {
                                        queuedMessage.Message = _outgoingRequestBuilder.GetRVINCanadian(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientORI.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , nextCorrelationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                                        queuedMessage.MessageID = nextCorrelationID.Trim();
                                        _inboundQueue.Enqueue(queuedMessage);
                                    }
                                    else
                                    {
                                        queuedMessage.Message = _outgoingRequestBuilder.GetRVINOutOfState(msgStateRequestString.VarPortion.Trim()
                                                                                                  , msgStateRequestString.srMsgKey.Trim()
                                                                                                  , msgStateRequestString.srMsgType.Trim()
                                                                                                  , clientORI.Trim()
                                                                                                  , CertificateID.Trim()
                                                                                                  , nextCorrelationID.Trim()
                                                                                                  , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                                        queuedMessage.MessageID = nextCorrelationID.Trim();
                                        _inboundQueue.Enqueue(queuedMessage);
                                    }
                                }

                               break;
                        }

                    case "RCAR":
                            queuedMessage.Message = _outgoingRequestBuilder.GetRCAR(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                
                    // RCARN is built exactly like RCAR, through the same builder method.
                    case "RCARN":
                            queuedMessage.Message = _outgoingRequestBuilder.GetRCAR(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;

                    case "RTMT":
                            queuedMessage.Message = _outgoingRequestBuilder.GetRTMT(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;

                    case "RNAM":
                            queuedMessage.Message = _outgoingRequestBuilder.GetRNAM(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;

                    // With "LETS", "NAM/" is tested before "OLN/"; without it, "NAM/" is tested
                    // before "CID/". If none of the listed markers matches, the outer break at the
                    // end leaves with nothing queued.
                    case "DALL":
                        if (msgStateRequestString.VarPortion.Trim().Contains("LETS"))
                        {
                            if (msgStateRequestString.VarPortion.Trim().Contains("NAM/"))
                            {
                                queuedMessage.Message = _outgoingRequestBuilder.GetDALLByNameWithState(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientORI.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , nextCorrelationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                queuedMessage.MessageType = MessageType.RegistrationRequest;
                                queuedMessage.MessageID = nextCorrelationID.Trim();
                                _inboundQueue.Enqueue(queuedMessage);
                                break;
                            }
                            else if (msgStateRequestString.VarPortion.Trim().Contains("OLN/"))
                            {
                                queuedMessage.Message = _outgoingRequestBuilder.GetDALLByClientIDWithState(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientORI.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , nextCorrelationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                queuedMessage.MessageType = MessageType.RegistrationRequest;
                                queuedMessage.MessageID = nextCorrelationID.Trim();
                                _inboundQueue.Enqueue(queuedMessage);
                                break;
                            }
                        }
                        else
                        {
                            if (msgStateRequestString.VarPortion.Trim().Contains("NAM/"))
                            {
                                queuedMessage.Message = _outgoingRequestBuilder.GetDALLByName(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientORI.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , nextCorrelationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                queuedMessage.MessageType = MessageType.RegistrationRequest;
                                queuedMessage.MessageID = nextCorrelationID.Trim();
                                _inboundQueue.Enqueue(queuedMessage);
                                break;
                            }
                            else if (msgStateRequestString.VarPortion.Trim().Contains("CID/"))
                            {
                                queuedMessage.Message = _outgoingRequestBuilder.GetDALLByClientID(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientORI.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , nextCorrelationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                queuedMessage.MessageType = MessageType.RegistrationRequest;
                                queuedMessage.MessageID = nextCorrelationID.Trim();
                                _inboundQueue.Enqueue(queuedMessage);
                                break;
                            }
                        }
                        break;
                    
                    // The marker checks here are not exclusive. "TIE/", "OLN/" and "CID/" each
                    // queue a request and carry on, so text with both "TIE/" and "OLN/" queues
                    // two. "CLET" queues a Canadian request and stops, skipping the checks that
                    // follow it.
                    case "DLIC":
                        if (msgStateRequestString.VarPortion.Trim().Contains("TIE/"))
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetDLICbyTIE(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                        }


                        if (msgStateRequestString.VarPortion.Trim().Contains("CLET"))
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetDLICByLicenseCanadian(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                            break;
                        }

                        if (msgStateRequestString.VarPortion.Trim().Contains("OLN/"))
                        {
                            queuedMessage.Message = _outgoingRequestBuilder.GetDLICByLicenseOutOfStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                        }

                        if (msgStateRequestString.VarPortion.Trim().Contains("CID/"))
                        {

                            queuedMessage.Message = _outgoingRequestBuilder.GetDLICByLicenseInStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                          , msgStateRequestString.srMsgKey.Trim()
                                                                                          , msgStateRequestString.srMsgType.Trim()
                                                                                          , clientORI.Trim()
                                                                                          , CertificateID.Trim()
                                                                                          , nextCorrelationID.Trim()
                                                                                          , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                            queuedMessage.MessageType = MessageType.RegistrationRequest;
                            queuedMessage.MessageID = nextCorrelationID.Trim();
                            _inboundQueue.Enqueue(queuedMessage);
                        }

                        if (msgStateRequestString.VarPortion.Trim().Contains("NAM/"))
                        {

                            // With "|||", the first part is sent as an in-state person request and
                            // the second as an out-of-state one, under the same message ID.
                            if (msgStateRequestString.VarPortion.Trim().Contains("|||"))
                            {
                                string[] allStringSearch = (msgStateRequestString.VarPortion.Trim().Split(new string[] { "|||" }, StringSplitOptions.None));

                                queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonInStateRequest(allStringSearch[0].Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientORI.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , nextCorrelationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                queuedMessage.MessageType = MessageType.RegistrationRequest;
                                queuedMessage.MessageID = nextCorrelationID.Trim();
                                _inboundQueue.Enqueue(queuedMessage);


                                //I do not know why this is so.  They are not supposed to bundle but they do.  I have to send 2 requests now.
                                queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonOutOfStateRequest(allStringSearch[1].Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientORI.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , nextCorrelationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);

                                queuedMessage.MessageType = MessageType.RegistrationRequest;
                                queuedMessage.MessageID = nextCorrelationID.Trim();
                                _inboundQueue.Enqueue(queuedMessage);
                                break;

                            }
                            else
                            {
                                // Without the separator, "MOR/" selects the in-state builder and
                                // its absence the out-of-state one. The driver lookups below rely
                                // on this: their in-state ("NY") text ends with ".MOR/Y" and their
                                // other text has no "MOR/".
                                if (msgStateRequestString.VarPortion.Trim().Contains("MOR/"))
                                {
                                    queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonInStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                                  , msgStateRequestString.srMsgKey.Trim()
                                                                                                  , msgStateRequestString.srMsgType.Trim()
                                                                                                  , clientORI.Trim()
                                                                                                  , CertificateID.Trim()
                                                                                                  , nextCorrelationID.Trim()
                                                                                                  , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                    queuedMessage.MessageType = MessageType.RegistrationRequest;
                                    queuedMessage.MessageID = nextCorrelationID.Trim();
                                    _inboundQueue.Enqueue(queuedMessage);
                                }
                                else
                                {
                                    queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonOutOfStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientORI.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , nextCorrelationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                                    queuedMessage.MessageType = MessageType.RegistrationRequest;
                                    queuedMessage.MessageID = nextCorrelationID.Trim();
                                    _inboundQueue.Enqueue(queuedMessage);
                                }
                                break;
                            }
                        }
                        break;

                    case "DGRP":
                        queuedMessage.Message = _outgoingRequestBuilder.GetDGRP(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    // DGRPWithContinueKeyCode and DCON are built by the same continue-key method;
                    // DCON also writes an Info trace of its key first.
                    case "DGRPWithContinueKeyCode":
                        queuedMessage.Message = _outgoingRequestBuilder.GetDGRPWithContinueKeyCode(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "HAZM":
                        queuedMessage.Message = _outgoingRequestBuilder.GetHAZM(msgStateRequestString.VarPortion.Trim()
                                                                                        , msgStateRequestString.srMsgKey.Trim()
                                                                                        , msgStateRequestString.srMsgType.Trim()
                                                                                        , clientORI.Trim()
                                                                                        , CertificateID.Trim()
                                                                                        , nextCorrelationID.Trim()
                                                                                        , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.MiscRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "LJCK":
                        queuedMessage.MessageType = MessageType.MiscRequest;
                        queuedMessage.Message = ruloadRequest;
                        queuedMessage.MessageID = "";
                        _inboundQueue.Enqueue(queuedMessage);
                        break;

                    case "DCON":
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - DCON", msgStateRequestString.srMsgKey.Trim(), TraceLevel.Info));
                        queuedMessage.Message = _outgoingRequestBuilder.GetDGRPWithContinueKeyCode(msgStateRequestString.VarPortion.Trim()
                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                      , clientORI.Trim()
                                                                                      , CertificateID.Trim()
                                                                                      , nextCorrelationID.Trim()
                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = nextCorrelationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                        break;
                }

                return;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryRequest - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (ruloadRequest != null)
                {
                    ruloadRequest = null;
                }
            }
        }

        /// <summary>
        /// Builds DLIC request text from separate name, birth date, sex and state fields, then
        /// queues it directly. It skips BuildGALROTIXQueryRequest, so the message ID is the given
        /// correlationID, trimmed, without padding or prefix. The date reshaping and the name-field
        /// and state checks run before the try block, so malformed input there throws to the
        /// caller.
        /// </summary>
        private void BuildAutoDriverLookup(string clientOri, string correlationID, string lastName, string firstName, string middleName, string suffix, string dob, string sex, string state)
        {
            // Drops the suffix when there is no middle name. This guarantees that one of the three
            // name branches below always matches. Without it, a suffix with no middle name would
            // match none, and VarPortion would be left unset.
            if (string.IsNullOrEmpty(middleName)) suffix = string.Empty;
            MSGStateRequestString msgStateRequestString = new MSGStateRequestString();
            msgStateRequestString.srZALVEROMsgType = "502";
            msgStateRequestString.srMsgKey = "DLIC";
            msgStateRequestString.srMsgType = "BNDLE";

            //Transform DOB to the the state format does not have "/" separating the values
            dob = dob.Substring(5, 2) + dob.Substring(8, 2) + dob.Substring(0, 4);

            QueuedMessage queuedMessage = new QueuedMessage();
            XmlDocument driverLookUpRequest = null;

            // Upper-casing makes the state match case-insensitive, so "ny" also takes the first
            // branch. The original casing of state is still used in the other branch's text.
            string tmpState = state.ToUpper();
            switch (tmpState)
            {
                case "NY":
                    if ((!string.IsNullOrEmpty(middleName) && (!string.IsNullOrEmpty(suffix))))
                    {
                        // The in-state text starts with "XXXX DLIC", puts the client ORI after
                        // "ORI/." and ends with ".MOR/Y.MIS/". That "MOR/" is what later selects
                        // the in-state builder.
                        msgStateRequestString.VarPortion = "XXXX DLIC" + "\r\n" +
                                                           "ORI/." + clientOri + "." +
                                                           "NAM/" + lastName + "," + firstName + " " + middleName + " " + suffix + "\r\n" + ".DOB/" +
                                                           dob + ".SEX/" + sex + "\r\n" + ".MOR/Y.MIS/";
                    }
                    else if ((!string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC" + "\r\n" +
                                                            "ORI/." + clientOri + "." +
                                                            "NAM/" + lastName + "," + firstName + " " + middleName + "\r\n" + ".DOB/" +
                                                            dob + ".SEX/" + sex + "\r\n" + ".MOR/Y.MIS/";
                    }
                    else if ((string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC" + "\r\n" +
                                                            "ORI/." + clientOri + "." +
                                                            "NAM/" + lastName + "," + firstName + "\r\n" + ".DOB/" +
                                                            dob + ".SEX/" + sex + "\r\n" + ".MOR/Y.MIS/";
                    }
                    break;

                default:
                    if ((!string.IsNullOrEmpty(middleName) && (!string.IsNullOrEmpty(suffix))))
                    {
                        // The out-of-state text adds "LETS" and the requested state followed by
                        // wildcard fields, and has no "MOR/", so the out-of-state builder is
                        // chosen below.
                        msgStateRequestString.VarPortion = "XXXX DLIC LETS" + "\r\n" +
                                                            "." + clientOri + "." + state + ",* ,* ,* ,* ." + "\r\n" +
                                                            "NAM/" + lastName + "," + firstName + " " + middleName + " " + suffix + "." + "DOB/" +
                                                            dob + ".SEX/" + sex + "." + "\r\n" + "MIS/";
                    }
                    else if ((!string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC LETS" + "\r\n" +
                                                           "." + clientOri + "." + state + ",* ,* ,* ,* ." + "\r\n" +
                                                           "NAM/" + lastName + "," + firstName + " " + middleName + "." + "DOB/" +
                                                           dob + ".SEX/" + sex + "." + "\r\n" + "MIS/";
                    }
                    else if ((string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC LETS" + "\r\n" +
                                                            "." + clientOri + "." + state + ",* ,* ,* ,* ." + "\r\n" +
                                                            "NAM/" + lastName + "," + firstName + "." + "DOB/" +
                                                            dob + ".SEX/" + sex + "." + "\r\n" + "MIS/";
                    }
                    break;
            }

            try
            {
                // Only send the first xml to the service.  The rest will be populated when
                // the response is returned in InStateFormatter.IN_DLICByPersonRequestFormatter.FormatInStateRequest.
                if (msgStateRequestString.VarPortion.Trim().Contains("NAM/"))
                {
                    if (msgStateRequestString.VarPortion.Trim().Contains("MOR/"))
                    {
                        queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonInStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientOri.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , correlationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = correlationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                    }
                    else
                    {
                        queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonOutOfStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientOri.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , correlationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = correlationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildAutoDriverLookup - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (driverLookUpRequest != null)
                {
                    driverLookUpRequest = null;
                }
            }
        }

        /// <summary>
        /// Builds and routes exactly as BuildAutoDriverLookup does: same request text, same
        /// builders, same message ID. It differs only in being reached from DGRPLookupEventArgs,
        /// which has no duplicate check. Its exception trace uses the label
        /// "BuildAutoDriverLookup".
        /// </summary>
        private void BuildDGRPLookup(string clientOri, string correlationID, string lastName, string firstName, string middleName, string suffix, string dob, string sex, string state)
        {
            // Same suffix rule as in BuildAutoDriverLookup, keeping the three name branches
            // exhaustive.
            if (string.IsNullOrEmpty(middleName)) suffix = string.Empty;
            MSGStateRequestString msgStateRequestString = new MSGStateRequestString();
            msgStateRequestString.srZALVEROMsgType = "502";
            msgStateRequestString.srMsgKey = "DLIC";
            msgStateRequestString.srMsgType = "BNDLE";

            //Transform DOB to the the state format does not have "/" separating the values
            dob = dob.Substring(5, 2) + dob.Substring(8, 2) + dob.Substring(0, 4);

            QueuedMessage queuedMessage = new QueuedMessage();
            XmlDocument driverLookUpRequest = null;

            string tmpState = state.ToUpper();
            switch (tmpState)
            {
                case "NY":
                    if ((!string.IsNullOrEmpty(middleName) && (!string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC" + "\r\n" +
                                                           "ORI/." + clientOri + "." +
                                                           "NAM/" + lastName + "," + firstName + " " + middleName + " " + suffix + "\r\n" + ".DOB/" +
                                                           dob + ".SEX/" + sex + "\r\n" + ".MOR/Y.MIS/";
                    }
                    else if ((!string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC" + "\r\n" +
                                                            "ORI/." + clientOri + "." +
                                                            "NAM/" + lastName + "," + firstName + " " + middleName + "\r\n" + ".DOB/" +
                                                            dob + ".SEX/" + sex + "\r\n" + ".MOR/Y.MIS/";
                    }
                    else if ((string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC" + "\r\n" +
                                                            "ORI/." + clientOri + "." +
                                                            "NAM/" + lastName + "," + firstName + "\r\n" + ".DOB/" +
                                                            dob + ".SEX/" + sex + "\r\n" + ".MOR/Y.MIS/";
                    }
                    break;

                default:
                    if ((!string.IsNullOrEmpty(middleName) && (!string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC LETS" + "\r\n" +
                                                            "." + clientOri + "." + state + ",* ,* ,* ,* ." + "\r\n" +
                                                            "NAM/" + lastName + "," + firstName + " " + middleName + " " + suffix + "." + "DOB/" +
                                                            dob + ".SEX/" + sex + "." + "\r\n" + "MIS/";
                    }
                    else if ((!string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC LETS" + "\r\n" +
                                                           "." + clientOri + "." + state + ",* ,* ,* ,* ." + "\r\n" +
                                                           "NAM/" + lastName + "," + firstName + " " + middleName + "." + "DOB/" +
                                                           dob + ".SEX/" + sex + "." + "\r\n" + "MIS/";
                    }
                    else if ((string.IsNullOrEmpty(middleName) && (string.IsNullOrEmpty(suffix))))
                    {
                        msgStateRequestString.VarPortion = "XXXX DLIC LETS" + "\r\n" +
                                                            "." + clientOri + "." + state + ",* ,* ,* ,* ." + "\r\n" +
                                                            "NAM/" + lastName + "," + firstName + "." + "DOB/" +
                                                            dob + ".SEX/" + sex + "." + "\r\n" + "MIS/";
                    }
                    break;
            }

            try
            {
                // Only send the first xml to the service.  The rest will be populated when
                // the response is returned in InStateFormatter.IN_DLICByPersonRequestFormatter.FormatInStateRequest.
                if (msgStateRequestString.VarPortion.Trim().Contains("NAM/"))
                {
                    if (msgStateRequestString.VarPortion.Trim().Contains("MOR/"))
                    {
                        queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonInStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                                      , msgStateRequestString.srMsgKey.Trim()
                                                                                                      , msgStateRequestString.srMsgType.Trim()
                                                                                                      , clientOri.Trim()
                                                                                                      , CertificateID.Trim()
                                                                                                      , correlationID.Trim()
                                                                                                      , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = correlationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                    }
                    else
                    {
                        queuedMessage.Message = _outgoingRequestBuilder.GetDLICByPersonOutOfStateRequest(msgStateRequestString.VarPortion.Trim()
                                                                                              , msgStateRequestString.srMsgKey.Trim()
                                                                                              , msgStateRequestString.srMsgType.Trim()
                                                                                              , clientOri.Trim()
                                                                                              , CertificateID.Trim()
                                                                                              , correlationID.Trim()
                                                                                              , System.Configuration.ConfigurationManager.AppSettings["FuturePath"]);
                        queuedMessage.MessageType = MessageType.RegistrationRequest;
                        queuedMessage.MessageID = correlationID.Trim();
                        _inboundQueue.Enqueue(queuedMessage);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                // Traced under the "BuildAutoDriverLookup - Exception" label, so DGRP failures
                // look like driver lookup failures in the trace.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildAutoDriverLookup - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (driverLookUpRequest != null)
                {
                    driverLookUpRequest = null;
                }
            }
        }

        /// <summary>
        /// Traces the request's root element XML and then sends it through the registration proxy,
        /// keeping the returned status only in a local. It does nothing when the proxy is null, and
        /// this variant alone catches and traces exceptions.
        /// </summary>
        private void SendRegistrationRequest(System.Xml.XmlDocument regRequest)
        {
            try
            {
                if (_regDomainWSProxy != null)
                {
                    string ijpStatus = string.Empty;

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SendRegistrationRequest - request with XElement", regRequest.DocumentElement.OuterXml, TraceLevel.Info));

                    ijpStatus = _regDomainWSProxy.sendIJPRegistrationRequest(regRequest);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SendRegistrationRequest - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same pattern for the person proxy, but without a try, so exceptions propagate to the
        /// caller.
        /// </summary>
        private void SendPersonRequest(System.Xml.XmlDocument perRequest)
        {
            if (_perDomainWSProxy != null)
            {
                string ijpStatus = string.Empty;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SendPersonRequest - request", perRequest.DocumentElement.OuterXml, TraceLevel.Info));

                ijpStatus = _perDomainWSProxy.sendIJPPersonRequest(perRequest);
            }
        }

        /// <summary>
        /// Same pattern for the property proxy; exceptions propagate to the caller.
        /// </summary>
        private void SendPropertyRequest(System.Xml.XmlDocument propRequest)
        {
            if (_propDomainWSProxy != null)
            {
                string ijpStatus = string.Empty;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SendPropertyRequest - request", propRequest.DocumentElement.OuterXml, TraceLevel.Info));

                ijpStatus = _propDomainWSProxy.sendIJPPropertyRequest(propRequest);
            }
        }

        /// <summary>
        /// Same pattern for the miscellaneous proxy; exceptions propagate to the caller.
        /// </summary>
        private void SendMiscellaneousRequest(System.Xml.XmlDocument miscRequest)
        {
            if (_miscDomainWSProxy != null)
            {
                string ijpStatus = string.Empty;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SendMiscellaneousRequest - request", miscRequest.DocumentElement.OuterXml, TraceLevel.Info));

                ijpStatus = _miscDomainWSProxy.sendIJPMiscellaneousRequest(miscRequest);
            }
        }

        /// <summary>
        /// Parses raw reply text into a reply object and pulls the client ORI from the same text.
        /// The board event is posted only when parsing gives a non-null reply; a null result is
        /// dropped after the first trace. The empty string and false are passed unchanged into
        /// StateMessageArrivalEventArgs.
        /// </summary>
        private void BuildGALROTIXQueryResponse(string responseData)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryResponse - response", responseData, TraceLevel.Info));

            MSGStateReplyString zalveroReply = _incomingResponseBuilder.BuildIncomingResponse(responseData);
            string clientORI = _incomingResponseBuilder.GetClientORIFromResponse(responseData);


            if (zalveroReply != null)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryResponse - clientORI", clientORI, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildGALROTIXQueryResponse - response", zalveroReply.VarPortion, TraceLevel.Info));

                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(clientORI, "", false, zalveroReply));
            }
        }

        /// <summary>
        /// Same flow as BuildGALROTIXQueryResponse, but parsed with the PTST NCIC/NYSP parser;
        /// reached only through the builder's PTST event.
        /// </summary>
        private void BuildPTSTWithNCICAndDCJSQueryResponse(string responseData)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildPTSTWithNCICAndDCJSQueryResponse - response", responseData, TraceLevel.Info));

            MSGStateReplyString zalveroReply = _incomingResponseBuilder.ParsePTSTWithNCICandNYSP(responseData);
            string clientORI = _incomingResponseBuilder.GetClientORIFromResponse(responseData);


            if (zalveroReply != null)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildPTSTWithNCICAndDCJSQueryResponse - clientORI", clientORI, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildPTSTWithNCICAndDCJSQueryResponse - response", zalveroReply.VarPortion, TraceLevel.Info));

                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(clientORI, "", false, zalveroReply));
            }
        }

        /// <summary>
        /// Same flow again, parsed with the WINQ NCIC/NYSP parser; reached only through the
        /// builder's WINQ event.
        /// </summary>
        private void BuildWINQWithNCICAndDCJSQueryResponse(string responseData)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildWINQWithNCICAndDCJSQueryResponse - response", responseData, TraceLevel.Info));

            MSGStateReplyString zalveroReply = _incomingResponseBuilder.ParseWINQWithNCICandNYSP(responseData);
            string clientORI = _incomingResponseBuilder.GetClientORIFromResponse(responseData);


            if (zalveroReply != null)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildWINQWithNCICAndDCJSQueryResponse - clientORI", clientORI, TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "BuildWINQWithNCICAndDCJSQueryResponse - response", zalveroReply.VarPortion, TraceLevel.Info));

                _eventBoard.PostEvent(this, new StateMessageArrivalEventArgs(clientORI, "", false, zalveroReply));
            }
        }

        #endregion Private methods        
        #region IDisposable methods

        /// <summary>
        /// Standard dispose pattern: the managed teardown runs once, and finalization is
        /// suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the queue thread and drops the queue reference. It does not close the response
        /// host or the proxies and does not unsubscribe from the board.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The flag is set before the abort, so a thread that finishes its current
                    // message ends its loop even if the abort does not land first.
                    _done = true;

                    if (_inboundQueueThread != null)
                    {
                        // Thread.Abort raises a ThreadAbortException on the queue thread. That
                        // exception is caught by ThreadProc's catch-all and traced, but the
                        // runtime re-raises it at the end of the catch, so the thread still ends.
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

        /// <summary>
        /// Replays saved response files through the normal reply path. For each .txt file in the
        /// folder it strips the schemaLocation and nil attributes, rewrites the header MessageID
        /// and UserID, and passes the text to BuildGALROTIXQueryResponse. A missing folder throws
        /// from GetFiles, and neither that nor an XML parse error is caught here.
        /// </summary>
        public void TestResponse(string responseFolderPath, string correlationID)
        {
            string deviceOri = System.Configuration.ConfigurationManager.AppSettings["DeviceOri"];

            // Only the top folder is searched, not subfolders; a backslash is appended to the path
            // before listing.
            List<String> files = Directory.GetFiles(responseFolderPath + "\\", "*.txt").ToList();

            if (files.Count == 0)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "TestResponse - Error", "No response files were found", TraceLevel.Error));
                return;
            }

            if (files.Count > 0)
            {
                foreach (String file in files)
                {
                    string response = File.ReadAllText(file);

                    if (!string.IsNullOrEmpty(response))
                    {
                        string residue = string.Empty;
                        if (response.Contains("xsi:schemaLocation="))
                        {
                            // Removes, at each occurrence, as many characters as the fixed
                            // attribute text below is long, and repeats until no occurrence is
                            // left. The stored attribute must therefore match that text's length
                            // exactly.
                            while (response.Contains("xsi:schemaLocation="))
                            {
                                residue = "xsi:schemaLocation='http://exchanges.state.ny.us/common NYSMessage.xsd'";
                                response = response.Remove((response.IndexOf("xsi:schemaLocation=")), residue.Length);
                            }
                        }

                        if (response.Contains("xsi:nil="))
                        {
                            // Same removal for the nil attribute, using the length of its fixed
                            // text.
                            while (response.Contains("xsi:nil="))
                            {
                                residue = "xsi:nil='true'";
                                response = response.Remove((response.IndexOf("xsi:nil=")), residue.Length);
                            }
                        }

                        if (!string.IsNullOrEmpty(correlationID))
                        {
                            // If there is a namespace, we have to use that in the element name
                            // We have to assume that the xsl name also starts with letters and a colon
                            XNamespace ns = "http://exchanges.state.ny.us/common";

                            XDocument doc = new XDocument();
                            doc = XDocument.Parse(response);
                            if (doc != null)
                            {
                                // The header elements are looked up under the namespace declared
                                // above; an element name without the namespace would not match.
                                XElement messageID = doc.Root.Element(ns + "NYSHeader").Element(ns + "MessageID");
                                if (messageID != null)
                                {
                                    // Writes the ID for correlationID minus one. Example: after
                                    // ReturnCorrelationID has handed out "41", NextCorrelationID
                                    // is "42". Passing "42" here with mnemonic "P" writes "P0041",
                                    // the same ID BuildGALROTIXQueryRequest gave the request built
                                    // with "41".
                                    string tmpCorrelationID = System.Configuration.ConfigurationManager.AppSettings["MessageIDMnemonic"] + string.Format("{0:0000}", Convert.ToInt32(correlationID) - 1);
                                    messageID.SetValue(tmpCorrelationID);
                                }

                                XElement userID = doc.Root.Element(ns + "NYSHeader").Element(ns + "UserID");
                                if (userID != null)
                                {
                                    if (!string.IsNullOrEmpty(deviceOri))
                                    {
                                        // Puts the DeviceOri setting in UserID so that the
                                        // replayed reply is attributed to the configured device.
                                        userID.SetValue(deviceOri);
                                    }
                                    else
                                    {
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "TestResponse - Error", "No deviceOri was found", TraceLevel.Error));
                                    }
                                }

                                // Sends the rewritten document text through the same parsing and
                                // board posting as a live reply.
                                BuildGALROTIXQueryResponse(doc.ToString());
                            }
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "TestResponse - Error", "No correlationID was found", TraceLevel.Error));
                        }
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "TestResponse - Error", "No response file was read", TraceLevel.Error));
                    }
                }
            }
        }
    }
}
