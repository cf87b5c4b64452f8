/*
 * Turns XML requests from web or mobile clients into switch messages and posts them on the shared
 * event board. ProcessWebXMLMessage picks a handler from the message-type text in the XML. Each
 * handler deserializes the payload, checks the sender, fills a typed record payload, wraps it in a
 * message from BuildSwitchMessageString, adds the payload and header through MsgProcessorUtils,
 * and hands the result to QueueSwitchMessageOnQueue, which posts a
 * SendMessageToZalveroSwitchEventArgs. A rejected sender gets a serialized StatusMessage in a
 * WebSendEventArgs for the same socket port, and faults are posted as trace events. Settings
 * loaded in the constructor supply routing, addressing and the password case rule, and the
 * password helpers share one logon record, so the order of their calls decides what each one sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;


namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato
{
    /// <summary>
    /// The instance registers itself on the event board so that trace-switch events reach
    /// EventBoard_EventPosted. All outbound traffic leaves through PostEvent rather than direct
    /// calls, whether it goes to the switch, back to the web client or to the trace listener.
    /// </summary>
    class MelvatoReceiveMsgProcessor : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {

        /// <summary>
        /// Set by Dispose(bool) the first time it runs, so any later Dispose call does nothing.
        /// </summary>
        private bool _disposed = false;
        private EventBoard _eventBoard;
        /// <summary>
        /// Changed by OnTraceOn when a TraceOnEventArgs is posted. Only the chat handler reads it,
        /// to decide whether to trace the outgoing chat record.
        /// </summary>
        private bool _traceOn = false;
        /// <summary>
        /// Holds the comparison password that ValidatePassword uses for officers who are not
        /// advanced. ValidatePassword reads it but never sets it.
        /// </summary>
        private string m_storedPassword;
        /// <summary>
        /// ValidatePassword passes this officer ID to Advanced and PasswordChanged, so it must hold
        /// the right officer before ValidatePassword is called.
        /// </summary>
        private string m_officerId;
        private Utils _utils;
        private QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils _msgUtils;
        /// <summary>
        /// Source of _zalveroInterfaceSettingsStruct. GetInterfaceSettings reads from it once,
        /// during construction.
        /// </summary>
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        private QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        /// <summary>
        /// logonDalc and logon are created once in the constructor and reused. Advanced reloads
        /// logon on every call, and ValidatePassword and PasswordChanged then read whatever record
        /// that last call left in it.
        /// </summary>
        private QuaveVik.Zalvero.Common.DataAccess.LOGONDALC logonDalc;
        private QuaveVik.Zalvero.Common.Objects.LOGON logon;
        /// <summary>
        /// Logon ID stamped on chat and user-list messages, which are checked by device ID instead
        /// of by credential.
        /// </summary>
        private string _MelmeDorLogOnID = "XWInt";


        /// <summary>
        /// Every handler reads routing agency, workstation ID, IP address, delimiters and the
        /// password case rule from this value. It holds what GetInterfaceSettings loaded unless a
        /// caller assigns a new one.
        /// </summary>
        public QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct
        {
            get
            { return _zalveroInterfaceSettingsStruct; }
            set
            {
                _zalveroInterfaceSettingsStruct = value;
            }
        }

        public MelvatoReceiveMsgProcessor(QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here lets EventBoard_EventPosted receive trace-switch changes from then
            // on.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
           
            // The LOGON access object and an empty record are created here because Advanced reuses
            // both across calls instead of building its own.
            logonDalc = new Common.DataAccess.LOGONDALC(_utils.QuasaLin.FullDB("LOGON", true));
            logon = new Common.Objects.LOGON();

            // Construction completes even when a setup step fails. The failure shows only in the
            // trace events posted by that step.
            InitializeClass();
            return;
        }

        /// <summary>
        /// Searches the raw XML for a message-type code placed between a closing and an opening
        /// angle bracket, for example &gt;XWCM&lt; inside
        /// &lt;MessageType&gt;XWCM&lt;/MessageType&gt;. The checks run in the order SPLQ, SPDQ,
        /// XWCM, XWCU, and the first hit wins. The result is the chosen handler's success flag. XML
        /// with none of the four codes is traced as an error and returns false.
        /// </summary>
        public bool ProcessWebXMLMessage(string xmlWebMessage, string socketRemotePort)
        {
            bool retVal = false;
            // A code is counted only at a position above 0. That holds for any code that follows
            // an element's opening tag, while IndexOf returns -1 when the code is absent.
            if (xmlWebMessage.IndexOf(">SPLQ<") > 0)
            {
                retVal = ProcessSPLQToSwitch(xmlWebMessage, socketRemotePort);
            }
            else if (xmlWebMessage.IndexOf(">SPDQ<") > 0)
            {
                retVal = ProcessSPDQToSwitch(xmlWebMessage, socketRemotePort);
            }
            else if (xmlWebMessage.IndexOf(">XWCM<") > 0)
            {
                retVal = ProcessXWCMToSwitch(xmlWebMessage, socketRemotePort);
            }
            else if (xmlWebMessage.IndexOf(">XWCU<") > 0)
            {
                retVal = ProcessXWCUToSwitch(xmlWebMessage, socketRemotePort);
            }
            else
            {
                // Nothing is sent back to the client for an unrecognised message; only the trace
                // entry records it.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessWebXMLMessage", "Unable to find a MessageType field in the XML Received", System.Diagnostics.TraceLevel.Error));
                return retVal;
            }

            return retVal;
        }

        /// <summary>
        /// Handles a person-list query. The request must pass the credential check and then the
        /// active-device check. Its search fields are then mapped into a record-check request and
        /// queued for the switch as a RecCheckRequest. Returns true only when the switch message
        /// was posted. Each rejection sends an ERROR status to the client port and returns false.
        /// </summary>
        private bool ProcessSPLQToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool retVal = false;
            bool bErrorOccured = false;
            string logOnID = null;
            QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonListQuery spqPayload = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgString = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgStringSerialized = null;
            QuaveVik.Zalvero.Common.Objects.MSGRecCheckRequestString rcPayload = null;

            // A deserialization failure is traced and sets bErrorOccured. Every later block is
            // then skipped, and false is returned without any reply to the client.
            try
            {
                spqPayload = ((QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonListQuery)(QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonListQuery))));
            }
            catch (Exception ex)
            {
                bErrorOccured = true;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            if (!bErrorOccured && spqPayload != null)
            {
                // Order matters here because of short-circuit evaluation. A missing credential or
                // device ID skips ValidateCredential and leads straight to the Unable to
                // Authenticate reply, with logOnID still null.
                bool validate = spqPayload.Header.Credential != null && spqPayload.Header.DeviceID != null && ValidateCredential(spqPayload.Header.Credential, spqPayload.Header.DeviceID, out logOnID);
                bErrorOccured = !validate;

                if (validate)
                {
                    // Passing authentication is not enough: the device must also exist in MDEVICE
                    // with ActiveYN set to Y.
                    bool casheMatch = ValidateMobileDevice(spqPayload.Header.DeviceID);
                    bErrorOccured = !casheMatch;

                    if (!casheMatch)
                    {
                        // The status reply is posted as a web send to the same socket port the
                        // request arrived on, and the handler returns at once.
                        QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage status = new QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage();
                        status.Header.MessageType = "MDSM";
                        status.Body.StatusType = "ERROR";
                        status.Body.Text = "Unable to Validate";
                        string statusMessage = QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.SerializeXML(status, typeof(QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage));
                        _eventBoard.PostEvent(this, new FieldOps.Business.WEB.EventArgs.WebSendEventArgs(statusMessage, socketRemotePort));

                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Unable to Validate", "DeviceID = " + spqPayload.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                        return false;
                    }
                }
                else
                {
                    QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage status = new QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage();
                    status.Header.MessageType = "MDSM";
                    status.Body.StatusType = "ERROR";
                    status.Body.Text = "Unable to Authenticate";
                    string statusMessage = QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.SerializeXML(status, typeof(QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage));
                    _eventBoard.PostEvent(this, new FieldOps.Business.WEB.EventArgs.WebSendEventArgs(statusMessage, socketRemotePort));

                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Unable to Authenticate", "DeviceID = " + spqPayload.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                    return false;
                }
            }

            if (!bErrorOccured && spqPayload != null)
            {
                try
                {
                    rcPayload = new QuaveVik.Zalvero.Common.Objects.MSGRecCheckRequestString();

                    // A birth date equal to today's date in yyyyMMdd form is sent as an empty
                    // value, so no date filter is applied. Any other value passes through
                    // unchanged. Only the comparison uses trimmed text; the stored value is not
                    // trimmed.
                    if (spqPayload.Body.PersonBirthDate != null)
                    {
                        string today = DateTime.Now.ToString("yyyyMMdd");
                        if (spqPayload.Body.PersonBirthDate.Trim() == today.Trim())
                        {
                            rcPayload.rcDOB = "";
                        }
                        else
                        {
                            rcPayload.rcDOB = spqPayload.Body.PersonBirthDate;
                        }
                    }

                    // Given, middle and family names are upper-cased before they go into the
                    // request. A null name leaves its field unset.
                    if (spqPayload.Body.PersonGivenName != null)
                    {
                        rcPayload.rcFirstName = spqPayload.Body.PersonGivenName.ToUpper(); ;
                    }

                    if (spqPayload.Body.PersonMiddleName != null)
                    {
                        rcPayload.rcMiddleName = spqPayload.Body.PersonMiddleName.ToUpper(); ;
                    }

                    if (spqPayload.Body.PersonSurName != null)
                    {
                        rcPayload.rcLastName = spqPayload.Body.PersonSurName.ToUpper(); ;
                    }

                    // The identification ID is copied as-is into the SSN field of the request.
                    if (spqPayload.Body.IdentificationID != null)
                    {
                        rcPayload.rcSSN = spqPayload.Body.IdentificationID;
                    }

                    // Each sex filter maps T to Y and F to N. Any other value, including null,
                    // leaves that request field unset. For example, SearchMales of t leaves rcMale
                    // unset, because the comparison is case-sensitive.
                    if (spqPayload.Body.SearchMales != null)
                    {
                        if (spqPayload.Body.SearchMales == "T")
                        {
                            rcPayload.rcMale = "Y";
                        }
                        else if (spqPayload.Body.SearchMales == "F")
                        {
                            rcPayload.rcMale = "N";
                        }
                    }

                    if (spqPayload.Body.SearchFemales != null)
                    {
                        if (spqPayload.Body.SearchFemales == "T")
                        {
                            rcPayload.rcFemale = "Y";
                        }
                        else if (spqPayload.Body.SearchFemales == "F")
                        {
                            rcPayload.rcFemale = "N";
                        }
                    }

                    if (spqPayload.Body.SearchUnknowns != null)
                    {
                        if (spqPayload.Body.SearchUnknowns == "T")
                        {
                            rcPayload.rcUnknown = "Y";
                        }
                        else if (spqPayload.Body.SearchUnknowns == "F")
                        {
                            rcPayload.rcUnknown = "N";
                        }
                    }

                    // These request options are fixed for every list query: a person request with
                    // the alias, exact-match, all-charges and contact-info flags set to Y and
                    // night mode set to N.
                    rcPayload.rcTypeRequest = "P";
                    rcPayload.rcAliasYN = "Y";
                    rcPayload.rcExactMatchYN = "Y";
                    rcPayload.rcPrintAllChargesYN = "Y";
                    rcPayload.rcContactInfoYN = "Y";
                    rcPayload.rcNightModeYN = "N";

                    // The requesting ID is the logon ID produced by ValidateCredential. It is
                    // copied only when the header carried a credential.
                    if (spqPayload.Header.Credential != null)
                    {
                        rcPayload.rcID = logOnID;
                    }
                }
                catch (Exception ex)
                {
                    bErrorOccured = true;
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Exception creating Zalvero Rec Check Object", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                if (!bErrorOccured)
                {
                    zalveroMsgString = new QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString();
                    // BuildSwitchMessageString returns true on failure, so its result is assigned
                    // straight to the error flag. Through its out parameter it also replaces the
                    // object created on the line above.
                    bErrorOccured = BuildSwitchMessageString(out zalveroMsgString, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.ModuleIPAddress);
                }

                if (!bErrorOccured)
                {
                    // The client's socket port is carried as the unit ID, so the switch message
                    // still records which connection the request came from.
                    zalveroMsgString.mhUnitID = socketRemotePort;
                    zalveroMsgString.mhLogOnID = logOnID;

                    QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils msgUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils(_eventBoard);
                    QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils msgProcessorUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);

                    // AddPayloadToMessage reports success, hence the negation. The message number
                    // comes from a MsgUtils instance created just above, not from the _msgUtils
                    // field.
                    bErrorOccured = !msgUtil.AddPayloadToMessage(zalveroMsgString, rcPayload.tRecBuffer, QuaveVik.Zalvero.Common.Enumerations.ZalveroMessageType.RecCheckRequest, msgProcessorUtil.GetNextMessageNumber());

                    if (!bErrorOccured)
                    {
                        // AddHeader returns a new message instead of a success flag, and a null
                        // result counts as an error. Only this returned message is queued, not
                        // zalveroMsgString itself.
                        zalveroMsgStringSerialized = msgUtil.AddHeader(zalveroMsgString, ZalveroInterfaceSettingsStruct.ModuleIPAddress, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);
                        if (zalveroMsgStringSerialized == null)
                        {
                            bErrorOccured = true;
                        }
                    }
                }

                if (!bErrorOccured)
                {
                    // Queuing is the last step. retVal becomes true only when
                    // QueueSwitchMessageOnQueue posted the message without an exception.
                    retVal = QueueSwitchMessageOnQueue(zalveroMsgStringSerialized, ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
            }

            return retVal;
        }


        /// <summary>
        /// Forwards a chat message to the switch as ChatXWData. There is no credential check: the
        /// header device ID must equal MELMEDOR exactly, compared case-sensitively, and the message
        /// is sent under the fixed _MelmeDorLogOnID logon. Returns true only when the switch
        /// message was posted.
        /// </summary>
        private bool ProcessXWCMToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool retVal = false;
            bool bErrorOccured = false;
            QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessage chatPayload = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgString = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgStringSerialized = null;
            QuaveVik.Zalvero.Common.Objects.MsgChatDataString chatMsgPayload = null;

            try
            {
                chatPayload = ((QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessage)(QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessage))));
            }
            catch (Exception ex)
            {
                bErrorOccured = true;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            if (!bErrorOccured && chatPayload != null)
            {

                // A null or differently cased device ID fails this comparison and gets the Unable
                // to Validate reply.
                bool validate = chatPayload.Header.DeviceID == "MELMEDOR";
                bErrorOccured = !validate;
                if (!validate)
                {
                        QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage status = new QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage();
                        status.Header.MessageType = "MDSM";
                        status.Body.StatusType = "ERROR";
                        status.Body.Text = "Unable to Validate";
                        string statusMessage = QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.SerializeXML(status, typeof(QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage));
                        _eventBoard.PostEvent(this, new FieldOps.Business.WEB.EventArgs.WebSendEventArgs(statusMessage, socketRemotePort));

                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Unable to Validate", "DeviceID = " + chatPayload.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                        return false;
                }

            }

            if (!bErrorOccured && chatPayload != null)
            {
                try
                {
                    // cdChatConfCF is set to C and the window handles are fixed at 1 and 999 for
                    // every chat message.
                    chatMsgPayload = new QuaveVik.Zalvero.Common.Objects.MsgChatDataString();
                    chatMsgPayload.cdChatConfCF = "C";
                    chatMsgPayload.cdWinHandleFrom = "1";
                    chatMsgPayload.cdWinHandleTo = "999";
                    // Only the first sender and the first receiver are used. With an empty list
                    // the matching ID stays unset. A null list throws, and the catch below treats
                    // it as a build failure.
                    if (chatPayload.Body.ChatMessageSenders.Count > 0)
                    {
                        chatMsgPayload.cdIDFrom = chatPayload.Body.ChatMessageSenders.ElementAt(0).IdentificationID;
                    }
                    if (chatPayload.Body.ChatMessageReceivers.Count > 0)
                    {
                        chatMsgPayload.cdIDTO = chatPayload.Body.ChatMessageReceivers.ElementAt(0).IdentificationID;
                    }
                    // The chat text becomes the variable portion of the record.
                    chatMsgPayload.VarPortion = chatPayload.Body.ChatMessage;
                }
                catch (Exception ex)
                {
                    bErrorOccured = true;
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Exception creating Chat Message Object", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                if (!bErrorOccured)
                {
                    zalveroMsgString = new QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString();
                    bErrorOccured = BuildSwitchMessageString(out zalveroMsgString, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.ModuleIPAddress);
                }

                if (!bErrorOccured)
                {
                    zalveroMsgString.mhUnitID = socketRemotePort;
                    zalveroMsgString.mhLogOnID = _MelmeDorLogOnID;
                    // When tracing is switched on through a TraceOnEventArgs, the record buffer
                    // bound for the switch is written to the trace at Info level before it is
                    // wrapped.
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Chat Message for switch", chatMsgPayload.tRecBuffer, System.Diagnostics.TraceLevel.Info));
                    }

                    QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils msgUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils(_eventBoard);
                    QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils msgProcessorUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);

                    // The chat record is sent as ChatXWData, with a message number taken from a
                    // fresh MsgUtils in the same way as the other handlers.
                    bErrorOccured = !msgUtil.AddPayloadToMessage(zalveroMsgString, chatMsgPayload.tRecBuffer, QuaveVik.Zalvero.Common.Enumerations.ZalveroMessageType.ChatXWData, msgProcessorUtil.GetNextMessageNumber());

                    if (!bErrorOccured)
                    {
                        zalveroMsgStringSerialized = msgUtil.AddHeader(zalveroMsgString, ZalveroInterfaceSettingsStruct.ModuleIPAddress, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);
                        if (zalveroMsgStringSerialized == null)
                        {
                            bErrorOccured = true;
                        }
                    }
                }

                if (!bErrorOccured)
                {
                    retVal = QueueSwitchMessageOnQueue(zalveroMsgStringSerialized, ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
            }

            return retVal;
        }


        /// <summary>
        /// Handles chat user lists in two directions, chosen by ChatUserListType. REQUEST builds a
        /// user-list query from the header fields, and RESPONSE packs the listed users into a
        /// user-list reply. Both need the MELMEDOR device ID and are sent under _MelmeDorLogOnID.
        /// Any other list type, including null, queues nothing and returns false without replying
        /// to the client.
        /// </summary>
        private bool ProcessXWCUToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool retVal = false;
            bool bErrorOccured = false;
            QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessageUserList userPayload = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgString = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgStringSerialized = null;
            QuaveVik.Zalvero.Common.Objects.MSGUserListRequestString ulrPayload = null;
            QuaveVik.Zalvero.Common.Objects.MSGUserListReplyString ulrrPayload = null;

            try
            {
                userPayload = ((QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessageUserList)(QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessageUserList))));
            }
            catch (Exception ex)
            {
                bErrorOccured = true;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            if (!bErrorOccured && userPayload != null)
            {
                bool validate = userPayload.Header.DeviceID == "MELMEDOR";
                bErrorOccured = !validate;

                if (!validate)
                {
                    QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage status = new QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage();
                    status.Header.MessageType = "MDSM";
                    status.Body.StatusType = "ERROR";
                    status.Body.Text = "Unable to Validate";
                    string statusMessage = QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.SerializeXML(status, typeof(QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage));
                    _eventBoard.PostEvent(this, new FieldOps.Business.WEB.EventArgs.WebSendEventArgs(statusMessage, socketRemotePort));

                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Unable to Validate", "DeviceID = " + userPayload.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                    return false;
                }

            }

            if (!bErrorOccured && userPayload != null)
            {
                // The list type comparison is case-sensitive, so a value such as request matches
                // neither branch.
                if (userPayload.Body.ChatUserListType == "REQUEST")
                {
                    try
                    {
                        ulrPayload = new QuaveVik.Zalvero.Common.Objects.MSGUserListRequestString();
                        // The header credential and device ID go into the request unchanged. The
                        // device ID here is always MELMEDOR, since the check above rejects
                        // anything else.
                        ulrPayload.ulrID = userPayload.Header.Credential;
                        ulrPayload.ulrUnit = userPayload.Header.DeviceID;
                    }
                    catch (Exception ex)
                    {
                        bErrorOccured = true;
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Exception creating Chat User List Request Object", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                    }

                    if (!bErrorOccured)
                    {
                        zalveroMsgString = new QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString();
                        bErrorOccured = BuildSwitchMessageString(out zalveroMsgString, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.ModuleIPAddress);
                    }

                    if (!bErrorOccured)
                    {
                        zalveroMsgString.mhUnitID = socketRemotePort;
                        zalveroMsgString.mhLogOnID = _MelmeDorLogOnID;

                        QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils msgUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils(_eventBoard);
                        QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils msgProcessorUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);

                        bErrorOccured = !msgUtil.AddPayloadToMessage(zalveroMsgString, ulrPayload.tRecBuffer, QuaveVik.Zalvero.Common.Enumerations.ZalveroMessageType.ChatXWUserListQuery, msgProcessorUtil.GetNextMessageNumber());

                        if (!bErrorOccured)
                        {
                            zalveroMsgStringSerialized = msgUtil.AddHeader(zalveroMsgString, ZalveroInterfaceSettingsStruct.ModuleIPAddress, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);
                            if (zalveroMsgStringSerialized == null)
                            {
                                bErrorOccured = true;
                            }
                        }
                    }

                    if (!bErrorOccured)
                    {
                        retVal = QueueSwitchMessageOnQueue(zalveroMsgStringSerialized, ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    }
                }
                else if (userPayload.Body.ChatUserListType == "RESPONSE")
                {
                    try
                    {
                        ulrrPayload = new QuaveVik.Zalvero.Common.Objects.MSGUserListReplyString();
                        // With no users the reply has no variable portion, but it still carries
                        // the date, time and ID set below.
                        if (userPayload.Body.ChatUsers.Count > 0)
                        {
                            // Users are collected into a two-column DOList. Each user becomes one
                            // item with an empty key, sub-item 1 holding the identification ID and
                            // sub-item 2 the description.
                            JalvoLix.DOList DOLXWaveUsers = new JalvoLix.DOList();
                            JalvoLix.ENUM_DOLIST_EXPORT_METHOD enmExportMethod = JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited;
                            int iNewSubItemCount = 2;
                            int columnCount = iNewSubItemCount;
                            // The column count is passed through a separate variable because the
                            // call takes it by reference, which keeps iNewSubItemCount at 2 for
                            // the item setup in the loop.
                            DOLXWaveUsers.Columns.QuickColumns(ref columnCount);
                            string newItemKey = string.Empty;
                            foreach (QuaveVik.Zalvero.MobileDevice.Messages.Chat.MelmeDorChatMessageUser user in userPayload.Body.ChatUsers)
                            {
                                JalvoLix.DOItem Item = new JalvoLix.DOItem();
                                Item.set_SubItemCount(ref iNewSubItemCount);
                                Item.set_Key(ref newItemKey);
                                JalvoLix.DOItem WithBlock = Item;
                                int SubItemIndex = 1;
                                string subItemValue = user.IdentificationID;
                                WithBlock.set_SubItem(ref SubItemIndex, ref subItemValue);
                                WithBlock = Item;
                                SubItemIndex = 2;
                                subItemValue = user.Description;
                                WithBlock.set_SubItem(ref SubItemIndex, ref subItemValue);
                                JalvoLix.DOItems listItems = DOLXWaveUsers.ListItems;
                                JalvoLix.DOItem obj = Item;
                                int unused0 = 0;
                                int unused1 = 0;
                                // The item is added with both trailing reference arguments set to
                                // zero. Item is then cleared before the next user builds a new
                                // one.
                                listItems.AddExistingItem(ref obj, ref unused0, ref unused1);
                                Item = null;
                            }
                            // The list is exported in the message-delimited format into the
                            // reply's variable portion. The requested item count and start index
                            // are passed as 1 and 0.
                            QuaveVik.Zalvero.Common.Objects.MSGUserListReplyString WithBlock1 = ulrrPayload;
                            JalvoLix.DOList DOLSend = DOLXWaveUsers;
                            {
                                JalvoLix.ENUM_DOLIST_EXPORT_METHOD Method = enmExportMethod;
                                {
                                    bool unused2 = false;
                                    int RequestItemCount = 1;
                                    int RequestStartItem = 0;
                                    {
                                        bool no_more_items = false;
                                        WithBlock1.VarPortion = DOLSend.Export(ref Method, ref unused2, ref RequestItemCount, ref RequestStartItem, ref no_more_items);
                                    }
                                }
                            }
                        }

                        // The reply is stamped with the time it is built, in yyyyMMdd and HHmm
                        // form, and the header credential becomes the reply ID.
                        ulrrPayload.urpDate = ConvertToZalveroDate(DateTime.Now);
                        ulrrPayload.urpTime = ConvertToZalveroTime(DateTime.Now);
                        ulrrPayload.urpId = userPayload.Header.Credential;
                    }
                    catch (Exception ex)
                    {
                        bErrorOccured = true;
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Exception creating Chat User List Reply Object", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                    }

                    if (!bErrorOccured)
                    {
                        zalveroMsgString = new QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString();
                        bErrorOccured = BuildSwitchMessageString(out zalveroMsgString, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.ModuleIPAddress);
                    }

                    if (!bErrorOccured)
                    {
                        zalveroMsgString.mhUnitID = socketRemotePort;
                        zalveroMsgString.mhLogOnID = _MelmeDorLogOnID;

                        QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils msgUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils(_eventBoard);
                        QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils msgProcessorUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);

                        bErrorOccured = !msgUtil.AddPayloadToMessage(zalveroMsgString, ulrrPayload.tRecBuffer, QuaveVik.Zalvero.Common.Enumerations.ZalveroMessageType.ChatXWUserListResponse, msgProcessorUtil.GetNextMessageNumber());

                        if (!bErrorOccured)
                        {
                            zalveroMsgStringSerialized = msgUtil.AddHeader(zalveroMsgString, ZalveroInterfaceSettingsStruct.ModuleIPAddress, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);
                            if (zalveroMsgStringSerialized == null)
                            {
                                bErrorOccured = true;
                            }
                        }
                    }

                    if (!bErrorOccured)
                    {
                        retVal = QueueSwitchMessageOnQueue(zalveroMsgStringSerialized, ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    }

                }
            }

            return retVal;
        }


        private bool ValidateCredential(string encryptedCredential, string mobileDeviceID, out string logOnID)
        {
            bool retVal = false;
            logOnID = System.String.Empty;

            return retVal;
        }

        /// <summary>
        /// Reads the LOGON row for the upper-cased ID, using its own access object and a local
        /// record, so the shared logon field is untouched. Returns
        /// StringManipulationUtilities.InString applied to value1 and the row's trimmed LogonUUID.
        /// Returns an empty string when value1 is empty, the row is missing or has a blank UUID, or
        /// any step throws, including when ID is null.
        /// </summary>
        public string GetHashedValue(string ID, string value1)
        {
            QuaveVik.Zalvero.Common.StringManipulationUtilities utils = new QuaveVik.Zalvero.Common.StringManipulationUtilities();
            QuaveVik.Zalvero.Common.Objects.LOGON logon = null;
            string uuidString = string.Empty;

            string hashedstring = string.Empty;

            try
            {
                QuaveVik.Zalvero.Common.DataAccess.LOGONDALC dalc = new QuaveVik.Zalvero.Common.DataAccess.LOGONDALC(_utils.QuasaLin.FullDB("LOGON", true));

                logon = new QuaveVik.Zalvero.Common.Objects.LOGON();
                logon.LogOnID = ID.ToUpper();

                // The lookup uses key index 0. The UUID stays empty when no row is found, which
                // leads to the empty-string return below.
                if (dalc.Get(ref logon, 0))
                {
                    uuidString = logon.LogonUUID.Trim();
                }

                if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(uuidString))
                {
                    return utils.InString(value1, uuidString);
                }

                return string.Empty;
            }

            catch
            {
                return string.Empty;
            }

            finally
            {
                if (utils != null)
                {
                    utils = null;
                }
            }
        }

        /// <summary>
        /// Chooses which password check applies to an officer. The ID is looked up in FFCODES on
        /// key 0 to get a logon ID, and that logon is loaded into the shared logon field. The
        /// result is true only when the row exists with a non-blank LogonUUID. Every exception is
        /// swallowed and gives false.
        /// </summary>
        public bool Advanced(string ID)
        {

            QuaveVik.Zalvero.Common.DataAccess.FFCodesDALC dalc = null;
            QuaveVik.Zalvero.Common.Objects.FFCodes ffcode = null;
            string logOnID = string.Empty;
            bool bAdvanced = false;

            try
            {
                dalc = new QuaveVik.Zalvero.Common.DataAccess.FFCodesDALC(_utils.QuasaLin.FullDB("FFCODES", true));
                ffcode = new QuaveVik.Zalvero.Common.Objects.FFCodes();

                // An empty or unknown ID leaves logOnID empty, and the logon lookup below still
                // runs with that empty ID.
                if (!string.IsNullOrEmpty(ID))
                {
                    ffcode.ID = ID;

                    if (dalc.Get(ref ffcode, 0))
                    {
                        logOnID = ffcode.LogOnID;
                    }
                }

                // This overwrites the shared logon field, which ValidatePassword and
                // PasswordChanged read afterwards. Each call to Advanced therefore changes the
                // record those methods see.
                logon.LogOnID = logOnID.ToUpper();
                // A null LogonUUID throws on Trim. The exception is swallowed, and the result
                // stays false.
                if (logonDalc.Get(ref logon, 0) && !string.IsNullOrEmpty(logon.LogonUUID.Trim()))
                {
                    bAdvanced = true;
                }
            }

            catch
            {
            }

            return bAdvanced;
        }

        private bool ValidateLogOn(string logOnID, string password)
        {
            bool bRetVal = false;
            QuaveVik.Zalvero.Common.DataAccess.LOGONDALC logonDALC = null;
            QuaveVik.Zalvero.Common.Objects.LOGON logon = null;
            QuaveVik.Zalvero.Common.DataAccess.FFCodesDALC ffCodesDALC = null;
            QuaveVik.Zalvero.Common.Objects.FFCodes ffCodes = null;


            try
            {
                m_storedPassword = string.Empty;
                m_officerId = string.Empty;

                logonDALC = new QuaveVik.Zalvero.Common.DataAccess.LOGONDALC(_utils.QuasaLin.FullDB("LOGON", true));
                logon = new QuaveVik.Zalvero.Common.Objects.LOGON();
                ffCodesDALC = new QuaveVik.Zalvero.Common.DataAccess.FFCodesDALC(_utils.QuasaLin.FullDB("FFCODES", true));
                ffCodes = new QuaveVik.Zalvero.Common.Objects.FFCodes();

                logon.LogOnID = logOnID.ToUpper();
                if (logonDALC.Get(ref logon, 0))
                {
                    ffCodes.LogOnID = logon.LogOnID;

                    if (ffCodesDALC.Get(ref ffCodes, 5))
                    {
                        m_officerId = ffCodes.ID;

                        if (Advanced(m_officerId))
                        {
                            m_storedPassword = logon.Password + logon.LogonUID;
                        }
                        else
                        {
                            m_storedPassword = logon.Password;
                        }

                        if (ValidatePassword(logon.LogOnID, password, false))
                        {
                            bRetVal = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateLogOn - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            finally
            {
                if (logonDALC != null)
                {
                    logonDALC = null;
                }

                if (logon != null)
                {
                    logon = null;
                }

                if (ffCodesDALC != null)
                {
                    ffCodesDALC = null;
                }

                if (ffCodes != null)
                {
                    ffCodes = null;
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// Returns true when the entered password is accepted for the officer in m_officerId, so
        /// that field must be set before the call. An empty or whitespace-only password is refused.
        /// Advanced officers are checked through PasswordChanged against the shared logon record,
        /// where true means no match. Other officers are compared with m_storedPassword through
        /// PasswordMatches.
        /// </summary>
        public bool ValidatePassword(string logonID, string enteredPassword, bool inChangePassword)
        {
            // Both arguments are trimmed before anything else, so neither may be null.
            enteredPassword = enteredPassword.Trim();
            logonID = logonID.Trim();

            bool bRetVal = true;

            if (!string.IsNullOrEmpty(enteredPassword))
            {
                // Calling Advanced reloads the shared logon record for m_officerId before
                // PasswordChanged reads its buffer and password fields.
                if (Advanced(m_officerId))
                {
                    if (PasswordChanged(m_officerId, logon.tRecBuffer, enteredPassword))
                    {
                        bRetVal = false;
                    }
                }
                else
                {
                    if (!PasswordMatches(enteredPassword, m_storedPassword))
                    {
                        bRetVal = false;
                    }
                    else
                    {
                        bRetVal = true;
                    }
                }
            }
            else
                bRetVal = false;

            return bRetVal;

        }

        /// <summary>
        /// For an advanced officer, returns true when the entered password does not match. The
        /// password is passed to GetHashedValue, and the result is compared with Password plus
        /// LogonUID from the shared logon record. For an officer who is not advanced, the result is
        /// PasswordMatches on the stored and entered passwords. Exceptions are traced and give
        /// false.
        /// </summary>
        private bool PasswordChanged(string logOnID, string logonBuffer, string password)
        {
            bool bRetVal = false;
            QuaveVik.Zalvero.Common.Objects.LOGON logonRecord = new QuaveVik.Zalvero.Common.Objects.LOGON();
            QuaveVik.Zalvero.Common.StringManipulationUtilities utilities = new QuaveVik.Zalvero.Common.StringManipulationUtilities();
            string tempString = string.Empty;
            string tempLogonString = string.Empty;

            try
            {
                logonRecord.tRecBuffer = logonBuffer;

                // Advanced runs again here and reloads the shared logon record, so the values
                // compared below belong to this officer's logon.
                if (Advanced(logOnID))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        tempString = GetHashedValue(logon.LogOnID, password);
                        tempLogonString = logon.Password + logon.LogonUID;

                        // A false result from CompareString marks a mismatch on the first attempt.
                        if (!utilities.CompareString(tempString, tempLogonString))
                        {
                            bRetVal = true;
                        }

                        // When passwords are not case-sensitive, a mismatch gets a second attempt
                        // with the upper-cased password, and true stands only if that also
                        // mismatches. For example, if the stored value corresponds to ABC,
                        // entering abc fails the first compare, passes the retry and ends as
                        // false.
                        if (!ZalveroInterfaceSettingsStruct.PasswordIsCaseSensitive)
                        {
                            if (bRetVal)
                            {
                                tempString = GetHashedValue(logon.LogOnID, password.ToUpper());
                                tempLogonString = logon.Password + logon.LogonUID;
                                bRetVal = false;

                                if (!utilities.CompareString(tempString, tempLogonString))
                                {
                                    bRetVal = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        bRetVal = PasswordMatches(logon.Password.Trim(), password.Trim());
                    }
                }

            }

            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateLogOn - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            finally
            {
                logonRecord = null;
                utilities = null;
            }

            return bRetVal;
        }


        /// <summary>
        /// Compares both values after trimming, using ordinal comparison, and ignores case unless
        /// PasswordIsCaseSensitive is set. For example, Abc with a trailing space matches abc only
        /// when case is ignored.
        /// </summary>
        private bool PasswordMatches(string enteredValue, string storedValue)
        {
            StringComparison CompareType;

            if (ZalveroInterfaceSettingsStruct.PasswordIsCaseSensitive)
            {
                CompareType = StringComparison.Ordinal;
            }
            else
            {
                CompareType = StringComparison.OrdinalIgnoreCase;
            }

            if (string.Compare(enteredValue.Trim(), storedValue.Trim(), CompareType) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks up the device on MDEVICE key index 2 and accepts it only when the row exists and
        /// ActiveYN is exactly Y. A missing row, any other flag value or an exception, which is
        /// traced, gives false. The access object is disposed in the finally block on every path.
        /// </summary>
        private bool ValidateMobileDevice(string mobileDeviceID)
        {
            bool bRetVal = false;
            QuaveVik.Zalvero.Common.DataAccess.MDeviceDALC dalc = null;
            QuaveVik.Zalvero.Common.Objects.MDevice mdevice = null;
            try
            {
                dalc = new QuaveVik.Zalvero.Common.DataAccess.MDeviceDALC(_utils.QuasaLin.FullDB("MDEVICE", true));
                mdevice = new QuaveVik.Zalvero.Common.Objects.MDevice();

                mdevice.DeviceID = mobileDeviceID;

                short keyIndex = 2;
                bRetVal = dalc.Get(ref mdevice, keyIndex);

                if (bRetVal)
                {
                    if (mdevice.ActiveYN == "Y")
                    {
                        bRetVal = true;
                    }
                    else
                    {
                        bRetVal = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateMobileDevice - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (dalc != null)
                {
                    dalc.Dispose();
                }

                if (mdevice != null)
                {
                    mdevice = null;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Handles a person-detail query with the same credential, device and queuing steps as the
        /// list query. The request carries only the UniqueID, placed in the SSN field, plus the
        /// same fixed option flags.
        /// </summary>
        private bool ProcessSPDQToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool retVal = false;
            bool bErrorOccured = false;
            string logOnID = null;
            QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonDetailQuery spdPayload = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgString = null;
            QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString zalveroMsgStringSerialized = null;
            QuaveVik.Zalvero.Common.Objects.MSGRecCheckRequestString rcPayload = null;

            try
            {
                spdPayload = ((QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonDetailQuery)(QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(QuaveVik.Zalvero.MobileDevice.Messages.Person.SimplePersonDetailQuery))));
            }
            catch (Exception ex)
            {
                bErrorOccured = true;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPDQToSwitch - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            if (!bErrorOccured && spdPayload != null)
            {
                bool validate = spdPayload.Header.Credential != null && spdPayload.Header.DeviceID != null && ValidateCredential(spdPayload.Header.Credential, spdPayload.Header.DeviceID, out logOnID);
                bErrorOccured = !validate;

                if (validate)
                {
                    bool casheMatch = ValidateMobileDevice(spdPayload.Header.DeviceID);
                    bErrorOccured = !casheMatch;

                    if (!casheMatch)
                    {
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPDQToSwitch - Unable to Validate", "DeviceID = " + spdPayload.Header.DeviceID, System.Diagnostics.TraceLevel.Info));

                        QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage statusMessage = new QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage();
                        statusMessage.Body.StatusType = "ERROR";
                        statusMessage.Body.Text = "Unable to Validate";
                        string statusString = QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.SerializeXML(statusMessage, typeof(QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage));
                        _eventBoard.PostEvent(this, new FieldOps.Business.WEB.EventArgs.WebSendEventArgs(statusString, socketRemotePort));

                        return false;
                    }
                }
                else
                {
                    QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage statusMessage = new QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage();
                    statusMessage.Body.StatusType = "ERROR";
                    statusMessage.Body.Text = "Unable to Authenticate";
                    string statusString = QuaveVik.Zalvero.MobileDevice.Messages.SerializerHelper.SerializeXML(statusMessage, typeof(QuaveVik.Zalvero.MobileDevice.Messages.StatusMessage));
                    _eventBoard.PostEvent(this, new FieldOps.Business.WEB.EventArgs.WebSendEventArgs(statusString, socketRemotePort));

                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPDQToSwitch - Unable to Authenticate", "DeviceID = " + spdPayload.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                    return false;
                }
            }

            if (!bErrorOccured && spdPayload != null)
            {
                try
                {
                    rcPayload = new QuaveVik.Zalvero.Common.Objects.MSGRecCheckRequestString();
                    // A null UniqueID leaves the SSN field unset, and the request is still built
                    // and queued.
                    if (spdPayload.Body.UniqueID != null)
                    {
                        rcPayload.rcSSN = spdPayload.Body.UniqueID;
                    }
                    rcPayload.rcTypeRequest = "P";
                    rcPayload.rcAliasYN = "Y";
                    rcPayload.rcExactMatchYN = "Y";
                    rcPayload.rcPrintAllChargesYN = "Y";
                    rcPayload.rcContactInfoYN = "Y";
                    rcPayload.rcNightModeYN = "N";

                    // As in the list query, the logon ID from ValidateCredential becomes the
                    // requesting ID only when a credential was present.
                    if (spdPayload.Header.Credential != null)
                    {
                        rcPayload.rcID = logOnID;
                    }
                }
                catch (Exception ex)
                {
                    bErrorOccured = true;
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Exception creating Zalvero Rec Check Object", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                if (!bErrorOccured)
                {
                    zalveroMsgString = new QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString();
                    bErrorOccured = BuildSwitchMessageString(out zalveroMsgString, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.ModuleIPAddress);
                }

                if (!bErrorOccured)
                {
                    zalveroMsgString.mhUnitID = socketRemotePort;
                    zalveroMsgString.mhLogOnID = logOnID;

                    QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils msgUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgProcessorUtils(_eventBoard);
                    QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils msgProcessorUtil = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);

                    bErrorOccured = !msgUtil.AddPayloadToMessage(zalveroMsgString, rcPayload.tRecBuffer, QuaveVik.Zalvero.Common.Enumerations.ZalveroMessageType.RecCheckRequest, msgProcessorUtil.GetNextMessageNumber());

                    if (!bErrorOccured)
                    {
                        zalveroMsgStringSerialized = msgUtil.AddHeader(zalveroMsgString, ZalveroInterfaceSettingsStruct.ModuleIPAddress, ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);
                        if (zalveroMsgStringSerialized == null)
                        {
                            bErrorOccured = true;
                        }
                    }
                }

                if (!bErrorOccured)
                {
                    retVal = QueueSwitchMessageOnQueue(zalveroMsgStringSerialized, ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Formats the date as yyyyMMdd. If formatting throws, an empty string is returned.
        /// </summary>
        private string ConvertToZalveroDate(DateTime date)
        {
            string dateStr = string.Empty;
            try
            {
                dateStr = string.Format("{0:yyyyMMdd}", date);
            }
            catch
            {
                dateStr = string.Empty;
            }
            return dateStr;
        }

        /// <summary>
        /// Formats the time as a 24-hour hour followed by minutes with no separator, so 14:05 gives
        /// 1405 and 9:07 in the morning gives 0907.
        /// </summary>
        private string ConvertToZalveroTime(DateTime date)
        {
            string dateStr = string.Empty;
            try
            {
                dateStr = string.Format("{0:HHmm}", date);
            }
            catch
            {
                dateStr = string.Empty;
            }
            return dateStr;
        }

        /// <summary>
        /// Fills a fresh switch message with fixed header values and the configured addressing. The
        /// return value is true on failure, the reverse of the other helpers here, and callers
        /// store it directly as their error flag.
        /// </summary>
        private bool BuildSwitchMessageString(out QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString msgZALVEROMessageString, string wksID, string routingAgency, string stateORI, string ipAddress)
        {
            bool retVal = false;
            msgZALVEROMessageString = new QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString();
            try
            {
                // These header values are fixed and stored as text: additional headers 0, delivery
                // flag 3, version 2.1 and priority 20.
                string mhAdditionalHeaders = "0";
                string mhDeliveryFlag = string.Format("{0}", 3);
                string mhMSGVersion = "2.1";
                string mhPriority = string.Format("{0}", 20);
                string mhIPAddressTo = ipAddress;


                msgZALVEROMessageString.mhAdditionalHeaders = mhAdditionalHeaders;
                msgZALVEROMessageString.mhDeliveryFlag = mhDeliveryFlag;
                // The same routing agency is used as both sender and receiver.
                msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
                msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
                // The configured IP address fills both the sender IP and the receiving device ID,
                // and the workstation ID becomes the sending device.
                msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
                msgZALVEROMessageString.mhDeviceIDTo = mhIPAddressTo;
                msgZALVEROMessageString.mhDeviceIDFrom = wksID;
                msgZALVEROMessageString.mhMSGVersion = mhMSGVersion;
                msgZALVEROMessageString.mhPriority = mhPriority;
                msgZALVEROMessageString.mhStateORIFrom = stateORI;
                msgZALVEROMessageString.mhIPConnectTypeLM = "M";

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "BuildSwitchMessageString - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Posts the finished message as a SendMessageToZalveroSwitchEventArgs and returns true.
        /// Only an exception thrown while posting is traced and turns the result to false.
        /// </summary>
        private bool QueueSwitchMessageOnQueue(QuaveVik.Zalvero.Common.Objects.MsgZALVEROMessageString msgZALVEROMessageString, string msgStartDelim, string msgEndDelim)
        {
            bool retVal = true;
            try
            {
                _eventBoard.PostEvent(this, new FieldOps.Business.ZALVERO.EventArgs.SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "QueueSwitchMessageOnQueue - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Only a TraceOnEventArgs is acted on. Every other posted event is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e as QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs != null)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Runs the setup steps in a fixed order and stops at the first failure. The
        /// ZalveroInterfaceSettings object must exist before GetInterfaceSettings can read from it.
        /// </summary>
        private bool InitializeClass()
        {
            if (!SetupMsgUtils())
            {
                return false;
            }
            if (!SetupZalveroMsgProcessor())
            {
                return false;
            }
            if (!SetupZalveroInterfaceSettings())
            {
                return false;
            }
            if (!GetInterfaceSettings())
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Creates the MsgUtils helper held in _msgUtils. A constructor exception is traced and
        /// reported as false.
        /// </summary>
        private bool SetupMsgUtils()
        {
            bool retVal = true;
            try
            {
                _msgUtils = new FieldOps.Business.ZALVERO.Helpers.MsgUtils(_utils, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupMsgUtils - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds the settings reader from the QuasaLin value of the shared utilities. A failure
        /// here leaves it null, which GetInterfaceSettings then reports as false.
        /// </summary>
        private bool SetupZalveroInterfaceSettings()
        {
            bool retVal = true;

            try
            {
                _zalveroInterfaceSettings = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupZalveroInterfaceSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Loads the switch workstation settings into _zalveroInterfaceSettingsStruct. A
        /// MsgEndDelim of NONE FOUND marks that no settings were found and makes the step fail, as
        /// do a missing settings object and an exception. The value is assigned before the check,
        /// so it keeps what was returned even when the step fails.
        /// </summary>
        private bool GetInterfaceSettings()
        {
            bool retVal = true;

            try
            {
                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(QuaveVik.Zalvero.Common.Enumerations.WorkStationType.Switch, false);
                    if (_zalveroInterfaceSettingsStruct.MsgEndDelim != "NONE FOUND")
                    {
                        List<string> switchIDs = new List<string>();
                        switchIDs.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "GetInterfaceSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates the ZalveroMsgProcessor from the same utilities and event board. A constructor
        /// exception is traced and reported as false.
        /// </summary>
        private bool SetupZalveroMsgProcessor()
        {
            bool retVal = true;

            try
            {
                _zalveroMsgProcessor = new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.ZalveroMsgProcessor(_utils, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupZalveroMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Stores the new trace state, which the chat handler reads on its next message.
        /// </summary>
        protected void OnTraceOn(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        private string getXMLField(string xmlField, string xmlData)
        {
            int indexStart = xmlData.IndexOf("<" + xmlField + ">");
            int indexStop = xmlData.IndexOf("</" + xmlField + ">");

            if (indexStart == -1 || indexStop == -1)
            {
                return "";
            }

            indexStart += xmlField.Length + 2;
            if (indexStop > indexStart)
            {
                return xmlData.Substring(indexStart, (indexStop - indexStart));
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Performs the release through Dispose(true) and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only once, guarded by _disposed. With disposing set, it drops the references to the
        /// shared logon record and its access object, which Advanced and the password checks use.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (logon != null)
                    {
                        logon = null;
                    }
                    if (logonDalc != null)
                    {
                        logonDalc = null;
                    }
                }

                _disposed = true;
            }
        }
    }
}
