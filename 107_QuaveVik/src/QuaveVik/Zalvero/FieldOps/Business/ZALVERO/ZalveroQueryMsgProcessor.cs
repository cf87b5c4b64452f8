using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO
{
    public partial class ZalveroQueryMsgProcessor : IEventBoardSubscriber
    {
        #region private Members

        private EventBoard _eventBoard;
        private bool _traceOn = false;
        private Utils _utils;
        private MsgUtils _msgUtils;
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        private ZalveroUserList _zalveroUserList;
        private StQryReqDALC _stQryReqDALC;
        /// <summary>
        /// One record object is reused by every lookup and write in this class. Each use sets
        /// AgencyId and CorrelationId as the key before calling Get. Any field that Get or an
        /// earlier message left on it stays there until it is overwritten.
        /// </summary>
        private StQryReq _stQryReq;
        private LookupDataManager _lookupDataManager;
        private bool _stateOnline = false;

        private bool _clientMnemonicRequired = false;

        private bool _firePersonnel = false;

        private bool _usePhantomGroups = false;

        #endregion

        #region Constructors

        /// <summary>
        /// utils and eventBoard are dereferenced immediately, so neither may be null.
        /// </summary>
        public ZalveroQueryMsgProcessor(
            Utils utils
            , MsgUtils msgUtils
            , ZalveroUserList zalveroUserList
            , EventBoard eventBoard)
        {
            // Save for future use.
            _eventBoard = eventBoard;
            // From here on the board calls EventBoard_EventPosted with posted events. That handler
            // only inspects the event type and sets _traceOn, so it does not depend on the fields
            // assigned below.
            _eventBoard.AddSubscriber(this);

            // Save for future use.
            _utils = utils;

            // Save for future use.
            _msgUtils = msgUtils;

            _quasaLin = _utils.QuasaLin;

            _zalveroUserList = zalveroUserList;
            _stQryReq = new StQryReq();
            _stQryReqDALC = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"));


            _lookupDataManager = new LookupDataManager(_quasaLin);

            // Runs a key-0 lookup with the freshly created, empty request record. If that finds a
            // row, the row is deleted before any message is handled.
            if (_stQryReqDALC.Get(ref _stQryReq, 0))
                _stQryReqDALC.Delete(_stQryReq);

            InitializeClass();
        }

        #endregion

        #region Properties

        /// <summary>
        /// A separate value from the _zalveroUserList field passed to the constructor.
        /// </summary>
        public ZalveroUserList ZalveroUserList
        {
            get;
            set;
        }


        /// <summary>
        /// Every reply built in this class reads its ORI, routing agency, workstation id and
        /// delimiters from here, so it must be set before messages arrive.
        /// </summary>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct
        {
            get;
            set;
        }

        /// <summary>
        /// Decodes incoming headers, builds replies and sends them to the switch. It must be set
        /// before ProcessQueryFromSwitch runs.
        /// </summary>
        public ZalveroMsgProcessor ZalveroMsgProcessor 
        {
            get;
            set;
        }
        #endregion

        #region Event Methods

        /// <summary>
        /// The board delivers events of every type here; only TraceOnEventArgs is acted on.
        /// </summary>
        public void EventBoard_EventPosted(
            object sender
            , System.EventArgs e)
        {
            // Be sure to filter out event for only this class to process.
            if (e is TraceOnEventArgs)
                OnTraceOn(
                    sender
                    , (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// The constructor ignores this return value.
        /// </summary>
        private bool InitializeClass()
        {
            return true;
        }
        #pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// Routes a state reply back to the device that sent the matching query. The device is
        /// found through the stored request for the reply's agency and correlation id. The client
        /// mnemonic is validated without making it required.
        /// </summary>
        private void ProcessMsgArrival(MSGStateReplyString stateReply, string clientOri, bool hitResponse, string sessionID)
        #pragma warning restore IDE1006 // Naming Styles
        {
            string messageDescription = string.Empty;
            string response = string.Empty;
            string agencyId = string.Empty;
            string correlationId = string.Empty;
            string retVal = string.Empty;
            string varPortionSave = string.Empty;
            string phantomGroup = string.Empty;
            MsgZALVEROMessageString zalveroMessageReply = null;
            MsgZALVEROMessageString zalveroMessage = null;
            MSGStatusString msgStatus = null;
            StQryReqDALC stQryReqDALC = null;
            StQryReq stQryRec = null;
            bool ignoreStatus = false;
            string statusMsg = string.Empty;
            string pdfMessage = String.Empty;

            // Record the message.
            AddItemToInfoList("Message Arrived", stateReply.VarPortion, "", "OUT");

            // Mark the message as an ZALVERO message.
            stateReply.srZALVEROMsgType = ZalveroMessageType.StateReply.ToString();

            // Agency precedence: an explicit agency in the client mnemonic comes first, then the
            // department agency when there is no officer id, then the officer's own agency.
            if (_msgUtils.IsValidClientMnemonic(
                    clientOri
                    , ref messageDescription
                    , ref response
                    , ref agencyId
                    , false))
            {
                // Explicit Agency in the Client Mnemonic if so configured
                if (!string.IsNullOrEmpty(agencyId.Trim()))
                    _stQryReq.AgencyId = agencyId;

                // LOGON (nothing in officerid, so use the department agency)
                else if (string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                    _stQryReq.AgencyId = _utils.GetDepartmentAgency();

                // Find out the agency for the officer
                else
                    _stQryReq.AgencyId = _utils.GetAgencyOfOfficer(
                        stateReply.srOfficerID
                        , false);

                // Together with AgencyId, this forms the key for the stored request lookup below.
                _stQryReq.CorrelationId = stateReply.srCorrelationID;

                if (_usePhantomGroups)
                {
                    phantomGroup = _stQryReq.PhantomGroup;
                }

                // The lookup key is the agency chosen above plus the reply's correlation id.
                // Without a stored request, the reply goes straight back to the client ORI
                // instead.
                if (_stQryReqDALC.Get(ref _stQryReq))
                {
                    #region State was able to find the state interface

                    string unitId = _stQryReq.UnitId;

                    // If the message key is blank, retrieve from the 
                    // server saved message, updating the reply record.
                    if (string.IsNullOrEmpty(stateReply.srMsgKey.Trim()))
                        stateReply.srMsgKey = _stQryReq.MessageKey;

                    // If the officer is blank, retrieve from the 
                    // server saved message, updating the reply record.
                    if (string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                        stateReply.srOfficerID = _stQryReq.OfficerId;

                    // Case number and type always come from the stored request, even when the
                    // reply already carries them.
                    stateReply.srCaseNumber = _stQryReq.CaseNumber;
                    stateReply.srCaseType = _stQryReq.CaseType;

                    // Save the varportion.
                    varPortionSave = stateReply.VarPortion;

                    // Add the original request to the gateway reply
                    stateReply.VarPortion = stateReply.VarPortion 
                        + "/IMCQUERYHIT" + _stQryReq.VarPortion;

                    // Send the message back to the device (and user) 
                    // that originally sent the request.
                    _zalveroUserList.SendMessage(
                        _stQryReq.DeviceIdFrom
                        , ZalveroMessageType.StateReply
                        , stateReply.tRecBuffer
                        , stateReply.srOfficerID
                        , ref ignoreStatus);

                    // Preserve the varportion.
                    stateReply.VarPortion = varPortionSave;
                    #endregion
                }
                else
                {
                    #region State was not able to find the state interface

                    // If the device is logged on, respond back.
                    if (!_zalveroUserList.SendMessage(clientOri
                        , ZalveroMessageType.StateReply
                        , stateReply.tRecBuffer
                        , stateReply.srOfficerID
                        , ref ignoreStatus))
                    {
                        // The device may not be logged on and/or unit logged on.
                        _zalveroUserList.SendMsgToDeviceOri(
                            clientOri
                            , ZalveroMessageType.StateReply
                            , stateReply.tRecBuffer);
                    }

                    #endregion
                }
            }
            else
            {
                // Record the message.
                if (!string.IsNullOrEmpty(clientOri.Trim()))
                    AddItemToInfoList(
                        "Invalid Device ORI"
                        , messageDescription
                        , ""
                        , "OUT");
            }

            #region Legacy PDF report for eBAE NCIC responses.

            if (hitResponse && stateReply.srMsgType.Trim() == "NCIC")
            {
                switch (stateReply.srMsgType)
                {
                    case "NLETS" :
                    case "CNDA" :
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// Entry point for one raw message from the switch. A null or empty message, or one whose
        /// headers fail to decode, returns without a reply and without calling
        /// UpdateMessageProcessed. Every other path calls it exactly once. ZalveroMsgProcessor and
        /// ZalveroInterfaceSettingsStruct must be set before the first call, because decoding and
        /// every reply read them.
        /// </summary>
        public void ProcessQueryFromSwitch(string receivedMessage) 
        {
            MsgZALVEROMessageString msgZALVEROMessageString = null;
            MsgZALVEROMessageString zalveroMessageReply = null;
            MSGStateRequestString stateRequest = null;
            MSGStateReplyString stateReply = null;
            MSGStatusString msgStatus = null;
            MsgStateAuditQueryString msgStateAuditQuery = null;
            bool validatedOk = false;
            string statusMessage = string.Empty;
            string siteIdToCheck = string.Empty;
            string unitIdToCheck = string.Empty;
            string clientOri = string.Empty;
            string messageDescription = string.Empty;
            bool validClientMnemonic = false;
            string retVal = string.Empty;
            string correlationID = string.Empty;
            string agencyId = string.Empty;
            bool successful = false;
            bool correlationKnown = false;

            string responseDescription = String.Empty;

            var message = receivedMessage;



            // Alert the user that a message has been received.
            if (!String.IsNullOrEmpty(message))
            {
                // Decode the message headers into the message.
                msgZALVEROMessageString = ZalveroMsgProcessor.ProcessMsgHeaders(message);

                // Exit if there is a problem with the message.
                if (msgZALVEROMessageString == null) 
                    return;

                // Update the status.
                UpdateMessageStatus(
                    "Processing... "
                    + _msgUtils.GetMessageDescription(msgZALVEROMessageString.mhMsgType));

                // Trimmed before it is used for client mnemonic validation and for any failure
                // text.
                clientOri = msgZALVEROMessageString.mhStateORIFrom.Trim();

                // Both checks run before the message is logged, so invalid messages still appear
                // in the list with their raw buffer.
                validatedOk = _msgUtils.ValidateMessageVersion(
                    msgZALVEROMessageString.mhMSGVersion.Trim()
                    , msgZALVEROMessageString.mhMsgType.Trim());

                bool validateMessageLengthResult = _msgUtils.ValidateMessageLength(
                    msgZALVEROMessageString.mhMsgBodyLength.Trim()
                    , msgZALVEROMessageString.VarPortion);

                // Update the list of messages.
                AddItemToInfoList(
                    msgZALVEROMessageString.mhMsgType
                    , msgZALVEROMessageString.tRecBuffer
                    , msgZALVEROMessageString.mhMsgID
                    , "IN");

                // BL-2245 message length and message version must always be validated together
                if (!validateMessageLengthResult || !validatedOk)
                {
                    // Create a reply message to send back.
                    zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                        System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                        , ZalveroMessageType.StatusMsg
                        , ZalveroMsgPriorityLevelType.Low
                        , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                        , ZalveroInterfaceSettingsStruct.RoutingAgency
                        , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                    // Initialize a status message to send back for any 
                    // messages that are unable to be processed.
                    msgStatus = new MSGStatusString();

                    if (!validateMessageLengthResult)
                        msgStatus.VarPortion = "ERROR: Invalid Message Length. Unable "
                            + "to Process State Message: "
                            + msgZALVEROMessageString.mhMsgType + "-" 
                            + _msgUtils.GetMessageDescription(msgZALVEROMessageString.mhMsgType);
                    else
                        msgStatus.VarPortion = "ERROR: Invalid Message Version encountered "
                            + "in State Module. Unable to Process NJ State Message: "
                            + msgZALVEROMessageString.mhMsgType + "-" 
                            + _msgUtils.GetMessageDescription(msgZALVEROMessageString.mhMsgType);

                    // The status record becomes the body of a reply of status type, not of a
                    // ZALVERO message type.
                    zalveroMessageReply.VarPortion = msgStatus.tRecBuffer;
                    msgStatus = null;
                    msgZALVEROMessageString = null;

                    // Process the headers (convert the JSON for the reply to MTS data).
                    msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                    // Send the reply back.
                    ZalveroMsgProcessor.SendMessageToServer(
                        ZalveroInterfaceSettingsStruct.MsgStartDelim 
                        ,msgZALVEROMessageString.tRecBuffer
                        ,ZalveroInterfaceSettingsStruct.MsgEndDelim);

                    zalveroMessageReply = null;
                    msgZALVEROMessageString = null;

                    // Decrement the counter.
                    UpdateMessageProcessed();

                    // Don't process any more if the message could not be decoded.
                    return;
                }

                // Process based upon the message type (what to do now).
                switch (System.Convert.ToInt32(Enum.Parse(
                    typeof(ZalveroMessageType)
                    , msgZALVEROMessageString.mhMsgType)))
                {
                    // Enum.Parse accepts either a member name or a numeric string. A number with
                    // no matching member still parses and falls through to default. Any other text
                    // throws, and nothing in this method catches it.
                    case (int)ZalveroMessageType.SwitchShutDown: // 105 - msgTypeShutdown
                        _eventBoard.PostEvent(this, new ZalveroSwitchShutdownMessageEventArgs(true));
                        break;

                    // Updates the list through the ZalveroUserList property. Sends in this class
                    // go through the list passed to the constructor.
                    case (int)ZalveroMessageType.ModuleUserList: // 110 - msgTypeUserList
                        // Update the existing user list in memory.
                        // It is easier to base upon XML instead of JSON.
                        ZalveroUserList.UpdateUserList(msgZALVEROMessageString.VarPortion);
                        UpdateMessageStatus("Idle...");
                        // No reply is sent for user-list updates.
                        break;

                    // The whole buffer, headers included, is forwarded. This processor sends no
                    // reply for these types.
                    case (int)ZalveroMessageType.UserListRequest: // 116 - msgTypeMDTComEvents
                    case (int)ZalveroMessageType.UserListReply: // 117 - msgTypeMDTComLog
                    case (int)ZalveroMessageType.ChatModeReply: // 2001 - msgTypeMupInit
                    case (int)ZalveroMessageType.ChatModeData: // 2002 - msgTypeShiftInfo
                    case (int)ZalveroMessageType.ChatXWData: // 2006 - msgTypeERInit
                    case (int)ZalveroMessageType.ChatXWUserListQuery: // 2007 - msgTypeERChange
                    case (int)ZalveroMessageType.ChatXWUserListResponse: // 2008 - msgTypeUpstreamMDTComLog
                        // Let the WEB portion of the business layer know.
                        _eventBoard.PostEvent(
                            this
                            , new SwitchToWebDataEventArgs(
                                msgZALVEROMessageString.tRecBuffer));
                        break;

                    // Only resets the status; no reply is sent.
                    case (int)ZalveroMessageType.InitSwitchReply: // 122 - MsgTypeClientReqRsp
                        UpdateMessageStatus("Idle...");
                        break;
                    case (int)ZalveroMessageType.StateRequest: // 9501 - msgTypeStateMessage

                        #region msgTypeStateMessage

                        // Convert the string to the state message (NCIC).
                        stateRequest = new MSGStateRequestString();
                        stateRequest.tRecBuffer = msgZALVEROMessageString.VarPortion;

                        // Forces the online state for every state message before the check that
                        // follows.
                        _stateOnline = true;

                        if (!_stateOnline)
                            statusMessage = "State Interface Not Connected";

                        // Client ORI can be remapped as defined in a lookup.  ClientORI will be remapped and
                        // the original will be put in MasterClientORI.  Now ClientORI can be used in processing
                        else if (!_msgUtils.IsValidClientMnemonic(
                            clientOri
                            , ref statusMessage
                            , ref siteIdToCheck
                            , ref agencyId
                            , _clientMnemonicRequired))
                            AddItemToInfoList(
                                "Invalid Device ORI"
                                , statusMessage
                                + " " + clientOri
                                , msgZALVEROMessageString.mhMsgID
                                , "IN");

                        // Handle LOGON, LOGOF, and CHGPW messages.
                        else if ((stateRequest.srZALVEROMsgType.Trim() == "119")
                            || (stateRequest.srZALVEROMsgType.Trim() == "120")
                            || (stateRequest.srZALVEROMsgType.Trim() == "121"))
                        {
                            // Set the correlation id (not used in external messages).
                            correlationID = String.Empty;

                            if (string.IsNullOrEmpty(agencyId))
                            {
                                agencyId = _utils.GetAgencyOfOfficer(stateRequest.srOfficerID, _firePersonnel);
                            }

                            // Generate an appropriate mobile message to log the operator on or off.
                            // Initialize the Reply record back to the MDT.
                            stateReply = new MSGStateReplyString();
                            // Copied first, then replaced by the reply label below. Code 121
                            // (password change) is answered with the same "LOGON" label as 119.
                            stateReply.srZALVEROMsgType = stateRequest.srZALVEROMsgType;
                            stateReply.srMsgKey = stateRequest.srMsgKey;

                            // Identify as a reply to a LOGON message.
                            if (stateRequest.srZALVEROMsgType.Trim()
                                == "119")
                                stateReply.srZALVEROMsgType = "LOGON";

                            // Identify as a reply to a LOGOFF message.
                            else if (stateRequest.srZALVEROMsgType.Trim()
                                == "120")
                                stateReply.srZALVEROMsgType = "LOGOF";

                            // Identify as a reply to a CHGPW message.
                            else 
                                stateReply.srZALVEROMsgType = "LOGON";


                            // Logon, logoff and password replies always carry an empty correlation
                            // id.
                            stateReply.srCorrelationID = correlationID;

                            // Initialize a message to send back.
                            zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                                System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                                , ZalveroMessageType.StateReply
                                , ZalveroMsgPriorityLevelType.Low
                                , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                                , ZalveroInterfaceSettingsStruct.RoutingAgency
                                , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            // Move the response to the reply message.
                            zalveroMessageReply.VarPortion = stateReply.tRecBuffer;
                            // The decoded incoming message is replaced by the outgoing reply here.
                            // Its header fields, such as mhDeviceIDFrom and mhUnitID, are no
                            // longer available after this line.
                            msgZALVEROMessageString = null;

                            // Process the headers (convert the JSON for the reply to MTS data).
                            msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                            // Send the reply back.
                            ZalveroMsgProcessor.SendMessageToServer(
                                ZalveroInterfaceSettingsStruct.MsgStartDelim
                                , msgZALVEROMessageString.tRecBuffer
                                , ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            zalveroMessageReply = null;
                            msgZALVEROMessageString = null;

                            // Record the Logon Request.
                            if (stateRequest.srZALVEROMsgType.Trim()
                                == "119")
                                AddItemToInfoList(
                                    "State Logon"
                                    , stateRequest.srOfficerID.Trim() 
                                        + " Logged onto State"
                                    , ""
                                    , "IN");

                            // Record the Logoff Request.
                            else if (stateRequest.srZALVEROMsgType.Trim()
                                == "120")
                                AddItemToInfoList(
                                    "State Logoff"
                                    , stateRequest.srOfficerID.Trim() 
                                        + " Logged off the State"
                                    , ""
                                    , "IN");
                            else
                                AddItemToInfoList(
                                    "State Password"
                                    , stateRequest.srOfficerID.Trim() 
                                        + " Changed Password"
                                    , ""
                                    , "IN");
                        }

                        // Query processing.
                        else 
                        {
                            // Use the correlation id from the original request if available.
                            if (!string.IsNullOrEmpty(stateRequest.srCorrelationID.Trim()))
                            {
                                // Stored trimmed, so a padded id from the device matches the
                                // stored key.
                                correlationID = stateRequest.srCorrelationID.Trim();
                                correlationKnown = true;
                            }

                            if (string.IsNullOrEmpty(agencyId))
                            {
                                agencyId = _utils.GetAgencyOfOfficer(stateRequest.srOfficerID, false);
                            }

                            // Record the correlationID for the MDT.
                            _stQryReq.AgencyId = agencyId;
                            _stQryReq.CorrelationId = correlationID;
                            // Loads the stored request for this agency and correlation id, if
                            // there is one. Only LastStatus is checked afterwards; the boolean
                            // result is not used.
                            _stQryReqDALC.Get(ref _stQryReq);

                            successful = false;
                            responseDescription = stateRequest.VarPortion;
                            // A new request row is written when the request carries no correlation
                            // id, or when the lookup above did not return NoError. A known
                            // correlation id with an existing row reuses that row, and only its
                            // stored description is taken.
                            if (!correlationKnown || _stQryReqDALC.LastStatus != BtrStatus.NoError)
                            {
                                _stQryReq.CreatedDate = _utils.GetYMD(System.DateTime.Now);
                                _stQryReq.CreatedTime = _utils.GetTime(System.DateTime.Now);
                                _stQryReq.CreatedSec = _utils.GetSeconds(System.DateTime.Now);
                                _stQryReq.OfficerId = stateRequest.srOfficerID;
                                _stQryReq.StateORIFrom = clientOri;
                                _stQryReq.MessageType = stateRequest.srMsgType;
                                _stQryReq.MessageKey = stateRequest.srMsgKey;
                                // New rows start with status "1".
                                _stQryReq.QueryStatus = "1";
                                _stQryReq.DeviceIdFrom = msgZALVEROMessageString.mhDeviceIDFrom;
                                _stQryReq.CaseNumber = stateRequest.srCaseNumber;
                                _stQryReq.CaseType = stateRequest.srCaseType;
                                _stQryReq.UnitId = msgZALVEROMessageString.mhUnitID;
                                _stQryReq.RequestDescription = responseDescription;
                                // The phantom group is looked up by the unit's agency code and the
                                // unit id. The CaseNumberManager is created for this one lookup
                                // and disposed right after it.
                                if (_usePhantomGroups)
                                {
                                    var _caseNumberMgr = new CaseNumberManager(_quasaLin);

                                    var agencyCode = _caseNumberMgr.GetAgencyCodeForUnit(msgZALVEROMessageString.mhUnitID, "P");
                                    var phantomGroup = _lookupDataManager.GetLookupData(
                                        LookupTableType.MPSCodes
                                        , "CR"
                                        , msgZALVEROMessageString.mhUnitID
                                        , "A5"
                                        , agencyCode
                                        );
                                    _stQryReq.PhantomGroup = phantomGroup;
                                    _caseNumberMgr.Dispose();
                                }
                                _stQryReq.VarPortion = stateRequest.VarPortion;
                                // The INIT acknowledgement is sent only if this write succeeds. A
                                // failed write is logged as a Btrieve error, and no INIT reply
                                // goes out.
                                if (_stQryReqDALC.InsertOrUpdate(_stQryReq))
                                    successful = true;
                            }
                            // Drop the request as no communication with the state yet or btrieve error, 
                            // else record as an error to the MDT.
                            else if (_stQryReqDALC.LastStatus == BtrStatus.NoError)
                            {
                                // Reset the description of the request in case the MDT doesn't
                                if (!string.IsNullOrEmpty(_stQryReq.RequestDescription.Trim()))
                                    responseDescription = _stQryReq.RequestDescription.Trim();

                                successful = true;
                            }

                            // Acknowledge the request to the sender.
                            if (successful)
                            {
                                // Build the initial reply.
                                stateReply = new MSGStateReplyString();
                                stateReply.srZALVEROMsgType = stateRequest.srZALVEROMsgType;
                                stateReply.srMsgKey = stateRequest.srMsgKey;
                                stateReply.srMsgType = "INIT";
                                stateReply.srCorrelationID = correlationID;
                                stateReply.VarPortion = responseDescription;
                                // Initialize a message to send back.
                                zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                                        System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                                        , ZalveroMessageType.StateReply
                                        , ZalveroMsgPriorityLevelType.Low
                                        , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                                        , ZalveroInterfaceSettingsStruct.RoutingAgency
                                        , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                                // Move the response to the reply message.
                                zalveroMessageReply.VarPortion = stateReply.tRecBuffer;

                                // From here on msgZALVEROMessageString holds the outgoing reply,
                                // not the incoming message. Anything still needed from the
                                // incoming headers must be read before this point; the code below
                                // reads only stateRequest.
                                msgZALVEROMessageString = null;

                                // Process the headers (convert the JSON for the reply to MTS data).
                                msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                                // Send the reply back.
                                ZalveroMsgProcessor.SendMessageToServer(
                                    ZalveroInterfaceSettingsStruct.MsgStartDelim
                                    , msgZALVEROMessageString.tRecBuffer
                                    , ZalveroInterfaceSettingsStruct.MsgEndDelim);
                                zalveroMessageReply = null;
                                msgZALVEROMessageString = null;
                                // Record the state request from the mobile user.
                                AddItemToInfoList(
                                    "Mobile State Query"
                                    , stateRequest.srMsgType
                                    + "-" + stateRequest.srMsgKey
                                    + "-" + stateRequest.VarPortion
                                    , ""
                                    , "IN");

                                // Mark that the request was forwarded to the state.
                                if (!validClientMnemonic)
                                {
                                    _stQryReq.AgencyId = agencyId;
                                    _stQryReq.CorrelationId = correlationID;
                                    _stQryReq.QueryStatus = "0";

                                    // Reloads the full row by its key before writing, so only
                                    // QueryStatus changes. The row was written with status "1"
                                    // above and is rewritten here with "0". All other stored
                                    // fields are kept as they are.
                                    if (_stQryReqDALC.Get(ref _stQryReq))
                                        _stQryReqDALC.InsertOrUpdate(_stQryReq);
                                }
                            }
                            else
                            {
                                // Record the Unsuccessful state request from the mobile user.
                                AddItemToInfoList(
                                    "Btrieve Error Occured"
                                    , stateRequest.srMsgType
                                    + "-" + stateRequest.srMsgKey
                                    + "-" + stateRequest.VarPortion
                                    , ""
                                    , "IN");
                            }
                        }

                        // Send the results of the query back.
                        if (!validClientMnemonic)
                        {
                            // Create a status message to send back the error.
                            stateReply = new MSGStateReplyString();
                            stateReply.srZALVEROMsgType = stateRequest.srZALVEROMsgType;
                            stateReply.srMsgKey = stateRequest.srMsgKey;
                            stateReply.srMsgType = "FAIL";
                            stateReply.srCorrelationID = correlationID;
                            if (!string.IsNullOrEmpty(statusMessage.Trim()))
                                stateReply.VarPortion = statusMessage;

                            // Initialize a message to send back.
                            zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                                    System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                                    , ZalveroMessageType.StateReply
                                    , ZalveroMsgPriorityLevelType.Low
                                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                                    , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            // Move the response to the reply message.
                            zalveroMessageReply.VarPortion = stateReply.tRecBuffer;

                            msgZALVEROMessageString = null;

                            // Process the headers (convert the JSON for the reply to MTS data).
                            msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                            // Send the reply back.
                            ZalveroMsgProcessor.SendMessageToServer(
                                ZalveroInterfaceSettingsStruct.MsgStartDelim
                                , msgZALVEROMessageString.tRecBuffer
                                , ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            stateReply = null;
                            zalveroMessageReply = null;
                            msgZALVEROMessageString = null;
                        }

                        #endregion
                        break;

                    // If PrintRequest catches an exception, retVal stays empty and an empty status
                    // is still sent back.
                    case (int)ZalveroMessageType.StatePrintRequest: // 9503 - msgTypeStatePrintRequest
                        // State request a report be printed on a device. 
                        // Therefore send the request to the device.

                        PrintRequest(
                            msgZALVEROMessageString.VarPortion
                            , msgZALVEROMessageString.mhDeviceIDFrom
                            , ref retVal);

                        // And send confirmation back.
                        msgStatus = new MSGStatusString();
                        // Carries the status text that PrintRequest set.
                        msgStatus.VarPortion = retVal;

                        zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                            System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                            , ZalveroMessageType.StatusMsg
                            , ZalveroMsgPriorityLevelType.Low
                            , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                            , ZalveroInterfaceSettingsStruct.RoutingAgency
                            , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                        zalveroMessageReply.VarPortion = msgStatus.tRecBuffer;
                        msgStatus = null;
                        // The incoming message is replaced by the reply from here on.
                        msgZALVEROMessageString = null;

                        // Process the headers (convert the JSON for the reply to MTS data).
                        msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                        // Send the reply back.
                        ZalveroMsgProcessor.SendMessageToServer(
                            ZalveroInterfaceSettingsStruct.MsgStartDelim
                            , msgZALVEROMessageString.tRecBuffer
                            , ZalveroInterfaceSettingsStruct.MsgEndDelim);

                        zalveroMessageReply = null;
                        msgZALVEROMessageString = null;
                        break;

                    case (int)ZalveroMessageType.StateAuditQuery: // 9504 - msgTypeInformReq
                        // State request information about the data that a query was executed on.

                        // Send back the response.
                        msgStateAuditQuery = ReturnQueryList(
                            msgZALVEROMessageString.VarPortion
                            , msgZALVEROMessageString.mhUnitID
                            , msgZALVEROMessageString.mhIPConnectTypeLM != "B" 
                            );
                        // A null result from ReturnQueryList is answered with a status error
                        // instead of an InformReq reply.
                        if (msgStateAuditQuery != null)
                        {
                            // Initialize a message to send back.
                            zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                                    System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                                    , ZalveroMessageType.StateAuditQuery
                                    , ZalveroMsgPriorityLevelType.Low
                                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                                    , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            zalveroMessageReply.VarPortion = msgStateAuditQuery.tRecBuffer;
                            msgZALVEROMessageString = null;

                            // Process the headers (convert the JSON for the reply to MTS data).
                            msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                            // Send the reply back.
                            ZalveroMsgProcessor.SendMessageToServer(
                                ZalveroInterfaceSettingsStruct.MsgStartDelim 
                                ,msgZALVEROMessageString.tRecBuffer
                                ,ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            zalveroMessageReply = null;
                            msgZALVEROMessageString = null;
                        }
                        else
                        {
                            // Sent when the audit query produced no result.
                            msgStatus = new MSGStatusString();
                            // Initialize a message to send back.
                            zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                                    System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                                    , ZalveroMessageType.StatusMsg
                                    , ZalveroMsgPriorityLevelType.Low
                                    , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                                    , ZalveroInterfaceSettingsStruct.RoutingAgency
                                    , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            // Fixed text; it does not say why the query failed.
                            msgStatus.VarPortion = "State Interface was unable to process this previous query message.";
                            zalveroMessageReply.VarPortion = msgStatus.tRecBuffer;
                            msgStatus = null;
                            msgZALVEROMessageString = null;

                            // Process the headers (convert the JSON for the reply to MTS data).
                            msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                            // Send the reply back.
                            ZalveroMsgProcessor.SendMessageToServer(
                                ZalveroInterfaceSettingsStruct.MsgStartDelim
                                , msgZALVEROMessageString.tRecBuffer
                                , ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            zalveroMessageReply = null;
                            msgZALVEROMessageString = null;
                        }
                        break;

                    // ReturnQueryResponse builds and sends its own replies, so nothing more is
                    // sent here.
                    case (int)ZalveroMessageType.StateAuditResponse: // 9505 - msgTypeAckReq
                        // State is requesting an acknowledgement of receipt.

                        // Find the associated correlation message and send back the saved results.
                        ReturnQueryResponse(
                            msgZALVEROMessageString.VarPortion);
                        break;

                    case (int)ZalveroMessageType.RecCheckRequest: // 3003
                    case (int)ZalveroMessageType.RecCheckMatchList: // 3004
                    case (int)ZalveroMessageType.RecCheckReply: // 3005
                    case (int)ZalveroMessageType.RecCheckRequestV2: // 3036
                    case (int)ZalveroMessageType.RecCheckMatchListV2: // 3037
                    case (int)ZalveroMessageType.RecCheckReplyV2: // 3038
                        _eventBoard.PostEvent(this, new SwitchToWebDataEventArgs(
                            msgZALVEROMessageString.tRecBuffer));
                        // No reply is sent for these types.
                        break;
                    case (int)ZalveroMessageType.ErrorMsg: // 112 - msgTypeWorkFlow from PDF PROCESSOR
                        // Forwarded to the web portion without any reply.
                        _eventBoard.PostEvent(
                            this
                            , new SwitchToWebDataEventArgs(msgZALVEROMessageString.
                                tRecBuffer));


                        break;
                    // Status messages from the switch are forwarded and not answered.
                    case (int)ZalveroMessageType.StatusMsg:    //113
                        // Let the WEB portion of the business layer know.
                        _eventBoard.PostEvent(
                            this
                            , new SwitchToWebDataEventArgs(
                                msgZALVEROMessageString.tRecBuffer));
                        break;

                    // No reply is sent, but the message still counts as processed below.
                    case (int)ZalveroMessageType.ChatModeInit: //2000 - msgTypeActiveUnitList
                        // IGNORE this message from the new cares.
                        break;

                    // Any type without a case gets a status reply that names its type code and
                    // description.
                    default:
                        // Create a message for unknown messages.
                        // Initialize a message to send back.
                        msgStatus = new MSGStatusString();
                        zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                            System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                            , ZalveroMessageType.StatusMsg
                            , ZalveroMsgPriorityLevelType.Low
                            , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                            , ZalveroInterfaceSettingsStruct.RoutingAgency
                            , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                        msgStatus.VarPortion = "Unable to Process State Interface"
                            + " Message: " + msgZALVEROMessageString.mhMsgType
                            + "-" + _msgUtils.GetMessageDescription(msgZALVEROMessageString.mhMsgType);
                        zalveroMessageReply.VarPortion = msgStatus.tRecBuffer;
                        msgStatus = null;
                        msgZALVEROMessageString = null;

                        // Process the headers (convert the JSON for the reply to MTS data).
                        msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);
                        // Send the reply back.
                        ZalveroMsgProcessor.SendMessageToServer(
                            ZalveroInterfaceSettingsStruct.MsgStartDelim
                            , msgZALVEROMessageString.tRecBuffer
                            , ZalveroInterfaceSettingsStruct.MsgEndDelim);

                        zalveroMessageReply = null;
                        msgZALVEROMessageString = null;
                        // The counter is updated after the switch.
                        break;
                }

                // Decrement the counter.
                UpdateMessageProcessed();
            }
        }

        #endregion

        #region Message List Events

        /// <summary>
        /// Columns are time, description of the message type, message text, and message id with a
        /// direction arrow. A direction other than "IN" or "OUT" leaves the fourth column null. The
        /// item is only built here; showing it is left to the event's subscribers.
        /// </summary>
        public void AddItemToInfoList(
            string messageType
            , string message
            , string messageID
            , string direction)
        {
            string[] stringArray = new string[4];
            // Local time, formatted with the current culture.
            stringArray[0] = System.DateTime.Now.ToString();
            stringArray[1] = _msgUtils.GetMessageDescription(messageType);
            stringArray[2] = message;

            switch (direction)
            {
                case "IN":
                    stringArray[3] = messageID + " >>>";
                    break;
                case "OUT":
                    stringArray[3] = messageID + " <<<";
                    break;
            }
            // Add information to the list box.
            ListViewItem listViewItem = new ListViewItem(stringArray);

            // Posted for the subscribers to display.
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(listViewItem));
        }

        /// <summary>
        /// Called once per handled message. The count comes from _msgUtils, and the status is set
        /// back to "Idle..." afterwards.
        /// </summary>
        public void UpdateMessageProcessed()
        {
            // Get the current count of messages processed.
            int messagesProcessed = _msgUtils.UpdateMessageProcessed();

            // Tell the controls to update.
            _eventBoard.PostEvent(this
                , new UpdateMessagesProcessedEventArgs(messagesProcessed));

            // Resets the status after every counted message.
            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            // Tell the controls to update the status.
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }

        #endregion

        #region Process Messages from the Switch

        /// <summary>
        /// Sets statusMsg only when decoding succeeds. A non-empty correlation id gives "Printing
        /// Query Response for &lt;type&gt; - &lt;id&gt;", and an empty one gives the "Unable to
        /// Print" text. On an exception the error is traced and statusMsg keeps its prior value.
        /// </summary>
        public void PrintRequest(string messagePortion, string deviceIdFrom, ref string statusMsg)
        {
            MSGStatePrintRequestString stateRevision = null;

            try
            {
                // Decode the variable portion of the message.
                stateRevision = new MSGStatePrintRequestString();
                stateRevision.tRecBuffer = messagePortion;

                // Only process messages that are destined for us.
                if (!string.IsNullOrEmpty(stateRevision.spCorrelationID.Trim()))
                {
                    statusMsg = "Printing Query Response for "
                        + stateRevision.spMsgType
                        + " - " + stateRevision.spCorrelationID;
                }
                else
                {
                    statusMsg = "Unable to Print Query Response for "
                        + stateRevision.spMsgType;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced as errors and not rethrown.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "ZalveroCommonMessage",
                        "PrintRequest - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
            finally
            {
                // Close out.
                if (stateRevision != null)
                    stateRevision = null;
            }
        }

        /// <summary>
        /// Rebuilds stored query responses for the correlation id in varPortion and sends them to
        /// the officer and back to the switch. If nothing is found, a status message naming the
        /// correlation id is sent instead.
        /// </summary>
        /// <summary>
        /// Lists the stored state queries (STQRYREQ) of the officer in sqID for each day from sqStartDate to
        /// sqEndDate: from the sqStartNum-th on, at most sqNumToReturnTotal, each request record on its own
        /// line in VarPortion. Null when the audit query cannot be read.
        /// </summary>
        public MsgStateAuditQueryString ReturnQueryList(string varPortion, string unitId, bool fromDevice)
        {
            MsgStateAuditQueryString auditQuery = new MsgStateAuditQueryString();
            var list = new System.Text.StringBuilder();
            int found = 0;

            try
            {
                auditQuery.tRecBuffer = varPortion;
                int startNum = string.IsNullOrEmpty(auditQuery.sqStartNum.Trim()) ? 1 : Convert.ToInt32(auditQuery.sqStartNum);
                int total = string.IsNullOrEmpty(auditQuery.sqNumToReturnTotal.Trim()) ? int.MaxValue : Convert.ToInt32(auditQuery.sqNumToReturnTotal);
                StQryReqDALC stQryReqDALC = new StQryReqDALC(_quasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true);
                StQryReq stQryReq = new StQryReq();

                for (DateTime day = DateTimeHelper.ConvertZalveroDate(auditQuery.sqStartDate); day <= DateTimeHelper.ConvertZalveroDate(auditQuery.sqEndDate); day = day.AddDays(1))
                {
                    stQryReq.tClearRec();
                    stQryReq.CreatedDate = DateTimeHelper.ConvertToZalveroDate(day);
                    foreach (StQryReq request in stQryReqDALC.GetList(stQryReq, 4))
                    {
                        if (request.OfficerId.Trim() == auditQuery.sqID.Trim() && ++found >= startNum && found - startNum < total)
                        {
                            list.Append(request.tRecBuffer).Append("\r\n");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "ReturnQueryList - Exception", ex.ToString(), TraceLevel.Error));
                return null;
            }

            auditQuery.VarPortion = list.ToString();
            return auditQuery;
        }

        public void ReturnQueryResponse(string varPortion)
        {
            // Find all of the query request/responses pending resolution.
            StQryRspDALC stQryRspDALC = null;
            StQryRsp stQryRspResults = null;
            StQryRspDALC stQryRspDALC2 = null;
            StQryRsp stQryRsp = null;
            MsgStateAuditResponseString stateResponse = null;
            MsgZALVEROMessageString zalveroMessage = null;
            MsgZALVEROMessageString zalveroMessageReply = null;
            
            string officerId = String.Empty;
            string correlationID = String.Empty;
            string messageDescription = String.Empty;
            string returnString = String.Empty;
            bool foundResult = false;

            string messageType = string.Empty;

            // Initialize....
            stQryRspDALC = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"));
            stQryRspResults = new StQryRsp();

            // Find/retrieve the corresponding request.
            foreach (StQryRsp stQryRspRow in stQryRspDALC.GetList(stQryRspResults, 1))
            {
                // Segment lookups go through this second accessor on the same data file. The outer
                // list and the LastStatus test in the while loop use stQryRspDALC.
                stQryRspDALC2 = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"));

                stQryRsp = new StQryRsp();
                if (stQryRspDALC2.Get(ref stQryRsp, keyNumber: 0))
                {
                    // Parse the response.
                    stateResponse = new MsgStateAuditResponseString();
                    // The same incoming text is parsed on each pass of the outer loop.
                    stateResponse.tRecBuffer = varPortion;

                    // The officer and correlation id come from the incoming acknowledgement
                    // request, not from the stored row. They are the same on every pass of the
                    // outer loop.
                    officerId = stateResponse.srID;
                    correlationID = stateResponse.srCorrelationID;

                    // Re-initialize.
                    stQryRspResults.tClearRec();

                    #region "Code was here to handle multiple agencies per state."

                    if (_utils.QuasaLin.Depart.StatePoliceYN == "Y")
                    {
                        stQryRspResults.AgencyId = _utils.GetAgencyOfOfficer(officerId, false);
                    }
                    else
                    {
                        stQryRspResults.AgencyId = _utils.GetAgencyOfOfficer(officerId, false);
                    }

                    #endregion

                    // AgencyId and CorrelationId make up the key used to select the response rows
                    // for this request.
                    stQryRspResults.CorrelationId = correlationID;

#pragma warning disable GlobalExceptionSuppression
                    // Extract the larger result set back down to the smaller data block size.
                    while (
                        (stQryRspDALC.LastStatus == BtrStatus.NoError)
                        && (stQryRspResults.CorrelationId == correlationID))
                    {
                        // Start a new result when the message type changes.
                        if (messageType != stQryRspResults.MessageType)
                            returnString = string.Empty;

                        // Initialize.
                        stateResponse.tClearRec();
                        // Header fields of each outgoing response are taken from the stored row
                        // selected by the key set above.
                        stateResponse.srCorrelationID = stQryRspResults.CorrelationId;
                        stateResponse.srID = stQryRspResults.OfficerId;
                        stateResponse.srOrigDBID = stQryRspResults.OrigDbId;
                        stateResponse.srMsgType = stQryRspResults.MessageType;

                        // Extract all the records.
                        for (int loopCount = 1; loopCount < 99; loopCount++)
                        {
                            stQryRsp.tClearRec();
                            stQryRsp.AgencyId = stQryRspResults.AgencyId;
                            stQryRsp.CorrelationId = stQryRspResults.CorrelationId;
                            stQryRsp.MessageType = stQryRspResults.MessageType;
                            // Seq is the decimal text of the loop counter, so segments are looked
                            // up as "1" through "98". A missing segment is skipped, not treated as
                            // the end. Found segments are appended in sequence order: segments "1"
                            // and "3" with texts "AB" and "CD" yield "ABCD".
                            stQryRsp.Seq = System.Convert.ToString(loopCount);

                            if (stQryRspDALC2.Get(ref stQryRsp, 0))
                            {
                                if ((stQryRsp.VarPortion.Length >= 14000) || (loopCount == 1))
                                {
                                    returnString += stQryRsp.VarPortion;
                                }
                                else
                                {
                                    returnString += stQryRsp.VarPortion;
                                }
                            }
                        }

                        #region Rebuilt return logic

                        // Holds the concatenated segments found above.
                        stateResponse.VarPortion = returnString;

                        // Let the MDT know about handle as a honest to goodness "ZALVEROMessage".
                        _zalveroUserList.SendMsgToUser(officerId
                            , ZalveroMessageType.StateAuditResponse 
                            , stateResponse.tRecBuffer);

                        // Set once any response has been rebuilt and sent.
                        foundResult = true;

                        zalveroMessageReply =
                            ZalveroMsgProcessor
                            .InitReplyMessage(System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                            , ZalveroMessageType.StateAuditResponse
                            , ZalveroMsgPriorityLevelType.Low
                            , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                            , ZalveroInterfaceSettingsStruct.RoutingAgency
                            , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                        zalveroMessageReply.VarPortion = stateResponse.tRecBuffer;
                        // Process the headers (convert the JSON for the reply to MTS data).
                        zalveroMessage = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);
                        // Send the reply back.
                        ZalveroMsgProcessor.SendMessageToServer(
                            ZalveroInterfaceSettingsStruct.MsgStartDelim
                            , zalveroMessage.tRecBuffer
                            , ZalveroInterfaceSettingsStruct.MsgEndDelim);

                        #endregion

                        // Update the list.
                        AddItemToInfoList(
                            "Query Response"
                            ,officerId + " for " + stQryRspResults.CorrelationId
                            ,""
                            , "OUT");
                    }
#pragma warning restore GlobalExceptionSuppression

                    // Update the list.
                    if (!foundResult)
                    {
                        // Reached only when no stored response was rebuilt.
                        MSGStatusString msgStatus = new MSGStatusString();
                        // Generate a error message back to the recipient device.
                        // Initialize a message to send back.
                        zalveroMessageReply = ZalveroMsgProcessor.InitReplyMessage(
                            System.Convert.ToString(_msgUtils.GetNextMessageNumber())
                            , ZalveroMessageType.StatusMsg
                            , ZalveroMsgPriorityLevelType.Low
                            , ZalveroInterfaceSettingsStruct.MsgIntStateORI
                            , ZalveroInterfaceSettingsStruct.RoutingAgency
                            , ZalveroInterfaceSettingsStruct.MsgIntWksID);

                        // Names the correlation id taken from the incoming request, so the switch
                        // can match the failure to its query.
                        msgStatus.VarPortion = "Unable to find a response corresponding to correlation id: " + correlationID;
                        zalveroMessageReply.VarPortion = msgStatus.tRecBuffer;

                        // Process the headers (convert the JSON for the reply to MTS data).
                        zalveroMessage = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroMessageReply);

                        // Send the reply back.
                        ZalveroMsgProcessor.SendMessageToServer(
                            ZalveroInterfaceSettingsStruct.MsgStartDelim
                            , zalveroMessage.tRecBuffer
                            , ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    }
                }
            }
        }

        #endregion
    }
}
