/*
 * Bridges query text from clients to a message-switch service proxy and turns whatever comes back
 * into XML strings, which it delivers through the ReceiveMessageInfo event. A constructor stores
 * the configuration, wires the receive-queue timer, and builds the InboundTTMBProxy together with
 * an InboundSubscription for the configured agencies and allowed response types. Connect must run
 * next: it opens the service client and subscribes for TTMBResponse events. DoQuery picks a query
 * builder by message key, parses dot-separated KEY/value text into a typed query, submits it and
 * queues the serialized result. Responses the proxy publishes are serialized and queued the same
 * way, and a one-second timer drains the queue one message per tick, strips STX/ETX framing and
 * raises ReceiveMessageInfo; proxy state changes skip the queue and are raised at once as STATUS
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.ServiceModel;
using System.Xml;

using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.VelleBex;

using QuaveVik.Zalvero.VelleBex.Helpers;
using QuaveVik.Zalvero.VelleBex.Events;

using QuaveVik.Zalvero.ProxyEndPointReader.Proxy;
using QuaveVik.Zalvero.ProxyEndPointReader;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

using QuaveVik.Zalvero.VelleBex.Queues;
using System.IO;
using System.Xml.Serialization;

using NIEMVMAType = QuaveVik.Zalvero.ProxyEndPointReader.Proxy.NIEMVMAType;
using NCICYesNoType = QuaveVik.Zalvero.ProxyEndPointReader.Proxy.NCICYesNoType;

namespace QuaveVik.Zalvero.VelleBex
{
    public class TTMBMessageQueue
    {
        #region Local Classes
        /// <summary>
        /// Holds the two connection timing values. Of these, only MaximumIdleTime is read, by
        /// EnableIdleTimeoutTimer, which treats it as seconds.
        /// </summary>
        internal class ConnectionParameters
        {
            /// <summary>
            /// Read as seconds: values up to 60 become a seconds target, and larger values are
            /// turned into whole minutes.
            /// </summary>
            public int MaximumIdleTime { get; set; }

            public int DefaultTimeout { get; set; }
        }

        #endregion

        #region Event Stuff
        public event SentMessageInfoEventHandler SentMessageInfo;
        private void OnSentMessageInfo(string clientOri, string clientMessage, string ttMBMessageType, string correlationID, string messageKey)
        {

            if (SentMessageInfo != null)
            {
                var messageID = string.Empty;
                var args = new SentMessageInfoEventArgs();
                args.ClientMessage = messageID;
                args.TTMBMessageType = ttMBMessageType;
                args.ClientOri = clientOri;
                SentMessageInfo(null, args);
            }
        }

        /// <summary>
        /// Raised for each non-empty message that leaves the receive queue, with type "TTMB", and
        /// for each proxy state change, with type "STATUS". Queued messages arrive on the
        /// System.Timers thread-pool thread, while status messages arrive on whatever thread the
        /// proxy raises ProxyStatus on.
        /// </summary>
        public event ReceiveMessageInfoEventHandler ReceiveMessageInfo;

        /// <summary>
        /// Optionally traces the full payload between marker lines, then raises ReceiveMessageInfo
        /// with a null sender. With no subscribers, the message is traced (if tracing is on) and
        /// then dropped.
        /// </summary>
        private void OnReceiveMessageInfo(string clientMessage, string ttMBMessageType)
        {
            if (_traceOn)
            {

                WriteTrace("TTMBMessageQueue", "OnReceiveMessageInfo", "<<<<<<<<", "Information");
                WriteTrace("TTMBMessageQueue", "OnReceiveMessageInfo", "RECEIVING:",  "Information");
                WriteTrace("TTMBMessageQueue", "OnReceiveMessageInfo", clientMessage, "Information");
                WriteTrace("TTMBMessageQueue", "OnReceiveMessageInfo", "<<<<<<<<", "Information");

            }

            // The subscriber check keeps an unsubscribed event from throwing a
            // NullReferenceException when raised.
            if (ReceiveMessageInfo != null)
            {
                var args = new ReceiveMessageInfoEventArgs();

                args.ClientMessage = clientMessage;
                args.TTMBMessageType = ttMBMessageType;
                ReceiveMessageInfo(null, args);
            }
        }

        /// <summary>
        /// Writes through the static Trace class, so the text reaches every listener registered
        /// with Trace. The _tracelistener field serves only as an on/off switch here; the
        /// parameterless constructor leaves it null, which silences all tracing. Example output:
        /// "ClassName-TTMBMessageQueue : MethodName-Connect : TraceMessage-Connecting using proxy"
        /// with category "Information".
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                Trace.WriteLine("ClassName" + "-" + className + " : " + "MethodName" + "-" + methodName + " : " + "TraceMessage" + "-" + traceMessage, category);
            }
        }
        #endregion

        #region Local Variables. 
        /// <summary>
        /// The ASCII start-of-text and end-of-text control characters. ParseTTMBMessage strips them
        /// from the ends of incoming payloads.
        /// </summary>
        private readonly string _startOfText = ((char)0x02).ToString();
        private readonly string _endOfText = ((char)0x03).ToString();
        private List<string> _parsedMessageParts = new List<string>();

        /// <summary>
        /// Built by SetupProxy from the tenant, system, agency and allowed-response settings, and
        /// passed to Subscribe in Connect. The parameterless constructor never builds it, so it is
        /// still null when Connect passes it on in that case.
        /// </summary>
        private InboundSubscription _inboundSubscription = null;
        /// <summary>
        /// The one proxy this instance talks through. Both Connect overloads and DoQuery
        /// dereference it, and Disconnect disposes it and sets it to null. Nothing here recreates
        /// it afterwards, so a disconnected instance cannot be reconnected.
        /// </summary>
        private InboundTTMBProxy _inboundTTMBProxy = null;

        private ConnectionParameters _connectionParameters = null;


        /// <summary>
        /// Used only as a null check in WriteTrace; the actual output goes through
        /// System.Diagnostics.Trace.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener = null;


        private XmlConfig _xmlConfig = null;
        private SettingsConfig _settingsConfig = null;
        /// <summary>
        /// Stays Unknown under the parameterless constructor. Each of the other constructors sets
        /// it together with the matching config object.
        /// </summary>
        private ConfigFileType _configFileType = ConfigFileType.Unknown;

        /// <summary>
        /// Directory table indexed by the Directories enum. Only the SettingsConfig constructor
        /// fills it, and it reads the CmnData entry at once.
        /// </summary>
        private string[] _disk;
        private string _cmnDataDirectory;

        private LockingQueue<ClientMessageWrapper> _sendQueue = new LockingQueue<ClientMessageWrapper>(100);
        private System.Timers.Timer _sendQueueTimer = new System.Timers.Timer();

        /// <summary>
        /// Carries serialized XML strings from DoQuery, Publish and OnPublish to the timer handler,
        /// so subscribers are called from the timer rather than from the proxy's callback or the
        /// query caller.
        /// </summary>
        private LockingQueue<string> _receiveQueue = new LockingQueue<string>(100);
        private System.Timers.Timer _receiveQueueTimer = new System.Timers.Timer();
        /// <summary>
        /// Receive-timer interval in milliseconds. Since one message is popped per tick, the queue
        /// drains at about one message per second.
        /// </summary>
        private double _receiveQueueElapsedTime = 1000;

        /// <summary>
        /// Gates the informational traces only. Error traces are written whenever a trace listener
        /// is present, whatever this flag says.
        /// </summary>
        private bool _traceOn = false;

        /// <summary>
        /// These stopwatches come from this codebase's StopWatch type, not
        /// System.Diagnostics.Stopwatch. The idle one is reset, targeted and started by
        /// EnableIdleTimeoutTimer.
        /// </summary>
        private StopWatch _idleTimeoutTimer = new StopWatch();
        private StopWatch _defaultTimeoutTimer = new StopWatch();
        private StopWatch _connectMessageTimer = new StopWatch();

        private string _deviceID = null; //Not Used in TTMB
        private string _tenantName = null;
        
        /// <summary>
        /// Produced by splitting the constructor argument on ';', so "A;B" yields two agencies.
        /// Empty entries such as in "A;;B" are kept. SetupProxy turns each entry into a
        /// SubscriberAgency.
        /// </summary>
        private string[] _agencyNameList = null;
        /// <summary>
        /// Each entry must match a MessageType name exactly, because SetupProxy parses it
        /// case-sensitively; entries that don't match are logged and skipped.
        /// </summary>
        private string[] _allowedResponseList = null;

        /// <summary>
        /// Set only by the four-argument Connect overload and used there for tracing.
        /// </summary>
        private uint _majorVersion = 0;
        /// <summary>
        /// Goes into every query header and into the subscription's SubscriberSystem. It defaults
        /// to "Perform" when no system name is supplied.
        /// </summary>
        private string _system = null;
        private string _agencyORI = null;

        private bool useEncryption = false;

        #endregion

        #region Constructors
        /// <summary>
        /// Do Not Use without calling Connect After
        /// </summary>
        public TTMBMessageQueue()
        {
            // This path sets no tenant, system, agency lists, config or listener, and it builds no
            // subscription. It does wire the receive timer and create the proxy with both handlers
            // attached, so Connect can run but subscribes with a null subscription.
            SetupQueues();
            _inboundTTMBProxy = new InboundTTMBProxy();
            if (_inboundTTMBProxy != null)
            {
                _inboundTTMBProxy.ProxyStatus += OnInboundProxyStatus;
                _inboundTTMBProxy.OnPublish += OnPublish;
            }
        }

        /// <summary>
        /// Stores the settings-based configuration, splits the ';'-separated agency and response
        /// lists, applies the system-name default, then sets up the queue timer and the proxy. A
        /// missing agency or response list is only traced here; the list stays null.
        /// </summary>
        public TTMBMessageQueue(
            TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk,
            string deviceID, string tenantName, string systemName, string agencyNameList, string allowedResponsesList, string agencyORI)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;

            _deviceID = deviceID;
            _tenantName = tenantName;

            if (!string.IsNullOrEmpty(agencyNameList))
            {
                // Example: "Agency1;Agency2" becomes two entries, each later subscribed as its own
                // agency.
                _agencyNameList = agencyNameList.Split(';');
            }
            else
            {
                WriteTrace("TTMBMessageQueue", "Error - Constructor", "AgencyNameList is null", "Error");
            }
            if (!string.IsNullOrEmpty(allowedResponsesList))
            {
                _allowedResponseList = allowedResponsesList.Split(';');
            }
            else
            {
                WriteTrace("TTMBMessageQueue", "Error - Constructor", "AllowedResponseList is null",  "Error");
            }

            // A null or empty system name falls back to the fixed value "Perform"; any other value
            // is used as given.
            if (string.IsNullOrEmpty(systemName))
            {
                //Hard Coding Perform for ever for TTMB. Teletype, Corrections.
                _system = "Perform";
            }
            else
            {
                _system = systemName;
            }
            _agencyORI = agencyORI;

            _settingsConfig = settingsConfig;
            _configFileType = configFileType;

            _disk = disk;
            // This runs outside the try below, so a null disk array or one too short for the
            // CmnData index throws straight out of the constructor.
            _cmnDataDirectory = _disk[(int)Directories.CmnData];
            _connectionParameters = new ConnectionParameters();

            // A failed SetupQueues is only logged and construction continues, which leaves the
            // receive timer without an interval or handler.
            try
            {
                if (!SetupQueues())
                {
                    WriteTrace("TTMBMessageQueue", "SetupQueues",  "SetupQueues Failed",  "Error");
                }

                // The bool that SetupProxy returns is discarded, so a failed subscription build
                // (for example, a null agency list) does not stop construction.
                SetupProxy(_traceOn);
            }
            catch (Exception e)
            {
                WriteTrace("TTMBMessageQueue", "Exception - Constructor", e.ToString(), "Error");
            }
        }

        /// <summary>
        /// Same setup as the SettingsConfig overload, but it keeps an XmlConfig instead and leaves
        /// _disk and _cmnDataDirectory unset.
        /// </summary>
        public TTMBMessageQueue(
            TextWriterTraceListenerWithTime tracelistener, bool traceOn, XmlConfig xmlConfig, ConfigFileType configFileType,
            string deviceID, string tenantName, string systemName, string agencyNameList, string allowedResponsesList, string agencyORI)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;

            _deviceID = deviceID;
            _agencyORI = agencyORI;

            _xmlConfig = xmlConfig;
            _configFileType = configFileType;

            _tenantName = tenantName;


            if (!string.IsNullOrEmpty(agencyNameList))
            {
                _agencyNameList = agencyNameList.Split(';');
            }
            else
            {
                WriteTrace("TTMBMessageQueue", "Error - Constructor", "AgencyNameList is null", "Error");
            }
            if (!string.IsNullOrEmpty(allowedResponsesList))
            {
                _allowedResponseList = allowedResponsesList.Split(';');
            }
            else
            {
                WriteTrace("TTMBMessageQueue", "Error - Constructor", "AllowedResponseList is null",  "Error");
            }

            if (string.IsNullOrEmpty(systemName))
            {
                _system = "Perform";
            }
            else
            {
                _system = systemName;
            }

            // Created with default values. Only EnableIdleTimeoutTimer reads it.
            _connectionParameters = new ConnectionParameters();

            try
            {
                if (!SetupQueues())
                {
                    WriteTrace("TTMBMessageQueue", "SetupQueues",  "SetupQueues Failed",  "Error");
                }

                // As in the other constructor, SetupProxy replaces nothing here because no proxy
                // exists yet; it creates the proxy and the subscription.
                SetupProxy(_traceOn);
            }
            catch (Exception e)
            {
                WriteTrace("TTMBMessageQueue", "Constructor - Exception", e.ToString(), "Error");
            }
        }

        #endregion

               
        #region Connect -- Connect To Inbound Message Bus
        /// <summary>   Starts the CommunicationTowerServer. </summary>
        ///-------------------------------------------------------------------------------------------------
        public bool Connect(ref string errorMessage)
        {
            // Starts the inbound service client, and only if its channel factory reports Opened
            // does it start the subscribe client and subscribe for TTMBResponse. It returns true
            // only after Subscribe returns. Problems are appended to errorMessage with a leading
            // space, so text the caller put there is kept.
            var bRet = false;

            if (_traceOn)
            {
                WriteTrace("TTMBMessageQueue", "Connect", "Connecting using proxy", "Information");
            }

            try
            {

                if (_inboundTTMBProxy != null)
                {
                    _inboundTTMBProxy.DoStartInboundServiceClient();
                }
                else
                {
                    errorMessage = errorMessage + " " + "Unable to StartProxy- _inboundTTMBProxy = null";

                    WriteTrace("TTMBMessageQueue", "Error - Connect", "Unable to StartProxy- _inboundTTMBProxy = null", "Error");
                }

                // Checked right after the start call. A factory in any state other than Opened
                // skips subscribing and returns false with an error note.
                if (_inboundTTMBProxy.InboundServiceClient.ChannelFactory.State == CommunicationState.Opened)
                {
                    _inboundTTMBProxy.DoStartInboundSubscribeServiceClient();

                    if (_inboundTTMBProxy.InboundSubscribeServiceClient != null)
                    {
                        // Registers the subscription built by SetupProxy. From then on the proxy
                        // raises OnPublish, which queues each response for the receive timer.
                        _inboundTTMBProxy.InboundSubscribeServiceClient.Subscribe(InboundEventIDType.TTMBResponse, _inboundSubscription);
                        bRet = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + " " + "SubProxy is null after starting proxy.";

                        WriteTrace("TTMBMessageQueue", "Error - Connect", "SubProxy is null after starting proxy.", "Error");
                    }
                }
                else
                {

                    errorMessage = errorMessage + " " + "Proxy state not opened or Created after starting proxy.";

                    WriteTrace("TTMBMessageQueue", "Error - Connect", "Proxy state not opened or Created after starting proxy.", "Error");
                }
            }
            catch (Exception e)
            {
                // Unlike the four-argument overload, this overload puts the full exception text
                // into errorMessage as well as into the trace.
                errorMessage = errorMessage + " " + "Connect Proxy Error-" + e.ToString();

                WriteTrace("TTMBMessageQueue", "Exception - Connect", e.ToString(), "Error");
            }
            return bRet;
        }

        /// <summary>   Starts the CommunicationTowerServer. </summary>
        /// <param name="iPAddress">     The IP address, used for tracing only. </param>
        /// <param name="port">          The port, used for tracing only. </param>
        /// <param name="majorVersion">  The major version. </param>
        /// <param name="errorMessage">  Receives the error text. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        ///-------------------------------------------------------------------------------------------------
        public bool Connect(string iPAddress, int port, uint majorVersion, ref string errorMessage)
        {
            // Same start-and-subscribe sequence as the parameterless Connect, but it first records
            // the major version. The IP address and port are only traced.
            var bRet = false;
            _majorVersion = majorVersion;

            if (_traceOn)
            {
                WriteTrace("TTMBMessageQueue", "Connect", 
                    "IPAddress" + "-" + iPAddress + " : " + "Port" + "-" + port.ToString() + " : " + "MajorVersion" + "-" + _majorVersion.ToString(), "Information");
            }

            try
            {
                if (_inboundTTMBProxy != null)
                {
                    _inboundTTMBProxy.DoStartInboundServiceClient();
                }
                else
                {
                    errorMessage = errorMessage + " " + "Unable to StartProxy- _inboundTTMBProxy = null";

                    WriteTrace("TTMBMessageQueue", "Error - Connect", "Unable to StartProxy- _inboundTTMBProxy = null", "Error");
                }

                if (_inboundTTMBProxy.InboundServiceClient.ChannelFactory.State == CommunicationState.Opened)
                {
                    _inboundTTMBProxy.DoStartInboundSubscribeServiceClient();

                    if (_inboundTTMBProxy.InboundSubscribeServiceClient != null)
                    {    
                        _inboundTTMBProxy.InboundSubscribeServiceClient.Subscribe(InboundEventIDType.TTMBResponse, _inboundSubscription);
                        bRet = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + " " + "SubProxy is null after starting proxy.";
                        WriteTrace("TTMBMessageQueue", "Error - Connect", "SubProxy is null after starting proxy.", "Error");
                    }
                }
                else
                {
                    errorMessage = errorMessage + " " + "Proxy state not opened or Created after starting proxy.";

                    WriteTrace("TTMBMessageQueue", "Error - Connect", "Proxy state not opened or Created after starting proxy.", "Error");
                }
           }
            catch (Exception e)
            {
                // This overload puts a fixed message into errorMessage; the exception details go
                // only to the trace.
                errorMessage = errorMessage + " " + "Connect Exception encountered in TTMBMessageQueue in Connect Method";

                WriteTrace("TTMBMessageQueue", "Exception - Connect", e.ToString(), "Error");
            }
            return bRet;
        }

        /// <summary>   Disconnects the CommsServer from the Comms Tower. </summary>
        ///-------------------------------------------------------------------------------------------------
        public bool Disconnect()
        {
            // Stops the proxy's connection and detaches both handlers before Dispose, so no status
            // or publish callback reaches this object while the proxy shuts down. The field is
            // then nulled, so any later Connect or DoQuery lands in its own catch block.
            var bRet = false;
            if (_traceOn)
            {
                WriteTrace("TTMBMessageQueue", "Disconnect", "",  "Information");
            }
            try
            {
                if (_inboundTTMBProxy != null)
                {

                    // The connection is stopped while the handlers are still attached, so any
                    // state change raised during the stop is still reported as a STATUS message.
                    _inboundTTMBProxy.DoStopInboundConnection();
                    _inboundTTMBProxy.ProxyStatus -= OnInboundProxyStatus;
                    _inboundTTMBProxy.OnPublish -= OnPublish;
                    
                    _inboundTTMBProxy.Dispose();
                    if(_inboundTTMBProxy != null)
                    {             
                        _inboundTTMBProxy = null;
                    }
                }
            }
            catch (Exception e)
            {
                WriteTrace("TTMBMessageQueue", "Exception - Disconnect", e.ToString(), "Error");
            }

            return bRet;
        }

        public void StatusCheck()
        {

        }

        #endregion
                
        #region Query -- Outgoing  

        
        // Create PushQueryHeader
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Pushes a query header. </summary>
        ///
        /// <param name="msgType">         Type of the message. </param>
        /// <param name="messageKey">      The message key. </param>
        /// <param name="correlationID">   Identifier for the correlation. </param>
        /// <param name="clientORI">       The client ori. </param>
        /// <param name="clientMnemonic">  The client mnemonic. </param>
        /// <param name="unitID">          Identifier for the unit. </param>
        /// <param name="personnelID">     Identifier for the personnel. </param>
        /// <param name="sendingAgency">   The sending agency. </param>
        ///
        /// <returns>   The new query header. </returns>
        ///-------------------------------------------------------------------------------------------------
        private QueryHeader CreateQueryHeader(string msgType,
            string messageKey, string correlationID, string clientORI, string clientMnemonic,
            string unitID, string personnelID, string sendingAgency)
        {
            // Fills the header from the per-instance tenant, system and agency ORI plus the
            // caller's agency, personnel, unit, ORI and mnemonic. Each Create*Query method then
            // sets the header's TransactionType.
            QueryHeader queryHeader = new QueryHeader()
            {
                TenantName = _tenantName,
                SystemName = _system,
                AgencyName = sendingAgency,
                PersonnelId = personnelID,
                AgencyORI = _agencyORI,
                UnitId = unitID,
                DeviceORI = clientORI,
                DeviceMnemonic = clientMnemonic
            };


            try
            {
                // Falls back to the instance's agency ORI when the caller gives no client ORI.
                // Example: clientORI "" with _agencyORI "AB1234" sends DeviceORI "AB1234".
                if (string.IsNullOrEmpty(queryHeader.DeviceORI))
                {
                    queryHeader.DeviceORI = _agencyORI;
                }

                // A SystemContext is attached only when a correlation ID is given, so queries
                // without one carry no context element.
                if (!string.IsNullOrEmpty(correlationID))
                {
                    var sysContext = new SystemContext();
                    sysContext.Value = correlationID;
                    queryHeader.SystemContext = sysContext;
                }

            }
            catch (Exception e)
            {
                WriteTrace("TTMBMessageQueue", "Exception - CreateQueryHeader", e.ToString(), "Error");
            }

            return queryHeader;
        }


        private TTMBQueryPerson CreatePersonQuery(QueryHeader queryHeader, string message)
        {
            // Builds a person query from text such as "NAM/DOE,JOHN.DOB/19800115.SEX/M": the text
            // is split on '.', each part is split on '/', and the first piece picks the field
            // while the second supplies the value. Each part has its own try/catch, so a bad value
            // loses only that field.
            TTMBQueryPerson ttmbQueryPerson = new TTMBQueryPerson()
            {
                Header = queryHeader,
                Body = new QueryBodyPerson(),
            };

            ttmbQueryPerson.Header.TransactionType = "Person";
            ttmbQueryPerson.Body.Person = new Person();

            // Segments are separated by '.', so a value that itself contains '.' is cut at that
            // point and its tail becomes a separate segment.
            string[] parsedQuery = message.Split('.');

            foreach (string items in parsedQuery)
            {
                //Format NAM/JOHN
                //This should match Incoming fields and correct case for Incoming fields.
                string[] parsedItem = items.Split('/');
                // Parts without a '/' are skipped. Pieces after a second '/' are ignored:
                // "DOB/01/15/1980" passes only "01" as the value.
                if (parsedItem.Count() > 1)
                {
                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "NAM":
                            case "TXTNAM":
                                if (ttmbQueryPerson.Body.Person.Name == null)
                                {
                                    ttmbQueryPerson.Body.Person.Name = new PersonName();
                                }
                                ttmbQueryPerson.Body.Person.Name.FullName = parsedItem[1];
                                break;

                            case "DOB":
                                // Requires exactly eight digits as year, month, day, parsed with
                                // the invariant culture. "19800115" gives 15 January 1980;
                                // anything else throws and that field is logged and left unset.
                                ttmbQueryPerson.Body.Person.DateOfBirth = DateTime.ParseExact(parsedItem[1], "yyyyMMdd",
                                    System.Globalization.CultureInfo.InvariantCulture);
                                break;

                            case "SEX":
                                // Enum.Parse here ignores case, so "m" and "M" give the same
                                // value. A name outside NCICSexType throws and is caught below.
                                ttmbQueryPerson.Body.Person.Sex = (NCICSexType)Enum.Parse(typeof(NCICSexType), parsedItem[1], true);
                                break;

                            case "RAC":
                                ttmbQueryPerson.Body.Person.Race = (NCICRaceType)Enum.Parse(typeof(NCICRaceType), parsedItem[1], true);
                                break;

                            case "FBI":
                                ttmbQueryPerson.Body.Person.FbiNumber = parsedItem[1];
                                break;

                            case "MNU":
                                ttmbQueryPerson.Body.Person.MiscellaneousNumber = parsedItem[1];
                                break;

                            case "SOC":
                                ttmbQueryPerson.Body.Person.SocialSecurityNumber = parsedItem[1];
                                break;

                            case "OLN":
                            case "TXTOLN":
                                ttmbQueryPerson.Body.Person.OperatorLicenseNumber = parsedItem[1];
                                break;
                           

                            case "LIC":
                            case "TXTLIC":
                                ttmbQueryPerson.Body.Person.LicensePlateNumber = parsedItem[1];
                                break;

                            case "LIS":
                                ttmbQueryPerson.Body.Person.LicensePlateState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedItem[1], true);
                                break;

                            case "VIN":
                            case "TXTVIN":
                                ttmbQueryPerson.Body.Person.VehicleIdentificationNumber = parsedItem[1];
                                break;

                             case "VMA":
                                ttmbQueryPerson.Body.Person.VehicleMake = (NIEMVMAType)Enum.Parse(typeof(NIEMVMAType), parsedItem[1], true);
                                break;

                            case "OCA":
                                ttmbQueryPerson.Body.Person.OriginatingCaseAgency = parsedItem[1];
                                break;

                            //The following are new for version 2.0.4 
                            case "NIC":
                                ttmbQueryPerson.Body.Person.NcicNumber = parsedItem[1];
                                break;

                            case "IND":
                                ttmbQueryPerson.Body.Person.ImageIndicator = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            case "RSH":
                                ttmbQueryPerson.Body.Person.RelatedSearchHit = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            case "ENS":
                                ttmbQueryPerson.Body.Person.ExpandedNameSearch = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            // Unrecognised keys are ignored. The trace shows the part's value, not
                            // its key.
                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreatePersonQuery", "Unknown token : " + parsedItem[1],  "Information");
                                }
                                break;
                        }

                        // Runs after every part. Once a plate number is set but no plate state is,
                        // the whole third dot segment is parsed as a state. Example:
                        // "LIC/ABC123.X.FL" takes "FL". If that segment is not a state name, the
                        // throw is logged, and fields already assigned in this pass are kept.
                        if (!string.IsNullOrEmpty(ttmbQueryPerson.Body.Person.LicensePlateNumber) && 
                            string.IsNullOrEmpty(ttmbQueryPerson.Body.Person.LicensePlateStateText) && ttmbQueryPerson.Body.Person.LicensePlateState == null)
                        {
                        
                            if (parsedQuery.Count() > 2)
                            {
                                ttmbQueryPerson.Body.Person.LicensePlateState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedQuery[2], true);
                            }
                        }

                        // Runs when there is no plate number or when an operator license number is
                        // present, and fills a missing operator license state from the third
                        // segment in the same way. A query with only name fields still reaches
                        // this check, so a third segment such as "SEX/M" throws and gets logged.
                        if (string.IsNullOrEmpty(ttmbQueryPerson.Body.Person.LicensePlateNumber) || !string.IsNullOrEmpty(ttmbQueryPerson.Body.Person.OperatorLicenseNumber))
                        {
                            if (string.IsNullOrEmpty(ttmbQueryPerson.Body.Person.OperatorLicenseStateText) && ttmbQueryPerson.Body.Person.OperatorLicenseState == null)
                            {
                                if (parsedQuery.Count() > 2)
                                {
                                    ttmbQueryPerson.Body.Person.OperatorLicenseState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedQuery[2], true);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreatePersonQuery - Switch", e.ToString(), "Error");
                    }
                }
            }

            return ttmbQueryPerson;
        }

        private TTMBQueryBuilder CreateBuilderQuery(QueryHeader queryHeader, string message)
        {

            // Builds a generic field-list query. Unlike the typed queries, every value, including
            // DOB, is copied as raw text under a normalized field code, so "TXTNAM" is sent as
            // "NAM".
            TTMBQueryBuilder ttmbQueryBuilder = new TTMBQueryBuilder()
            {
                Header = queryHeader,
                Body = new QueryBodyBuilder()
                {
                    Builder = new Builder()
                    {
                        ContentFields = new List<BuilderField>()
                    }
                },
            };

            ttmbQueryBuilder.Header.TransactionType = "Builder";

            ttmbQueryBuilder.Header.MessageKeys = new List<string>();
            // The builder query carries a fixed single message key in its header, in addition to
            // the TransactionType.
            ttmbQueryBuilder.Header.MessageKeys.Add("0782");

            // Ensures the OLS field is added at most once, even though the check runs after every
            // part.
            bool yes = false;

            string[] parsedQuery = message.Split('.');

            foreach (string items in parsedQuery)
            {
                string[] parsedItem = items.Split('/');
                if (parsedItem.Count() > 1)
                {
                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "NAM":
                            case "TXTNAM":
                                // No parsing or validation of the value here, so this switch
                                // cannot throw on bad content.
                                ttmbQueryBuilder.Body.Builder.ContentFields.Add(new BuilderField() { FieldCode = "NAM", Content = parsedItem[1] });
                                break;

                            case "DOB":
                                ttmbQueryBuilder.Body.Builder.ContentFields.Add(new BuilderField() { FieldCode = "DOB", Content = parsedItem[1] });
                                break;

                            case "OLN":
                            case "TXTOLN":
                                ttmbQueryBuilder.Body.Builder.ContentFields.Add(new BuilderField() { FieldCode = "OLN", Content = parsedItem[1] });
                                break;

                            case "SEX":
                                ttmbQueryBuilder.Body.Builder.ContentFields.Add(new BuilderField() { FieldCode = "SEX", Content = parsedItem[1] });
                                break;

                            case "RAC":
                                ttmbQueryBuilder.Body.Builder.ContentFields.Add(new BuilderField() { FieldCode = "RAC", Content = parsedItem[1] });
                                break;

                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreateBuilderQuery", "Unknown token : " + parsedItem[1],  "Information");
                                }
                                break;
                        }

                        // If OLS has not been included yet, take it from the third part of the message.
                        if (!yes)
                        {
                            // Adds the raw third segment as OLS on the first part that has a '/',
                            // so it lands right after that first field. Example:
                            // "NAM/DOE.DOB/19700101.TX" yields NAM, OLS "TX", then DOB; with two
                            // segments or fewer, OLS is never added.
                            if (parsedQuery.Count() > 2)
                            {
                                ttmbQueryBuilder.Body.Builder.ContentFields.Add(new BuilderField() { FieldCode = "OLS", Content = parsedQuery[2] });
                                yes = true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreateBuilderQuery - Switch", e.ToString(),  "Error");
                    }
                }
            }

            return ttmbQueryBuilder;
        }

        private TTMBQueryVehicle CreateVehicleQuery(QueryHeader queryHeader, string message)
        {

            // Builds a vehicle query from the same KEY/value text. Plate state, make and the
            // yes/no flags are parsed case-insensitively as enums; plate type, year, VIN and NCIC
            // number are kept as text.
            TTMBQueryVehicle ttmbQueryVehicle = new TTMBQueryVehicle()
            {
                Header = queryHeader,
                Body = new QueryBodyVehicle()
            };

            ttmbQueryVehicle.Header.TransactionType = "Vehicle";
            ttmbQueryVehicle.Body.Vehicle = new Vehicle();

            string[] parsedQuery = message.Split('.');

            foreach (string items in parsedQuery)
            {
                string[] parsedItem = items.Split('/');
                if (parsedItem.Count() > 1)
                {
                    //Format VIN/2G120P873N7596186

                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "LIC":
                            case "TXTLIC":
                                ttmbQueryVehicle.Body.Vehicle.LicensePlateNumber = parsedItem[1];
                                break;

                            case "LIS":
                                ttmbQueryVehicle.Body.Vehicle.LicensePlateState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedItem[1], true);
                                break;

                            case "LIT":
                                ttmbQueryVehicle.Body.Vehicle.LicensePlateType = parsedItem[1];
                                break;

                            case "LIY":
                                ttmbQueryVehicle.Body.Vehicle.LicensePlateYear = parsedItem[1];
                                break;

                            case "VIN":
                            case "TXTVIN":
                                ttmbQueryVehicle.Body.Vehicle.VehicleIdentificationNumber = parsedItem[1];
                                break;

                            case "VMA":
                                ttmbQueryVehicle.Body.Vehicle.VehicleMake = (NIEMVMAType)Enum.Parse(typeof(NIEMVMAType), parsedItem[1], true);
                                break;

                            //The following are new for version 2.0.4 
                            case "NIC":
                                ttmbQueryVehicle.Body.Vehicle.NcicNumber = parsedItem[1];
                                break;

                            case "IND":
                                ttmbQueryVehicle.Body.Vehicle.ImageIndicator = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            case "RSH":
                                ttmbQueryVehicle.Body.Vehicle.RelatedSearchHit = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreateVehicleQuery", "Unknown token : " + parsedItem[1],  "Information");
                                }
                                break;
                        }

                        // Unlike the person query, this fills a missing plate state from the third
                        // segment even when no plate number was given. Example:
                        // "VIN/1ABC.LIT/PC.FL" gets state "FL".
                        if (string.IsNullOrEmpty(ttmbQueryVehicle.Body.Vehicle.LicensePlateStateText) && ttmbQueryVehicle.Body.Vehicle.LicensePlateState == null)
                        {
                            if (parsedQuery.Count() > 2)
                            {
                                ttmbQueryVehicle.Body.Vehicle.LicensePlateState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedQuery[2], true);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreateVehicleQuery - Switch", e.ToString(),  "Error");
                    }
                }
            }
            return ttmbQueryVehicle;
        }

        private TTMBQueryArticle CreateArticleQuery(QueryHeader queryHeader, string message)
        {

            // Builds an article query. Type, serial and NCIC number are copied as text, and the
            // two indicator flags are parsed as yes/no enums. There is no third-segment fallback
            // here.
            TTMBQueryArticle ttmbQueryArticle = new TTMBQueryArticle()
            {
                Header = queryHeader,
                Body = new QueryBodyArticle()
            };

            ttmbQueryArticle.Header.TransactionType = "Article";
            ttmbQueryArticle.Body.Article = new Article();

            string[] parsedQuery = message.Split('.');
            foreach (string items in parsedQuery)
            {
                string[] parsedItem = items.Split('/');
                if (parsedItem.Count() > 1)
                {
                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "TYP":
                                ttmbQueryArticle.Body.Article.Type = parsedItem[1];
                                break;

                            case "SER":
                            case "TXTSER":
                                ttmbQueryArticle.Body.Article.SerialNumber = parsedItem[1];
                                break;

                            //The following are new for version 2.0.4 
                            case "NIC":
                                ttmbQueryArticle.Body.Article.NcicNumber = parsedItem[1];
                                break;

                            case "IND":
                                ttmbQueryArticle.Body.Article.ImageIndicator = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            case "RSH":
                                ttmbQueryArticle.Body.Article.RelatedSearchHit = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreateArticleQuery", "Unknown token : " + parsedItem[1],  "Information");
                                }
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreateArticleQuery - Switch", e.ToString(),  "Error");
                    }
                }
            }

            return ttmbQueryArticle;
        }

        private TTMBQueryBoat CreateBoatQuery(QueryHeader queryHeader, string message)
        {

            // Builds a boat query. Registration, hull serial, make and NCIC number are copied as
            // text, and the indicator flags are parsed as yes/no enums.
            TTMBQueryBoat ttmbQueryBoat = new TTMBQueryBoat()
            {
                Header = queryHeader,
                Body = new QueryBodyBoat()
            };

            ttmbQueryBoat.Header.TransactionType = "Boat";
            ttmbQueryBoat.Body.Boat = new Boat();

            string[] parsedQuery = message.Split('.');


            foreach (string items in parsedQuery)
            {
                string[] parsedItem = items.Split('/');
                if (parsedItem.Count() > 1)
                {
                    //Format REG/FL123456

                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "REG":
                            case "TXTREG":
                                ttmbQueryBoat.Body.Boat.RegistrationNumber = parsedItem[1];
                                break;

                            case "BHN":
                            case "TXTBHN":
                                ttmbQueryBoat.Body.Boat.BoatHullSerialNumber = parsedItem[1];
                                break;

                            case "VMA":
                                // Boat make is stored as raw text, whereas the person, vehicle and
                                // criminal-history queries parse VMA into NIEMVMAType.
                                ttmbQueryBoat.Body.Boat.VehicleMake = parsedItem[1];
                                break;

                            //The following are new for version 2.0.4 
                            case "NIC":
                                ttmbQueryBoat.Body.Boat.NcicNumber = parsedItem[1];
                                break;

                            case "IND":
                                ttmbQueryBoat.Body.Boat.ImageIndicator = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;
                            case "RSH":
                                ttmbQueryBoat.Body.Boat.RelatedSearchHit = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreateBoatQuery", "Unknown token : " + parsedItem[1],  "Information");
                                }
                                break;
                        }
                    }

                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreateBoatQuery - Switch", e.ToString(),  "Error");
                    }
                }
            }
            return ttmbQueryBoat;
        }

        private TTMBQueryCriminalHistory CreateCriminalHistoryQuery(QueryHeader queryHeader, string message)
        {
            // Builds a criminal-history query, handling the person keys plus SID, PUR/TXTPUR and
            // ATN. It uses the same third-segment plate-state fallback as the vehicle query.
            TTMBQueryCriminalHistory ttmbQueryCriminalHistory = new TTMBQueryCriminalHistory()
            {
                Header = queryHeader,
                Body = new QueryBodyCriminalHistory()
            };

            ttmbQueryCriminalHistory.Header.TransactionType = "CriminalHistory";
            ttmbQueryCriminalHistory.Body.CriminalHistory = new CriminalHistory();

            string[] parsedQuery = message.Split('.');

            foreach (string items in parsedQuery)
            {
                string[] parsedItem = items.Split('/');
                if (parsedItem.Count() > 1)
                {
                    //Format LIC/123ABC.LIS/FL
                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "NAM":
                            case "TXTNAM":
                                if (ttmbQueryCriminalHistory.Body.CriminalHistory.Name == null)
                                {
                                    ttmbQueryCriminalHistory.Body.CriminalHistory.Name = new PersonName();
                                }
                                ttmbQueryCriminalHistory.Body.CriminalHistory.Name.FullName = parsedItem[1];
                                break;

                            // TXTPUR and PUR write the same property, so when both appear the
                            // later one in the text wins.
                            case "TXTPUR":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.PurposeCode = parsedItem[1];
                                break;

                            case "DOB":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.DateOfBirth = DateTime.ParseExact(parsedItem[1], "yyyyMMdd",
                                    System.Globalization.CultureInfo.InvariantCulture);
                                break;

                            case "SEX":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.Sex = (NCICSexType)Enum.Parse(typeof(NCICSexType), parsedItem[1], true);
                                break;

                            case "RAC":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.Race = (NCICRaceType)Enum.Parse(typeof(NCICRaceType), parsedItem[1], true);
                                break;

                            case "FBI":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.FbiNumber = parsedItem[1];
                                break;

                            case "MNU":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.MiscellaneousNumber = parsedItem[1];
                                break;

                            case "SOC":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.SocialSecurityNumber = parsedItem[1];
                                break;

                            case "SID":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.StateIdentificationNumber = parsedItem[1];
                                break;

                            case "PUR":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.PurposeCode = parsedItem[1];
                                break;

                            case "ATN":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.Attention = parsedItem[1];
                                break;

                            case "OLN":
                            case "TXTOLN":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.OperatorLicenseNumber = parsedItem[1];
                                break;

                            case "LIC":
                            case "TXTLIC":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.LicensePlateNumber = parsedItem[1];
                                break;

                            case "LIS":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.LicensePlateState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedItem[1], true);
                                break;

                            case "VIN":
                            case "TXTVIN":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.VehicleIdentificationNumber = parsedItem[1];
                                break;

                           case "VMA":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.VehicleMake = (NIEMVMAType)Enum.Parse(typeof(NIEMVMAType), parsedItem[1], true);
                                break;

                            case "NIC":
                                ttmbQueryCriminalHistory.Body.CriminalHistory.NcicNumber = parsedItem[1];
                                break;

                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreateCriminalHistoryQuery", "Unknown token : " + parsedItem[1], "Information");
                                }
                                break;
                        }

                        // Fills a missing plate state from the third segment whether or not a
                        // plate number was given. A non-state segment throws and is logged on
                        // every pass through this loop.
                        if (string.IsNullOrEmpty(ttmbQueryCriminalHistory.Body.CriminalHistory.LicensePlateStateText) && ttmbQueryCriminalHistory.Body.CriminalHistory.LicensePlateState == null)
                        {
                            if (parsedQuery.Count() > 2)
                            {
                                ttmbQueryCriminalHistory.Body.CriminalHistory.LicensePlateState = (NCICStateType)Enum.Parse(typeof(NCICStateType), parsedQuery[2], true);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreateCriminalHistoryQuery - Switch", e.ToString(), "Error");
                    }
                }
            }

            return ttmbQueryCriminalHistory;
        }
        private TTMBQueryGun CreateGunQuery(QueryHeader queryHeader, string message)
        {
            // Builds a gun query. Serial, caliber, make, model and NCIC number are copied as text;
            // RSH is the only parsed enum, and there is no image indicator case.
            TTMBQueryGun ttmbQueryGun = new TTMBQueryGun()
            {
                Header = queryHeader,
                Body = new QueryBodyGun()
            };

            ttmbQueryGun.Header.TransactionType = "Gun";
            ttmbQueryGun.Body.Gun = new Gun();

            string[] parsedQuery = message.Split('.');

            foreach (string items in parsedQuery)
            {
                string[] parsedItem = items.Split('/');

                if (parsedItem.Count() > 1)
                {
                    //Format: SER/123ABC

                    try
                    {
                        switch (parsedItem[0])
                        {
                            case "SER":
                            case "TXTSER":
                                ttmbQueryGun.Body.Gun.SerialNumber = parsedItem[1];
                                break;

                            case "CAL":
                                ttmbQueryGun.Body.Gun.Caliber = parsedItem[1];
                                break;

                            case "MAK":
                                ttmbQueryGun.Body.Gun.Make = parsedItem[1];
                                break;

                            case "MOD":
                                ttmbQueryGun.Body.Gun.Model = parsedItem[1];
                                break;

                            case "NIC":
                                ttmbQueryGun.Body.Gun.NcicNumber = parsedItem[1];
                                break;

                            case "RSH":
                                ttmbQueryGun.Body.Gun.RelatedSearchHit = (NCICYesNoType)Enum.Parse(typeof(NCICYesNoType), parsedItem[1], true);
                                break;

                            default:
                                if (_traceOn)
                                {
                                    WriteTrace("TTMSOutgoingRequestBuilder", "CreateGunQuery", "Unknown token : " + parsedItem[1], "Information");
                                }
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Exception - CreateGunQuery - Switch", e.ToString(), "Error");
                    }
                }
            }

            return ttmbQueryGun;
        }


        /// <summary>   Calls the appropriate Service Client Method and gives out a response back. </summary>
        ///-------------------------------------------------------------------------------------------------
        public bool DoQuery(string msgType, string messageKey, string correlationID, string clientORI, string clientMnemonic,
            string message, string unitID,  string personnelID, string sendingAgency, ref string errorMessage)
        {
            // Submits one query and reports success through the return value, with any problems
            // appended to errorMessage. Whatever result comes back is also serialized and queued,
            // so subscribers receive it later through ReceiveMessageInfo on the timer thread.
            // Returns false on an unknown key, a closed channel, a missing result or an exception.
            var bRet = false;

            if (_traceOn)
            {
                WriteTrace("TTMSOutgoingRequestBuilder", "Query",
                    "Message to convert for TTMB : " + message, 
                    "Information");
            }
            try
            {          
                InboundQueryResult inboundQueryResults = null;

                // The header is built before the key is checked, so it also exists for
                // unrecognized keys, where it goes unused.
                var queryHeader = CreateQueryHeader(msgType, messageKey, correlationID, clientORI,
                    clientMnemonic, unitID, personnelID, sendingAgency);

                // Keys are matched after upper-casing and trimming, so " qw " selects the person
                // query. A null messageKey throws here and ends up in the catch with the generic
                // error text.
                switch (messageKey.ToUpper().Trim())
                {
                    case "QW":
                    case "DQ":
                        var queryPerson = CreatePersonQuery(queryHeader, message);

                        // Submits only when the client is Opened or Created. Any other state, such
                        // as Faulted or Closed, records an error and leaves the result null, which
                        // then adds the "unable to get a response" note as well.
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitPersonQuery(queryPerson);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitPersonQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }

                        break;

                    // DQG is the one key routed to the generic builder query, not to a typed
                    // query.
                    case "DQG":
                        var queryDqg = CreateBuilderQuery(queryHeader, message);
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitBuilderQuery(queryDqg);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitQueryBuilderQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }
                        break;

                    case "RQ":
                    case "RR":
                    case "QV":
                        var queryVehicle = CreateVehicleQuery(queryHeader, message);
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitVehicleQuery(queryVehicle);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitVehicleQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }
                        break;

                    case "BQ":
                    case "QB":
                        var queryBoat = CreateBoatQuery(queryHeader, message);
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitBoatQuery(queryBoat);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitBoatQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }
                        break;

                    case "AQ":
                    case "QA":
                        var queryArticle = CreateArticleQuery(queryHeader, message);
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitArticleQuery(queryArticle);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitArticleQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }
                        break;

                    case "GQ":
                    case "QG":
                        var queryGun = CreateGunQuery(queryHeader, message);
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitGunQuery(queryGun);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitGunQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }
                        break;

                    case "IQ":
                    case "FQ":
                    case "KQ":
                    case "QK":
                        var queryCriminalHistory = CreateCriminalHistoryQuery(queryHeader, message);
                        if (_inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Opened || _inboundTTMBProxy.InboundServiceClient.State == CommunicationState.Created)
                        {
                            inboundQueryResults = _inboundTTMBProxy.InboundServiceClient.SubmitCriminalHistoryQuery(queryCriminalHistory);
                        }
                        else
                        {
                            errorMessage = errorMessage + " " + "Communication Channel to Message Switch not Opened.";
                            if (_traceOn)
                            {
                                WriteTrace("TTMBMessageQueue", "SubmitCriminalHistoryQuery", "InboundServiceClient.State not Open", "Information");
                            }
                        }
                        break;

                    // Unmapped keys send nothing. The null result then adds a second error note
                    // below.
                    default:
                        errorMessage = errorMessage + " " + "Unable to submit to the Message Switch this MessageKey: " + messageKey;
                        if (_traceOn)
                        {
                            WriteTrace("TTMSOutgoingRequestBuilder", "Query",
                                "No Query Object created for : " + messageKey,  "Information");
                        }
                        break;
                }

                // A non-null result is queued even when Success is false, so subscribers also see
                // failed results and their error list.
                if (inboundQueryResults != null)
                {

                    // The return value comes straight from the service's Success flag. Errors
                    // returned alongside a true flag still reach errorMessage.
                    bRet = inboundQueryResults.Success; 

                    if (inboundQueryResults.Errors != null && inboundQueryResults.Errors.Count > 0)
                    {
                        foreach (Error error in inboundQueryResults.Errors)
                        {
                            // One line per returned error, for example "Field: DOB Desc: invalid
                            // date" followed by a newline. These are appended without the leading
                            // space the other notes use.
                            errorMessage = errorMessage + "Field: " + error.FieldName + " " + "Desc: " + error.ErrorMessage + Environment.NewLine;
                        }
                    }

                    // Serialization failures yield an empty string, which is still queued but is
                    // discarded by PopMessageOnReceiveQueue.
                    string messageToPush = SerializeObjectToXML<InboundQueryResult>(inboundQueryResults);
                    PushMessageOnReceiveQueue(messageToPush);
                }
                else
                {
                    errorMessage = errorMessage + " " + "Unable to get a response from the Message Switch for this query";
                    if (_traceOn)
                    {
                        WriteTrace("TTMSOutgoingRequestBuilder", "Query", " Unable to get a response from the Message Switch for this query", "Information");
                    }
                }


            }
            catch (Exception e)
            {
                // Any exception, including one from a null proxy or messageKey, reaches the caller
                // only as this generic text; the details go to the trace.
                errorMessage = errorMessage + " " +  "Unable to get a response from the Message Switch for this query";

                WriteTrace("TTMBMessageQueue", "Exception - DoQuery", e.ToString(), "Error");
            }
            return bRet;
        }
        /// <summary>
        /// Queues a TTMBResponse only for the TTMBResponse event type and traces anything else.
        /// Unlike OnPublish, it filters on the event type, and its caller is not part of this
        /// class.
        /// </summary>
        public void Publish(InboundSubscriptionModel e, InboundEventIDType eventIDType)
        {
        
            if (eventIDType == InboundEventIDType.TTMBResponse)
            {

                string messageToPush = SerializeObjectToXML<TTMBResponse>(e.TTMBResponse);
                PushMessageOnReceiveQueue(messageToPush);

            }
            else
            {

                if (_traceOn)
                {
                    WriteTrace("TTMBMessageQueue", "Publish", "Unknown EventIDType",  "Information");
                }

            }

           
        }

        #endregion

        #region Common Serialize
        private string SerializeObjectToXML<T>(T objectToSerialize)
        {
            // The short form keeps both the XML declaration and the default xsi/xsd namespace
            // attributes.
            return SerializeObjectToXML(objectToSerialize, false, false);
        }

        private string SerializeObjectToXML<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace)
        {
            string xmlString = string.Empty;

            try
            {
                // Serializes by the static type T, not by the object's runtime type, so callers
                // choose the root element through T.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

                XmlWriterSettings writerSettings = new XmlWriterSettings();
                // UTF-8 without a byte-order mark, so the decoded string begins directly with the
                // XML declaration rather than a BOM character.
                writerSettings.Encoding = new UTF8Encoding(false);
                writerSettings.Indent = true;
                writerSettings.IndentChars = "\t";
                writerSettings.NewLineChars = Environment.NewLine;
                writerSettings.ConformanceLevel = ConformanceLevel.Document;
                writerSettings.OmitXmlDeclaration = omitXmlDeclaration;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(ms, writerSettings))
                    {

                        // The following keeps the message from adding xmlns:xsi and xmlns:xsd
                        if (omitDefaultXmlNamespace)
                        {
                            XmlSerializerNamespaces nmsp = new XmlSerializerNamespaces();
                            nmsp.Add("", "");
                            xmlSerializer.Serialize(writer, objectToSerialize, nmsp);
                        }
                        else
                        {
                            xmlSerializer.Serialize(writer, objectToSerialize);
                        }
                        // The buffer is read while the writer is still open, and it is decoded
                        // with the same UTF-8 encoding used to write it.
                        xmlString = UTF8Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                WriteTrace("TTMBMessageQueue", "Exception - SerializeObjectToXML", e.ToString(), "Error");
            }
            // Returns an empty string on any serialization failure; the exception is traced but
            // not rethrown.
            return xmlString;
        }
        #endregion


        
        public bool UseEncryption
        {
            get { return useEncryption; }
            set { useEncryption = value; }
        }

        #region Push and Pop private methods
        /// <summary>   Pushes a message on the receive queue. </summary>
        ///-------------------------------------------------------------------------------------------------
        private void PushMessageOnReceiveQueue(string Message)
        {
            // Enqueues and starts the timer if it is idle. The first message therefore waits one
            // interval, about 1000 ms, before delivery.
            _receiveQueue.Enqueue(Message);
            if (!_receiveQueueTimer.Enabled && !_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        /// <summary>   Pops a message off the receive queue. </summary>
        ///-------------------------------------------------------------------------------------------------
        private void PopMessageOnReceiveQueue()
        {
            string messageString = null;
            // Pops at most one message per call. A message that fails TryDequeue stays queued, and
            // the IsEmpty check below re-arms the timer for it.
            if (_receiveQueue.TryDequeue(100, out messageString))
            {
                if (messageString != null)
                {
                    // Empty strings, such as the output of a failed serialization, are dropped
                    // here without an event.
                    if (!string.IsNullOrEmpty(messageString))
                    {
                        //Parse if message came from Proxy
                        ParseTTMBMessage(messageString);
                    }
                }
            }
            messageString = null;
            // Re-arms the timer only while messages remain, so a drained queue leaves the timer
            // off until the next push.
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        /// <summary>
        /// This method parses an incoming XML message from TTMB.
        /// The STX/ETX characters at the beginning and the end of the XML are removed.
        /// </summary>
        private void ParseTTMBMessage(string data)
        {
            //Remove the first STX/2
            if (data.StartsWith(_startOfText))
            {
                data = data.TrimStart(_startOfText.ToCharArray());
            }

            //Remove the last ETX/3
            if (data.EndsWith(_endOfText))
            {
                // Trim removes ETX characters from both ends, so any leading ETX left after the
                // STX pass goes too.
                data = data.Trim(_endOfText.ToCharArray());
            }

            // Every queued payload, whether a query result or a published response, is reported
            // with the type "TTMB".
            OnReceiveMessageInfo(data, "TTMB");
        }
        #endregion

        #region Timers and Stuff

        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            // Setting Enabled starts or stops the System.Timers.Timer; the handler is attached
            // once, by SetupQueues.
            _receiveQueueTimer.Enabled = timerEnable;
        }

        private void OnReceiveQueueTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (!_receiveQueue.IsEmpty)
            {
                // The timer is stopped before the pop so that a slow subscriber on this
                // thread-pool thread does not overlap with the next tick. PopMessageOnReceiveQueue
                // restarts it if more messages are waiting.
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }

        private void EnableIdleTimeoutTimer(bool timerEnable)
        {
            // Starting resets the stopwatch, sets a target from MaximumIdleTime and starts it;
            // stopping resets and stops it.
            if (timerEnable)
            {
                _idleTimeoutTimer.Reset();
                // Values over 60 seconds are set in whole minutes by integer division: 150 becomes
                // 2 minutes, dropping 30 seconds. A value of 60 or below is set directly in
                // seconds, so 45 means 45 seconds.
                if (_connectionParameters.MaximumIdleTime > 60)
                {
                    _idleTimeoutTimer.SetTargetTimeInMinutes(_connectionParameters.MaximumIdleTime / 60);
                }
                else
                {
                    _idleTimeoutTimer.SetTargetTimeInSeconds(_connectionParameters.MaximumIdleTime);
                }
                _idleTimeoutTimer.Start();
            }
            else
            {
                _idleTimeoutTimer.Reset();
                _idleTimeoutTimer.Stop();
            }
        }

        #endregion

        #region Setup Queues and Proxies, etc
        /// <summary>   Sets up the proxy and the subscription. </summary>
        ///-------------------------------------------------------------------------------------------------
        private bool SetupProxy(bool traceOn)
        {
            bool bRet = true;

            try
            {
                // Creates the proxy and attaches both handlers before building the subscription,
                // so a failure later in this method still leaves a usable proxy.
                _inboundTTMBProxy = new InboundTTMBProxy();

                if (_inboundTTMBProxy != null)
                {
                    _inboundTTMBProxy.ProxyStatus += OnInboundProxyStatus;
                    _inboundTTMBProxy.OnPublish += OnPublish;
                }

                // One subscriber system for this instance's tenant and system name. Its agency and
                // allowed-response lists start empty and are filled from the split configuration
                // lists below.
                _inboundSubscription = new InboundSubscription()
                {
                    TenantName = _tenantName,
                    SubscriberSystems = new List<SubscriberSystem>
                            {
                                new SubscriberSystem()
                                {
                                    SystemName = _system,

                                    SubscriberRestrictedMessageKeys = new List<SubscriberRestrictedMessageKey>
                                    {
                                        new SubscriberRestrictedMessageKey
                                        {
                                            MessageKey = ""
                                        }
                                    },

                                    SubscriberAgencies = new List<SubscriberAgency>(),

                                    AllowedResponses = new List<MsgSubscription>()  
                                }
                            }
                };

                // Each configured agency is subscribed with no device, personnel or unit
                // restriction. A null list throws here; the outer catch logs it and returns false,
                // and the allowed responses are then left empty.
                foreach (string agency in _agencyNameList)
                {
                    _inboundSubscription.SubscriberSystems[0].SubscriberAgencies.Add(
                         new SubscriberAgency()
                         {
                             AgencyName = agency,
                             DeviceORI = null,
                             PersonnelId = null,
                             UnitId = null
                         }
                     );
                }

                foreach (string response in _allowedResponseList)
                {
                    try
                    {
                        // Enum.Parse is case-sensitive here, unlike the query parsers, so
                        // "ttmbresponse" would not match a differently cased name.
                        MessageType msgType = (MessageType)Enum.Parse(typeof(MessageType), response);

                        _inboundSubscription.SubscriberSystems[0].AllowedResponses.Add(new MsgSubscription() { MessageType = msgType });
                    }
                    catch 
                    {

                        // Only the bad entry is skipped, and the remaining responses are still
                        // added.
                        WriteTrace("TTMBMessageQueue", "SetUpProxy", "Unknown AllowedResponse-" + response, "Error");
                    }
                }
 
            }
            catch (Exception e)
            {
                WriteTrace("TTMBMessageQueue", "Exception - SetUpProxy", e.ToString(), "Error");
                // False is returned when any part of the subscription build throws, but the proxy
                // and its handlers stay in place.
                bRet = false;
            }
            
            return bRet;
        }

        /// <summary>   Sets up the queues.. </summary>
        ///-------------------------------------------------------------------------------------------------
        private Boolean SetupQueues()
        {
            Boolean bRet = true;
            try
            {
                // The interval must be set before the timer is first enabled, or it would tick at
                // the Timer's own default interval.
                _receiveQueueTimer.Interval = _receiveQueueElapsedTime;
                // Attached once per instance. Calling this method again would attach a second
                // handler and pop two messages per tick.
                _receiveQueueTimer.Elapsed += new ElapsedEventHandler(OnReceiveQueueTimedEvent);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }


        #endregion

        protected void OnInboundProxyStatus(object sender, ProxyStatusEventArgs e)
        {
            // Turns a proxy state change into a readable line and raises it at once as a STATUS
            // message, without going through the receive queue.
            string errormessage = string.Empty;
            try
            {

                // Only Opened, Faulted and Closed produce text, and only for the two known proxy
                // IDs; any other state or ID leaves the text empty.
                switch (e.CommunicationState)
                {

                    case CommunicationState.Opened:

                        if (e.ProxyId == "Legacy InboundSubscribeServiceClient")
                        {
                            errormessage = "Legacy InboundSubscribeServiceClient Opened";
                        }
                        else if (e.ProxyId == "Legacy InboundServiceClient")
                        {
                            errormessage = "Legacy InboundServiceClient Opened";
                        }

                        break;

                    case CommunicationState.Faulted:
                        if (e.ProxyId == "Legacy InboundSubscribeServiceClient")
                        {
                            errormessage = "Legacy InboundSubscribeServiceClient Faulted";
                        }
                        else if (e.ProxyId == "Legacy InboundServiceClient")
                        {
                            errormessage = "Legacy InboundServiceClient Faulted";
                        }

                        break;

                    case CommunicationState.Closed:
                        if (e.ProxyId == "Legacy InboundSubscribeServiceClient")
                        {
                            errormessage = "Legacy InboundSubscribeServiceClient Closed";
                        }
                        else if (e.ProxyId == "Legacy InboundServiceClient")
                        {
                            errormessage = "Legacy InboundServiceClient Closed";
                        }

                        break;

                }

                // Appends the proxy's own message after a dash. Example: Faulted from "Legacy
                // InboundServiceClient" with message "timeout" gives "Legacy InboundServiceClient
                // Faulted-timeout".
                if (!string.IsNullOrEmpty(e.Message))
                {
                    errormessage = errormessage + "-" + e.Message;
                }

                // Raised even when the text is empty, so subscribers can receive blank STATUS
                // messages for unhandled states.
                OnReceiveMessageInfo(errormessage, "STATUS");

            }
            catch (Exception ex)
            {
                WriteTrace("TTMBMessageQueue", "Exception - OnInboundProxyStatus", ex.ToString(), "Error");
            }
        }

        protected void OnPublish(InboundSubscriptionModel e, InboundEventIDType eventIdType)
        {
            try
            {
            
                // Serializes the response from every publish without checking the event type, and
                // queues it for delivery on the timer thread.
                string messageToPush = SerializeObjectToXML<TTMBResponse>(e.TTMBResponse);

                PushMessageOnReceiveQueue(messageToPush);
            }
            catch (Exception ex)
            {
                WriteTrace("TTMBMessageQueue", "Exception - OnInboundProxyQueryResponse", ex.ToString(), "Error");
            }

        }

    }
}
