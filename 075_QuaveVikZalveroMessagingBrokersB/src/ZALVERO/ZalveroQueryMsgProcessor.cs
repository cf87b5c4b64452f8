/*
 * Processes raw messages from the switch: ProcessQueryFromSwitch splits off the header, checks the
 * version and body length, then dispatches on the header's message type. Replies are built with
 * ZalveroMsgProcessor.InitReplyMessage, wrapped by ProcessReplyHeaders and sent with
 * SendMessageToServer between the configured delimiters, while web-bound messages are reposted on
 * the EventBoard as SwitchToWebDataEventArgs instead. State inquiries are recorded in the STQRYREQ
 * file through the shared _stQryReq buffer, keyed by agency and correlation id. Earlier queries
 * and their responses are read back from STQRYREQ and STQRYRSP. Status text, processed counts and
 * log rows reach the UI only as EventBoard posts, and the ZalveroMsgProcessor and
 * ZalveroInterfaceSettingsStruct properties must be set before the first message arrives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO
{
    /// <summary>
    /// Handles messages from the switch. It answers over ZalveroMsgProcessor, records state queries in
    /// STQRYREQ, and reports status, counts and log lines through the EventBoard.
    /// </summary>
    public class ZalveroQueryMsgProcessor : IEventBoardSubscriber
    {
        // Private Members...
        private EventBoard _eventBoard;

        /// <summary>
        /// Mirrors the TraceOn flag of the last TraceOnEventArgs delivered through
        /// EventBoard_EventPosted.
        /// </summary>
        private bool _traceOn;

        private Utils _utils;
        private MsgUtils _msgUtils;
        /// <summary>
        /// Same object as _utils.QuasaLin, taken once in the constructor; ReturnQueryList and
        /// GetPhantomGroup use it for the STQRYREQ path and the department agency.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Set from the constructor argument; ProcessMsgArrival and ReturnQueryResponse send
        /// through this field, which is a separate slot from the public ZalveroUserList property
        /// that the heartbeat case updates.
        /// </summary>
        private ZalveroUserList _zalveroUserList;

        /// <summary>
        /// Opened once on STQRYREQ in the constructor and reused by every lookup and write in
        /// ProcessMsgArrival and the STATE_INQUIRY case; its LastStatus after a Get tells whether
        /// the record was found.
        /// </summary>
        private StQryReqDALC _stQryReqDALC;
        /// <summary>
        /// Shared record buffer for _stQryReqDALC: callers set AgencyId and CorrelationId, then Get
        /// overwrites it with the stored record, so after any call it holds the result of the last
        /// lookup or write. Fields a step does not assign keep the values left by the previous
        /// message.
        /// </summary>
        private StQryReq _stQryReq;
        /// <summary>
        /// Set by the STATE_INQUIRY case right before the connection check that reads it.
        /// </summary>
        private bool _stateOnline;

        /// <summary>
        /// Passed as the last argument of IsValidClientMnemonic for STATE_INQUIRY;
        /// ProcessMsgArrival passes false in that position instead.
        /// </summary>
        private bool _clientMnemonicRequired;
        /// <summary>
        /// Passed to GetAgencyOfOfficer when a logon, logoff or password transaction needs its
        /// agency looked up; ordinary queries pass false there.
        /// </summary>
        private bool _firePersonnel;
        /// <summary>
        /// Gates the PhantomGroup lookup through GetPhantomGroup when a new STQRYREQ record is
        /// written.
        /// </summary>
        private bool _usePhantomGroups;


        /// <summary>
        /// Keeps the injected helpers and opens STQRYREQ once for the lifetime of the processor.
        /// The ZalveroMsgProcessor and ZalveroInterfaceSettingsStruct properties are not set here,
        /// so the owner must assign them before ProcessQueryFromSwitch is called, or the first
        /// reply throws.
        /// </summary>
        public ZalveroQueryMsgProcessor(Utils utils, MsgUtils msgUtils, ZalveroUserList zalveroUserList, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registers this instance so events posted on the board are routed to
            // EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _msgUtils = msgUtils;
            _quasaLin = _utils.QuasaLin;
            _zalveroUserList = zalveroUserList;

            // Officer Logged into state
            _stQryReq = new StQryReq();
            _stQryReqDALC = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
            // Looks up, on key 0, the record matching the freshly constructed StQryReq and deletes
            // it when the lookup succeeds; when nothing matches, nothing is removed.
            if (_stQryReqDALC.Get(ref _stQryReq, 0))
            {
                _stQryReqDALC.Delete(_stQryReq, 0);
            }

            // Its bool result is discarded.
            InitializeClass();
        }

        #region EventBoard collector and handler functions...

        /// <summary>
        /// Called by the EventBoard for each posted event; only TraceOnEventArgs is acted on and
        /// every other argument type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        // Just caches the current trace state upon startup
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// Returns true and changes no state.
        /// </summary>
        private bool InitializeClass()
        {
            return true;
        }

        #region Private methods

        #region Used for the messaging interface (ZalveroQueryMsgProcessor)

        /// <summary>
        /// Routes a state reply back to the device that asked for it. A stored STQRYREQ request
        /// found by agency and correlation id decides the target device and fills missing reply
        /// fields; without one, the reply goes to clientOri.
        /// </summary>
        private void ProcessMsgArrival(MSGStateReplyString stateReply, string clientOri, bool hitResponse, string sessionID)
        {
            string thisDeviceId = string.Empty;
            string thisStationId = string.Empty;
            string thisAgencyId = string.Empty;
            string srOfficerId = string.Empty;
            string strMessageRec = string.Empty;
            string zalveRoMessageType = string.Empty;
            string preVarPortion = string.Empty;
            bool addHitResponses = false;
            string srMsgType = string.Empty;

            // Logged as outbound before any validation, so even a reply for an invalid ORI appears
            // in the list.
            AddItemToInfoList("Message Arrived", stateReply.VarPortion, "", "OUT");

            // ToString on the enum yields the member's name, not its number; the value is written
            // into the caller's reply object and stays set after the method returns.
            zalveRoMessageType = ZalveroMessageType.STATE_MESSAGE_RECEIVED.ToString();
            stateReply.srZALVEROMsgType = zalveRoMessageType;

            // Check the Device ORI and get the officer's id and agency id...
            if (_msgUtils.IsValidClientMnemonic(clientOri, ref thisDeviceId, ref thisStationId, ref thisAgencyId, false))
            {
                // Agency precedence: the device's own agency when the validator returned one;
                // otherwise the department agency when the reply carries no officer id; otherwise
                // the officer's agency. For example, a blank device agency with srOfficerID "1234"
                // uses GetAgencyOfOfficer("1234").
                if (!string.IsNullOrEmpty(thisAgencyId.Trim()))
                {
                    _stQryReq.AgencyId = thisAgencyId;
                }
                else if (string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                {
                    _stQryReq.AgencyId = _utils.GetDepartmentAgency();
                }
                else
                {
                    _stQryReq.AgencyId = _utils.GetAgencyOfOfficer(stateReply.srOfficerID, false);
                }

                // AgencyId and CorrelationId together form the key-0 lookup below, so both must be
                // set before the Get.
                _stQryReq.CorrelationId = stateReply.srCorrelationID;

                if (_usePhantomGroups)
                {
                    string phantomGroup = _stQryReq.PhantomGroup;
                }

                // On success the Get replaces _stQryReq with the stored request, so DeviceIdFrom,
                // OfficerId, CaseNumber and VarPortion below are the values saved when the query
                // was made.
                if (_stQryReqDALC.Get(ref _stQryReq, 0))
                {
                    // Blank key and officer fields in the reply are filled from the stored
                    // request; non-blank ones are kept as they arrived.
                    if (string.IsNullOrEmpty(stateReply.srMsgKey.Trim()))
                    {
                        stateReply.srMsgKey = _stQryReq.MessageKey;
                    }

                    if (string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                    {
                        stateReply.srOfficerID = _stQryReq.OfficerId;
                    }

                    // Case number and type always come from the stored request, overwriting what
                    // the reply carried.
                    stateReply.srCaseNumber = _stQryReq.CaseNumber;
                    stateReply.srCaseType = _stQryReq.CaseType;
                    preVarPortion = stateReply.VarPortion;
                    // The marker and the stored request text are appended only for this send;
                    // VarPortion is restored right after SendMessage, so the caller's reply ends
                    // unchanged apart from the fields set above.
                    stateReply.VarPortion = string.Concat(stateReply.VarPortion, "/IMCQUERYHIT", _stQryReq.VarPortion);
                    // The reply goes to the device recorded as DeviceIdFrom when the query was
                    // stored, not to clientOri.
                    _zalveroUserList.SendMessage(_stQryReq.DeviceIdFrom, ZalveroMessageType.STATE_MESSAGE_RECEIVED, stateReply.tRecBuffer, stateReply.srOfficerID, ref addHitResponses);
                    stateReply.VarPortion = preVarPortion;
                }
                else
                {
                    // No stored request: deliver to clientOri, and when SendMessage reports
                    // failure, retry with SendMsgToDeviceOri for the same ORI.
                    if (!_zalveroUserList.SendMessage(clientOri, ZalveroMessageType.STATE_MESSAGE_RECEIVED, stateReply.tRecBuffer, stateReply.srOfficerID, ref addHitResponses))
                    {
                        _zalveroUserList.SendMsgToDeviceOri(clientOri, ZalveroMessageType.STATE_MESSAGE_RECEIVED, stateReply.tRecBuffer);
                    }
                }
            }
            else
            {
                // A blank clientOri fails validation without a log row; only a non-blank one is
                // logged, with whatever device id the validator left.
                if (!string.IsNullOrEmpty(clientOri.Trim()))
                {
                    AddItemToInfoList("Invalid Device ORI", thisDeviceId, "", "OUT");
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Gets or sets ZalveroUserList.
        /// </summary>
        public ZalveroUserList ZalveroUserList { get; set; }

        /// <summary>
        /// Gets or sets ZalveroInterfaceSettingsStruct.
        /// </summary>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }

        /// <summary>
        /// Gets or sets ZalveroMsgProcessor.
        /// </summary>
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        #region Using Main State Functions (This is used if the File Interface is being used for this, not the State Interface...)
        /// <summary>
        /// Processes a message received from the switch.
        /// </summary>
        /// <param name="receivedMessage"></param>
        public void ProcessQueryFromSwitch(string receivedMessage)
        {
            // Header wrapper of the incoming message. Before each reply is wrapped it is disposed
            // and the variable is reused for the outgoing message, so every incoming header field
            // must be read before that point.
            MsgZALVEROMessageString zalveroMMString = null;
            // Reply envelope from InitReplyMessage whose VarPortion carries the serialised payload
            // record.
            MsgZALVEROMessageString zalveroImsgString = null;
            MSGStateRequestString stateRequest = null;
            MSGStateReplyString stateReply = null;
            MSGStatusString msgStatusString = null;
            MsgStateAuditQueryString auditQuery = null;
            bool validMessageLength = false;
            string logOnStatus = string.Empty;
            string stationId = string.Empty;
            string agencyId = string.Empty;
            string srCorrelationId = string.Empty;
            string srCallsign = string.Empty;
            // Set once a reply has been sent for a STATE_INQUIRY; still false at the end of that
            // case means a FAIL reply goes out.
            bool hitRequestSent = false;
            string requestDescription = string.Empty;
            bool validMessageVersion = false;
            // True when the request was written to STQRYREQ or was already there; only then is an
            // INIT reply sent.
            bool querySaved = false;
            bool correlationIdProvided = false;
            string messageDescription = string.Empty;

            string strMessageRec = receivedMessage;

            // A null message throws on Trim; an empty or all-blank one is dropped with no reply,
            // log row or processed-count update.
            if (!string.IsNullOrEmpty(strMessageRec.Trim()))
            {
                // Process the ZALVERO header
                zalveroMMString = ZalveroMsgProcessor.ProcessMsgHeaders(strMessageRec);
                // The status line shows the description of the incoming type before anything is
                // validated.
                UpdateMessageStatus(string.Concat("Processing... ", _msgUtils.GetMessageDescription(zalveroMMString.mhMsgType)));

                // Validate the Message Version Number and the Message Body length...
                srCallsign = zalveroMMString.mhStateORIFrom.Trim();
                // Both checks use trimmed header fields; the length check receives the declared
                // body length together with the body actually parsed.
                validMessageVersion = _msgUtils.ValidateMessageVersion(zalveroMMString.mhMSGVersion.Trim(), zalveroMMString.mhMsgType.Trim());
                validMessageLength = _msgUtils.ValidateMessageLength(zalveroMMString.mhMsgBodyLength.Trim(), zalveroMMString.VarPortion);

                // Logged as inbound with the full raw buffer and message id, whether or not it
                // then passes validation.
                AddItemToInfoList(zalveroMMString.mhMsgType, zalveroMMString.tRecBuffer, zalveroMMString.mhMsgID, "IN");

                // On either failure nothing is dispatched: an error status goes back as
                // DEVICE_MESSAGE_RECEIVED and the method returns after counting the message as
                // processed.
                if (!validMessageLength || !validMessageVersion)
                {
                    // Error replies use DEVICE_MESSAGE_RECEIVED with High priority, a fresh
                    // message number and the configured state ORI, routing agency and workstation
                    // id, carrying an MSGStatusString as the payload.
                    zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.DEVICE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                    msgStatusString = new MSGStatusString();
                    if (!validMessageLength)
                    {
                        // Built before zalveroMMString is disposed further down, because it reads the
                        // incoming mhMsgType. When both checks fail, the length error is the one
                        // reported.
                        msgStatusString.VarPortion = "ERROR: Invalid Message Length. Unable to Process State Message: " + zalveroMMString.mhMsgType + "-" + _msgUtils.GetMessageDescription(zalveroMMString.mhMsgType);
                    }
                    else
                    {
                        msgStatusString.VarPortion = "ERROR: Invalid Message Version encountered in State Module. Unable to Process NJ State Message: " + zalveroMMString.mhMsgType + "-" + _msgUtils.GetMessageDescription(zalveroMMString.mhMsgType);
                    }

                    // The status record is serialised into the reply before it is disposed, so
                    // disposing it afterwards does not affect what is sent.
                    zalveroImsgString.VarPortion = msgStatusString.tRecBuffer;

                    msgStatusString.Dispose();
                    msgStatusString = null;

                    zalveroMMString.Dispose();
                    zalveroMMString = null;

                    // Prepares message for further transmission by call the appropriate headers...
                    zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);

                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                    // Dispose of packets
                    zalveroImsgString.Dispose();
                    zalveroImsgString = null;

                    zalveroMMString.Dispose();
                    zalveroMMString = null;

                    // Counts the rejected message and resets the status to Idle before the early
                    // return.
                    UpdateMessageProcessed();

                    return;
                }

                // Enum.Parse is case-sensitive here and throws ArgumentException when mhMsgType
                // matches no ZalveroMessageType name. A numeric string such as "999" parses even when
                // no member has that value, and then falls to the default case.
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), zalveroMMString.mhMsgType))
                {
                    #region Special Message cases (exit, heartbeat...)

                    // Posts a shutdown event and sends no reply; processing then continues to the
                    // processed-count update after the switch.
                    case ZalveroMessageType.TERMINATE_REQUEST:
                        _eventBoard.PostEvent(this, new ZalveroSwitchShutdownMessageEventArgs(true));
                        break;

                    // Regular Client-Server Heart Beat Message...
                    case ZalveroMessageType.HEARTBEAT_MESSAGE:
                        // The switch heartbeat carries the user list, which refreshes ZalveroUserList.
                        // A device heartbeat only resets the status.
                        ZalveroUserList.UpdateUserList(zalveroMMString.VarPortion);
                        UpdateMessageStatus("Idle...");
                        break;

                    case ZalveroMessageType.DEVICE_HEARTBEAT_MESSAGE:
                        UpdateMessageStatus("Idle...");
                        break;

                    #endregion

                    #region State Message cases...

                    case ZalveroMessageType.STATE_INQUIRY:
                        // The request record is parsed from the body; every sr* field read in this
                        // case comes from this buffer.
                        stateRequest = new MSGStateRequestString();
                        stateRequest.tRecBuffer = zalveroMMString.VarPortion;

                        //State Interface Active...
                        _stateOnline = true;
                        if (!_stateOnline)
                        {
                            logOnStatus = "State Interface Not Connected";
                        }
                        else if (!(_msgUtils.IsValidClientMnemonic(srCallsign, ref logOnStatus, ref stationId, ref agencyId, _clientMnemonicRequired)))
                        {
                            // The validator's second out value lands in logOnStatus, which later
                            // becomes the text of the FAIL reply when it is non-blank; stationId
                            // and agencyId are filled the same way.
                            AddItemToInfoList("Invalid Device ORI", logOnStatus + " " + srCallsign, zalveroMMString.mhMsgID, "IN");
                        }
                        else if (stateRequest.srZALVEROMsgType.Trim() == "119" || stateRequest.srZALVEROMsgType.Trim() == "120" || stateRequest.srZALVEROMsgType.Trim() == "121")
                        {
                            // Special transaction codes for Logon, Logoff, and Password Change...
                            srCorrelationId = string.Empty;

                            // The validator's agency wins; only a blank one falls back to the
                            // officer's agency, with _firePersonnel passed through.
                            if (string.IsNullOrEmpty(agencyId))
                            {
                                agencyId = _utils.GetAgencyOfOfficer(stateRequest.srOfficerID, _firePersonnel);
                            }

                            stateReply = new MSGStateReplyString();

                            stateReply.srZALVEROMsgType = stateRequest.srZALVEROMsgType;
                            stateReply.srMsgKey = stateRequest.srMsgKey;

                            // Transaction code to reply type: 119 gives LOGON, 120 gives LOGOF,
                            // and 121 falls to the last branch and also gives LOGON. The value
                            // copied from the request just above is overwritten in every branch.
                            if (stateRequest.srZALVEROMsgType.Trim() == "119")
                            {
                                stateReply.srZALVEROMsgType = "LOGON";
                            }
                            else if (stateRequest.srZALVEROMsgType.Trim() == "120")
                            {
                                stateReply.srZALVEROMsgType = "LOGOF";
                            }
                            else
                            {
                                stateReply.srZALVEROMsgType = "LOGON";
                            }

                            // Always blank for these transactions, since srCorrelationId was
                            // cleared at the start of this branch.
                            stateReply.srCorrelationID = srCorrelationId;

                            zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.STATE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                            zalveroImsgString.VarPortion = stateReply.tRecBuffer;

                            // dispose of unnecessary packets...
                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }

                            // Here is the message that gets sent to the device...
                            zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);
                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                            // Marks the transaction as answered so the FAIL reply at the end of
                            // the case is skipped.
                            hitRequestSent = true;

                            // Dispose of unnecessary packets...
                            if (zalveroImsgString != null)
                            {
                                zalveroImsgString.Dispose();
                                zalveroImsgString = null;
                            }

                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }
                            // Do this at the end of the QUERY processing...
                            if (stateRequest.srZALVEROMsgType.Trim() == "119")
                            {
                                // Logged only after the reply is sent, using the officer id from
                                // the request.
                                AddItemToInfoList("State Logon", stateRequest.srOfficerID.Trim() + " Logged onto State", "", "IN");
                            }
                            else if (stateRequest.srZALVEROMsgType.Trim() == "120")
                            {
                                AddItemToInfoList("State Logoff", stateRequest.srOfficerID.Trim() + " Logged off the State", "", "IN");
                            }
                            else
                            {
                                AddItemToInfoList("State Password", stateRequest.srOfficerID.Trim() + " Changed Password", "", "IN");
                            }
                        }
                        else
                        {
                            // Do this if it's not a LOGON or LOGOFF or PASSWORD message...

                            // The query is being performed by a mobile unit...
                            if (!string.IsNullOrEmpty(stateRequest.srCorrelationID.Trim()))
                            {
                                // A non-blank correlation id may name an existing query; a blank
                                // one always leads to a new STQRYREQ record below.
                                srCorrelationId = stateRequest.srCorrelationID.Trim();
                                correlationIdProvided = true;
                            }

                            if (string.IsNullOrEmpty(agencyId))
                            {
                                agencyId = _utils.GetAgencyOfOfficer(stateRequest.srOfficerID, false);
                            }

                            // Looks up agency plus correlation id; the outcome is read from
                            // LastStatus below rather than from the return value.
                            _stQryReq.AgencyId = agencyId;
                            _stQryReq.CorrelationId = srCorrelationId;
                            _stQryReqDALC.Get(ref _stQryReq, 0);

                            querySaved = false;
                            requestDescription = stateRequest.VarPortion;

                            // Two cases write a record: no correlation id at all, or one that is
                            // not on file. For example, correlation id "A1" on file takes the else
                            // branch and reuses the stored description, while "A1" not on file
                            // inserts a new request keyed by agency and "A1".
                            if (!correlationIdProvided || _stQryReqDALC.LastStatus != BtrStatus.Success)
                            {
                                // Save state request to the state database, issue a state query for the PO
                                _stQryReq.CreatedDate = _utils.GetYMD();
                                _stQryReq.CreatedTime = _utils.GetTime();
                                _stQryReq.CreatedSec = _utils.GetSeconds();

                                // Fields not assigned in this block, such as PhantomGroup when
                                // _usePhantomGroups is false, keep whatever the preceding Get left
                                // in _stQryReq.
                                _stQryReq.OfficerId = stateRequest.srOfficerID;
                                _stQryReq.StateORIFrom = srCallsign;
                                _stQryReq.MessageType = stateRequest.srMsgType;
                                _stQryReq.MessageKey = stateRequest.srMsgKey;

                                _stQryReq.QueryStatus = "1"; // In Progress
                                // The header fields of the incoming message (device id, unit id)
                                // must be read here. zalveroMMString is disposed and reused for the
                                // reply before the INIT send.
                                _stQryReq.DeviceIdFrom = zalveroMMString.mhDeviceIDFrom;

                                _stQryReq.CaseNumber = stateRequest.srCaseNumber;
                                _stQryReq.CaseType = stateRequest.srCaseType;

                                _stQryReq.UnitId = zalveroMMString.mhUnitID;

                                _stQryReq.RequestDescription = requestDescription;

                                if (_usePhantomGroups)
                                {
                                    // The phantom group is resolved from the incoming header's
                                    // unit id.
                                    _stQryReq.PhantomGroup = GetPhantomGroup(zalveroMMString.mhUnitID);
                                }

                                _stQryReq.VarPortion = stateRequest.VarPortion;

                                // InsertOrUpdate returning false leaves querySaved false, which
                                // logs a Btrieve error and sends a FAIL reply.
                                if (_stQryReqDALC.InsertOrUpdate(_stQryReq, 0))
                                {
                                    querySaved = true;
                                }
                            }
                            else if (_stQryReqDALC.LastStatus == BtrStatus.Success)
                            {
                                // If DB record is found, there is no need to save state request...
                                if (!string.IsNullOrEmpty(_stQryReq.RequestDescription.Trim()))
                                {
                                    // The stored description replaces the incoming VarPortion in
                                    // the INIT reply only when it is non-blank.
                                    requestDescription = _stQryReq.RequestDescription.Trim();
                                }
                                // An existing record counts as saved without being rewritten.
                                querySaved = true;
                            }

                            if (querySaved)
                            {
                                stateReply = new MSGStateReplyString();

                                stateReply.srZALVEROMsgType = stateRequest.srZALVEROMsgType;
                                stateReply.srMsgKey = stateRequest.srMsgKey;
                                // INIT reply echoing the request's type, key, correlation id and
                                // description.
                                stateReply.srMsgType = "INIT";
                                stateReply.srCorrelationID = srCorrelationId;
                                stateReply.VarPortion = requestDescription;

                                zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.STATE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                                zalveroImsgString.VarPortion = stateReply.tRecBuffer;
                                if (zalveroMMString != null)
                                {
                                    zalveroMMString.Dispose();
                                    zalveroMMString = null;
                                }
                                zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);
                                // Here is the message that gets sent to the device...
                                ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                                // Dispose of unnecessary packets...
                                if (zalveroImsgString != null)
                                {
                                    zalveroImsgString.Dispose();
                                    zalveroImsgString = null;
                                }

                                if (zalveroMMString != null)
                                {
                                    zalveroMMString.Dispose();
                                    zalveroMMString = null;
                                }

                                AddItemToInfoList("Mobile State Query", stateRequest.srMsgType + "-" + stateRequest.srMsgKey + "-" + stateRequest.VarPortion, "", "IN");

                                // hitRequestSent is still false on this path, so the record is
                                // read back by agency and correlation id and rewritten with
                                // QueryStatus "0" right after the INIT reply.
                                if (!hitRequestSent)
                                {
                                    _stQryReq.AgencyId = agencyId;
                                    _stQryReq.CorrelationId = srCorrelationId;
                                    _stQryReq.QueryStatus = "0"; // Completed
                                    // When the re-read finds nothing, no write happens.
                                    if (_stQryReqDALC.Get(ref _stQryReq, 0))
                                    {
                                        _stQryReq.QueryStatus = "0"; // Completed
                                        _stQryReqDALC.InsertOrUpdate(_stQryReq, 0);
                                    }
                                }
                                // Suppresses the FAIL reply below.
                                hitRequestSent = true;
                            }
                            else
                            {
                                // No reply is sent here; the FAIL reply after this block goes to
                                // the device instead.
                                AddItemToInfoList("Btrieve Error Occured", stateRequest.srMsgType + "-" + stateRequest.srMsgKey + "-" + stateRequest.VarPortion, "", "IN");
                            }
                        }

                        // Reached with hitRequestSent false after an invalid device ORI or a
                        // failed save; the FAIL reply carries logOnStatus as its text when it is
                        // non-blank.
                        if (!hitRequestSent)
                        {
                            stateReply = new MSGStateReplyString();

                            stateReply.srZALVEROMsgType = stateRequest.srZALVEROMsgType;
                            stateReply.srMsgKey = stateRequest.srMsgKey;
                            stateReply.srMsgType = "FAIL";
                            stateReply.srCorrelationID = srCorrelationId;

                            if (!string.IsNullOrEmpty(logOnStatus.Trim()))
                            {
                                stateReply.VarPortion = logOnStatus;
                            }

                            zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.STATE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                            zalveroImsgString.VarPortion = stateReply.tRecBuffer;
                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }
                            zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);
                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            // Dispose of unnecessary packets...
                            if (stateReply != null)
                            {
                                stateReply.Dispose();
                                stateReply = null;
                            }

                            if (zalveroImsgString != null)
                            {
                                zalveroImsgString.Dispose();
                                zalveroImsgString = null;
                            }

                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }
                        }
                        break;
                    #endregion

                    #region For State Message for printing purposes
                    case ZalveroMessageType.STATE_PRINT_MESSAGE:
                        // PrintRequest only builds status text from the request; the text goes
                        // back to the device as a DEVICE_MESSAGE_RECEIVED status.
                        PrintRequest(zalveroMMString.VarPortion, zalveroMMString.mhDeviceIDFrom, ref messageDescription);

                        msgStatusString = new MSGStatusString();
                        msgStatusString.VarPortion = messageDescription;
                        zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.DEVICE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                        zalveroImsgString.VarPortion = msgStatusString.tRecBuffer;

                        msgStatusString.Dispose();
                        msgStatusString = null;

                        if (zalveroMMString != null)
                        {
                            zalveroMMString.Dispose();
                            zalveroMMString = null;
                        }

                        zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);

                        ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                        // Dispose of unnecessary packets...
                        if (zalveroImsgString != null)
                        {
                            zalveroImsgString.Dispose();
                            zalveroImsgString = null;
                        }

                        if (zalveroMMString != null)
                        {
                            zalveroMMString.Dispose();
                            zalveroMMString = null;
                        }
                        break;
                    #endregion

                    #region Method of return for previously submitted Queries...
                    // Process previous queries...
                    case ZalveroMessageType.STATE_PREVIOUS_QUERY:
                        // The third argument is true unless the header's connect type is "B".
                        auditQuery = ReturnQueryList(zalveroMMString.VarPortion, zalveroMMString.mhUnitID, zalveroMMString.mhIPConnectTypeLM != "B");

                        // ReturnQueryList returns null only when reading the audit query or the
                        // file throws; an empty listing still takes this branch with an empty
                        // body.
                        if (auditQuery != null)
                        {
                            zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.STATE_PREVIOUS_QUERY, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                            zalveroImsgString.VarPortion = auditQuery.tRecBuffer;

                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }

                            zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);

                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            // Dispose of unnecessary packets...
                            if (zalveroImsgString != null)
                            {
                                zalveroImsgString.Dispose();
                                zalveroImsgString = null;
                            }

                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }
                        }
                        else
                        {
                            // Return information to user that the state interface is incapable of performing this request...
                            msgStatusString = new MSGStatusString();
                            zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.DEVICE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                            msgStatusString.VarPortion = "State Interface was unable to process this previous query message.";
                            zalveroImsgString.VarPortion = msgStatusString.tRecBuffer;

                            msgStatusString.Dispose();
                            msgStatusString = null;

                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }

                            zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);

                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            // Dispose of unnecessary packets...
                            if (zalveroImsgString != null)
                            {
                                zalveroImsgString.Dispose();
                                zalveroImsgString = null;
                            }

                            if (zalveroMMString != null)
                            {
                                zalveroMMString.Dispose();
                                zalveroMMString = null;
                            }
                        }
                        break;
                    #endregion

                    #region Method of return for previously submitted Queries...
                    // If there is a reply to one of the users previous queries...
                    case ZalveroMessageType.STATE_PREVIOUS_QUERY_RESPONSE:
                        // ReturnQueryResponse sends its own replies, so nothing more is sent from
                        // here.
                        ReturnQueryResponse(zalveroMMString.VarPortion);
                        break;
                    #endregion

                    #region Web Module Requests (Auto Acc, Rev Reg...)...
                    // Web Module Requests...
                    case ZalveroMessageType.WEB_AUTO_ACCIDENT:
                    case ZalveroMessageType.WEB_REVOLVING_RECORD:
                    case ZalveroMessageType.WEB_MISC_REPORT:
                    case ZalveroMessageType.WEB_NCIC_MISC_REPORT:
                    case ZalveroMessageType.WEB_NCIC_REVOLVING_RECORD:
                    case ZalveroMessageType.WEB_NCIC_AUTO_ACCIDENT:
                        // The full record buffer of the parsed message is posted unchanged for the
                        // web side; no reply goes to the switch.
                        _eventBoard.PostEvent(this, new SwitchToWebDataEventArgs(zalveroMMString.tRecBuffer));
                        break;

                    // Replies to a web client's person list and detail queries (013 CrossAgencyReceiveMsgProcessor).
                    case ZalveroMessageType.AddressedStatusListRequestMsg:
                    case ZalveroMessageType.AddressedStatusRequestMsg:
                    case ZalveroMessageType.DEVICE_MESSAGE_SENT:
                        _eventBoard.PostEvent(this, new SwitchToWebDataEventArgs(zalveroMMString.tRecBuffer));
                        break;

                    case ZalveroMessageType.DEVICE_MESSAGE_RECEIVED:
                        _eventBoard.PostEvent(this, new SwitchToWebDataEventArgs(zalveroMMString.tRecBuffer));
                        break;
                    #endregion

                    // Reached by numeric types that match no enum member and by members without a
                    // case; the device gets an error status naming the type.
                    default:
                        msgStatusString = new MSGStatusString();
                        zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.DEVICE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                        // The error text reads mhMsgType from the incoming header, so it is built
                        // before zalveroMMString is disposed below.
                        msgStatusString.VarPortion = "Unable to Process State Interface Message: " + zalveroMMString.mhMsgType + "-" + _msgUtils.GetMessageDescription(zalveroMMString.mhMsgType);
                        zalveroImsgString.VarPortion = msgStatusString.tRecBuffer;

                        msgStatusString.Dispose();
                        msgStatusString = null;

                        if (zalveroMMString != null)
                        {
                            zalveroMMString.Dispose();
                            zalveroMMString = null;
                        }

                        // Prepares message for further transmission by call the appropriate headers...
                        zalveroMMString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);

                        ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMMString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                        // Dispose of packets
                        if (zalveroImsgString != null)
                        {
                            zalveroImsgString.Dispose();
                            zalveroImsgString = null;
                        }

                        if (zalveroMMString != null)
                        {
                            zalveroMMString.Dispose();
                            zalveroMMString = null;
                        }
                        break;
                }

                // Runs after every case, including the terminate and forwarding cases; the early
                // validation return calls it itself.
                UpdateMessageProcessed();
            }
        }
        #endregion

        #region Helper functions used by MainState function...

        /// <summary>
        /// Add Item to Info List
        /// </summary>
        public void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            System.Windows.Forms.ListViewItem item;
            // Columns: local timestamp, description of messageType, message text, and messageID
            // with a direction suffix.
            string[] subitems = new string[4];

            subitems[0] = DateTime.Now.ToString();
            subitems[1] = _msgUtils.GetMessageDescription(messageType);
            subitems[2] = message;

            // Any direction other than "IN" or "OUT" leaves the fourth column null.
            switch (direction)
            {
                // MDT message inbound from state interface
                case "IN":
                    subitems[3] = messageID + " >IN";
                    break;
                // MDT message outbound to state interface
                case "OUT":
                    subitems[3] = messageID + " OUT";
                    break;
            }

            // The row is handed over in an UpdateMessageListEventArgs; this method touches no
            // control itself.
            item = new System.Windows.Forms.ListViewItem(subitems);
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(item));
        }

        /// <summary>
        /// Update Message Processed
        /// </summary>
        public void UpdateMessageProcessed()
        {
            // Show the number of messages processed
            int messagesProcessed = _msgUtils.UpdateMessageProcessed();
            // _msgUtils returns the updated count, which is posted before the status goes back to
            // Idle.
            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(messagesProcessed));
            UpdateMessageStatus("Idle...");
        }

        /// <summary>
        /// Posts the current message status.
        /// </summary>
        /// <param name="status"></param>
        private void UpdateMessageStatus(string status)
        {
            // All status changes in this class go through here as an UpdateMessageStatusEventArgs
            // post.
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }

        /// <summary>
        /// Builds the status text for a print request.
        /// </summary>
        /// <param name="messagePortion"></param>
        /// <param name="deviceIdFrom"></param>
        /// <param name="statusMsg"></param>
        public void PrintRequest(string messagePortion, string deviceIdFrom, ref string statusMsg)
        {
            MSGStatePrintRequestString stateRequest = null;

            try
            {
                stateRequest = new MSGStatePrintRequestString();
                // Assigning the buffer lets the sp* fields below be read from messagePortion.
                stateRequest.tRecBuffer = messagePortion;

                // A blank correlation id gives the Unable text; for example, type "X" with id "42"
                // gives "Printing Query Response for X - 42".
                if (!string.IsNullOrEmpty(stateRequest.spCorrelationID.Trim()))
                {
                    statusMsg = "Printing Query Response for " + stateRequest.spMsgType + " - " + stateRequest.spCorrelationID;
                }
                else
                {
                    statusMsg = "Unable to Print Query Response for " + stateRequest.spMsgType;
                }
            }
            catch (Exception e)
            {
                // On an exception statusMsg keeps the value the caller passed in, and a trace line
                // is posted.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroCommonMessage", "PrintRequest - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                // The record is disposed whether or not parsing failed.
                if (stateRequest != null)
                {
                    stateRequest.Dispose();
                    stateRequest = null;
                }
            }
        }
        #endregion

        #region Helper functions used by the ZalveroQueryMsgProcessor class...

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
                // A blank start number means 1 and a blank total means no limit; non-numeric text
                // makes Convert.ToInt32 throw, which the catch turns into null.
                int startNum = string.IsNullOrEmpty(auditQuery.sqStartNum.Trim()) ? 1 : Convert.ToInt32(auditQuery.sqStartNum);
                int total = string.IsNullOrEmpty(auditQuery.sqNumToReturnTotal.Trim()) ? int.MaxValue : Convert.ToInt32(auditQuery.sqNumToReturnTotal);
                // A separate STQRYREQ handle is opened here, so this listing leaves the shared
                // _stQryReq lookup state alone.
                StQryReqDALC stQryReqDALC = new StQryReqDALC(_quasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true);
                StQryReq stQryReq = new StQryReq();

                // Days run inclusively from start date to end date, and a start after the end
                // yields an empty list. The end date is converted again on every pass.
                for (DateTime day = DateTimeHelper.ConvertZalveroDate(auditQuery.sqStartDate); day <= DateTimeHelper.ConvertZalveroDate(auditQuery.sqEndDate); day = day.AddDays(1))
                {
                    // The key buffer is cleared each day so only CreatedDate drives the key-4
                    // listing.
                    stQryReq.tClearRec();
                    stQryReq.CreatedDate = DateTimeHelper.ConvertToZalveroDate(day);
                    foreach (StQryReq request in stQryReqDALC.GetList(stQryReq, 4))
                    {
                        // found counts only this officer's records, because ++found is skipped
                        // when the officer test fails. Example: start 3 with total 2 keeps the 3rd
                        // and 4th matches (3-3=0 and 4-3=1, both under 2) and drops the 5th
                        // (5-3=2).
                        if (request.OfficerId.Trim() == auditQuery.sqID.Trim() && ++found >= startNum && found - startNum < total)
                        {
                            // Each matching record's full buffer becomes one CRLF-terminated line.
                            list.Append(request.tRecBuffer).Append("\r\n");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "ReturnQueryList - Exception", ex.ToString(), TraceLevel.Error));
                // Any failure discards the partial list.
                return null;
            }

            auditQuery.VarPortion = list.ToString();
            return auditQuery;
        }

        /// <summary>
        /// Return a previous query to the requesting device from the Btrieve DB...
        /// </summary>
        /// <param name="varPortion"></param>
        public void ReturnQueryResponse(string varPortion)
        {
            // Helper classes...
            StQryRspDALC stQryRspDALC = null;
            StQryRsp stQryRsp = null;
            StQryRspDALC stQryRspDALCC = null;
            StQryRsp stQryRspC = null;

            MsgStateAuditResponseString msgStateAuditResponseString = null;
            MsgZALVEROMessageString msgZALVEROMessageString = null;
            MsgZALVEROMessageString zalveroImsgString = null;

            string sessionId = string.Empty;
            string srCorrelationId = string.Empty;
            string orgMsgType = string.Empty;
            string query = string.Empty;
            bool responseReturned = false;
            // Find Request by Correlation ID from RSP btrieve...
            stQryRspDALC = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
            stQryRsp = new StQryRsp();

            // Iterates the STQRYRSP records listed on key 1 for stQryRsp; each pass opens a second
            // handle on the same file for the per-segment reads.
            foreach (StQryRsp sRp in stQryRspDALC.GetList(stQryRsp, 1))
            {
                // Now get the entire message...
                stQryRspDALCC = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
                stQryRspC = new StQryRsp();

                // The inner handle's first Get on a fresh record decides whether this pass does
                // anything at all.
                if (stQryRspDALCC.Get(ref stQryRspC, 0))
                {
                    msgStateAuditResponseString = new MsgStateAuditResponseString();
                    // The request body supplies the session id and the correlation id being asked
                    // for.
                    msgStateAuditResponseString.tRecBuffer = varPortion;

                    sessionId = msgStateAuditResponseString.srID;
                    srCorrelationId = msgStateAuditResponseString.srCorrelationID;

                    stQryRsp.tClearRec();
                    if (_utils.QuasaLin.Depart.StatePoliceYN == "Y")
                    {
                        stQryRsp.AgencyId = _utils.GetAgencyOfOfficer(sessionId, false);
                    }
                    else
                    {
                        stQryRsp.AgencyId = _utils.GetAgencyOfOfficer(sessionId, false);
                    }

                    // The correlation id set here is what the while test compares against the
                    // requested one.
                    stQryRsp.CorrelationId = srCorrelationId;

                    // The test also needs the outer handle's last operation to have succeeded, and
                    // the break at the end of the body means at most one response is sent per
                    // pass.
                    while (stQryRspDALC.LastStatus == BtrStatus.Success && stQryRsp.CorrelationId == srCorrelationId)
                    {
                        // query is cleared whenever the record's MessageType differs from
                        // orgMsgType.
                        if (orgMsgType != stQryRsp.MessageType)
                        {
                            query = string.Empty;
                        }

                        msgStateAuditResponseString.tClearRec();
                        msgStateAuditResponseString.srCorrelationID = stQryRsp.CorrelationId;
                        msgStateAuditResponseString.srID = stQryRsp.OfficerId;
                        msgStateAuditResponseString.srOrigDBID = stQryRsp.OrigDbId;
                        msgStateAuditResponseString.srMsgType = stQryRsp.MessageType;

                        // Segments are fetched by Seq "1" to "98" under the same agency,
                        // correlation id and message type; missing sequence numbers are skipped
                        // and found ones are appended in order. Example: segments 1, 2 and 4 on
                        // file give text1 + text2 + text4.
                        for (int Cnt = 1; Cnt < 99; Cnt++)
                        {
                            stQryRspC.tClearRec();
                            stQryRspC.AgencyId = stQryRsp.AgencyId;
                            stQryRspC.CorrelationId = stQryRsp.CorrelationId;
                            stQryRspC.MessageType = stQryRsp.MessageType;
                            stQryRspC.Seq = Convert.ToString(Cnt);

                            if (stQryRspDALCC.Get(ref stQryRspC, 0))
                            {
                                if (stQryRspC.VarPortion.Length >= 14000 || Cnt == 1)
                                {
                                    query += stQryRspC.VarPortion;
                                }
                                else
                                {
                                    query += stQryRspC.VarPortion;
                                }
                            }
                        }

                        msgStateAuditResponseString.VarPortion = query;

                        // The assembled response goes to the user's session first and then,
                        // wrapped as STATE_PREVIOUS_QUERY_RESPONSE, to the server.
                        _zalveroUserList.SendMsgToUser(sessionId, ZalveroMessageType.STATE_PREVIOUS_QUERY_RESPONSE, msgStateAuditResponseString.tRecBuffer);

                        responseReturned = true;

                        // Repackage the message and send it back to main client
                        zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.STATE_PREVIOUS_QUERY_RESPONSE, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                        zalveroImsgString.VarPortion = msgStateAuditResponseString.tRecBuffer;
                        msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);
                        ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, msgZALVEROMessageString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                        AddItemToInfoList("Query Response", sessionId + " for " + stQryRsp.CorrelationId, "", "OUT");
                        break;
                    }

                    // responseReturned is not reset between passes, so once one response has been
                    // sent no later pass sends the not-found status.
                    if (!responseReturned)
                    {
                        MSGStatusString msgStatusString = new MSGStatusString();
                        zalveroImsgString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.DEVICE_MESSAGE_RECEIVED, ZalveroMsgPriorityLevelType.High, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                        msgStatusString.VarPortion = "Unable to find a response corresponding to correlation id: " + srCorrelationId;
                        zalveroImsgString.VarPortion = msgStatusString.tRecBuffer;
                        msgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(zalveroImsgString);
                        ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, msgZALVEROMessageString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    }
                }
            }
        }
        #endregion

        #region Other Helper functions...

        /// <summary>
        /// Get the phantom group for a given device based on its unit id
        /// </summary>
        /// <param name="unitId"></param>
        /// <returns></returns>
        private string GetPhantomGroup(string unitId)
        {
            string office = string.Empty;
            // The lookup uses the department agency from QuasaLin, not the agency of the request
            // being stored.
            string agencyId = _quasaLin.GetDepartmentAgency();

            // The using block disposes the lookup manager even if GetLookupData throws; the
            // looked-up value is returned as is.
            using (LookupDataManager lkupdm = new LookupDataManager(_quasaLin))
            {
                office = lkupdm.GetLookupData(LookupTableType.MPSCodes, "CR", unitId, "A5", agencyId);
            }

            return office;
        }
        #endregion
    }
}
