/*
 * Wraps a TTMBMessageQueue, builds it from either an XmlConfig or a SettingsConfig, and forwards
 * connect, disconnect, status-check, query and encryption calls to it. Each constructor subscribes
 * to the queue's sent and received events. The private handlers copy those event fields into new
 * args objects and raise them again on this class's own events, with a null sender. Tracing uses
 * the static System.Diagnostics.Trace, and only when a listener was passed in.
 */
using System.Diagnostics;

using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.ConfigProfilerExt.ProfileExt;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.VelleBex.Events;

namespace QuaveVik.Zalvero.VelleBex
{
    public class TTMBMessageManager
    {
        private TTMBMessageQueue _ttMBMessageQueue;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        private string _deviceID;
        private SettingsConfig _settingsConfig;
        private XmlConfig _xmlConfig;
        private ConfigFileType _ttMBConfigFileType ;
        /// <summary>
        /// Stays null unless the SettingsConfig constructor was used.
        /// </summary>
        private string[] _disk = null;
        private string _cmnDataDirectory;
        /// <summary>
        /// Set only by the DoConnect overload that takes a version, before it connects.
        /// </summary>
        private uint _majorVersion;
        private bool useEncryption;


        #region Constructors

        /// <summary>
        /// The XML-based constructor leaves _settingsConfig, _disk and _cmnDataDirectory null.
        /// </summary>
        public TTMBMessageManager(TextWriterTraceListenerWithTime tracelistener, bool traceOn, XmlConfig xmlConfig, ConfigFileType configFileType, string deviceID, string departAgency)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;
            _xmlConfig = xmlConfig;
            _ttMBConfigFileType = configFileType;

            // Five queue parameters are read by key from the XML configuration and passed in a
            // fixed order after the device ID.
            _ttMBMessageQueue = new TTMBMessageQueue(_tracelistener, _traceOn, _xmlConfig, _ttMBConfigFileType, _deviceID, _xmlConfig.GetXmlSetting("TenantName"), _xmlConfig.GetXmlSetting("SystemName"), _xmlConfig.GetXmlSetting("AgencyNames"), _xmlConfig.GetXmlSetting("AllowedResponses"), _xmlConfig.GetXmlSetting("AgencyORI"));

            // Without these subscriptions, sent and received messages from the queue would never
            // reach this class's public events.
            _ttMBMessageQueue.ReceiveMessageInfo += new QuaveVik.Zalvero.VelleBex.Events.ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);
            _ttMBMessageQueue.SentMessageInfo += new QuaveVik.Zalvero.VelleBex.Events.SentMessageInfoEventHandler(OnSentMessageInfo);
        }

        /// <summary>
        /// The disk array must be non-null and have at least 16 entries, because index 15 is read
        /// as the common data directory. A shorter array throws IndexOutOfRangeException before the
        /// queue is created.
        /// </summary>
        public TTMBMessageManager(TextWriterTraceListenerWithTime tracelistener, bool traceOn, SettingsConfig settingsConfig, ConfigFileType configFileType, string[] disk, string deviceID)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;
            _settingsConfig = settingsConfig;
            _ttMBConfigFileType = configFileType;
            _disk = disk;
            _cmnDataDirectory = _disk[15];

            // The same five values as the XML constructor, read here from the "TTMBCON" section.
            _ttMBMessageQueue = new TTMBMessageQueue(_tracelistener, _traceOn, _settingsConfig, _ttMBConfigFileType, _disk, _deviceID, _settingsConfig.GetSetting("TTMBCON", "TenantName"), _settingsConfig.GetSetting("TTMBCON", "SystemName"), _settingsConfig.GetSetting("TTMBCON", "AgencyNames"), _settingsConfig.GetSetting("TTMBCON", "AllowedResponses"), _settingsConfig.GetSetting("TTMBCON", "AgencyORI"));
            
            _ttMBMessageQueue.ReceiveMessageInfo += new QuaveVik.Zalvero.VelleBex.Events.ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);
            _ttMBMessageQueue.SentMessageInfo += new QuaveVik.Zalvero.VelleBex.Events.SentMessageInfoEventHandler(OnSentMessageInfo);
        }
        #endregion

        #region Public Methods
     
        #region Main Interface Methods

        /// <summary>
        /// Both recognized configuration types make the same Connect call. Any other enum value
        /// returns false and leaves errorMessage unchanged.
        /// </summary>
        public bool DoConnect(ref string errorMessage)
        {
            bool ret = false;

            switch (_ttMBConfigFileType)
            {
                case ConfigFileType.settingsConfig:
                    ret = _ttMBMessageQueue.Connect(ref errorMessage);
                    break;
                case ConfigFileType.xmlConfig:
                    ret = _ttMBMessageQueue.Connect(ref errorMessage);
                    break;
            }
            return ret;
        }

        public bool DoConnect(uint majorVersion, ref string errorMessage)
        {
            bool ret = false;
            // The version is stored even if the connection attempt that follows fails.
            _majorVersion = majorVersion;

            switch (_ttMBConfigFileType)
            {
                case ConfigFileType.settingsConfig:
                    ret = _ttMBMessageQueue.Connect(ref errorMessage);
                    break;
                case ConfigFileType.xmlConfig:
                    ret = _ttMBMessageQueue.Connect(ref errorMessage);
                    break;
            }
            return ret;
        }

        public bool DoDisconnect()
        {
            return _ttMBMessageQueue.Disconnect();
        }


        public void DoStatusCheck()
        {
            _ttMBMessageQueue.StatusCheck();
        }

        /// <summary>
        /// Returns the queue's result unchanged, and the queue fills errorMessage. When tracing is
        /// on, the correlation ID and the full message text are logged first.
        /// </summary>
        public bool DoQuery(string msgType, string messageKey, string correlationID, string clientORI, string clientMnemonic, string message, string unitID, string personnelID, string sendingAgency, ref string errorMessage)
        {
            if (_traceOn)
            {
                // For correlation ID 42 and message "abc", the trace text is "Correlation ID-42 :
                // Message-abc".
                WriteTrace("TTMBMessageManager", "DoQuery", string.Format("{0}-{1} : {2}-{3}", "Correlation ID", correlationID, "Message", message), TraceEventType.Information.ToString());
            }
            return _ttMBMessageQueue.DoQuery(msgType, messageKey, correlationID, clientORI, clientMnemonic, message, unitID, personnelID, sendingAgency, ref errorMessage);
        }

        /// <summary>
        /// Holds no local state; both get and set go straight to the queue.
        /// </summary>
        public bool UseEncryption
        {
            get { return _ttMBMessageQueue.UseEncryption; }
            set { _ttMBMessageQueue.UseEncryption = value; }
        }
        #endregion

        /// <summary>
        /// Passes only four fields on, in the order ProcessSentMessageInfo expects, and drops the
        /// original sender.
        /// </summary>
        private void OnSentMessageInfo(object sender, SentMessageInfoEventArgs e)
        {
            ProcessSentMessageInfo(e.ClientOri, e.ClientMessage, e.CorrelationID, e.TTMBMessageType);
        }

         /// <summary>
         /// Passes on the client message, the formatted message and the message type.
         /// </summary>
         private void OnReceiveMessageInfo(object sender, ReceiveMessageInfoEventArgs e)
        {
            ProcessReceiveMessageInfo(e.ClientMessage, e.TTMBFormattedMessage, e.TTMBMessageType);
        }

        /// <summary>
        /// Raised with the message that was sent to the broker
        /// </summary>
        public event SentMessageInfoEventHandler SentMessageInfo;

        /// <summary>
        /// Builds a new args object from the four values and raises SentMessageInfo with a null
        /// sender, so subscribers cannot rely on the sender.
        /// </summary>
        private void ProcessSentMessageInfo(string clientOri, string clientMessage, string correlationID, string ttMBMessageType)
        {
            // With no subscribers the event is null, so nothing is built or raised.
            if (SentMessageInfo != null)
            {
                SentMessageInfoEventArgs args = new SentMessageInfoEventArgs();
                args.ClientMessage = clientMessage;
                args.CorrelationID = correlationID;
                args.TTMBMessageType = ttMBMessageType;
                args.ClientOri = clientOri;
                SentMessageInfo(null, args);
            }
        }

        /// <summary>
        /// Raised with the message received from the broker
        /// </summary>
        public event ReceiveMessageInfoEventHandler ReceiveMessageInfo;

        /// <summary>
        /// Works the same way as ProcessSentMessageInfo, but carries the formatted message and no
        /// client ORI or correlation ID.
        /// </summary>
        private void ProcessReceiveMessageInfo(string clientMessage, string ttMBFormattedMessage, string ttMBMessageType)
        {
            if (ReceiveMessageInfo != null)
            {
                ReceiveMessageInfoEventArgs args = new ReceiveMessageInfoEventArgs();
                args.ClientMessage = clientMessage;
                args.TTMBFormattedMessage = ttMBFormattedMessage;
                args.TTMBMessageType = ttMBMessageType;

                // The sender is null here too.
                ReceiveMessageInfo(null, args);
            }
        }
        #endregion

        #region Private Methods 

        /// <summary>
        /// For class "TTMBMessageManager", method "DoQuery" and text "x", the line written is
        /// "ClassName-TTMBMessageManager : MethodName-DoQuery : TraceMessage-x", with the category
        /// string, such as "Information".
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            string tmpMessage = string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage);
            // The field only decides whether to write at all. Output goes through the static
            // Trace, so it reaches every listener registered with Trace, not only this one.
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(tmpMessage, category);
            }

        }
        #endregion

    }
}
