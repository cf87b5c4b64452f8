/*
 * Turns messages from the Zalvero switch into XML messages for the mobile web side.
 * ProcessSwitchToWebMessage loads the raw string, strips two header layers and picks a handler
 * from the inner message type. Each handler loads that type's fixed-layout record from the inner
 * VarPortion and fills an XML object with a credential, a device ID and body fields. It then
 * serializes the object and posts it on the shared EventBoard as WebSendEventArgs. The constructor
 * registers the instance on the same board before building its helper objects in a fixed order.
 * The board also feeds trace-on changes back through EventBoard_EventPosted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.MobileDevice.Business;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.MobileDevice.Business.WEB;
using QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.MobileDevice.Messages.Chat;
using QuaveVik.Zalvero.MobileDevice.Messages.Person;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web
{
    /// <summary>
    /// Receives and processes the mobile device request messages.
    /// </summary>
    internal partial class WebSendMsgProcessor : IEventBoardSubscriber
    {
        #region constructors

        /// <summary>
        /// Shared message board. All output of this class, both XML for the web and trace records,
        /// leaves through PostEvent on it. It also delivers incoming events to
        /// EventBoard_EventPosted.
        /// </summary>
        private EventBoard _eventBoard = null;

        /// <summary>
        /// Starts false and changes only when OnTraceOn receives a TraceOnEventArgs.
        /// </summary>
        private bool _traceOn = false;
        private COMMON.Utils _utils = null;
        private MsgUtils _msgUtils = null;

        /// <summary>
        /// Reader of the interface settings. It is null if its construction throws, and in that
        /// case GetInterfaceSettings returns false.
        /// </summary>
        ZalveroInterfaceSettings _zalveroInterfaceSettings = null;
        /// <summary>
        /// Filled by GetInterfaceSettings with the FieldOpsInterface settings. This field is
        /// separate from the public ZalveroInterfaceSettingsStruct property below and does not back
        /// it.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroMsgProcessor _zalveroMsgProcessor = null;

        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }

        /// <summary>
        /// Subscribes to the board before any setup runs, so this instance is already registered
        /// when the setup steps post trace events. If a setup step fails, the helper fields after
        /// it stay null.
        /// </summary>
        public WebSendMsgProcessor(COMMON.Utils utils, EventBoard eventBoard)
        {

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            InitializeClass();
        }

        #endregion

        /// <summary>
        /// Chat data from the switch. The chat record in VarPortion supplies the text, the sender
        /// ID, the receiver ID and the window handle used as the message identification. The
        /// receiver list and the sender list each get exactly one entry.
        /// </summary>
        private bool ProcessXWCMToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool bRetVal = true;

            MsgChatDataString msgChatDataString = new MsgChatDataString();
            // Loading the buffer splits it into the chat record's fixed fields and that record's
            // own VarPortion, which holds the chat text.
            msgChatDataString.tRecBuffer = zalveroMessageString.VarPortion;
            ///
            /// Convert to the XML string
            /// 

            MelmeDorChatMessage xmlMsg = new MelmeDorChatMessage();
            // Credential and device come from the outer message header: the log-on ID and the
            // destination device.
            xmlMsg.Header.Credential = zalveroMessageString.mhLogOnID;
            xmlMsg.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            xmlMsg.Body.ChatMessage = msgChatDataString.VarPortion;
            xmlMsg.Body.ChatMessageIdentification = msgChatDataString.cdWinHandleFrom;
            MelmeDorChatMessageReceiver outChatMsgReceiver = new MelmeDorChatMessageReceiver();
            outChatMsgReceiver.IdentificationID = msgChatDataString.cdIDTO;
            xmlMsg.Body.ChatMessageReceivers.Add(outChatMsgReceiver);
            MelmeDorChatMessageSender outChatMsgSender = new MelmeDorChatMessageSender();
            outChatMsgSender.IdentificationID = msgChatDataString.cdIDFrom;
            xmlMsg.Body.ChatMessageSenders.Add(outChatMsgSender);

            string xmlString = SerializerHelper.SerializeObjectToXML<MelmeDorChatMessage>(xmlMsg, true, true);

            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, ""));

            return bRetVal;
        }

        /// <summary>
        /// A record check match list (the switch's answer to the RecCheckRequest of an SPLQ) to the device as an SPLR:
        /// one person a MSGRecCheckMatchListString record, the next record following in its VarPortion.
        /// </summary>
        private bool ProcessSPLRToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            SimplePersonListReply reply = new SimplePersonListReply();
            reply.Header.Credential = zalveroMessageString.mhLogOnID;
            reply.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            // Walks a chain of records. Each pass parses one fixed record from the front of rest
            // and continues with that record's VarPortion, and the loop stops once only whitespace
            // or nothing remains. With two persons joined together, pass one reads person one and
            // leaves person two in VarPortion. Pass two reads person two and leaves an empty tail,
            // which ends the loop.
            for (string rest = zalveroMessageString.VarPortion; rest.Trim().Length > 0; )
            {
                MSGRecCheckMatchListString match = new MSGRecCheckMatchListString();
                // Padding to tFixedRecLen lets a final record shorter than the fixed length still
                // be split into its fields, with the missing part read as spaces.
                match.tRecBuffer = rest.PadRight(match.tFixedRecLen);
                // Each fixed-width field is trimmed of its padding. rcSSN becomes
                // IdentificationID, the same field ProcessSPDRToWeb reads back as UniqueID.
                reply.Body.Persons.Add(new SimplePersonListReplyItem { PersonSurName = match.rcLastName.Trim(), PersonGivenName = match.rcFirstName.Trim(), PersonMiddleName = match.rcMiddleName.Trim(), PersonBirthDate = match.rcDOB.Trim(), IdentificationID = match.rcSSN.Trim() });
                rest = match.VarPortion;
            }

            // The serialized reply is posted together with the message's unit ID.
            _eventBoard.PostEvent(this, new WebSendEventArgs(SerializerHelper.SerializeObjectToXML<SimplePersonListReply>(reply, true, true), zalveroMessageString.mhUnitID));
            return true;
        }

        /// <summary>
        /// A record check reply (the answer to the RecCheckRequest of an SPDQ, keyed by its UniqueID in rcSSN) to the
        /// device as an SPDR carrying its report text.
        /// </summary>
        private bool ProcessSPDRToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            MSGRecCheckReplyString replyBody = new MSGRecCheckReplyString();
            replyBody.tRecBuffer = zalveroMessageString.VarPortion;
            SimplePersonDetailReply reply = new SimplePersonDetailReply();
            reply.Header.Credential = zalveroMessageString.mhLogOnID;
            reply.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            reply.Body.UniqueID = replyBody.rcSSN.Trim();
            // The report is everything after the fixed reply record, passed on untrimmed.
            reply.Body.Report = replyBody.VarPortion;

            _eventBoard.PostEvent(this, new WebSendEventArgs(SerializerHelper.SerializeObjectToXML<SimplePersonDetailReply>(reply, true, true), zalveroMessageString.mhUnitID));
            return true;
        }

        /// <summary>
        /// A user list query from the switch goes out as a REQUEST user list. Its header comes from
        /// the request record's own ulrID and ulrUnit fields, not from the outer message header.
        /// </summary>
        private bool ProcessXWCUQToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool bRetVal = true;

            MSGUserListRequestString msgUserListRequestString = new MSGUserListRequestString();
            msgUserListRequestString.tRecBuffer = zalveroMessageString.VarPortion;
            ///
            /// Convert to the XML string
            /// 
            MelmeDorChatMessageUserList xmlMsg = new MelmeDorChatMessageUserList();
            xmlMsg.Header.Credential = msgUserListRequestString.ulrID;
            xmlMsg.Header.DeviceID = msgUserListRequestString.ulrUnit;
            xmlMsg.Body.ChatUserListType = "REQUEST";

            string xmlString = SerializerHelper.SerializeObjectToXML<MelmeDorChatMessageUserList>(xmlMsg, true, true);

            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return bRetVal;
        }

        /// <summary>
        /// The user list reply from the switch goes to the web as a RESPONSE user list, one chat user per row of the
        /// reply's MSG-delimited list (ID, description): the reverse of the web RESPONSE read in WebReceiveMsgProcessor.
        /// </summary>
        private bool ProcessXWCURToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool bRetVal = true;

            MSGUserListReplyString msgUserListReplyString = new MSGUserListReplyString();
            msgUserListReplyString.tRecBuffer = zalveroMessageString.VarPortion;

            MelmeDorChatMessageUserList xmlMsg = new MelmeDorChatMessageUserList();
            // The credential comes from the reply record's urpId. The device ID comes from the
            // message header's destination device.
            xmlMsg.Header.Credential = msgUserListReplyString.urpId;
            xmlMsg.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            xmlMsg.Body.ChatUserListType = "RESPONSE";
            // An empty or whitespace-only list still produces a RESPONSE message, just with no
            // chat users.
            if (!string.IsNullOrEmpty(msgUserListReplyString.VarPortion.Trim()))
            {
                JalvoLix.DOList userDolist = new JalvoLix.DOList();
                userDolist.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, msgUserListReplyString.VarPortion);
                // The loop indexes ListItems from 1 to Count inclusive. Each row's sub-item 1
                // becomes the user's ID and sub-item 2 the description.
                for (int i = 1; i <= userDolist.ListItems.Count; i++)
                {
                    JalvoLix.DOItem doItem = userDolist.ListItems[i];
                    xmlMsg.Body.ChatUsers.Add(new MelmeDorChatMessageUser { IdentificationID = doItem.get_SubItem(1), Description = doItem.get_SubItem(2) });
                }
            }

            string xmlString = SerializerHelper.SerializeObjectToXML<MelmeDorChatMessageUserList>(xmlMsg, true, true);

            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return bRetVal;
        }

        /// <summary>
        /// Status and error messages both become a StatusMessage whose text is the record's
        /// VarPortion. Only StatusType differs: INFO here and Error in ProcessErrorMsgToWeb.
        /// </summary>
        private bool ProcessStatusMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool bRetVal = false;

            MSGStatusString msgStatusString = new MSGStatusString();
            msgStatusString.tRecBuffer = zalveroMessageString.VarPortion;
            ///
            /// Convert to the XML string
            /// 
            StatusMessage xmlMsg = new StatusMessage();
            xmlMsg.Header.Credential = zalveroMessageString.mhLogOnID;
            xmlMsg.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            xmlMsg.Body.StatusType = "INFO";
            xmlMsg.Body.Text = msgStatusString.VarPortion;

            // Serializes through SerializeXML with the explicit type, not through the generic
            // SerializeObjectToXML used by the other handlers.
            string xmlString = SerializerHelper.SerializeXML(xmlMsg, typeof(StatusMessage));

            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return bRetVal;
        }

        /// <summary>
        /// Built the same way as ProcessStatusMsgToWeb, but reads an MSGErrorString record and
        /// marks the StatusType as Error.
        /// </summary>
        private bool ProcessErrorMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool bRetVal = false;

            MSGErrorString msgErrorString = new MSGErrorString();
            msgErrorString.tRecBuffer = zalveroMessageString.VarPortion;
            ///
            /// Convert to the XML string
            /// 
            StatusMessage xmlMsg = new StatusMessage();
            xmlMsg.Header.Credential = zalveroMessageString.mhLogOnID;
            xmlMsg.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            xmlMsg.Body.StatusType = "Error";
            xmlMsg.Body.Text = msgErrorString.VarPortion;

            string xmlString = SerializerHelper.SerializeXML(xmlMsg, typeof(StatusMessage));

            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return bRetVal;
        }

        /// <summary>
        /// Entry point for switch traffic. It returns the chosen handler's result, or false when
        /// header stripping yields null or the type has no case below.
        /// </summary>
        public bool ProcessSwitchToWebMessage( string zalveroMessage )
        {
            bool bRetVal = false;

            ///
            /// Get the inner + wrapped message out of the header
            /// 
            MsgZALVEROMessageString msgZALVEROMessageString = new MsgZALVEROMessageString();
            // The raw string is loaded into a message record so its header can be stripped.
            msgZALVEROMessageString.tRecBuffer = zalveroMessage;
            MsgProcessorUtils msgProcessorUtils = new MsgProcessorUtils(_eventBoard);
            MsgZALVEROMessageString tmpMsgZALVEROMessageString = msgProcessorUtils.StripHeader(msgZALVEROMessageString);
            // The second strip works on the result of the first and exposes the inner message.
            // That inner message's type and VarPortion drive the handlers.
            MsgZALVEROMessageString innerWrappedZALVEROMessageString = msgProcessorUtils.StripHeader(tmpMsgZALVEROMessageString);

            // Only the result of the second strip is checked. A null there is traced as an error
            // and the method returns false without posting anything.
            if (innerWrappedZALVEROMessageString == null)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ProcessSwitchToWebMessage", "Unable to process Zalvero Switch Message", TraceLevel.Error));
                return bRetVal;
            }

            // Enum.Parse accepts a ZalveroMessageType member name or number and throws for any
            // other text. A valid type with no case here leaves the result false and posts
            // nothing.
            switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), innerWrappedZALVEROMessageString.mhMsgType))
            {
                case ZalveroMessageType.RecCheckMatchList:
                    bRetVal = ProcessSPLRToWeb(innerWrappedZALVEROMessageString);
                    break;
                case ZalveroMessageType.RecCheckReply:
                    bRetVal = ProcessSPDRToWeb(innerWrappedZALVEROMessageString);
                    break;
                case ZalveroMessageType.ChatXWData:
                    bRetVal = ProcessXWCMToWeb(innerWrappedZALVEROMessageString);
                    break;
                case ZalveroMessageType.ChatXWUserListQuery:
                    bRetVal = ProcessXWCUQToWeb(innerWrappedZALVEROMessageString);
                    break;
                case ZalveroMessageType.ChatXWUserListResponse:
                    bRetVal = ProcessXWCURToWeb(innerWrappedZALVEROMessageString);
                    break;
                case ZalveroMessageType.StatusMsg:
                    bRetVal = ProcessStatusMsgToWeb(innerWrappedZALVEROMessageString);
                    break;
                case ZalveroMessageType.ErrorMsg:
                    bRetVal = ProcessErrorMsgToWeb(innerWrappedZALVEROMessageString);
                    break;
            }
            
            return bRetVal;
        }

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Called for every event posted on the board. Only TraceOnEventArgs is acted on; every
        /// other event is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        #endregion

        /// <summary>
        /// Initialize the class
        /// </summary>
        private bool InitializeClass()
        {
            ///
            /// Setup the ZALVERO helper classes,...
            /// 
            if (!SetupMsgUtils())
                return false;

            ///
            /// Setup the InternalZALVEROInterface here,...
            /// 
            if (!SetupZalveroMsgProcessor())
                return false;

            ///
            /// Setup the INTERFACE *INI File Settings here,...
            /// 
            if (!SetupZalveroInterfaceSettings())
                return false;
            // Runs last because it reads through _zalveroInterfaceSettings, which the previous
            // step creates. Each step returns false at its first failure and skips the steps after
            // it.
            if (!GetInterfaceSettings())
                return false;

            return true;
        }

        /// <summary>
        /// Initializes MsgUtils Object for use by processors
        /// </summary>
        /// <returns></returns>
        private bool SetupMsgUtils()
        {
            bool bRetVal = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception ex)
            {
                // Each setup step catches its own exception, traces the full exception text as an
                // error on the board, and reports false instead of throwing.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "SetupMsgUtils - Exception", ex.ToString(), TraceLevel.Error));
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Initializes ZalveroInterfaceSettings Object for use by processors
        /// </summary>
        /// <returns></returns>
        private bool SetupZalveroInterfaceSettings()
        {
            bool bRetVal = true;
            try
            {
                // Built from the utils object's QuasaLin value and the shared board.
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "SetupZalveroInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Retrieve *.ini file settings from an ImInterfaceSettings Object
        /// </summary>
        /// <returns></returns>
        private bool GetInterfaceSettings()
        {
            bool bRetVal = true;
            try
            {
                if (_zalveroInterfaceSettings != null)
                {
                    // Reads the settings for the FieldOpsInterface workstation type into the
                    // private struct, replacing any earlier value.
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.FieldOpsInterface);

                    List<string> workstationsIDArray = new List<string>();
                    workstationsIDArray.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                }
                else
                {
                    // A null settings object means the setup step did not create it, so this step
                    // reports failure without reading anything.
                    bRetVal = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "GetInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Setup the ZALVERO message processor.
        /// </summary>
        /// <returns>Returns a boolean value identifying success or failure.</returns>
        private bool SetupZalveroMsgProcessor()
        {
            bool bRetVal = true;
            try
            {
                // Gets the same utils object and board as the other helpers.
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "SetupZalveroMsgProcessor - Exception", ex.ToString(), TraceLevel.Error));
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Event handler for Trace on Events.
        /// </summary>
        /// <param name="sender">The event triggering object.</param>
        /// <param name="e">Trace on event arguments.</param>
        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            // Stores the latest trace switch value; each TraceOnEventArgs overwrites the previous
            // one.
            _traceOn = e.TraceOn;
        }
    }
}
