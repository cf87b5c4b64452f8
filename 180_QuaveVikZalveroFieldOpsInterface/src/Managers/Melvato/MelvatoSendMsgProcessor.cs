/*
 * Turns switch messages into XML messages for the web side. ProcessSwitchToWebMessage strips
 * headers from the raw string, reads the message type and hands the result to one handler per
 * type. Each handler parses the message's VarPortion with a typed message-string class, fills a
 * device message object and serializes it to XML. It then posts that XML on the shared EventBoard
 * as a WebSendEventArgs. The constructor subscribes to the board and then runs the setup chain,
 * and TraceOnEventArgs posted on the board set the trace flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.MobileDevice.Messages.Chat;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato
{
    internal partial class MelvatoSendMsgProcessor: IEventBoardSubscriber
    {
        /// <summary>
        /// Shared with every handler: the board both carries outgoing WebSendEventArgs and error
        /// traces and delivers events back through EventBoard_EventPosted.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by OnTraceOn from a TraceOnEventArgs posted on the board.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;
        private MsgUtils _msgUtils;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        /// <summary>
        /// An auto-property with its own storage, not backed by _zalveroInterfaceSettingsStruct,
        /// which GetInterfaceSettings fills.
        /// </summary>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        
        /// <summary>
        /// Subscribes before setup, and _utils must be assigned before InitializeClass because
        /// SetupMsgUtils and the other setup steps pass it on. The bool from InitializeClass is
        /// dropped, so a failed setup still yields an object, with the failure only traced.
        /// </summary>
        public MelvatoSendMsgProcessor(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            InitializeClass();
        }
        /// <summary>
        /// Returns true only when a handler for the parsed type reports success; a null strip
        /// result or an unhandled type gives false.
        /// </summary>
        public bool ProcessSwitchToWebMessage(string zalveroMessage)
        {
            bool processed = false;

            // The raw string becomes the record buffer of a message-string object so its header
            // fields can be read.
            MsgZALVEROMessageString ConnectionmsgString = new MsgZALVEROMessageString();
            ConnectionmsgString.tRecBuffer = zalveroMessage;

            MsgProcessorUtils msgUtils = new MsgProcessorUtils(_eventBoard);
            // StripHeader runs twice, first on the raw buffer and then on its own result. The
            // type, IDs and VarPortion used below all come from the second result.
            MsgZALVEROMessageString stringMsg = msgUtils.StripHeader(ConnectionmsgString);
            MsgZALVEROMessageString receiveMsgStr = msgUtils.StripHeader(stringMsg);

            if (receiveMsgStr != null)
            {
                // Enum.Parse throws if mhMsgType is null or is not a name or value of
                // ZalveroMessageType. That exception is not caught here and reaches the caller.
                // Message types without a case fall through and leave processed false.
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), receiveMsgStr.mhMsgType))
                {
                    case ZalveroMessageType.MNXASReply:
                        {
                            processed = ProcessSPLRToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.MNXADReply:
                        {
                            processed = ProcessSPDRToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ChatXWData:
                    case ZalveroMessageType.ChatModeData:
                        {
                            processed = ProcessXWCMToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ChatXWUserListQuery:
                        {
                            processed = ProcessXWCUQToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ChatXWUserListResponse:
                        {
                            processed = ProcessXWCURToWeb(receiveMsgStr);
                            break;
                        }

                    case ZalveroMessageType.StatusMsg:
                        {
                            processed = ProcessStatusMsgToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ErrorMsg:
                        {
                            processed = ProcessErrorMsgToWeb(receiveMsgStr);
                            break;
                        }
                }
            }
            else
            {
                // The trace names "WebSendMsgProcessor" as its source, and it fires when the
                // second strip returns null.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "ProcessSwitchToWebMessage", "Unable to process Zalvero Switch Message", TraceLevel.Error));
            }

            return processed;
        }
        /// <summary>
        /// Chat data (ChatXWData or ChatModeData) is nested: the switch message's VarPortion is
        /// parsed again as MsgChatDataString, whose own VarPortion is the chat text.
        /// </summary>
        private bool ProcessXWCMToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            // Never changes, so this handler always reports success once serialization and posting
            // return.
            bool processed = true;
            MsgChatDataString chatDataString = new MsgChatDataString();
            chatDataString.tRecBuffer = zalveroMessageString.VarPortion;

            MelmeDorChatMessage melmeDorMessage = new MelmeDorChatMessage();
            melmeDorMessage.Header.Credential = zalveroMessageString.mhLogOnID;
            melmeDorMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            melmeDorMessage.Body.ChatMessage = chatDataString.VarPortion;
            // The sender's window handle serves as the chat message identification.
            melmeDorMessage.Body.ChatMessageIdentification = chatDataString.cdWinHandleFrom;
            MelmeDorChatMessageReceiver receiver = new MelmeDorChatMessageReceiver();
            // Exactly one receiver and one sender are added, taken from the chat data's To and
            // From IDs.
            receiver.IdentificationID = chatDataString.cdIDTO;
            melmeDorMessage.Body.ChatMessageReceivers.Add(receiver);
            
            MelmeDorChatMessageSender sender = new MelmeDorChatMessageSender();
            sender.IdentificationID = chatDataString.cdIDFrom;
            melmeDorMessage.Body.ChatMessageSenders.Add(sender);
            
            string xmlString = SerializerHelper.SerializeObjectToXML(melmeDorMessage, true, true);
            // Unlike the other handlers, this one posts with an empty second argument instead of
            // mhUnitID.
            _eventBoard.PostEvent(this,new WebSendEventArgs(xmlString,""));
            return processed;
        }
        /// <summary>
        /// A person list reply (MSGMNXASReplyString) to the device as an SPLR: one person a line of
        /// VarPortion, its fields pipe-delimited as last, first, middle name, DOB, ID, sex, address.
        /// </summary>
        private bool ProcessSPLRToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            MSGMNXASReplyString replyBody = new MSGMNXASReplyString();
            replyBody.tRecBuffer = zalveroMessageString.VarPortion;
            QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonListReply reply = new QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonListReply();
            reply.Header.Credential = zalveroMessageString.mhLogOnID;
            reply.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            // Splitting on both CR and LF with RemoveEmptyEntries makes CRLF, LF or blank lines
            // yield no empty person rows. An empty VarPortion gives zero persons, but the reply is
            // still posted.
            foreach (string line in replyBody.VarPortion.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The six appended pipes guarantee at least seven fields, so indexes 0 to 6 always
                // exist. For example, "Doe|Jane" becomes "Doe|Jane||||||", which splits into 8
                // fields with middle name to address empty. A full seven-field line splits into 13
                // fields, and the extras are ignored.
                string[] fields = (line + "||||||").Split('|');
                reply.Body.Persons.Add(new QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonListReplyItem { PersonSurName = fields[0].Trim(), PersonGivenName = fields[1].Trim(), PersonMiddleName = fields[2].Trim(), PersonBirthDate = fields[3].Trim(), IdentificationID = fields[4].Trim(), Gender = fields[5].Trim(), Address = fields[6].Trim() });
            }
            _eventBoard.PostEvent(this, new WebSendEventArgs(SerializerHelper.SerializeObjectToXML(reply, true, true), zalveroMessageString.mhUnitID));
            return true;
        }
        /// <summary>
        /// A person detail reply (MSGMNXADReplyString) to the device as an SPDR carrying its report text.
        /// </summary>
        private bool ProcessSPDRToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            MSGMNXADReplyString replyBody = new MSGMNXADReplyString();
            replyBody.tRecBuffer = zalveroMessageString.VarPortion;
            QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonDetailReply reply = new QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonDetailReply();
            reply.Header.Credential = zalveroMessageString.mhLogOnID;
            reply.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            // Only the reference ID is trimmed; the report text is passed through as is.
            reply.Body.UniqueID = replyBody.mrXARefID.Trim();
            reply.Body.Report = replyBody.VarPortion;
            _eventBoard.PostEvent(this, new WebSendEventArgs(SerializerHelper.SerializeObjectToXML(reply, true, true), zalveroMessageString.mhUnitID));
            return true;
        }
        /// <summary>
        /// The switch's user list reply to the web as a RESPONSE user list, one chat user per row of the reply's
        /// MSG-delimited list (ID, description): the reverse of the RESPONSE that MelvatoReceiveMsgProcessor reads.
        /// </summary>
        private bool ProcessXWCURToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            MSGUserListReplyString userListReply = new MSGUserListReplyString();
            userListReply.tRecBuffer = zalveroMessageString.VarPortion;
            MelmeDorChatMessageUserList userListMessage = new MelmeDorChatMessageUserList();
            // The credential comes from the reply body's urpId, not from the header's mhLogOnID as
            // in the other handlers.
            userListMessage.Header.Credential = userListReply.urpId;
            userListMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            userListMessage.Body.ChatUserListType = "RESPONSE";
            // A list that is empty or only whitespace skips the import, and a RESPONSE with no
            // users is still posted.
            if (!string.IsNullOrEmpty(userListReply.VarPortion.Trim()))
            {
                JalvoLix.DOList users = new JalvoLix.DOList();
                // The list text is imported MSG-delimited, with each item carrying its fields as
                // sub-items.
                users.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, userListReply.VarPortion);
                // ListItems is read one-based here, so the loop runs from 1 through Count
                // inclusive.
                for (int i = 1; i <= users.ListItems.Count; i++)
                {
                    JalvoLix.DOItem user = users.ListItems[i];
                    // Sub-item 1 is the user's ID and sub-item 2 its description.
                    userListMessage.Body.ChatUsers.Add(new MelmeDorChatMessageUser { IdentificationID = user.get_SubItem(1), Description = user.get_SubItem(2) });
                }
            }
            _eventBoard.PostEvent(this, new WebSendEventArgs(SerializerHelper.SerializeObjectToXML(userListMessage, true, true), zalveroMessageString.mhUnitID));
            return true;
        }
        private bool ProcessXWCUQToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool processed = true;
            MSGUserListRequestString userListRequest = new MSGUserListRequestString();
            userListRequest.tRecBuffer = zalveroMessageString.VarPortion;

            MelmeDorChatMessageUserList userListRequestMessage = new MelmeDorChatMessageUserList();
            userListRequestMessage.Header.Credential = userListRequest.ulrID;
            // Credential and device both come from the request body (ulrID, ulrUnit), not from the
            // switch header.
            userListRequestMessage.Header.DeviceID = userListRequest.ulrUnit;
            // Both ChatUserListRequest and MelmeDorChatUserList reach this handler and are tagged
            // "REQUEST".
            userListRequestMessage.Body.ChatUserListType = "REQUEST";

            string xmlString = SerializerHelper.SerializeObjectToXML(userListRequestMessage, true, true);
            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return processed;
        }
        /// <summary>
        /// A status message becomes a StatusMessage of type "INFO". processed stays false, so the
        /// caller gets false here even after the XML is posted.
        /// </summary>
        private bool ProcessStatusMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool processed = false;
            MSGStatusString statusString = new MSGStatusString();
            statusString.tRecBuffer = zalveroMessageString.VarPortion;

            StatusMessage statusMessage = new StatusMessage();
            statusMessage.Header.Credential = zalveroMessageString.mhLogOnID;
            statusMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            statusMessage.Body.StatusType = "INFO";
            statusMessage.Body.Text = statusString.VarPortion;

            // Status and error messages use SerializeXML with an explicit type, not
            // SerializeObjectToXML as the other handlers do.
            string xmlString = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));            

            return processed;

        }
        /// <summary>
        /// Mirrors ProcessStatusMsgToWeb, but it parses MSGErrorString and tags the StatusMessage
        /// "Error". It likewise returns false after posting.
        /// </summary>
        private bool ProcessErrorMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool processed = false;
            MSGErrorString statusString = new MSGErrorString();
            statusString.tRecBuffer = zalveroMessageString.VarPortion;

            StatusMessage statusMessage = new StatusMessage();
            statusMessage.Header.Credential = zalveroMessageString.mhLogOnID;
            statusMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            statusMessage.Body.StatusType = "Error";
            statusMessage.Body.Text = statusString.VarPortion;

            string xmlString = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return processed;
        }

        /// <summary>
        /// Receives every event posted on the board; only TraceOnEventArgs is acted on, and all
        /// others are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        #region Setups
        /// <summary>
        /// Steps run in this order and stop at the first failure, so later fields stay null.
        /// GetInterfaceSettings reads _zalveroInterfaceSettings, so it must follow
        /// SetupZalveroInterfaceSettings.
        /// </summary>
        private bool InitializeClass()
        {
            if (!SetupMsgUtils())
                return false;
            if (!SetupZalveroMsgProcessor())
                return false;
            if (!SetupZalveroInterfaceSettings())
                return false;
            if (!GetInterfaceSettings())
                return false;
            return true;
        }
        /// <summary>
        /// Each setup step catches its own exception, traces it under the step's name and returns
        /// false, so InitializeClass can stop at the first failure.
        /// </summary>
        private bool SetupMsgUtils()
        {
            bool wasSuccessful = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception error)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "SetupMsgUtils - Exception",
                                                                 error.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }
            return wasSuccessful;
        }
        private bool SetupZalveroInterfaceSettings()
        {
            bool wasSuccessful = true;
            try
            {
                // The settings object is built from _utils.QuasaLin, so this needs _utils set
                // beforehand.
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard);
            }

            catch (Exception error)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "SetupZalveroInterfaceSettings - Exception",
                                                                 error.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }
            return wasSuccessful;
        }
        private bool GetInterfaceSettings()
        {
            bool wasSuccessful = true;
            try
            {
                // A null _zalveroInterfaceSettings means SetupZalveroInterfaceSettings failed. This counts
                // as failure without logging a second trace.
                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.FieldOpsInterface, false);
                    // "NONE FOUND" in MsgEndDelim marks settings that could not be read, and that
                    // counts as failure.
                    if (_zalveroInterfaceSettingsStruct.MsgEndDelim != "NONE FOUND")
                    {
                        var serverList = new List<string>();
                        serverList.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                    }
                    else
                        wasSuccessful = false;
                }
                else
                    wasSuccessful = false;
            }

            catch (Exception error)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "GetInterfaceSettings - Exception",
                                                                 error.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }
            return wasSuccessful;
        }
        /// <summary>
        /// Runs second in InitializeClass, after SetupMsgUtils, and its result is kept in
        /// _zalveroMsgProcessor.
        /// </summary>
        private bool SetupZalveroMsgProcessor()
        {
            bool wasSuccessful = true;
            try
            {
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
            }

            catch (Exception error)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "SetupZalveroMsgProcessor - Exception",
                                                                 error.ToString(), TraceLevel.Error));
                wasSuccessful = false;
            }
            return wasSuccessful;
        }
        #endregion
        #region Event Double Dispatch
        /// <summary>
        /// Called from EventBoard_EventPosted, and it copies the posted flag into _traceOn.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion


    }
}
