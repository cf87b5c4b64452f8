/*
 * Builds the connection messages a workstation sends to the message switch and hands them to a
 * shared event board instead of sending them itself. The constructor subscribes to the board,
 * takes the shared system object from the utils, and creates the do-list helper; any setup
 * exception is reported as a trace event. The caller must assign ZalveroInterfaceSettingsStruct
 * before BuildInitPipeConnectionString, which takes the header fields and flags from it. Message
 * numbers and descriptions come from the shared MsgUtils. Settings lookups, list rows and status
 * text likewise go out as board events.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO
{
    public class ZalveroConnectMsgProcessor : IEventBoardSubscriber
    {
		#region Private Data Members
		
		/// <summary>
		/// Used both to receive events, as a subscriber, and to post trace, send and display
		/// events.
		/// </summary>
		private EventBoard _eventBoard;
        /// <summary>
        /// Updated each time a TraceOnEventArgs is posted on the board.
        /// </summary>
        private bool _traceOn = false;
        private QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils _utils;
        private QuasaLin _quasaLin;
        /// <summary>
        /// This field and _settings are created fresh for each settings lookup and set back to null
        /// in its finally block, so neither keeps a value between calls.
        /// </summary>
        private SettingsDALC _settingsDALC;
        private Settings _settings;
		private ZalveroDoListHelper _doListHelper = null;
		private MsgUtils _msgUtils;

        #endregion

        #region Constructors

        /// <summary>
        /// _utils must be stored before InitializeClass runs, because SetupEnvironment reads
        /// QuasaLin from it.
        /// </summary>
        public ZalveroConnectMsgProcessor(QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _msgUtils = msgUtils;
            InitializeClass();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The board passes every posted event here; only TraceOnEventArgs is acted on, and all
        /// other event types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);

        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

		#region Public properties

		/// <summary>
		/// Storage for the ZalveroUserList.
		/// </summary>
		public ZalveroUserList ZalveroUserList { get; set; }

		/// <summary>
        /// Storage for the Zalvero Interface Settings Structure.
        /// </summary>
		public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }

		/// <summary>
        /// Storage for the Zalvero Message Processor.
        /// </summary>
		public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }
		#endregion

		#region Private Methods

		/// <summary>
		/// Stops at the first failing step, so if SetupEnvironment fails, the do-list helper is
		/// never created and _doListHelper stays null.
		/// </summary>
		private bool InitializeClass()
        {
            if (!SetupEnvironment())
            {
                return false;
            }
            if (!SetupDoListHelper())
            {
                return false;
            }
            return true;
        }

		private bool SetupEnvironment()
        {
            bool result = true;
            try
            {
                // If _utils is null, the resulting exception is caught below and posted as an
                // error trace.
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupEnvironment - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }

		private bool SetupDoListHelper()
		{
			bool result = true;
			try
			{
				_doListHelper = new ZalveroDoListHelper();
			}
			catch (Exception exc)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "SetupDoListHelper - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Builds a license manager from the current system's Code attribute and the registration
		/// number read from the department registration string, then returns what ProcessLicense
		/// reports for the requested type. Exceptions are not caught here.
		/// </summary>
		private bool HasValidLicense(LicenseType licType)
		{
			bool retValue = false;

			using (QuaveVik.Zalvero.Business.Common.LicenseManager licenseMgr = new QuaveVik.Zalvero.Business.Common.LicenseManager(_quasaLin))
			{
                licenseMgr.SystemCode = Common.Enumerations.EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);

                // The registration object is disposed straight after use; only its
                // RegistrationNumber string stays on the license manager.
                using (QuaveVik.Zalvero.Business.Common.ZALVERORegistration zalveroServiceUtil = new QuaveVik.Zalvero.Business.Common.ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
				{
					licenseMgr.SerialNumber = zalveroServiceUtil.RegistrationNumber;
				}

                if (licenseMgr.ProcessLicense(licType, false))
				{
					retValue = true;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Looks up one settings record keyed by server ID, system "NJI", user "MSGISET", an empty
		/// agency and sequence "1". It returns the record's VarPortion, or an empty string when no
		/// record matches or an exception is traced.
		/// </summary>
		private string GetMSGISET(string msgServerID)
		{
			string msgCompString = string.Empty;

			_settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO");
			_settings = new Settings();

			try
			{
				if (_settingsDALC != null)
				{
					// Resets the record before the key fields are filled in, so that only the
					// values set below take part in the lookup.
					_settings.tClearRec();
					_settings.SettingID = msgServerID;
					_settings.System = "NJI";
					_settings.UserID = "MSGISET";
                    _settings.AgencyCode = "";
                    _settings.SeqOrCode = "1";

                    // Get fills _settings through the ref argument; VarPortion is read only when
                    // Get reports success.
                    if (_settingsDALC.Get(ref _settings, 0))
					{
						msgCompString = _settings.VarPortion;
					}
				}
			}
			catch (System.Exception exc)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", exc.ToString(), TraceLevel.Error));
			}
			finally
			{
				if (_settingsDALC != null)
				{
					_settingsDALC = null;
				}
				if (_settings != null)
				{
					_settings = null;
				}
			}
			return msgCompString;
		}

		/// <summary>
		/// Same lookup as GetMSGISET, with the user key "MSGIAGY" instead of "MSGISET".
		/// </summary>
		private string GetMSGIAGY(string msgServerID)
		{
			string msgCompString = string.Empty;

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

					if (_settingsDALC.Get(ref _settings, 0))
					{
						msgCompString = _settings.VarPortion;
					}
				}
			}
			catch (System.Exception exc)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "GetMSGISET - Exception", exc.ToString(), TraceLevel.Error));
			}
			finally
			{
				if (_settingsDALC != null)
				{
					_settingsDALC = null;
				}
				if (_settings != null)
				{
					_settings = null;
				}
			}
			return msgCompString;
		}

		/// <summary>
		/// Fills the common header fields shared by connection messages. Both the from and to
		/// routing agency take the same agency value, the target device ID is the IP address, and
		/// the enum values are written as integer strings. The message ID, type and body length are
		/// left for QueueConnectionMessageOnQueue to fill in.
		/// </summary>
		private bool BuildConnectionMessageString(out MsgZALVEROMessageString msgZALVEROMessageString, string wksID, string routingAgency, string stateORI, string ipAddress)
		{
			bool result = true;

			// Assigned before the try block, so the out parameter always holds an object, even
			// when false is returned.
			msgZALVEROMessageString = new MsgZALVEROMessageString();

			try
			{
				string addHeader = "0";
				string delFlag = string.Format("{0}", (int)ZalveroMsgDeliveryFlagType.NoNotify);
				string msgVersion = "2.1";
				string priority = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.System);
				string ipAdd = ipAddress;

				msgZALVEROMessageString.mhAdditionalHeaders = addHeader; 
				msgZALVEROMessageString.mhDeliveryFlag = delFlag; 
				msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
				msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
				msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
				msgZALVEROMessageString.mhDeviceIDTo = ipAdd;
				msgZALVEROMessageString.mhDeviceIDFrom = wksID;
				msgZALVEROMessageString.mhMSGVersion = msgVersion;
				msgZALVEROMessageString.mhPriority = priority;
				msgZALVEROMessageString.mhStateORIFrom = stateORI;
			}
			catch (System.Exception exc)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "BuildConnectionMessageString - Exception", exc.ToString(), TraceLevel.Error));
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Announces this workstation's pipe to the switch: an InitSwitchConnection message whose body
		/// gives the port the switch connects back to and the compression and encryption flags.
		/// </summary>
		public bool BuildInitPipeConnectionString(string receivePort)
		{
			MsgZALVEROMessageString msgZALVEROMessageString;
			// Read once into a local; the property must already be set, because every header field
			// and flag below comes from it.
			ZalveroInterfaceSettingsStruct settings = ZalveroInterfaceSettingsStruct;

			// A false return here means nothing has been queued.
			if (!BuildConnectionMessageString(out msgZALVEROMessageString, settings.MsgIntWksID, settings.RoutingAgency, settings.MsgIntStateORI, settings.ModuleIPAddress))
			{
				return false;
			}

			MSGInitSwitchConnectionString initSwitchConnection = new MSGInitSwitchConnectionString();
			initSwitchConnection.iscReceivePort = receivePort;
			// The two booleans become the single characters "Y" or "N" in the body.
			initSwitchConnection.iscUseCompressionYN = settings.UseMessageCompression ? "Y" : "N";
			initSwitchConnection.iscUseEncryptionYN = settings.UseMessageEncryption ? "Y" : "N";
			initSwitchConnection.iscMsgVersion = "2.1";

			// The message body is the record buffer text, so its length as a string becomes the
			// header body length.
			return QueueConnectionMessageOnQueue(msgZALVEROMessageString, initSwitchConnection.tRecBuffer, ZalveroMessageType.InitSwitchConnection, settings.MsgStartDelim, settings.MsgEndDelim);
		}

		/// <summary>
		/// Stamps the header with the next message number, the numeric message type and the body
		/// length, then posts the message for the switch. A true result means only that the event
		/// was posted, not that the switch received it. For example, a 12-character body sets
		/// mhMsgBodyLength to "12".
		/// </summary>
		private bool QueueConnectionMessageOnQueue(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, 
												   ZalveroMessageType zalveroMessageType, string msgStartDelim, string msgEndDelim)
		{
			bool result = true;

			try
			{
				// Each call uses up one number from _msgUtils, even if a later step throws.
				msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", _msgUtils.GetNextMessageNumber()));
				msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
				msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
				msgZALVEROMessageString.VarPortion = messageBody;

				_eventBoard.PostEvent(this, new SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
			}
			catch (System.Exception exc)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroConnectMsgProcessor", "QueueConnectionMessage - Exception", exc.ToString(), TraceLevel.Error));
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Posts a four-column list row: a timestamp, the message type description, the message
		/// text, and the ID with a direction marker. "IN" gives "42 &gt;&gt;&gt;" and "OUT" gives
		/// "42 &lt;&lt;&lt;"; any other direction leaves the fourth column null.
		/// </summary>
		private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
		{
			string[] item = new string[4];
			item[0] = DateTime.Now.ToString();
			item[1] = _msgUtils.GetMessageDescription(messageType);
			item[2] = message;

			switch(direction)
			{
				case "IN":
					item[3] = string.Format("{0}", messageID) + " >>>";
					break;

				case "OUT":
					item[3] = string.Format("{0}", messageID) + " <<<";
					break;
			}

			ListViewItem lstItem = new ListViewItem(item);

			_eventBoard.PostEvent(this, new UpdateMessageListEventArgs(lstItem));
		}

		/// <summary>
		/// Takes the updated processed total from _msgUtils and posts it, then resets the status
		/// text to "Idle...".
		/// </summary>
		private void UpdateMessageProcessed()
		{
			int rowTotals = _msgUtils.UpdateMessageProcessed();
			_eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(rowTotals));
			UpdateMessageStatus("Idle...");
		}

		/// <summary>
		/// The status only travels as a board event; whatever displays it must subscribe to
		/// UpdateMessageStatusEventArgs.
		/// </summary>
		private void UpdateMessageStatus(string status)
		{
			_eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
		}
		#endregion
	}
}
