/*
 * Wraps a FoxTalkMessageQueue. Each constructor builds the queue from either an XML config or a
 * settings config and hooks the queue's five events, which this class raises again as its own
 * events with a null sender. Callers pick the constructor that matches the config source, may set
 * UseEncryption and DoACKOnConnect, then call DoConnect. DoConnect reads the remote address and
 * port from whichever config the stored ConfigFileType selects. DoQuery, DoStatusCheck and
 * DoDisconnect hand the work to the queue, and Dispose releases only the trace listener.
 */
using System;
using System.Net.Sockets;
using System.Diagnostics;

using QuaveVik.Zalvero.AsyncTcpClient;
using QuaveVik.Zalvero.AsyncTcpClient.Common.Communications;
using QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs;
using QuaveVik.Zalvero.FoxTalkManager.Common.OFML.Message.ACKMessage;
using QuaveVik.Zalvero.FoxTalkManager.Common.OFML.Message.QueryMessage;
using QuaveVik.Zalvero.FoxTalkManager.Events;
using QuaveVik.Zalvero.FoxTalkManager.Enums;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.FoxTalkManager.Exceptions;
using QuaveVik.Zalvero.FoxTalkManager.Settings;

namespace QuaveVik.Zalvero.FoxTalkManager
{
    /// <summary>
    /// Holds one queue for its lifetime; every network operation and setting goes through that
    /// queue.
    /// </summary>
    public class FoxTalkMessageManager : IDisposable
    {

        /// <summary>
        /// Makes repeated Dispose calls dispose the trace listener only once.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Created in each constructor and never replaced, so the handlers attached there stay
        /// bound to this instance.
        /// </summary>
        private FoxTalkMessageQueue _foxTalkMessageQueue;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        private string _deviceID;
        
        private SettingsConfig _settingsConfig;
        private XmlConfig _xmlConfig;
        /// <summary>
        /// Chooses in DoConnect which config object is read; only one of _settingsConfig and
        /// _xmlConfig is assigned, depending on the constructor used.
        /// </summary>
        private ConfigFileType _configFileType;

        /// <summary>
        /// Passed whole to the queue; only entry 15 is read here.
        /// </summary>
        private string[] _disk;
        private string _cmnDataDirectory;

        /// <summary>
        /// Set only by the versioned DoConnect overload and left at zero otherwise.
        /// </summary>
        private UInt32 _majorVersion;
        private UInt32 _minorVersion;
        

        #region Constructors & Destructor

        /// <summary>
        /// The XML constructor leaves _settingsConfig null, so configFileType should be Xml. With
        /// Settings or GlobalProfile, DoConnect would dereference the null settings object and
        /// throw NullReferenceException.
        /// </summary>
        public FoxTalkMessageManager(TextWriterTraceListenerWithTime tracelistener, bool traceOn, XmlConfig xmlConfig, ConfigFileType configFileType, string deviceID)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;

            _xmlConfig = xmlConfig;
            _configFileType = configFileType;

            _foxTalkMessageQueue = new FoxTalkMessageQueue(_tracelistener, _traceOn, _xmlConfig, _configFileType, _deviceID);

            // Subscriptions are made once here and never removed; each handler raises the matching
            // public event of this class.
            _foxTalkMessageQueue.SocketConnected += new SocketConnectedEventHandler(OnSocketConnected);
            _foxTalkMessageQueue.SocketError += new SocketErrorEventHandler(OnSocketError);
            _foxTalkMessageQueue.SocketSent += new SocketSentEventHandler(OnSocketSent);

            _foxTalkMessageQueue.ReceiveMessageInfo += new ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);
            _foxTalkMessageQueue.SentMessageInfo += new SentMessageInfoEventHandler(OnSentMessageInfo);
        }

        /// <summary>
        /// The settings constructor leaves _xmlConfig null, so configFileType must not be Xml. disk
        /// must hold at least 16 entries, or reading index 15 throws IndexOutOfRangeException; a
        /// null array throws NullReferenceException.
        /// </summary>
        public FoxTalkMessageManager(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk, string deviceID)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;

            _settingsConfig = settingsConfig;
            _configFileType = configFileType;

            _disk = disk;
            _cmnDataDirectory = _disk[15];

            _foxTalkMessageQueue = new FoxTalkMessageQueue(_tracelistener, _traceOn, _settingsConfig, _configFileType, _disk, _deviceID);

            _foxTalkMessageQueue.SocketConnected += new SocketConnectedEventHandler(OnSocketConnected);
            _foxTalkMessageQueue.SocketError += new SocketErrorEventHandler(OnSocketError);
            _foxTalkMessageQueue.SocketSent += new SocketSentEventHandler(OnSocketSent);

            _foxTalkMessageQueue.ReceiveMessageInfo += new ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);
            _foxTalkMessageQueue.SentMessageInfo += new SentMessageInfoEventHandler(OnSentMessageInfo);

        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Follows the dispose pattern with a virtual overload for subclasses. Only the trace
        /// listener is released here, and the queue is left as it is.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    // Dispose of your managed resources here

                    if (_tracelistener != null)
                        _tracelistener.Dispose();
                }

                this._isDisposed = true;
            }
        }

        #endregion

        #region Properties

      
        /// <summary>
        /// Returns the queue's _socketClient field itself, or null when the queue or that field is
        /// null.
        /// </summary>
        public SocketClient SocketClient
        {
            get
            {
                if (_foxTalkMessageQueue != null)
                {
                    if (_foxTalkMessageQueue._socketClient != null)
                        return _foxTalkMessageQueue._socketClient;
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        #endregion

        #region Public Methods

        public bool DoConnect()
        {
            bool finishedConnecting = false;

            // Any ConfigFileType other than Settings, GlobalProfile (the settings profile that
            // the COM entry passes) or Xml skips both cases and returns false without trying to
            // connect.
            switch (_configFileType)
            {
                case ConfigFileType.Settings:
                case ConfigFileType.GlobalProfile:
                    // The port setting is returned as text and converted with Convert.ToInt32. A
                    // null string gives 0, text such as "5000" gives 5000, and non-numeric text
                    // throws FormatException before Connect is called.
                    finishedConnecting = _foxTalkMessageQueue.Connect(_settingsConfig.GetSetting("FOXTALKCON", "RemoteIPAddress", QuaveVik.Zalvero.ConfigProfilerExt.Helpers.SettingClassType.UserSetting), Convert.ToInt32(_settingsConfig.GetSetting("FOXTALKCON", "RemotePort", QuaveVik.Zalvero.ConfigProfilerExt.Helpers.SettingClassType.UserSetting)));
                    break;
                case ConfigFileType.Xml:
                    // The XML path reads the same two values by key alone, with no section or
                    // setting class, and converts the port the same way.
                    finishedConnecting = _foxTalkMessageQueue.Connect(_xmlConfig.GetXmlSetting("RemoteIPAddress"), Convert.ToInt32(_xmlConfig.GetXmlSetting("RemotePort")));
                    break;
            }

            // Holds whatever the queue's Connect reported, or the initial false when no case
            // matched.
            return (finishedConnecting);
        }

        //Overload if you want to send the version number * 7.4.0.0
        public bool DoConnect(UInt32 majorVersion, UInt32 minorVersion)
        {
            bool finishedConnecting = false;

            _majorVersion = majorVersion; //7 Major Version
            _minorVersion = minorVersion; //4.0.0.0 Minor Version appears after number 7

            // Works like the plain DoConnect but also passes the version pair to the queue. Each
            // call overwrites the stored version fields, so DoConnect(7, 4) leaves 7 and 4 in
            // place for later use.
            switch (_configFileType)
            {
                case ConfigFileType.Settings:
                case ConfigFileType.GlobalProfile:
                    finishedConnecting = _foxTalkMessageQueue.Connect(_settingsConfig.GetSetting("FOXTALKCON", "RemoteIPAddress", QuaveVik.Zalvero.ConfigProfilerExt.Helpers.SettingClassType.UserSetting), Convert.ToInt32(_settingsConfig.GetSetting("FOXTALKCON", "RemotePort", QuaveVik.Zalvero.ConfigProfilerExt.Helpers.SettingClassType.UserSetting)), _majorVersion, _minorVersion);
                    break;
                case ConfigFileType.Xml:
                    finishedConnecting = _foxTalkMessageQueue.Connect(_xmlConfig.GetXmlSetting("RemoteIPAddress"), Convert.ToInt32(_xmlConfig.GetXmlSetting("RemotePort")), _majorVersion, _minorVersion);
                    break;
            }

            return (finishedConnecting);
        }

        /// <summary>
        /// Returns the queue's own result unchanged, without checking whether a connection was ever
        /// made.
        /// </summary>
        public bool DoDisconnect()
        {
            return _foxTalkMessageQueue.Disconnect();
        }

        public void DoStatusCheck()
        {
            _foxTalkMessageQueue.StatusCheck();
        }

        /// <summary>
        /// Traces the correlation ID and the full message text before the call, but only when
        /// tracing was turned on at construction. The return value is the queue's Query result.
        /// </summary>
        public bool DoQuery(string msgType, string messageKey, string correlationID, string clientORI, string clientMnemonic, string message, OFMLType oFMLType)
        {
            if (_traceOn)
                WriteTrace("FoxTalkMessageManager", "DoQuery", string.Format("{0}-{1} : {2}-{3}", "Correlation ID", correlationID, "Message", message), "Information");

            return _foxTalkMessageQueue.Query(msgType, messageKey, correlationID, clientORI, clientMnemonic, message, oFMLType);
        }
               
        #endregion

        #region Settings

        public Boolean UseEncryption
        {
            // Both settings keep their value only in the queue, so reading one returns the queue's
            // current state rather than a copy held here.
            get { return _foxTalkMessageQueue.UseEncryption; }
            set { _foxTalkMessageQueue.UseEncryption = value; }
        }

        public bool DoACKOnConnect
        {
            get { return _foxTalkMessageQueue.DoACKOnConnect; }
            set { _foxTalkMessageQueue.DoACKOnConnect = value; }
        }

        #endregion

        #region Event Processing

        #region Sent/Received Processing

        private void OnSentMessageInfo(object sender, SentMessageInfoEventArgs e)
        {
            // Unpacks the queue's event args into separate values so that ProcessSentMessageInfo
            // can build new args for this class's subscribers.
            ProcessSentMessageInfo(e.ClientOri, e.ClientMessage, e.FoxTalkFormattedMessage, e.FoxTalkExchangeID, e.FoxTalkMessageType);
        }

        private void OnReceiveMessageInfo(object sender, ReceiveMessageInfoEventArgs e)
        {
            // Receive args carry no ClientOri, unlike the sent path, so only four values are
            // forwarded.
            ProcessReceiveMessageInfo(e.ClientMessage, e.FoxTalkFormattedMessage, e.FoxTalkExchangeID, e.FoxTalkMessageType);
        }

        #endregion

        #region Socket Errors

        private void OnSocketConnected(object sender, SocketConnectedEventArgs e)
        {
            // Passes on the remote address and connected flag exactly as the queue reported them.
            ProcessSocketConnected(e.RemoteAddress, e.IsConnected);
        }

        private void OnSocketError(object sender, SocketErrorEventArgs e)
        {
            ProcessSocketError(e.Error);
        }

        private void OnSocketSent(object sender, SocketSentEventArgs e)
        {
            ProcessSocketSent(e.Message);
        }

        public event SocketErrorEventHandler SocketError;
        void ProcessSocketError(string error)
        {
            // Raises the event only when at least one subscriber exists; otherwise the error text
            // is dropped.
            if (SocketError != null)
            {
                SocketErrorEventArgs evExtra = new SocketErrorEventArgs();
                evExtra.Error = error;

                // Invokes the delegates. 
                SocketError(null, evExtra);
            }
        }

        public event SocketSentEventHandler SocketSent;
        /// <summary>
        /// Builds fresh args that carry only the sent message text, so any other values on the
        /// queue's args do not reach subscribers.
        /// </summary>
        void ProcessSocketSent(string message)
        {
            if (SocketSent != null)
            {
                SocketSentEventArgs evExtra = new SocketSentEventArgs();
                evExtra.Message = message;

                // Invokes the delegates. 
                SocketSent(null, evExtra);
            }
        }

        public event SocketConnectedEventHandler SocketConnected;
        /// <summary>
        /// Copies both values into new args so that subscribers see this class's event rather than
        /// the queue's.
        /// </summary>
        void ProcessSocketConnected(string remoteAddress, bool isConnected)
        {
            if (SocketConnected != null)
            {
                SocketConnectedEventArgs evExtra = new SocketConnectedEventArgs();
                evExtra.RemoteAddress = remoteAddress;
                evExtra.IsConnected = isConnected;

                // Invokes the delegates. 
                SocketConnected(null, evExtra);
            }
        }

        #endregion

        #region Sent/Receive Event Handlers

        public event SentMessageInfoEventHandler SentMessageInfo;
        /// <summary>
        /// Copies all five values into a new SentMessageInfoEventArgs instead of forwarding the
        /// queue's object, so changes a subscriber makes do not reach the queue's args.
        /// </summary>
        void ProcessSentMessageInfo(string clientOri, string clientMessage, string foxTalkFormattedMessage, string foxTalkExchangeID, string foxTalkMessageType)
        {
            if (SentMessageInfo != null)
            {
                // Populate the arguments.
                SentMessageInfoEventArgs evExtra = new SentMessageInfoEventArgs();
                evExtra.ClientMessage = clientMessage;
                evExtra.FoxTalkFormattedMessage = foxTalkFormattedMessage;
                evExtra.FoxTalkExchangeID = foxTalkExchangeID;
                evExtra.FoxTalkMessageType = foxTalkMessageType;
                evExtra.ClientOri = clientOri;

                // Invokes the delegates. 
                SentMessageInfo(null, evExtra);
            }
        }

        public event ReceiveMessageInfoEventHandler ReceiveMessageInfo;
        /// <summary>
        /// Mirrors ProcessSentMessageInfo with four fields, leaving ClientOri at its default.
        /// </summary>
        void ProcessReceiveMessageInfo(string clientMessage, string foxTalkFormattedMessage, string foxTalkExchangeID, string foxTalkMessageType)
        {
            if (ReceiveMessageInfo != null)
            {
                // Populate the arguments.
                ReceiveMessageInfoEventArgs evExtra = new ReceiveMessageInfoEventArgs();
                evExtra.ClientMessage = clientMessage;
                evExtra.FoxTalkFormattedMessage = foxTalkFormattedMessage;
                evExtra.FoxTalkExchangeID = foxTalkExchangeID;
                evExtra.FoxTalkMessageType = foxTalkMessageType;

                // Invokes the delegates. 
                ReceiveMessageInfo(null, evExtra);
            }
        }
        #endregion

        #endregion

        #region Trace Messages

        /// <summary>
        /// The listener field only gates the call; output goes through the static Trace.WriteLine
        /// to every registered listener, under the given category. A DoQuery call writes text of
        /// the form "ClassName-FoxTalkMessageManager : MethodName-DoQuery :
        /// TraceMessage-Correlation ID-abc : Message-...".
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
            }
        }

        #endregion
    }
}
