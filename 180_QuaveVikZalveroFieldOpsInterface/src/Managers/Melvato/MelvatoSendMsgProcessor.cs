using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs;
using QuaveVik.Zalvero.FieldOps.Messages;
using QuaveVik.Zalvero.FieldOps.Messages.Chat;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato
{
    internal partial class MelvatoSendMsgProcessor: IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;
        private MsgUtils _msgUtils;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        
        public MelvatoSendMsgProcessor(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // The subscription is made before setup runs. Setup failures do not stop construction;
            // they appear only as trace events posted on the board.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            InitializeClass();
        }
        public bool ProcessSwitchToWebMessage(string zalveroMessage)
        {
            bool processed = false;

            MsgZALVEROMessageString ConnectionmsgString = new MsgZALVEROMessageString();
            ConnectionmsgString.tRecBuffer = zalveroMessage;

            MsgProcessorUtils msgUtils = new MsgProcessorUtils(_eventBoard);
            // Header stripping is applied twice, and the second call works on the output of the
            // first. Only the result of both calls is checked for null and used for dispatch.
            MsgZALVEROMessageString stringMsg = msgUtils.StripHeader(ConnectionmsgString);
            MsgZALVEROMessageString receiveMsgStr = msgUtils.StripHeader(stringMsg);

            if (receiveMsgStr != null)
            {
                // Enum.Parse throws if mhMsgType is null or is not a name or value of
                // ZalveroMessageType. That exception is not caught here and reaches the caller.
                // Message types without a case fall through and leave processed false.
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), receiveMsgStr.mhMsgType))
                {
                    case ZalveroMessageType.PositionStatusReport:
                        {
                            processed = ProcessSPLRToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.SelfPositioningDataReport:
                        {
                            processed = ProcessSPDRToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.MelmeDorChat:
                    case ZalveroMessageType.ChatMsg:
                        {
                            processed = ProcessXWCMToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ChatUserListRequest:
                    case ZalveroMessageType.MelmeDorChatUserList:
                        {
                            processed = ProcessXWCUQToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ChatUserListResponse:
                    case ZalveroMessageType.MelmeDorChatUserListResponse:
                        {
                            processed = ProcessXWCURToWeb(receiveMsgStr);
                            break;
                        }

                    case ZalveroMessageType.ZALVEROInfoMsg:
                        {
                            processed = ProcessStatusMsgToWeb(receiveMsgStr);
                            break;
                        }
                    case ZalveroMessageType.ZALVEROErrorMessage:
                        {
                            processed = ProcessErrorMsgToWeb(receiveMsgStr);
                            break;
                        }
                }
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebSendMsgProcessor", "ProcessSwitchToWebMessage", "Unable to process Zalvero Switch Message", TraceLevel.Error));
            }

            return processed;
        }
        private bool ProcessXWCMToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool processed = true;
            MsgChatDataString chatDataString = new MsgChatDataString();
            // tRecBuffer is assigned before any chat field is read, since the cd* values and
            // VarPortion come from this buffer.
            chatDataString.tRecBuffer = zalveroMessageString.VarPortion;

            MelmeDorChatMessage melmeDorMessage = new MelmeDorChatMessage();
            // Credential and device come from the outer message header. The chat identities come
            // from the chat data.
            melmeDorMessage.Header.Credential = zalveroMessageString.mhLogOnID;
            melmeDorMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            melmeDorMessage.Body.ChatMessage = chatDataString.VarPortion;
            melmeDorMessage.Body.ChatMessageIdentification = chatDataString.cdWinHandleFrom;
            MelmeDorChatMessageReceiver receiver = new MelmeDorChatMessageReceiver();
            receiver.IdentificationID = chatDataString.cdIDTO;
            // Each message carries exactly one receiver and one sender.
            melmeDorMessage.Body.ChatMessageReceivers.Add(receiver);
            
            MelmeDorChatMessageSender sender = new MelmeDorChatMessageSender();
            sender.IdentificationID = chatDataString.cdIDFrom;
            melmeDorMessage.Body.ChatMessageSenders.Add(sender);
            
            string xmlString = SerializerHelper.SerializeObjectToXML(melmeDorMessage, true, true);
            // Chat XML is posted with an empty string as the second WebSendEventArgs argument. The
            // other handlers pass mhUnitID there.
            _eventBoard.PostEvent(this,new WebSendEventArgs(xmlString,""));
            return processed;
        }
        private bool ProcessXWCUQToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool processed = true;
            MSGUserListRequestString userListRequest = new MSGUserListRequestString();
            userListRequest.tRecBuffer = zalveroMessageString.VarPortion;

            MelmeDorChatMessageUserList userListRequestMessage = new MelmeDorChatMessageUserList();
            // Credential and device come from the user-list body fields ulrID and ulrUnit, not
            // from the message header.
            userListRequestMessage.Header.Credential = userListRequest.ulrID;
            userListRequestMessage.Header.DeviceID = userListRequest.ulrUnit;
            // Both ChatUserListRequest and MelmeDorChatUserList reach this handler and are tagged
            // "REQUEST".
            userListRequestMessage.Body.ChatUserListType = "REQUEST";

            string xmlString = SerializerHelper.SerializeObjectToXML(userListRequestMessage, true, true);
            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));

            return processed;
        }
        private bool ProcessStatusMsgToWeb(MsgZALVEROMessageString zalveroMessageString)
        {
            bool processed = false;
            MSGStatusString statusString = new MSGStatusString();
            statusString.tRecBuffer = zalveroMessageString.VarPortion;

            StatusMessage statusMessage = new StatusMessage();
            statusMessage.Header.Credential = zalveroMessageString.mhLogOnID;
            statusMessage.Header.DeviceID = zalveroMessageString.mhDeviceIDTo;
            // The web side receives these literal strings, "INFO" here and "Error" for errors,
            // with their casing as written.
            statusMessage.Body.StatusType = "INFO";
            statusMessage.Body.Text = statusString.VarPortion;

            // Status and error messages go through SerializeXML with an explicit type. Chat
            // messages use SerializeObjectToXML.
            string xmlString = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
            _eventBoard.PostEvent(this, new WebSendEventArgs(xmlString, zalveroMessageString.mhUnitID));            

            return processed;

        }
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
        /// Every event on the board reaches this handler. Only TraceOnEventArgs is acted on; all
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
        private bool SetupMsgUtils()
        {
            bool wasSuccessful = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception error)
            {
                // Each setup step logs its own exception text and reports failure instead of
                // throwing, so InitializeClass can stop the chain.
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
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.FieldBase, false);
                    // A MsgEndDelim of "NONE FOUND" means no settings were found for FieldBase,
                    // and it is treated as a setup failure.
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
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // This only records the latest trace setting posted on the board.
            _traceOn = e.TraceOn;
        }
        #endregion


    }
}
