using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Common.TraceLog;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO
{

    /// <summary>
    /// Talks to the rest of the broker only through the event board. It listens for trace toggles
    /// and posts trace lines, outgoing switch messages, and list and status updates.
    /// </summary>
    public class ZalveroConnectMsgProcessor : IEventBoardSubscriber
    {
        #region Fields

        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;
        private QuasaLin _quasaLin;
        private SettingsDALC _settingsDALC;
        private Settings _settings;
        private ZalveroDoListHelper _doListHelper;
        private MsgUtils _msgUtils;

        #endregion

        #region Constructors

        public ZalveroConnectMsgProcessor(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            // Subscribes before InitializeClass, so setup failures can be posted as trace events.
            // The subscription stays even if setup fails.
            _eventBoard.AddSubscriber(this);
            this._utils = utils;
            _msgUtils = msgUtils;

            // The result is discarded, so after a failed setup the object still exists with a null
            // environment or do-list helper, and the failure shows only as a trace event.
            InitializeClass();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Events the board_ event posted.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // All other event types posted to the board are ignored here.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when [trace on].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceOnEventArgs"/> instance containing the event data.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the class.
        /// </summary>
        /// <returns></returns>
        private bool InitializeClass()
        {
            //all returns true unless something goes wrong.
            if (!SetupEnvironment())
                return false;

            // Runs after SetupEnvironment and only if it succeeded, because each step stops the
            // chain on the first failure.
            if (!SetupDoListHelper())
                return false;

            return true;
        }

        /// <summary>
        /// Sets up environment.
        /// </summary>
        /// <returns></returns>
        private bool SetupEnvironment()
        {
            bool returnValue = true;

            try
            {
                // Reading the property can throw, and the exception is logged here instead of
                // escaping the constructor.
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupEnvironment - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Setups the do list helper.
        /// </summary>
        /// <returns></returns>
        private bool SetupDoListHelper()
        {
            bool returnValue = true;

            try
            {
                _doListHelper = new ZalveroDoListHelper();
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupDoListHelper - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Gets or sets the ZALVERO user list.
        /// </summary>
        /// <value>The ZALVERO user list.</value>
        public ZalveroUserList ZalveroUserList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ZALVERO interface settings struct.
        /// </summary>
        /// <value>The ZALVERO interface settings struct.</value>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ZALVERO msg processor.
        /// </summary>
        /// <value>The ZALVERO msg processor.</value>
        public ZalveroMsgProcessor ZalveroMsgProcessor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the MSGISET.
        /// </summary>
        /// <param name="msgServerID">The MSG server ID.</param>
        /// <returns></returns>
        private string GetMSGISET(string msgServerID)
        {
            string result = string.Empty;

            // This runs before the try block, so a null _quasaLin from a failed setup
            // throws to the caller instead of being logged. The settings file is opened read-only
            // on every call.
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.ReadOnly);
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)
                {
                    // The lookup key is setting ID, system "NJI", user "MSGISET", empty agency
                    // code and sequence "1".
                    _settings.tClearRec();
                    _settings.SettingID = msgServerID;
                    _settings.System = "NJI";
                    _settings.UserID = "MSGISET";
                    _settings.AgencyCode = "";
                    _settings.SeqOrCode = "1";

                    // A missing record and an exception both leave the result empty, so callers
                    // cannot tell them apart.
                    if (_settingsDALC.Get(ref _settings))
                        result = _settings.VarPortion;
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                // Nulling the shared fields keeps one lookup's record from carrying into the next
                // call.
                if (_settingsDALC != null)
                {
                    if (_settingsDALC.FileIsOpen)
                        _settingsDALC.CloseFile();

                    _settingsDALC = null;
                }

                if (_settings != null)
                    _settings = null;
            }

            return result;
        }

        /// <summary>
        /// Gets the MSGIAGY.
        /// </summary>
        /// <param name="msgServerID">The MSG server ID.</param>
        /// <returns></returns>
        private string GetMSGIAGY(string msgServerID)
        {
            string result = string.Empty;

            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.ReadOnly);
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)
                {
                    _settings.tClearRec();
                    _settings.SettingID = msgServerID;
                    _settings.System = "NJI";
                    // Same key as GetMSGISET except for the user ID.
                    _settings.UserID = "MSGIAGY";
                    _settings.AgencyCode = "";
                    _settings.SeqOrCode = "1";
                    if (_settingsDALC.Get(ref _settings))
                        result = _settings.VarPortion;
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsDALC != null)
                {
                    // The file is closed only if it is still open, so closing never runs on a file
                    // that failed to open.
                    if (_settingsDALC.FileIsOpen)
                        _settingsDALC.CloseFile();

                    _settingsDALC = null;
                }

                if (_settings != null)
                    _settings = null;
            }

            return result;
        }

        /// <summary>
        /// Builds the connection message.
        /// </summary>
        /// <param name="msgZALVEROMessageString">The MSG ZALVERO message string.</param>
        /// <param name="wksID">The WKS ID.</param>
        /// <param name="routingAgency">The routing agency.</param>
        /// <param name="stateORI">The state ORI.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns></returns>
        private bool BuildConnectionMessageString(out MsgZALVEROMessageString msgZALVEROMessageString, string wksID, string routingAgency, string stateORI, string ipAddress)
        {
            bool returnValue = true;
            // The out value is always a new object, even when false is returned.
            msgZALVEROMessageString = new MsgZALVEROMessageString();

            try
            {
                // Fixed header values are: additional headers "0", delivery flag "3", version
                // "2.1" and priority "20".
                string var003 = "0";
                string var008 = string.Format("{0}", 3);
                string var010 = "2.1";
                string var011 = string.Format("{0}", 20);
                string var016 = ipAddress;
                
                msgZALVEROMessageString.mhAdditionalHeaders = var003;
                msgZALVEROMessageString.mhDeliveryFlag = var008;
                msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
                // Routing agency is used for both sender and receiver.
                msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
                msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
                // The IP address also becomes the destination device ID.
                msgZALVEROMessageString.mhDeviceIDTo = var016;
                msgZALVEROMessageString.mhDeviceIDFrom = wksID;
                msgZALVEROMessageString.mhMSGVersion = var010;
                msgZALVEROMessageString.mhPriority = var011;
                msgZALVEROMessageString.mhStateORIFrom = stateORI; 
            }

            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "BuildConnectionMessageString - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Announces this workstation's pipe to the switch: an InitSwitchConnection message whose body
        /// gives the port the switch connects back to (iscReceivePort) and the compression and
        /// encryption flags of the interface settings.
        /// </summary>
        public bool BuildInitPipeConnectionString(string receivePort)
        {
            MsgZALVEROMessageString msgZALVEROMessageString;
            ZalveroInterfaceSettingsStruct settings = ZalveroInterfaceSettingsStruct;

            if (!BuildConnectionMessageString(out msgZALVEROMessageString, settings.MsgIntWksID, settings.RoutingAgency, settings.MsgIntStateORI, settings.ModuleIPAddress))
            {
                return false;
            }

            MSGInitSwitchConnectionString initSwitchConnection = new MSGInitSwitchConnectionString();
            initSwitchConnection.iscReceivePort = receivePort;
            initSwitchConnection.iscUseCompressionYN = settings.UseMessageCompression ? "Y" : "N";
            initSwitchConnection.iscUseEncryptionYN = settings.UseMessageEncryption ? "Y" : "N";
            initSwitchConnection.iscMsgVersion = "2.1";

            return QueueConnectionMessageOnQueue(msgZALVEROMessageString, initSwitchConnection.tRecBuffer, ZalveroMessageType.InitSwitchConnection, settings.MsgStartDelim, settings.MsgEndDelim);
        }

        /// <summary>
        /// Queues the connection message on queue.
        /// </summary>
        /// <param name="msgZALVEROMessageString">The MSG ZALVERO message string.</param>
        /// <param name="messageBody">The message body.</param>
        /// <param name="zalveroMessageType">Type of the zalvero message.</param>
        /// <param name="msgStartDelim">The MSG start delim.</param>
        /// <param name="msgEndDelim">The MSG end delim.</param>
        /// <returns></returns>
        private bool QueueConnectionMessageOnQueue(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, string msgStartDelim, string msgEndDelim)
        {
            bool returnValue = true;

            try
            {
                // Each call takes a new number from _msgUtils, so a retried message gets a new ID.
                // ID, type and body length are set here rather than in
                // BuildConnectionMessageString.
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", _msgUtils.GetNextMessageNumber()));
                // The type goes out as the enum's integer value, so renumbering
                // ZalveroMessageType changes what the switch receives.
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                // Length counts UTF-16 characters, so "ABC" gives "3". A null body throws here,
                // and the method returns false.
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;

                // True only means the event was posted without an exception.
                _eventBoard.PostEvent(this, new SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "QueueConnectionMessage - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Adds the item to info list.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="message">The message.</param>
        /// <param name="messageID">The message ID.</param>
        /// <param name="direction">The direction.</param>
        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] sLVI = new string[4];
            // The timestamp uses local time and the current culture format.
            sLVI[0] = DateTime.Now.ToString();
            sLVI[1] = _msgUtils.GetMessageDescription(messageType);
            sLVI[2] = message;

            // Any direction other than "IN" or "OUT" leaves the fourth column null. Both suffixes
            // are four characters long.
            switch (direction)
            {
                case "IN":
                    sLVI[3] = messageID + " >IN";
                    break;
                case "OUT":
                    sLVI[3] = messageID + " OUT";
                    break;
            }

            ListViewItem lvi = new ListViewItem(sLVI);

            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(lvi));
        }

        /// <summary>
        /// Updates the message processed.
        /// </summary>
        private void UpdateMessageProcessed()
        {
            // The count comes back from _msgUtils, and the status is reset to "Idle..." after
            // every processed message.
            int messagesProcessedCount = _msgUtils.UpdateMessageProcessed();

            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(messagesProcessedCount));

            UpdateMessageStatus("Idle...");
        }

        /// <summary>
        /// Updates the message status.
        /// </summary>
        /// <param name="status">The status.</param>
        private void UpdateMessageStatus(string status)
        {
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }

        #endregion

    }
}
