/*
 * Handles connection messaging by working only through the shared event board. The constructor
 * registers as a subscriber, reads the QuasaLin context from Utils, then creates a do-list helper.
 * Of the posted events, it acts only on the trace switch. Private helpers read per-server settings
 * records and check a license. Others fill a message header, stamp it with a fresh number, type
 * and body length, and post it as a send request. The rest post list rows, counters and status
 * text for display. Most failures are posted as error traces and become a false or empty result.
 */
using System;
using System.Diagnostics;

using System.Windows.Forms;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.State.Generic.DataAccess;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using MsgUtils = QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils;
using ZalveroMsgProcessor = QuaveVik.Zalvero.FieldOps.Business.ZALVERO.ZalveroMsgProcessor;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;


using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO
{
    public class ZalveroConnectMsgProcessor : IEventBoardSubscriber
    {
        #region Fields and Properties

        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;
        /// <summary>
        /// Read once during setup; the settings and license helpers dereference it, so they depend
        /// on SetupEnvironment having succeeded.
        /// </summary>
        private QuasaLin _quasaLin;

        public ZalveroUserList ZalveroUserList { get; set; }

        private SettingsDALC _settingsDALC;
        private Settings _settings;

        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        private ZalveroDoListHelper _doListHelper;
        private MsgUtils _msgUtils;

        #endregion

        public ZalveroConnectMsgProcessor(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            // Assigned first because both setup steps report exceptions by posting on this board.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            // Must be stored before InitializeClass, which reads its QuasaLin property.
            _utils = utils;
            _msgUtils = msgUtils;

            InitializeClass();
        }

        #region Event Handlers

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Every event posted on the board arrives here; only TraceOnEventArgs is acted on and
            // all other types are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Only the most recent TraceOn event counts; no history is kept.
            _traceOn = e.TraceOn;
        }

        #endregion


        private bool InitializeClass()
        {
            // Steps run in order and stop at the first failure, so the do-list helper is not
            // created when reading QuasaLin threw.
            if (!SetupEnvironment()) return false;
            if (!SetupDoListHelper()) return false;
            return true;
        }

        private bool SetupEnvironment()
        {
            bool rc = true;

            try
            {
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupEnvironment - Exception", ex.ToString(), TraceLevel.Error));
                rc = false;
            }
            return rc;
        }

        private bool SetupDoListHelper()
        {
            bool rc = true;

            try
            {
                _doListHelper = new ZalveroDoListHelper();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupDoListHelper - Exception", ex.ToString(), TraceLevel.Error));
                rc = false;
            }
            return rc;
        }
        
        #region Validate license
        private bool HasValidLicense(LicenseType licType)
        {
            bool success = false;
            // The license manager is disposed when the block ends, whatever ProcessLicense
            // returns; exceptions in this method are not caught and reach the caller.
            using (LicenseManager lm = new QuaveVik.Zalvero.Business.Common.LicenseManager(_quasaLin))
            {
                // The system code comes from the Code attribute on the current system's
                // enumeration value.
                lm.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);
                // The registration object is needed only to read the serial number and is disposed
                // right after.
                using (ZALVERORegistration reg = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    lm.SerialNumber = reg.RegistrationNumber;
                }

                if (lm.ProcessLicense(licType, false))
                {
                    success = true;
                }
            }

            return success;
        }
        #endregion
        
        private string GetMSGISET(string msgServerID)
        {
            string msgiset = string.Empty;

            // A new settings accessor and record are created on each call and set to null in
            // finally, so the fields hold nothing between calls.
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.Open, -1, " ");
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)
                {
                    _settings.tClearRec();
                    // Lookup key: the given server ID, system NJI, user ID MSGISET, blank agency
                    // code and sequence 1.
                    _settings.SettingID = msgServerID;
                    _settings.System = "NJI";
                    _settings.UserID = "MSGISET";
                    _settings.AgencyCode = "";
                    _settings.SeqOrCode = "1";

                    // Looks the record up on index 0; if no record matches, the starting empty
                    // string is returned, otherwise the record's variable portion.
                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        msgiset = _settings.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during the lookup also yields an empty string, so callers cannot
                // tell a failure from a missing record.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", ex.ToString(), TraceLevel.Error));
                return string.Empty;
            }
            finally
            {
                if (_settingsDALC != null) _settingsDALC = null;
                if (_settings != null) _settings = null;
            }
            return msgiset;
        }

        private string GetMSGIAGY(string msgServerID)
        {
            string msgiagy = string.Empty;

            // Same lookup as GetMSGISET; only the user ID key, MSGIAGY, differs.
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.Open, -1, " ");
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)
                {
                    _settings.tClearRec();
                    _settings.SettingID = msgServerID;
                    _settings.System = "NJI";
                    _settings.UserID = "MSGIAGY";
                    _settings.AgencyCode = "";
                    _settings.SeqOrCode = "1";

                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        msgiagy = _settings.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", ex.ToString(), TraceLevel.Error));
                return string.Empty;
            }
            finally
            {
                if (_settingsDALC != null) _settingsDALC = null;
                if (_settings != null) _settings = null;
            }
            return msgiagy;
        }
        
        #region Construct the Connection Message

        private bool BuildConnectionMessageString(out MsgZALVEROMessageString msgZALVEROMessageString, string wksID, string routingAgency, string stateORI, string ipAddress)
        {
            bool success = true;

            // Assigned before the try, so callers receive an object even when false is returned.
            msgZALVEROMessageString = new MsgZALVEROMessageString();

            try
            {
                // Fixed header values: no additional headers, delivery flag 3, version 2.1 and
                // priority 20, all stored as strings.
                string AdditionalHeaders = "0";
                string DeliveryFlag = string.Format("{0}", 3);
                string MSGVersion = "2.1";
                string Priority = string.Format("{0}", 20);
                string IPAddressTo = ipAddress;

                msgZALVEROMessageString.mhAdditionalHeaders = AdditionalHeaders;
                msgZALVEROMessageString.mhDeliveryFlag = DeliveryFlag;
                // The one routing agency fills both the From and To fields. ipAddress is written
                // to both the From IP address and the To device ID, and wksID becomes the From
                // device ID.
                msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
                msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
                msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
                msgZALVEROMessageString.mhDeviceIDTo = IPAddressTo;
                msgZALVEROMessageString.mhDeviceIDFrom = wksID;
                msgZALVEROMessageString.mhMSGVersion = MSGVersion;
                msgZALVEROMessageString.mhPriority = Priority;
                msgZALVEROMessageString.mhStateORIFrom = stateORI;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "BuildConnectionMessageString - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        #endregion

        #region Queue Connection Message on QueueN

        private bool QueueConnectionMessageOnQueue(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, string msgStartDelim, string msgEndDelim)
        {
            bool success = true;

            try
            {
                // Each call takes the next number from MsgUtils before the later steps run, so a
                // number is drawn even if one of them throws.
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", _msgUtils.GetNextMessageNumber()));
                // The type is stored as the enum's integer value and the length as the body's
                // character count, e.g. "CONNECT" gives "7"; a null body throws here, is traced,
                // and gives false.
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;

                // Sending means posting a request on the board, so true only shows that the post
                // returned.
                _eventBoard.PostEvent(this, new SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "QueueConnectionMessage - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        #endregion

        #region Adding an item to the info list & updating the frmMessages controls

        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            // Four columns in display order: local timestamp, message description, message text,
            // and ID with a direction arrow.
            string[] messageItems = new string[4];

            messageItems[0] = DateTime.Now.ToString();
            messageItems[1] = _msgUtils.GetMessageDescription(messageType);
            messageItems[2] = message;

            // "IN" appends " >>>" and "OUT" appends " <<<", so inbound ID 17 shows "17 >>>"; any
            // other direction leaves the fourth column null.
            switch (direction)
            {
                case "IN":
                    messageItems[3] = messageID + " >>>";
                    break;
                case "OUT":
                    messageItems[3] = messageID + " <<<";
                    break;
            }

            ListViewItem newListViewItem = new ListViewItem(messageItems);
            // The row is handed on through the event board rather than added to a list control
            // here.
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(newListViewItem));
        }

        #endregion

        #region Update Message display

        private void UpdateMessageProcessed()
        {
            // Posts the counter value returned by MsgUtils, then resets the status text to Idle.
            int messageCounter = _msgUtils.UpdateMessageProcessed();
            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(messageCounter));
            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            // Status text reaches the display only through this posted event.
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }



        #endregion
    }
}
