/*
 * Builds connection messages for the switch and sends them, along with trace records and
 * user-interface updates, as events on a shared EventBoard. The same board delivers trace on/off
 * events back to this class. The constructor subscribes to the board and then runs setup. Setup
 * copies the QuasaLin object from Utils and creates the do-list helper. The licence and settings
 * helpers later read the current system, registration data and data file path from that QuasaLin
 * object. A message is built in two steps: first the header fields that are known early, then the
 * ID, type, body length and body, just before it is posted.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using TraceEventArgs = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO
{
    public class ZalveroConnectMsgProcessor : IEventBoardSubscriber
    {
    #region Field

        /// <summary>
        /// Every trace, error, send request and UI update from this class goes out through
        /// PostEvent on this board.
        /// </summary>
        private EventBoard _eventBoard = null;
        /// <summary>
        /// Overwritten by each TraceOnEventArgs that arrives on the board, so the last one posted
        /// wins.
        /// </summary>
        private bool _traceOn = false;

        private Utils _utils = null;
        /// <summary>
        /// Copied from Utils during setup. The licence and settings helpers dereference it, so they
        /// depend on SetupEnvironment having succeeded.
        /// </summary>
        private QuasaLin _quasaLin = null;
        /// <summary>
        /// Scratch fields for the settings lookups. Each lookup creates fresh instances and sets
        /// them back to null in its finally block, so they hold values only while a lookup runs.
        /// </summary>
        private SettingsDALC _settingsDALC = null;
        private Settings _settings = null;

        ZalveroDoListHelper _doListHelper = null;
        MsgUtils _msgUtils = null;
    #endregion

    #region Constructors
        public ZalveroConnectMsgProcessor(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // A null eventBoard throws a NullReferenceException here, before any other field is
            // assigned.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _msgUtils = msgUtils;
            // The result is discarded. If setup fails, the object is still constructed, with
            // _quasaLin or _doListHelper left null.
            InitializeClass();
        }

    #endregion

    #region Trace Methods
        /// <summary>
        /// Called for every event posted on the board. All types except TraceOnEventArgs (aliased
        /// as TraceEventArgs) are ignored.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            if (e is TraceEventArgs)
            {
                OnTraceOn(sender, (TraceEventArgs)e);
            }
        }

        protected void OnTraceOn(Object sender, TraceEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

    #region Initialization
        /// <summary>
        /// Runs the two steps in order and stops at the first failure, so a failed SetupEnvironment
        /// also leaves _doListHelper null.
        /// </summary>
        private bool InitializeClass()
        {
            if (SetupEnvironment() == false) { return false; }
            if (SetupDoListHelper() == false) { return false; }
            return true;
        }

        private bool SetupEnvironment()
        {
            bool success = true;
            try
            {
                // Any exception from the Utils property is caught and traced at Error level. A
                // null _utils ends up here too, as a NullReferenceException.
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupEnvironment - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        private bool SetupDoListHelper()
        {
            bool success = true;
            try
            {
                _doListHelper = new ZalveroDoListHelper();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupDoListHelper - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }
    #endregion

    #region Public - Properties
        /// <summary>
        /// These auto-properties start as null until a caller assigns them.
        /// </summary>
        public ZalveroUserList ZalveroUserList { get; set; }
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }
        #endregion

    #region Helper method
        /// <summary>
        /// Returns true only if ProcessLicense accepts licType for the current system's acronym and
        /// the serial number from the department's registration string. The using blocks release
        /// both objects even when a call throws, but the exception itself is not caught here.
        /// </summary>
        private bool HasValidLicense(LicenseType licType)
        {
            bool hasLicense = false;
            using (LicenseManager licenseManager = new LicenseManager(_quasaLin))
            {
                // The system code is the Acronym attribute of the CurrentSystem enum value.
                licenseManager.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Acronym, _quasaLin.CurrentSystem);
                using (ZALVERORegistration zalveroRegistration = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    // Only the registration number is kept; the registration object is disposed as
                    // soon as this block ends.
                    licenseManager.SerialNumber = zalveroRegistration.RegistrationNumber;
                }

                if (licenseManager.ProcessLicense(licType, false))
                {
                    hasLicense = true;
                }
            }
            return hasLicense;
        }

        /// <summary>
        /// Looks up one settings row keyed by msgServerID, with fixed System, UserID and sequence
        /// values and an empty agency code, and returns its VarPortion. It returns an empty string
        /// when Get returns false or the lookup throws.
        /// </summary>
        private string GetMSGISET(string msgServerID)
        {
            string setting = string.Empty;
            // These objects are built outside the try, so an exception here, for example from a
            // null _quasaLin, reaches the caller untraced.
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO");
            _settings = new Settings();
            try
            {
                if (_settingsDALC != null)
                {
                    _settings.tClearRec();
                    _settings.SettingID = msgServerID;
                    _settings.System = "NJI";
                    _settings.UserID = "MSGISET";
                    _settings.AgencyCode = "";
                    _settings.SeqOrCode = "1";
                    // Get fills _settings through the ref parameter. Only a true result makes
                    // VarPortion the return value.
                    if (_settingsDALC.Get(ref _settings) == true)
                    {
                        setting = _settings.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                // Both references are dropped after every lookup, whether it succeeded or not.
                if (_settingsDALC != null) { _settingsDALC = null; }
                if (_settings != null) { _settings = null; }
            }
            return setting;
        }


        /// <summary>
        /// Same lookup as GetMSGISET but with a different UserID key. It returns the row's
        /// VarPortion, or an empty string.
        /// </summary>
        private string GetMSGIAGY(string msgServerID)
        {
            string returnValue = string.Empty;
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO");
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
                    if (_settingsDALC.Get(ref _settings) == true)
                    {
                        returnValue = _settings.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsDALC != null) { _settingsDALC = null; }
                if (_settings != null) { _settings = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// Fills only the header fields that are known before the body exists. The message ID, type
        /// and body length are left for QueueConnectionMessageOnQueue.
        /// </summary>
        private bool BuildConnectionMessageString(out MsgZALVEROMessageString msgZALVEROMessageString, string wksID, string routingAgency, string stateORI, string ipAddress)
        {
            bool success = true;
            // Assigned before the try, so the out value is a new object even when the method
            // returns false.
            msgZALVEROMessageString = new MsgZALVEROMessageString();

            try
            {
                string additionalHeaders = "0";
                string deliveryFlag = string.Format("{0}", 3);
                string msgVersion = "2.1";
                string priority = string.Format("{0}", 20);

                // ipAddress serves as both the source IP and the destination device ID. The
                // routing agency is likewise used for both from and to.
                string destAddress = ipAddress;

                msgZALVEROMessageString.mhAdditionalHeaders = additionalHeaders;
                msgZALVEROMessageString.mhDeliveryFlag = deliveryFlag;
                msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
                msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
                msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
                msgZALVEROMessageString.mhDeviceIDTo = destAddress;
                msgZALVEROMessageString.mhDeviceIDFrom = wksID;
                msgZALVEROMessageString.mhMSGVersion = msgVersion;
                msgZALVEROMessageString.mhPriority = priority;
                msgZALVEROMessageString.mhStateORIFrom = stateORI;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "BuildConnectionMessageString - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Completes the header from the body and posts the whole message as
        /// SendMessageToZalveroSwitchEventArgs. It returns false, after tracing, if numbering or
        /// posting throws.
        /// </summary>
        private bool QueueConnectionMessageOnQueue(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, string msgStartDelim, string msgEndDelim)
        {
            bool success = true;
            try
            {
                // Every call draws a fresh number from MsgUtils for the message ID.
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", _msgUtils.GetNextMessageNumber()));
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                // The length is the body's UTF-16 character count, so "HELLO" gives "5". A null
                // body throws and the method returns false.
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;

                _eventBoard.PostEvent(this, new SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "QueueConnectionMessage - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds a four-column row: the local time, the description for messageType, the message
        /// text, and the ID with a direction marker.
        /// </summary>
        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] items = new string[4];
            items[0] = DateTime.Now.ToString();
            items[1] = _msgUtils.GetMessageDescription(messageType);
            items[2] = message;
            // For ID "42", "IN" gives "42 >>>" and "OUT" gives "42 <<<". Any other direction
            // leaves the fourth column null.
            switch (direction)
            {
                case "IN": items[3] = messageID + " >>>"; break;
                case "OUT": items[3] = messageID + " <<<"; break;
                default: break;
            }
            // The row is posted to the board rather than added to a list view directly.
            ListViewItem listViewItem = new ListViewItem(items);
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(listViewItem));
        }

        /// <summary>
        /// Posts the count returned by MsgUtils, then resets the status text to "Idle...".
        /// </summary>
        private void UpdateMessageProcessed()
        {
            int processed = _msgUtils.UpdateMessageProcessed();
            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(processed));
            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }
    #endregion
    }
}
