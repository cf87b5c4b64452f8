/*
 * Turns XML messages received on web sockets into switch messages and posts them on a shared event
 * board. ProcessWebXMLMessage picks a handler from a message-type tag found in the text. Each
 * handler deserializes the XML, checks the sender, fills a request record, copies its tRecBuffer
 * into a message with a standard header, and posts SendMessageToZalveroSwitchEventArgs. The person
 * queries first authenticate an encrypted credential against LOGON and FFCODES records and an
 * active MDEVICE record; when that fails they send an error StatusMessage back through
 * WebSendEventArgs. The constructor must load the interface settings first, because every handler
 * reads routing values from ZalveroInterfaceSettingsStruct, and the password checks pass officer
 * id, stored password and logon record between calls through instance fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoLix;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web.Helpers;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.MobileDevice.Messages.Chat;
using QuaveVik.Zalvero.MobileDevice.Messages.Person;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web
{
    /// <summary>
    /// Receives web messages and also listens on the event board, where it only reacts to trace
    /// on/off events.
    /// </summary>
    class WebReceiveMsgProcessor : IEventBoardSubscriber
    {
        /// <summary>
        /// Set by Dispose(bool) so that the cleanup runs once.
        /// </summary>
        private bool _disposed;
        private EventBoard _eventBoard;
        /// <summary>
        /// Switched by TraceOnEventArgs through OnTraceOn; when true, ProcessXWCMToSwitch also
        /// traces the chat record it builds.
        /// </summary>
        private bool _traceOn = false;
        /// <summary>
        /// Filled by ValidateLogOn with the logon password, or password plus LogonUID when Advanced
        /// is true, and read later by ValidatePassword, so ValidateLogOn must run first.
        /// </summary>
        private string m_storedPassword = null;
        /// <summary>
        /// FFCODES ID found for the logon being checked; ValidateLogOn sets it and ValidatePassword
        /// and PasswordChanged pass it to Advanced.
        /// </summary>
        private String m_officerId = null;
        private Utils _utils;
        private MsgUtils _msgUtils;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        /// <summary>
        /// Opened once in the constructor; Advanced uses it to load the field logon record, which
        /// ValidatePassword and PasswordChanged then read.
        /// </summary>
        private LOGONDALC logonDalc;
        /// <summary>
        /// Record filled by each call to Advanced; after ValidateLogOn it holds the logon of the
        /// officer whose id is in m_officerId.
        /// </summary>
        private LOGON logon;

        /// <summary>
        /// Routing, delimiter and password-case settings used by every handler; loaded by
        /// GetInterfaceSettings during construction.
        /// </summary>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get { return _zalveroInterfaceSettingsStruct; } set { _zalveroInterfaceSettingsStruct = value; } }

        /// <summary>
        /// Sent as mhLogOnID for chat and user-list messages, which carry no authenticated user of
        /// their own.
        /// </summary>
        private string _MelmeDorLogOnID = "XWInt";

        /// <summary>
        /// Registers with the event board before setup, so errors raised while setting up already
        /// go out as trace events.
        /// </summary>
        public WebReceiveMsgProcessor(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            // The LOGON table is opened here and kept for the life of the instance, unlike the
            // per-call tables opened in the validation methods.
            logonDalc = new LOGONDALC(_utils.QuasaLin.FullDB("LOGON", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
            logon = new LOGON();

            // Its boolean result is not kept; a failed step is visible only through the trace
            // event it posts.
            InitializeClass();
        }

        /// <summary>
        /// Routes one received XML message by searching for a tag value such as "&gt;SPLQ&lt;". The
        /// tests run in a fixed order and the first match wins, so a text with both SPLQ and XWCM
        /// is treated as SPLQ. Returns whatever the chosen handler reports, or false after an error
        /// trace when no known type is present.
        /// </summary>
        public bool ProcessWebXMLMessage(string xmlWebMessage, string socketRemotePort)
        {
            bool success = false;

            if (xmlWebMessage.IndexOf(">SPLQ<") > 0)
            {
                success = ProcessSPLQToSwitch(xmlWebMessage, socketRemotePort);
            }
            else if (xmlWebMessage.IndexOf(">SPDQ<") > 0)
            {
                success = ProcessSPDQToSwitch(xmlWebMessage, socketRemotePort);
            }
            else if (xmlWebMessage.IndexOf(">XWCM<") > 0)
            {
                success = ProcessXWCMToSwitch(xmlWebMessage, socketRemotePort);
            }
            else if (xmlWebMessage.IndexOf(">XWCU<") > 0)
            {
                success = ProcessXWCUToSwitch(xmlWebMessage, socketRemotePort);
            }
            else
            {
                // No handler matched, so nothing is sent back to the socket; the failure is only
                // traced.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessWebXMLMessage"
                    , "Unable to find a MessageType field in the XML Received", System.Diagnostics.TraceLevel.Error));
                return success;

            }
            return success;
        }

        /// <summary>
        /// Handles a person list query. Stages run in order and each is guarded by the error flag,
        /// so the first failure skips the rest. A null result from deserialization also skips every
        /// stage and returns false without a reply. On success the person search is posted for the
        /// switch and true is returned.
        /// </summary>
        private bool ProcessSPLQToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool success = false;
            bool error = false;
            string logOnID = null;
            SimplePersonListQuery splqMessage = null;
            MsgZALVEROMessageString msgZALVEROMessageString = null;
            MsgZALVEROMessageString msgZALVEROMessageStringReplyToZalveroSwitch = null;
            MSGRecCheckRequestString msgZalveroRecCheckRequest = null;

            //deserialize xml to obj
            try
            {
                // A malformed message throws here; the exception is traced and the error flag
                // stops every later stage.
                splqMessage = (SimplePersonListQuery)SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(SimplePersonListQuery));
            }
            catch (Exception exc)
            {
                error = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            //Validate Credential and DeviceID.  Both are required and must authenticate
            //before sending it
            if (!error)
            {
                if (splqMessage != null)
                {
                    {
                        // Both Credential and DeviceID must be present; ValidateCredential is
                        // reached only then, and it also sets logOnID, which is later used as rcID
                        // and mhLogOnID.
                        if (splqMessage.Header.Credential != null && splqMessage.Header.DeviceID != null
                            && ValidateCredential(splqMessage.Header.Credential, splqMessage.Header.DeviceID, out logOnID))
                        {
                            // A valid login is not enough: the device must also have an MDEVICE
                            // record marked active.
                            error = !ValidateMobileDevice(splqMessage.Header.DeviceID);
                            if (error)
                            {
                                // Error reply to the sender, with message type MDSM and text
                                // telling validation apart from authentication.
                                StatusMessage statusMessage = new StatusMessage();
                                statusMessage.Header.MessageType = "MDSM";
                                statusMessage.Body.StatusType = "ERROR";
                                statusMessage.Body.Text = "Unable to Validate";
                                string errorMsg = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
                                _eventBoard.PostEvent(this, new WebSendEventArgs(errorMsg, socketRemotePort));
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Unable to Validate"
                                             , "DeviceID = " + splqMessage.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                                // Returns at once, so nothing is posted toward the switch for this
                                // message.
                                return false;
                            }
                        }
                        else
                        {
                            // Reached when a field is missing or the credential does not decrypt
                            // to a valid login.
                            StatusMessage statusMessage = new StatusMessage();
                            statusMessage.Header.MessageType = "MDSM";
                            statusMessage.Body.StatusType = "ERROR";
                            statusMessage.Body.Text = "Unable to Authenticate";
                            string errorMsg = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
                            _eventBoard.PostEvent(this, new WebSendEventArgs(errorMsg, socketRemotePort));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Unable to Authenticate"
                                         , "DeviceID = " + splqMessage.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                            return false;
                        }
                    }
                }
            }

            //create ZALVERO Person Search Message from Person List Query
            if (!error)
            {
                if (splqMessage != null)
                {
                    try
                    {
                        msgZalveroRecCheckRequest = new MSGRecCheckRequestString();

                        if (splqMessage.Body.PersonBirthDate != null)
                        {
                            // A birth date equal to today's date, both in yyyyMMdd form and
                            // trimmed, is sent as an empty rcDOB, so the search runs without a
                            // date of birth; any other value is copied as given.
                            string todaysDateStr = System.DateTime.Now.ToString("yyyyMMdd");
                            if (splqMessage.Body.PersonBirthDate.Trim() == todaysDateStr.Trim())
                            {
                                msgZalveroRecCheckRequest.rcDOB = "";
                            }
                            else
                            {
                                msgZalveroRecCheckRequest.rcDOB = splqMessage.Body.PersonBirthDate;
                            }
                        }
                        if (splqMessage.Body.PersonGivenName != null)
                        {
                            // Names are uppercased before going into the record; null names leave
                            // the record fields as the new record sets them.
                            msgZalveroRecCheckRequest.rcFirstName = splqMessage.Body.PersonGivenName.ToUpper();
                        }
                        if (splqMessage.Body.PersonMiddleName != null)
                        {
                            msgZalveroRecCheckRequest.rcMiddleName = splqMessage.Body.PersonMiddleName.ToUpper();
                        }
                        if (splqMessage.Body.PersonSurName != null)
                        {
                            msgZalveroRecCheckRequest.rcLastName = splqMessage.Body.PersonSurName.ToUpper();
                        }
                        if (splqMessage.Body.IdentificationID != null)
                        {
                            // IdentificationID goes into rcSSN unchanged.
                            msgZalveroRecCheckRequest.rcSSN = splqMessage.Body.IdentificationID;
                        }
                        if (splqMessage.Body.SearchMales != null)
                        {
                            // Sex filters map "T" to "Y" and "F" to "N"; any other non-null value
                            // leaves the field as the new record sets it. The same rule holds for
                            // females and unknowns below.
                            if (splqMessage.Body.SearchMales == "T")
                            {
                                msgZalveroRecCheckRequest.rcMale = "Y";
                            }
                            else if (splqMessage.Body.SearchMales == "F")
                            {
                                msgZalveroRecCheckRequest.rcMale = "N";
                            }
                        }
                        if (splqMessage.Body.SearchFemales != null)
                        {
                            if (splqMessage.Body.SearchFemales == "T")
                            {
                                msgZalveroRecCheckRequest.rcFemale = "Y";
                            }
                            else if (splqMessage.Body.SearchFemales == "F")
                            {
                                msgZalveroRecCheckRequest.rcFemale = "N";
                            }
                        }
                        if (splqMessage.Body.SearchUnknowns != null)
                        {
                            if (splqMessage.Body.SearchUnknowns == "T")
                            {
                                msgZalveroRecCheckRequest.rcUnknown = "Y";
                            }
                            else if (splqMessage.Body.SearchUnknowns == "F")
                            {
                                msgZalveroRecCheckRequest.rcUnknown = "N";
                            }
                        }

                        // Fixed search options for every person query: request type P, with
                        // aliases, exact match, all charges and contact info, night mode off.
                        msgZalveroRecCheckRequest.rcTypeRequest = "P";
                        msgZalveroRecCheckRequest.rcAliasYN = "Y";
                        msgZalveroRecCheckRequest.rcExactMatchYN = "Y";
                        msgZalveroRecCheckRequest.rcPrintAllChargesYN = "Y";
                        msgZalveroRecCheckRequest.rcContactInfoYN = "Y";
                        msgZalveroRecCheckRequest.rcNightModeYN = "N";
                        if (splqMessage.Header.Credential != null)
                        {
                            // Credential was already required non-null in validation, so rcID here
                            // is the authenticated logon id.
                            msgZalveroRecCheckRequest.rcID = logOnID;
                        }
                    }
                    catch (Exception exc)
                    {
                        error = true;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Exception creating Zalvero Rec Check Object"
                                     , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }
            }
            //Create message Header for imcmessage
            if (!error && splqMessage != null)
            {
                msgZALVEROMessageString = new MsgZALVEROMessageString();
                // BuildSwitchMessageString returns true on error, the opposite of the handlers'
                // own result, so its value is stored straight into error.
                error = BuildSwitchMessageString(out msgZALVEROMessageString
                    , ZalveroInterfaceSettingsStruct.MsgIntWksID
                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                    , ZalveroInterfaceSettingsStruct.ModuleIPAddress);
            }
            //fill in user and unit
            if (!error && splqMessage != null)
            {
                // The socket's remote port is used as the unit id, so a reply can be matched back
                // to the same connection.
                msgZALVEROMessageString.mhUnitID = socketRemotePort;
                msgZALVEROMessageString.mhLogOnID = logOnID;

                MsgProcessorUtils msgProcessorUtils = new MsgProcessorUtils(_eventBoard);
                MsgUtils msgUtils = new MsgUtils(_utils, _eventBoard);

                //Create Message To be Sent to Zalvero
                error = !msgProcessorUtils.AddPayloadToMessage(
                    msgZALVEROMessageString,
                    msgZalveroRecCheckRequest.tRecBuffer,
                    ZalveroMessageType.RecCheckRequest,
                    msgUtils.GetNextMessageNumber());
                if (!error)
                {
                    // AddHeader returns a new message, or null on failure, which counts as an
                    // error; the message posted for the switch is the one it returns.
                    msgZALVEROMessageStringReplyToZalveroSwitch = msgProcessorUtils.AddHeader(
                        msgZALVEROMessageString, ZalveroInterfaceSettingsStruct.ModuleIPAddress,
                        ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);

                    if (msgZALVEROMessageStringReplyToZalveroSwitch == null)
                    {
                        error = true;
                    }
                }
            }

            // Setup for sending and do the send
            if (!error && splqMessage != null)
            {
                // Success here only means the send event was posted; delivery is handled by
                // whoever subscribes to that event.
                success = QueueSwitchMessageOnQueue(msgZALVEROMessageStringReplyToZalveroSwitch,
                                                    ZalveroInterfaceSettingsStruct.MsgStartDelim,
                                                    ZalveroInterfaceSettingsStruct.MsgEndDelim);
            }

            //return status of success
            return success;
        }

        /// <summary>
        /// Handles a chat message for the switch. It follows the same staged pattern as the person
        /// queries, but there is no credential login: a non-null DeviceID must equal the literal
        /// "MELMEDOR", and the fixed _MelmeDorLogOnID is used as the logon id.
        /// </summary>
        private bool ProcessXWCMToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool success = false;
            bool error = false;
            MelmeDorChatMessage chatMessage = null;
            MsgZALVEROMessageString msgZALVEROMessageString = null;
            MsgZALVEROMessageString msgZALVEROMessageStringReplyToZalveroSwitch = null;
            MsgChatDataString msgChatDataStringRequest = null;

            //deserialize xml to obj
            try
            {
                chatMessage = (MelmeDorChatMessage)SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(MelmeDorChatMessage));
            }
            catch (Exception exc)
            {
                error = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            //Validate Credential and DeviceID.
            if (!error)
            {
                if (chatMessage != null)
                {
                    if (chatMessage.Header.DeviceID != null)
                    {
                        // Exact, case-sensitive comparison; any other non-null value gets an error
                        // StatusMessage and returns false.
                        error = !(chatMessage.Header.DeviceID == "MELMEDOR");
                        if (error)
                        {
                            StatusMessage statusMessage = new StatusMessage();
                            statusMessage.Header.MessageType = "MDSM";
                            statusMessage.Body.StatusType = "ERROR";
                            statusMessage.Body.Text = "Unable to Validate";
                            string errorMsg = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
                            _eventBoard.PostEvent(this, new WebSendEventArgs(errorMsg, socketRemotePort));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Unable to Validate"
                                         , "DeviceID = " + chatMessage.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                            return false;
                        }
                    }
                }
            }

            //create ZALVERO Chat Message
            if (!error)
            {
                if (chatMessage != null)
                {
                    try
                    {
                        msgChatDataStringRequest = new MsgChatDataString();

                        // Fixed chat values: type "C" and window handles "1" to "999".
                        msgChatDataStringRequest.cdChatConfCF = "C";
                        msgChatDataStringRequest.cdWinHandleFrom = "1";
                        msgChatDataStringRequest.cdWinHandleTo = "999";
                        // Only the first sender and the first receiver are used; an empty list
                        // leaves that id unset. A null list throws, which the catch below turns
                        // into an error.
                        if (chatMessage.Body.ChatMessageSenders.Count > 0)
                        {
                            msgChatDataStringRequest.cdIDFrom = chatMessage.Body.ChatMessageSenders.ElementAt(0).IdentificationID;
                        }
                        if (chatMessage.Body.ChatMessageReceivers.Count > 0)
                        {
                            msgChatDataStringRequest.cdIDTO = chatMessage.Body.ChatMessageReceivers.ElementAt(0).IdentificationID;
                        }
                        // The chat text goes into the record's variable part.
                        msgChatDataStringRequest.VarPortion = chatMessage.Body.ChatMessage;
                    }
                    catch (Exception exc)
                    {
                        error = true;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Exception creating Chat Message Object"
                                     , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }
            }

            //Create message Header for imcmessage
            if (!error && chatMessage != null)
            {
                msgZALVEROMessageString = new MsgZALVEROMessageString();
                error = BuildSwitchMessageString(out msgZALVEROMessageString
                    , ZalveroInterfaceSettingsStruct.MsgIntWksID
                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                    , ZalveroInterfaceSettingsStruct.ModuleIPAddress);
            }

            //fill in user and unit
            if (!error && chatMessage != null)
            {
                msgZALVEROMessageString.mhUnitID = socketRemotePort;
                msgZALVEROMessageString.mhLogOnID = _MelmeDorLogOnID;

                // The finished chat record is traced only while tracing is switched on by a
                // TraceOnEventArgs.
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCMToSwitch - Chat Message for switch"
                        , msgChatDataStringRequest.tRecBuffer, System.Diagnostics.TraceLevel.Info));
                }

                MsgProcessorUtils msgProcessorUtils = new MsgProcessorUtils(_eventBoard);
                MsgUtils msgUtils = new MsgUtils(_utils, _eventBoard);

                //Create Message To be Sent to Zalvero
                error = !msgProcessorUtils.AddPayloadToMessage(
                    msgZALVEROMessageString,
                    msgChatDataStringRequest.tRecBuffer,
                    ZalveroMessageType.ChatXWData,
                    msgUtils.GetNextMessageNumber());
                if (!error)
                {
                    msgZALVEROMessageStringReplyToZalveroSwitch = msgProcessorUtils.AddHeader(
                        msgZALVEROMessageString, ZalveroInterfaceSettingsStruct.ModuleIPAddress,
                        ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);

                    if (msgZALVEROMessageStringReplyToZalveroSwitch == null)
                    {
                        error = true;
                    }
                }
            }

            // Setup for sending and do the send
            if (!error && chatMessage != null)
            {
                success = QueueSwitchMessageOnQueue(msgZALVEROMessageStringReplyToZalveroSwitch,
                                                    ZalveroInterfaceSettingsStruct.MsgStartDelim,
                                                    ZalveroInterfaceSettingsStruct.MsgEndDelim);
            }

            //return status of success
            return success;
        }

        /// <summary>
        /// Handles a chat user list, either a request or a response, and sends it to the switch.
        /// DeviceID is checked as for chat messages. A ChatUserListType other than exactly
        /// "REQUEST" or "RESPONSE" builds nothing, so haveUserList is false and the method returns
        /// false with no reply and no trace.
        /// </summary>
        private bool ProcessXWCUToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool success = false;
            bool error = false;
            MelmeDorChatMessageUserList uList = null;
            MsgZALVEROMessageString msgZALVEROMessageString = null;
            MsgZALVEROMessageString msgZALVEROMessageStringReplyToZalveroSwitch = null;
            MSGUserListRequestString msgUserListRequestString = null;
            MSGUserListReplyString msgUserListReplyString = null;

            //deserialize xml to obj
            try
            {
                uList = (MelmeDorChatMessageUserList)SerializerHelper.DeSerializeXML(xmlWebMessage, typeof(MelmeDorChatMessageUserList));
            }
            catch (Exception exc)
            {
                error = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            //Validate Credential and DeviceID.
            if (!error)
            {
                if (uList != null)
                {
                    if (uList.Header.DeviceID != null)
                    {
                        error = !(uList.Header.DeviceID == "MELMEDOR");
                        if (error)
                        {
                            StatusMessage statusMessage = new StatusMessage();
                            statusMessage.Header.MessageType = "MDSM";
                            statusMessage.Body.StatusType = "ERROR";
                            statusMessage.Body.Text = "Unable to Validate";
                            string errorMsg = SerializerHelper.SerializeXML(statusMessage, typeof(StatusMessage));
                            _eventBoard.PostEvent(this, new WebSendEventArgs(errorMsg, socketRemotePort));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Unable to Validate"
                                         , "DeviceID = " + uList.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                            return false;
                        }
                    }
                }
            }

            //create ZALVERO User List Message
            if (!error)
            {
                if (uList != null)
                {
                    if (uList.Body.ChatUserListType == "REQUEST")
                    {
                        try
                        {
                            msgUserListRequestString = new MSGUserListRequestString();

                            // The request carries the header Credential as given (not decrypted)
                            // and the DeviceID as unit.
                            msgUserListRequestString.ulrID = uList.Header.Credential;
                            msgUserListRequestString.ulrUnit = uList.Header.DeviceID;
                        }
                        catch( Exception exc )
                        {
                            error = true;
                            _eventBoard.PostEvent( this, new TraceWriteEventArgs( "WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Exception creating Chat User List Request Object"
                                         , exc.ToString(), System.Diagnostics.TraceLevel.Error ) );
                        }
                    }
                    else if (uList.Body.ChatUserListType == "RESPONSE")
                    {
                        try
                        {
                            msgUserListReplyString= new MSGUserListReplyString();

                            //Use the DO DataObjects to create the pipe delimted list for the User list
                            if (uList.Body.ChatUsers.Count > 0)
                            {
                                DOList userDolist = new DOList();
                                ENUM_DOLIST_EXPORT_METHOD exportMethod = ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited;
                                // Two columns per row: the user's IdentificationID, then
                                // Description.
                                const int colCnt = 2;
                                const bool listElemExpanded = false;
                                int iMaxDepth = 1;
                                int iAnyListedItemsRetrieved = 0;
                                bool varIgnoreBitmaps = false;

                                userDolist.Columns.QuickColumns(colCnt);

                                foreach (MelmeDorChatMessageUser wcmUserID in uList.Body.ChatUsers)
                                {
                                    // Each user becomes one list item built with an empty key,
                                    // added at position 0, 0.
                                    var doItem = new ZalveroDoListHelper().BuildDoItem(string.Empty, new string[colCnt] { wcmUserID.IdentificationID, wcmUserID.Description });
                                    userDolist.ListItems.AddExistingItem(doItem, 0, 0);
                                }
                                // Exports the rows in the message-delimited form used as the
                                // reply's variable part.
                                msgUserListReplyString.VarPortion = userDolist.Export(exportMethod, listElemExpanded
                                                                        , iMaxDepth,
                                                                        iAnyListedItemsRetrieved,
                                                                        varIgnoreBitmaps);
                            }
                            // Date as yyyyMMdd and time as HHmm; the two Now calls are separate,
                            // so around midnight they may fall on different days.
                            msgUserListReplyString.urpDate = ConvertToZalveroDate( System.DateTime.Now );
                            msgUserListReplyString.urpTime = ConvertToZalveroTime( System.DateTime.Now );
                            msgUserListReplyString.urpId = uList.Header.Credential;
                        }
                        catch (Exception exc)
                        {
                            error = true;
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessXWCUToSwitch - Exception creating Chat User List Reply Object"
                                         , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                        }
                    }
                }
            }

            // At most one of the two records can be set, because the list type picks one branch;
            // this flag gates all later stages.
            bool haveUserList = msgUserListRequestString != null || msgUserListReplyString != null;

            //Create message Header for imcmessage
            if (!error && haveUserList)
            {
                msgZALVEROMessageString = new MsgZALVEROMessageString();
                error = BuildSwitchMessageString(out msgZALVEROMessageString
                    , ZalveroInterfaceSettingsStruct.MsgIntWksID
                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                    , ZalveroInterfaceSettingsStruct.ModuleIPAddress);
            }

            //fill in user and unit
            if (!error && haveUserList)
            {
                msgZALVEROMessageString.mhUnitID = socketRemotePort;
                msgZALVEROMessageString.mhLogOnID = _MelmeDorLogOnID;

                //Create Message To be Sent to Zalvero
                MsgProcessorUtils msgProcessorUtils = new MsgProcessorUtils(_eventBoard);
                MsgUtils msgUtils = new MsgUtils(_utils, _eventBoard);

                // The request record and UserListRequest go together, otherwise the reply record
                // and UserListReply.
                error = !msgProcessorUtils.AddPayloadToMessage(
                    msgZALVEROMessageString,
                    msgUserListRequestString != null ? msgUserListRequestString.tRecBuffer : msgUserListReplyString.tRecBuffer,
                    msgUserListRequestString != null ? ZalveroMessageType.UserListRequest : ZalveroMessageType.UserListReply,
                    msgUtils.GetNextMessageNumber());
                if (!error)
                {
                    msgZALVEROMessageStringReplyToZalveroSwitch = msgProcessorUtils.AddHeader(
                        msgZALVEROMessageString, ZalveroInterfaceSettingsStruct.ModuleIPAddress,
                        ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);

                    if (msgZALVEROMessageStringReplyToZalveroSwitch == null)
                    {
                        error = true;
                    }
                }
            }

            // Setup for sending and do the send
            if (!error && haveUserList)
            {
                success = QueueSwitchMessageOnQueue(msgZALVEROMessageStringReplyToZalveroSwitch,
                                                    ZalveroInterfaceSettingsStruct.MsgStartDelim,
                                                    ZalveroInterfaceSettingsStruct.MsgEndDelim);
            }

            //return status of success
            return success;
        }

        /// <summary>
        /// Decrypts the credential using the device id and splits the text: the first ten
        /// characters, trimmed, are the logon id and the rest is the password. For example
        /// "OFFICER01 pw123" gives logon id "OFFICER01" and password "pw123". Text shorter than ten
        /// characters fails with an empty logon id, and a decrypt error, if any, is traced.
        /// </summary>
        private bool ValidateCredential(string encryptedCredential, string mobileDeviceID
                                            , out string logOnID)
        {
            bool valid = false;
            string password = null;
            string decryptError = String.Empty;

            string credentialStr = CryptoManager.Decrypt(encryptedCredential, mobileDeviceID, out decryptError);
            // Exactly ten characters is accepted and leaves an empty password, which
            // ValidatePassword later rejects.
            if (credentialStr.Length >= 10)
            {
                logOnID = credentialStr.Substring(0, 10).Trim();
                password = credentialStr.Substring(10);
                valid = ValidateLogOn(logOnID, password);
            }
            else
            {
                logOnID = String.Empty;
                if (decryptError != String.Empty)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateCredential - DecryptException"
                                 , decryptError, System.Diagnostics.TraceLevel.Error));
                }
            }
            return valid;
        }

        /// <summary>
        /// Looks up the LOGON record for ID (uppercased) on key 0 and reads its trimmed LogonUUID.
        /// Returns StringManipulationUtilities.InString of value1 and that UUID, or an empty string
        /// when the record is missing, either input is empty, or anything throws.
        /// </summary>
        public string GetHashedValue(String ID, string value1)
        {
            StringManipulationUtilities stringMan = new StringManipulationUtilities();
            LOGON logon2 = null;
            LOGONDALC logonDalc2 = null;
            string cjis = String.Empty;
            string result = String.Empty;
            try
            {
                // Uses its own table handle so it does not disturb the shared logon field.
                logonDalc2 = new LOGONDALC(_utils.QuasaLin.FullDB("LOGON", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                logon2 = new LOGON();
                logon2.LogOnID = ID.ToUpper();
                if (logonDalc2.Get(ref logon2, 0))
                    cjis = logon2.LogonUUID.Trim();
                if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(cjis))
                    return stringMan.InString(value1, cjis);
                else
                    return String.Empty;
            }
            catch
            {
                return String.Empty;
            }
            finally
            {
                if (stringMan != null)
                    stringMan = null;
                // The table handle is disposed on every path, including the early returns inside
                // try.
                if (logonDalc2 != null)
                    logonDalc2.Dispose();
            }

        }

        /// <summary>
        /// Returns true when the officer with FFCODES ID has a LOGON record with a non-empty
        /// LogonUUID. As a side effect it loads that record into the shared logon field, which
        /// PasswordChanged reads afterwards. Any exception, such as a null LogonUUID, gives false.
        /// </summary>
        public bool Advanced(string ID)
        {
            FFCodesDALC ffCodeAccess = null;
            FFCodes ffCode = null;
            String logOnId = String.Empty;
            bool retVal = false;

            try
            {
                ffCodeAccess = new FFCodesDALC(_utils.QuasaLin.FullDB( "FFCODES", true, false, "" ), " ", true, BtrFileMode.Normal, -1, " ");
                ffCode = new FFCodes();
                // With no ID the FFCODES lookup is skipped and logOnId stays empty for the LOGON
                // lookup below.
                if (!string.IsNullOrEmpty(ID))
                {
                    ffCode.ID = ID;
                    if (ffCodeAccess.Get(ref ffCode, 0))
                        logOnId = ffCode.LogOnID;
                }
                // Writes into the shared logon field, so each call replaces what an earlier call
                // loaded.
                logon.LogOnID = logOnId.ToUpper();
                if (logonDalc.Get(ref logon, 0))
                    if (!string.IsNullOrEmpty(logon.LogonUUID.Trim()))
                        retVal = true;
            }
            catch { }
            finally
            {
                if (ffCodeAccess != null)
                    ffCodeAccess.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Checks a logon id and password. It finds the LOGON record by uppercased id, then the
        /// FFCODES record whose LogOnID matches, stores the officer id and the expected password in
        /// fields, and hands the comparison to ValidatePassword. A missing record of either kind
        /// returns false, and exceptions are traced and return false.
        /// </summary>
        private bool ValidateLogOn(string logOnID, string password)
        {
            bool returnValue = false;

            // These locals hide the fields of the same names; the shared logon field is filled by
            // Advanced below, not by this lookup.
            LOGONDALC logonDalc = null;
            LOGON logon = null;

            FFCodesDALC ffCodeAccess = null;
            FFCodes ffCode = null;

            try
            {
                //instantiate objects required to execute the work of this method
                m_storedPassword = string.Empty;
                m_officerId = string.Empty;
                logonDalc = new LOGONDALC(_utils.QuasaLin.FullDB("LOGON", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                logon = new LOGON();
                ffCodeAccess = new FFCodesDALC(_utils.QuasaLin.FullDB("FFCODES", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                ffCode = new FFCodes();

                logon.LogOnID = logOnID.ToUpper();
                if (logonDalc.Get(ref logon, 0))
                {
                    ffCode.LogOnID = logon.LogOnID;
                    if (ffCodeAccess.Get(ref ffCode, 5 /* key 5: LogOnID */))
                    {
                        m_officerId = ffCode.ID;
                        // Advanced reloads the officer's LOGON record into the shared field; the
                        // expected password then includes LogonUID.
                        if (Advanced(m_officerId))
                            m_storedPassword = logon.Password + logon.LogonUID;
                        else
                            m_storedPassword = logon.Password;
                        // Passes the record's own LogOnID, so the uppercased form is what gets
                        // checked.
                        if (ValidatePassword(logon.LogOnID, password, false))
                            returnValue = true;
                    }
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateLogOn - Exception"
                             , exception.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            finally
            {
                if (logonDalc != null)
                    logonDalc.Dispose();
                if (logon != null)
                    logon = null;
                if (ffCodeAccess != null)
                    ffCodeAccess.Dispose();
                if (ffCode != null)
                    ffCode = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns false for a blank password (after trimming). When Advanced is true for
        /// m_officerId the check goes through PasswordChanged on the shared logon record; otherwise
        /// the password is compared with m_storedPassword under the configured case rule. It needs
        /// the fields set by ValidateLogOn, so it should follow that call.
        /// </summary>
        public bool ValidatePassword(String logonID, string enteredPassword, bool inChangePassword)
        {
            enteredPassword = enteredPassword.Trim();
            logonID = logonID.Trim();
            bool retVal = true;

            if (!string.IsNullOrEmpty(enteredPassword))
            {
                if (Advanced(m_officerId))
                {
                    // A true result from PasswordChanged means the password did not match, so it
                    // rejects the login.
                    if (PasswordChanged(logonID, logon.tRecBuffer, enteredPassword))
                        retVal = false;
                }
                else if (!PasswordMatches(enteredPassword, m_storedPassword))
                    retVal = false;
                else
                    retVal = true;
            }
            else
                retVal = false;

            return retVal;
        }

        /// <summary>
        /// For officers where Advanced is true, returns true when the value built by GetHashedValue
        /// from the password differs from the logon's Password plus LogonUID. Exceptions are traced
        /// and return false.
        /// </summary>
        private bool PasswordChanged(string logOnID, string logonBuffer, string password)
        {
            bool retVal = false;
            LOGON logonRecord = new LOGON();
            StringManipulationUtilities stringMan = new StringManipulationUtilities();
            string cjis = string.Empty;
            string encrypt = string.Empty;

            try
            {
                logonRecord.tRecBuffer = logonBuffer;
                // Calls Advanced again, which reloads the shared logon record used in the next
                // lines.
                if (Advanced(m_officerId))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        cjis = GetHashedValue(logon.LogOnID, password);
                        encrypt = logon.Password + logon.LogonUID;
                        if (!stringMan.CompareString(cjis, encrypt))
                            retVal = true;

                        // When passwords ignore case, a failed first try is repeated with the
                        // password uppercased, and the result becomes false if that one matches.
                        if(!ZalveroInterfaceSettingsStruct.PasswordIsCaseSensitive)
                        {
                            if (retVal)
                            {
                                cjis = GetHashedValue(logon.LogOnID, password.ToUpper());
                                encrypt = logon.Password + logon.LogonUID;
                                retVal = !stringMan.CompareString(cjis, encrypt);
                            }
                        }
                    }
                }
                else
                    if (!string.IsNullOrEmpty(password))
                        retVal = PasswordMatches(logon.Password.Trim(), password.Trim());
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateLogOn - Exception"
                             , exception.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            finally
            {
                logonRecord = null;
                stringMan = null;
            }

            return retVal;
        }

        /// <summary>
        /// Trims both values and compares them ordinally, ignoring case unless the settings make
        /// passwords case-sensitive; for example "Abc" and " abc" match only when case is ignored.
        /// </summary>
        private bool PasswordMatches(string enteredValue, string storedValue)
        {
            StringComparison comparisonType;
            if (ZalveroInterfaceSettingsStruct.PasswordIsCaseSensitive)
                comparisonType = StringComparison.Ordinal;
            else
                comparisonType = StringComparison.OrdinalIgnoreCase;

            if (string.Compare(enteredValue.Trim(), storedValue.Trim(), comparisonType) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Accepts a device only when its MDEVICE record is found on key 0 and ActiveYN is exactly
        /// "Y". A missing record gives false; an exception is traced and gives false.
        /// </summary>
        private bool ValidateMobileDevice(string mobileDeviceID)
        {
            bool returnValue = false;
            MDeviceDALC mDeviceDALC = null;
            MDevice mDevice = null;

            try
            {
                mDeviceDALC = new MDeviceDALC(_utils.QuasaLin.FullDB("MDEVICE", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                mDevice = new MDevice();
                mDevice.DeviceID = mobileDeviceID;
                short index = 0;
                returnValue = mDeviceDALC.Get(ref mDevice, index);
                if (returnValue)
                {
                    if (mDevice.ActiveYN == "Y")
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ValidateMobileDevice - Exception"
                             , exception.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            finally
            {
                if (mDeviceDALC != null)
                    mDeviceDALC.Dispose();
                if (mDevice != null)
                    mDevice = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Handles a person detail query. Authentication and staging follow ProcessSPLQToSwitch,
        /// but the search uses only the UniqueID, sent as rcSSN, with the same fixed options.
        /// </summary>
        private bool ProcessSPDQToSwitch(string xmlWebMessage, string socketRemotePort)
        {
            bool success = false;
            bool error = false;
            string logOnID = null;
            SimplePersonDetailQuery spdqMessage = null;
            MsgZALVEROMessageString msgZALVEROMessageString = null;
            MsgZALVEROMessageString msgZALVEROMessageStringReplyToZalveroSwitch = null;
            MSGRecCheckRequestString msgZalveroRecCheckRequest = null;

            //deserialize xml to obj
            try
            {
                spdqMessage = (SimplePersonDetailQuery)SerializerHelper.DeSerializeXML(xmlWebMessage
                                                            , typeof(SimplePersonDetailQuery));
            }
            catch (Exception exc)
            {
                error = true;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPDQToSwitch - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            //Validate Credential and DeviceID.  Both are required and must authenticate
            //before sending it
            if (!error)
            {
                if (spdqMessage != null)
                {
                    {
                        if (spdqMessage.Header.Credential != null && spdqMessage.Header.DeviceID != null
                            && ValidateCredential(spdqMessage.Header.Credential, spdqMessage.Header.DeviceID, out logOnID))
                        {
                            error = !ValidateMobileDevice(spdqMessage.Header.DeviceID);
                            if (error)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPDQToSwitch - Unable to Validate"
                                             , "DeviceID = " + spdqMessage.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                                // The StatusMessage here is built with an object initializer that
                                // fills only the body fields.
                                string errorMsg = SerializerHelper.SerializeXML(
                                       new StatusMessage() { Body = { StatusType = "ERROR", Text = "Unable to Validate" } }
                                       , typeof(StatusMessage));
                                _eventBoard.PostEvent(this, new WebSendEventArgs(errorMsg, socketRemotePort));
                                return false;
                            }
                        }
                        else
                        {
                            string errorMsg = SerializerHelper.SerializeXML(
                              new StatusMessage() { Body = { StatusType = "ERROR", Text = "Unable to Authenticate" } }
                              , typeof(StatusMessage));
                            _eventBoard.PostEvent(this, new WebSendEventArgs(errorMsg, socketRemotePort));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPDQToSwitch - Unable to Authenticate"
                                         , "DeviceID = " + spdqMessage.Header.DeviceID, System.Diagnostics.TraceLevel.Info));
                            return false;
                        }
                    }
                }
            }

            //create ZALVERO Person Search Message from Person List Query
            if (!error)
            {
                if (spdqMessage != null)
                {
                    try
                    {
                        msgZalveroRecCheckRequest = new MSGRecCheckRequestString();

                        // A null UniqueID leaves rcSSN as the new record sets it, and the request
                        // is still sent.
                        if (spdqMessage.Body.UniqueID != null)
                        {
                            msgZalveroRecCheckRequest.rcSSN = spdqMessage.Body.UniqueID;
                        }

                        msgZalveroRecCheckRequest.rcTypeRequest = "P";
                        msgZalveroRecCheckRequest.rcAliasYN = "Y";
                        msgZalveroRecCheckRequest.rcExactMatchYN = "Y";
                        msgZalveroRecCheckRequest.rcPrintAllChargesYN = "Y";
                        msgZalveroRecCheckRequest.rcContactInfoYN = "Y";
                        msgZalveroRecCheckRequest.rcNightModeYN = "N";
                        if (spdqMessage.Header.Credential != null)
                        {
                            msgZalveroRecCheckRequest.rcID = logOnID;
                        }
                    }
                    catch (Exception exc)
                    {
                        error = true;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "ProcessSPLQToSwitch - Exception creating Zalvero Rec Check Object"
                                     , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                    }                    
                }
            }

            //Create message Header for imcmessage
            if (!error && spdqMessage != null)
            {
                msgZALVEROMessageString = new MsgZALVEROMessageString();
                error = BuildSwitchMessageString(out msgZALVEROMessageString
                    , ZalveroInterfaceSettingsStruct.MsgIntWksID
                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                    , ZalveroInterfaceSettingsStruct.ModuleIPAddress);
            }

            //fill in user and unit
            if (!error && spdqMessage != null)
            {
                msgZALVEROMessageString.mhUnitID = socketRemotePort;
                // The authenticated logon id from ValidateCredential is used as the sender.
                msgZALVEROMessageString.mhLogOnID = logOnID;

                //Create Message To be Sent to Zalvero
                MsgProcessorUtils msgProcessorUtils = new MsgProcessorUtils(_eventBoard);
                MsgUtils msgUtils = new MsgUtils(_utils, _eventBoard);

                error = !msgProcessorUtils.AddPayloadToMessage(
                    msgZALVEROMessageString,
                    msgZalveroRecCheckRequest.tRecBuffer,
                    ZalveroMessageType.RecCheckRequest,
                    msgUtils.GetNextMessageNumber());
                if (!error)
                {
                    msgZALVEROMessageStringReplyToZalveroSwitch = msgProcessorUtils.AddHeader(
                        msgZALVEROMessageString, ZalveroInterfaceSettingsStruct.ModuleIPAddress,
                        ZalveroInterfaceSettingsStruct.MsgIntWksID, ZalveroInterfaceSettingsStruct.RoutingAgency);

                    if (msgZALVEROMessageStringReplyToZalveroSwitch == null)
                    {
                        error = true;
                    }
                }
            }

            // Setup for sending and do the send
            if (!error && spdqMessage != null)
            {
                success = QueueSwitchMessageOnQueue(msgZALVEROMessageStringReplyToZalveroSwitch, 
                                                    ZalveroInterfaceSettingsStruct.MsgStartDelim, 
                                                    ZalveroInterfaceSettingsStruct.MsgEndDelim);
            }

            //return status of success
            return success;
        }

        /// <summary>
        /// Formats as yyyyMMdd; an exception gives an empty string.
        /// </summary>
        private string ConvertToZalveroDate( System.DateTime date )
        {
            String retVal = String.Empty;
            try
            {
                retVal = date.ToString( "yyyyMMdd" );
            }
            catch
            {
                retVal = String.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Formats as 24-hour HHmm; for example 2:05 PM gives "1405".
        /// </summary>
        private string ConvertToZalveroTime( System.DateTime date )
        {
            String retVal = String.Empty;
            try
            {
                retVal = date.ToString( "HHmm" );
            }
            catch
            {
                retVal = String.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Fills the standard header fields of a new message. It returns true on error, false
        /// otherwise, and always assigns the out parameter, replacing whatever the caller passed.
        /// </summary>
        private bool BuildSwitchMessageString(out MsgZALVEROMessageString msgZALVEROMessageString
            , string wksID, string routingAgency, string stateORI, string ipAddress)
        {
            bool error = false;
            msgZALVEROMessageString = new MsgZALVEROMessageString();
            try
            {
                const string mhAdditionalHeaders = "0";
                // Delivery flag and priority are sent as the decimal integer values of their enum
                // members.
                string mhDeliveryFlag = string.Format("{0}", (int)ZalveroMsgDeliveryFlagType.ReqNotify);
                const string mhMSGVersion = "2.1";
                string mhPriority = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.Low);
                // The module IP address is used both as the sending IP and as the target device
                // id.
                string mhDeviceIDTo = ipAddress;

                msgZALVEROMessageString.mhAdditionalHeaders = mhAdditionalHeaders;
                msgZALVEROMessageString.mhDeliveryFlag = mhDeliveryFlag;
                msgZALVEROMessageString.mhZALVERORoutingAgencyFrom = routingAgency;
                // From and to routing agencies are the same configured value.
                msgZALVEROMessageString.mhZALVERORoutingAgencyTo = routingAgency;
                msgZALVEROMessageString.mhIPAddressFrom = ipAddress;
                msgZALVEROMessageString.mhDeviceIDTo = mhDeviceIDTo;
                msgZALVEROMessageString.mhDeviceIDFrom = wksID;
                msgZALVEROMessageString.mhMSGVersion = mhMSGVersion;
                msgZALVEROMessageString.mhPriority = mhPriority;
                msgZALVEROMessageString.mhStateORIFrom = stateORI;
                msgZALVEROMessageString.mhIPConnectTypeLM = "M";
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "BuildSwitchMessageString - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                error = true;
            }
            return error;
        }

        /// <summary>
        /// Posts the finished message as a SendMessageToZalveroSwitchEventArgs; returns false only
        /// if posting throws, and the exception is traced.
        /// </summary>
        private bool QueueSwitchMessageOnQueue(MsgZALVEROMessageString msgZALVEROMessageString, string msgStartDelim, string msgEndDelim)
        {
            bool status = true;

            try
            {
                _eventBoard.PostEvent(this, new SendMessageToZalveroSwitchEventArgs(msgZALVEROMessageString));
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "QueueSwitchMessageOnQueue - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Event board callback; every event type other than TraceOnEventArgs is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Setup runs in a fixed order and stops at the first failing step, leaving the later
        /// fields unset; interface settings must exist before GetInterfaceSettings can read them.
        /// </summary>
        private bool InitializeClass()
        {
            if (!SetupMsgUtils()) return false;
            if (!SetupZalveroMsgProcessor()) return false;
            if (!SetupZalveroInterfaceSettings()) return false;
            if (!GetInterfaceSettings()) return false;
            return true;
        }

        private bool SetupMsgUtils()
        {
            bool retVal = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupMsgUtils - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                
                retVal = false;
            }
            return retVal;
        }

        private bool SetupZalveroInterfaceSettings()
        {
            bool retVal = true;
            try
            {
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupZalveroInterfaceSettings - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Fails when the settings object was not created; otherwise loads the FieldOpsInterface
        /// settings into the struct read by every handler.
        /// </summary>
        private bool GetInterfaceSettings()
        {
            bool retVal = true;
            try
            {
                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.FieldOpsInterface);
                    List <string> mobileServerIPs = new List<string>();
                    mobileServerIPs.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "GetInterfaceSettings - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                
                retVal = false;
            }
            return retVal;
        }


        private bool SetupZalveroMsgProcessor()
        {
            bool retVal = true;
            try
            {
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("WebReceiveMsgProcessor", "SetupZalveroMsgProcessor - Exception"
                             , exc.ToString(), System.Diagnostics.TraceLevel.Error));
                
                retVal = false;
            }
            return retVal;
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns the text between the first opening tag and the first closing tag of xmlField, or
        /// "" when either tag is missing or nothing lies between them. For example field "A" in
        /// "&lt;A&gt;xy&lt;/A&gt;" gives start 0+1+2=3, end 5, and Substring(3, 2) = "xy".
        /// </summary>
        private string getXMLField( string xmlField, string xmlData )
        {
            int iPlace = xmlData.IndexOf( "<" + xmlField + ">" );
            int iPlaceEnd = xmlData.IndexOf( "</" + xmlField + ">" );
            if ( iPlace == -1 || iPlaceEnd == -1 )
            {
                return "";
            }

            // Get The Start Of The Response In Field
            iPlace = iPlace + xmlField.Length + 2;

            // Return The Substring
            if ( iPlaceEnd > iPlace )
            {
                return xmlData.Substring( iPlace, ( iPlaceEnd - iPlace ) );
            }

            return "";
        }

        /// <summary>
        /// Runs the cleanup and tells the garbage collector that finalization is no longer needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the shared logon field references only when called with disposing true;
        /// _disposed makes any later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (logon != null)
                        logon = null;
                    if (logonDalc != null)
                        logonDalc = null;
                }
            }
            _disposed = true;
        }
    }
}
