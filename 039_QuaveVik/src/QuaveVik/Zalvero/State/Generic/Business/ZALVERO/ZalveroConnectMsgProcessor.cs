/*
 * Builds the first message a module sends to the switch and reports each step to the UI through a
 * shared event board. The constructor subscribes to the board and takes QuasaLin from the utils
 * object. BuildInitModuleConnectionString fills a header from ZalveroInterfaceSettingsStruct and
 * builds the body from two lookups in the SETTINGS data file. QueueConnectionMessageOnQueue then
 * stamps the message number, type and body length, logs the line, posts the framed text for
 * sending and raises the processed count. Each step catches its own exceptions and posts them as
 * Error-level TraceWriteEventArgs instead of rethrowing.
 */
namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO
{
    using System;
    using System.Net.Sockets;
    using System.Diagnostics;

    using Common;
    using Common.Enumerations;
    using Common.DataAccess;
    using Common.Objects;

    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using WeakEvents.Interfaces;

    public partial class ZalveroConnectMsgProcessor : IEventBoardSubscriber
    {
        #region Class Variables

        /// <summary>
        /// Shared board that carries trace, UI and send events; this instance both subscribes to it
        /// and posts on it.
        /// </summary>
        private WeakEvents.EventBoard _eventBoard;
        private CommonUtils.COMMON.Utils _utils;
        /// <summary>
        /// Set only by TraceOn events.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Taken from the utils object at construction; GetMSGISET and GetMSGIAGY use it to find
        /// the SETTINGS data file.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created again on each settings lookup and disposed at its end, so these two fields only
        /// hold a live object during a GetMSGISET or GetMSGIAGY call.
        /// </summary>
        private SettingsDALC _settingsDALC;
        private Settings _settings;
        private Helpers.ZalveroDoListHelper _doListHelper;
        private Helpers.MsgUtils _msgUtils;

        #endregion
        #region Class Constructor

        public ZalveroConnectMsgProcessor(CommonUtils.COMMON.Utils utils, Helpers.MsgUtils msgUtils, WeakEvents.EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            // Subscribes before the setup steps run, so a setup exception can already be posted on
            // the board as a trace event.
            this._eventBoard.AddSubscriber(this);

            this._utils = utils;
            this._msgUtils = msgUtils;

            this.InitializeClass();
        }

        #endregion
        #region EventBoard Interface Methods

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Every other event type posted on the board is ignored here.
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, ((TraceOnEventArgs)e));
            }
        }

        #endregion
        #region EventBoard Event Handlers

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion
        #region Initialize Methods

        /// <summary>
        /// Runs the setup steps in order and stops at the first one that fails; a failure is
        /// reported only as a trace event and through the false result.
        /// </summary>
        private bool InitializeClass()
        {
            if (!this.SetupEnvironment())
            {
                return false;
            }

            if (!this.SetupDoListHelper())
            {
                return false;
            }

            return true;
        }

        private bool SetupEnvironment()
        {
            bool returnValue = true;
            try
            {
                // Copies the utils object's QuasaLin into a field so the settings lookups can use
                // it later.
                this._quasaLin = this._utils.QuasaLin;
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupEnvironment - Exception", e.ToString(), TraceLevel.Error));
                returnValue = false;
            }
            return returnValue;
        }

        private bool SetupDoListHelper()
        {
            bool returnValue = true;
            try
            {
                this._doListHelper = new Helpers.ZalveroDoListHelper();
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupDoListHelper - Exception", e.ToString(), TraceLevel.Error));
                returnValue = false;
            }
            return returnValue;
        }

        #endregion
        #region Class Properties

        public ZalveroUserList ZalveroUserList { get; set; }

        public Helpers.ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }

        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        #endregion
        #region Process Methods

        private string GetMSGISET(string msgServerID)
        {
            string varPortion = string.Empty;
            // The file is opened read-only on each call rather than held open between messages.
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.ReadOnly, -1, " ");
            this._settings = new Settings();
            try
            {
                if (this._settingsDALC != null)
                {
                    // Clears the record before the key fields are set, so no values from an
                    // earlier lookup stay in the record used by Get.
                    this._settings.tClearRec();
                    this._settings.SettingID = msgServerID;
                    this._settings.System = "NJI";
                    this._settings.UserID = "MSGISET";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = "1";

                    // When Get finds no record, or an exception is caught, the method returns an
                    // empty string, which then adds nothing to the concatenated body.
                    if (this._settingsDALC.Get(ref this._settings, 0))
                    {
                        varPortion = this._settings.VarPortion;
                    }
                }
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                // Both objects are disposed whether or not the lookup succeeded or threw.
                if (this._settingsDALC != null)
                {
                    this._settingsDALC.Dispose();
                }
                if (this._settings != null)
                {
                    this._settings.Dispose();
                }
            }
            return varPortion;
        }

        private string GetMSGIAGY(string msgServerID)
        {
            string varPortion = string.Empty;
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.ReadOnly, -1, " ");
            this._settings = new Settings();
            try
            {
                if (this._settingsDALC != null)
                {
                    // Same lookup as GetMSGISET, except for the System and UserID keys and an
                    // agency code taken from the department agency instead of left blank.
                    this._settings.tClearRec();
                    this._settings.SettingID = msgServerID;
                    this._settings.System = "STI";
                    this._settings.UserID = "MSGIAGY";
                    this._settings.AgencyCode = this._utils.GetDepartmentAgency();
                    this._settings.SeqOrCode = "1";

                    if (this._settingsDALC.Get(ref this._settings, 0))
                    {
                        varPortion = this._settings.VarPortion;
                    }
                }
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGIAGY - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (this._settingsDALC != null)
                {
                    this._settingsDALC.Dispose();
                }
                if (this._settings != null)
                {
                    this._settings.Dispose();
                }
            }
            return varPortion;
        }

        private bool BuildConnectionMessageString(out Common.Objects.MsgZALVEROMessageV2String msgZALVEROMessageV2String,
            string wksID, string routingAgency, string stateORI, string ipAddress)
        {
            bool returnValue = true;

            // The out value is assigned before the try block, so callers always get an object,
            // even when false is returned.
            msgZALVEROMessageV2String = new Common.Objects.MsgZALVEROMessageV2String();

            try
            {
                // Build message...
                string mhAdditionalHeaders = "0";
                string mhDeliveryFlag = string.Format("{0}", (int)ZalveroMsgDeliveryFlagType.NoNotify);
                string mhMsgVersion = "3.0";
                string mhPriority = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.Medium);

                string ipAddressFrom = ipAddress;
                // The destination device ID is set to the sender's IP address, and the routing
                // agency below is used for both the from and to sides.
                string deviceIDTo = ipAddressFrom;
                string deviceIDFrom = wksID;

                msgZALVEROMessageV2String.mhAdditionalHeaders = mhAdditionalHeaders;
                msgZALVEROMessageV2String.mhDeliveryFlag = mhDeliveryFlag;

                msgZALVEROMessageV2String.mhZALVERORoutingAgencyFrom = routingAgency;
                msgZALVEROMessageV2String.mhZALVERORoutingAgencyTo = routingAgency;

                msgZALVEROMessageV2String.mhIPAddressFrom = ipAddress;
                msgZALVEROMessageV2String.mhDeviceIDTo = deviceIDTo;
                msgZALVEROMessageV2String.mhDeviceIDFrom = deviceIDFrom;

                msgZALVEROMessageV2String.mhMSGVersion = mhMsgVersion;
                msgZALVEROMessageV2String.mhPriority = mhPriority;

                msgZALVEROMessageV2String.mhStateORIFrom = stateORI;
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "BuildConnectionMessageString - Exception", e.ToString(), TraceLevel.Error));
                returnValue = false;
            }
            return returnValue;
        }

        private bool QueueConnectionMessageOnQueue(Common.Objects.MsgZALVEROMessageV2String msgZALVEROMessageV2String,
            string messageBody, ZalveroMessageType zalveroMessageType, string msgStartDelim, string msgEndDelim)
        {
            bool returnValue = true;

            try
            {
                // The message number is fetched for each message sent, so every call to this
                // method uses a new ID from the message utils.
                msgZALVEROMessageV2String.mhMsgID = Convert.ToString(string.Format("{0}", this._msgUtils.GetNextMessageNumber()));
                msgZALVEROMessageV2String.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                // The length is the character count of the body, so a 42-character body sets "42".
                msgZALVEROMessageV2String.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageV2String.VarPortion = messageBody;

                // The message is logged before it is posted, so it appears in the list even if the
                // send event fails.
                this.AddItemToInfoList(msgZALVEROMessageV2String.mhMsgType, msgZALVEROMessageV2String.tRecBuffer.Trim(), msgZALVEROMessageV2String.mhMsgID, "OUT");

                // The sent frame is the start delimiter, the trimmed record buffer, a literal "N",
                // then the end delimiter.
                this._eventBoard.PostEvent(this, new WeakEvents.Events.SendMessageToSwitchEventArgs(msgStartDelim + msgZALVEROMessageV2String.tRecBuffer.Trim() + "N" + msgEndDelim));

                // Runs only after the send event was posted without an exception, so a message
                // that failed to send is not counted.
                this.UpdateMessageProcessed();
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "QueueConnectionMessage - Exception", e.ToString(), TraceLevel.Error));
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Announces this module to the switch once the TCP connection stands (PATH=1004): an
        /// InitModuleConnection message whose body holds the server's supported messages (MSGISET)
        /// and agencies (MSGIAGY).
        /// </summary>
        public bool BuildInitModuleConnectionString()
        {
            Common.Objects.MsgZALVEROMessageV2String msgZALVEROMessageV2String;
            // Every header field and both delimiters come from this property, so it must be
            // assigned before this method is called.
            Helpers.ZalveroInterfaceSettingsStruct settings = this.ZalveroInterfaceSettingsStruct;

            if (!this.BuildConnectionMessageString(out msgZALVEROMessageV2String, settings.MsgIntWksID, settings.RoutingAgency, settings.MsgIntStateORI, settings.IPAddress))
            {
                return false;
            }

            Common.Objects.MSGInitModuleConnectionString initModuleConnection = new Common.Objects.MSGInitModuleConnectionString();
            initModuleConnection.zalveroModuleType = "STI";
            initModuleConnection.zalveroNeedsUserListYN = "Y";
            // The MSGISET text comes first and the MSGIAGY text follows; both are looked up with
            // the same server ID.
            initModuleConnection.VarPortion = this.GetMSGISET(settings.MsgIntWKSServerID) + this.GetMSGIAGY(settings.MsgIntWKSServerID);

            // The body passed on is the whole init-module record buffer, so its length sets the
            // header's body-length field.
            return this.QueueConnectionMessageOnQueue(msgZALVEROMessageV2String, initModuleConnection.tRecBuffer, ZalveroMessageType.InitModuleConnection, settings.MsgStartDelim, settings.MsgEndDelim);
        }

        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] items = new string[4];
            // Timestamp with four fractional-second digits, so messages logged within the same
            // second can still be ordered.
            items[0] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff");
            items[1] = this._msgUtils.GetMessageDescription(messageType);
            items[2] = message;
            // Only "IN" and "OUT" set the direction column; any other value leaves items[3] null.
            // For example, message ID "17" sent OUT shows as "17 <<<".
            switch (direction)
            {
                case "IN":
                    items[3] = messageID + " >>>";
                    break;
                case "OUT":
                    items[3] = messageID + " <<<";
                    break;
            }

            // The four strings become the columns of one row, in the order timestamp, description,
            // message text, then ID with direction arrow.
            System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem(items);
            this._eventBoard.PostEvent(this, new WeakEvents.Events.UpdateMessageListEventArgs(listViewItem));
        }

        private void UpdateMessageProcessed()
        {
            // The message utils hold the running total; that total is posted so the display shows
            // the count instead of adding to it.
            int totalMessagesProcessed = this._msgUtils.UpdateMessageProcessed();
            this._eventBoard.PostEvent(this, new WeakEvents.Events.UpdateMessageProcessedEventArgs(totalMessagesProcessed));
            // Sets the status back to idle once a message has been counted.
            this.UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            this._eventBoard.PostEvent(this, new WeakEvents.Events.UpdateMessageStatusEventArgs(status));
        }

        #endregion
    }
}
