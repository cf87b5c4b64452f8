/*
 * Bridges a switch and a state query interface: ProcessQueryFromSwitch takes delimited switch
 * messages, stores state query requests in STQRYREQ, answers the switch and posts each query on
 * the event board. State replies come back as events, are matched to their stored request,
 * forwarded to the device, logged in STQRYRSP and checked for state or NCIC hits, which are
 * written to the officer's CURINFO record. Hit codes and field filters load when
 * ZalveroInterfaceSettingsStruct is assigned, and that value and the ZalveroMsgProcessor property
 * must be set before messages arrive. The _stQryReq buffer and the _hitSeqDesc and _criticalHit
 * fields carry state between these paths.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.BASES;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO
{
    public partial class ZalveroQueryMsgProcessor : IEventBoardSubscriber
    {
        /// <summary>
        /// Event hub shared with the rest of the program; the constructor subscribes this instance
        /// to it, and trace lines, message list updates, status changes and outgoing state requests
        /// are all posted through it.
        /// </summary>
        private EventBoard _eventBoard;
        private Utils _utils;
        private bool _traceOn;

        private MsgUtils _msgUtils;
        /// <summary>
        /// Taken from _utils in the constructor; supplies the data file paths for every table
        /// opened here and the department record whose State code picks the CT or general state hit
        /// check.
        /// </summary>
        private QuasaLin _quasaLin;

        private ZalveroUserList _zalveroUserList;

        private StQryReqDALC _stQryReqDALC;
        /// <summary>
        /// One request record buffer reused by ProcessMsgArrival and the StateRequest branch of
        /// ProcessQueryFromSwitch. Each sets AgencyId and CorrelationId as the lookup key before
        /// reading, so after a call it still holds the last record read or written, and the hit
        /// checks in ProcessMsgArrival take the request text and unit from it.
        /// </summary>
        private StQryReq _stQryReq;

        /// <summary>
        /// Built per use in ProcessQueryFromSwitch and SendConsoleHit to read a unit's CR table
        /// entry in MPSCODES, then set back to null before the method goes on.
        /// </summary>
        private Mpscodes _mpscodes;
        private MpscodesDALC _mpscodesDALC;

        /// <summary>
        /// Built only in the NLETS case of ProcessMsgArrival to read the description for the reply
        /// type, then set back to null.
        /// </summary>
        private NCICodes _ncicCodes;
        private NCICodesDALC _ncicCodesDALC;

        /// <summary>
        /// Created at the start of SendConsoleHit and set to null in its finally block, so they
        /// hold a CURINFO record and its lock only during that call.
        /// </summary>
        private Curinfo _curInfo;
        private CurinfoDALC _curInfoDALC;

        /// <summary>
        /// Filled only by the ZalveroInterfaceSettingsStruct setter, so the hit checks in
        /// ProcessMsgArrival need that setter to have run. Each model holds the enable flag, the
        /// field filters and the active hit codes with their descriptors.
        /// </summary>
        private StateHitModel _stateHitDefinitions;
        private NcicHitModel _ncicHitDefinitions;

        /// <summary>
        /// Chunk size for reply text in STQRYRSP: LogStateQryResponse splits longer text into
        /// records of at most this many characters, and ReturnQueryResponse joins those records
        /// again.
        /// </summary>
        private const int _cVarLength = 14000;

        /// <summary>
        /// Set from StateInstanceEventArgs and cast to StateInterface when a query needs a new
        /// correlation id; while it is null, such queries get an empty correlation id.
        /// </summary>
        private object _stateInstance;
        /// <summary>
        /// True between StateConnected and StateDisconnected events; state requests from the switch
        /// are refused with a FAIL reply while it is false.
        /// </summary>
        private bool _stateOnline;

        private bool _clientMnemonicRequired;
        private bool _firePersonnel;
        private bool _usePhantomGroups;

        public ZalveroUserList ZalveroUserList { get; set; }

        /// <summary>
        /// Public field behind the ZalveroInterfaceSettingsStruct property; assigning this field
        /// directly does not reload the hit definitions that the property setter loads.
        /// </summary>
        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// _hitSeqDesc and _criticalHit are passed by ref to Utils.DetermineStateHit and
        /// DetermineMKEHit, and their resulting values go to SendConsoleHit. ProcessMsgArrival
        /// resets _criticalHit before each hit check, while _hitSeqDesc keeps whatever was last
        /// set.
        /// </summary>
        private string _hitSeqDesc = string.Empty;
        private bool _criticalHit;

        /// <summary>
        /// Reply text marker: SendStateHitMessages returns false for any reply whose VarPortion
        /// contains it, before any settings are checked.
        /// </summary>
        private string _noStateHitTerm = "No State Nit";

        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct
        {
            get { return _zalveroInterfaceSettingsStruct; }
            // Assigning settings reloads the state and NCIC hit definitions and the Utils hit list
            // for MsgIntWKSServerID, so new codes or a new server ID take effect only when the
            // whole value is assigned again.
            set
            {
                _zalveroInterfaceSettingsStruct = value;
                _stateHitDefinitions = LoadStateHitDefinitions(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                _ncicHitDefinitions = LoadNcicHitDefinitions(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                _utils.LoadStateHitDolist(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
            }
        }

        /// <summary>
        /// Reads the state hit settings that the state hit screen saved for this message server
        /// (SETTINGS user STHTSET, and the activated codes of user STHTHIT, sequences " 1", " 2", ...):
        /// each hit code, trimmed, is a key, its descriptor the value, as Utils.DetermineStateHit reads them.
        /// </summary>
        private StateHitModel LoadStateHitDefinitions(string messageServerID)
        {
            StateHitModel model = new StateHitModel();
            model.MessageServerID = messageServerID;
            model.StateHits = new Dictionary<string, string>();
            try
            {
                StateHitDefinitionString definition = new StateHitDefinitionString();
                // The STHTSET record supplies the enable flag and the field filters for name, sex,
                // race, full DOB and month-and-year DOB, each read later by the hit checks as a
                // "Y" flag.
                definition.tRecBuffer = _utils.GetSetting(messageServerID, string.Empty, "STHTSET", string.Empty, string.Empty, true);
                model.EnableStateHit = definition.EnableStateHitYN;
                model.FullName = definition.FullName;
                model.Sex = definition.Sex;
                model.Race = definition.Race;
                model.FullDOB = definition.FullDOB;
                model.DobMmYyyy = definition.DOBMMYYYY;
                // Reading stops at the first empty record or after sequence 999, so a gap in the
                // numbering hides every later code; for example index 12 looks up the key " 12".
                // Inactive or blank codes are skipped without ending the loop.
                for (int index = 1; index <= 999; index++)
                {
                    string id = Convert.ToString(index);
                    StateHitString hit = new StateHitString();
                    hit.tRecBuffer = _utils.GetSetting(messageServerID, string.Empty, "STHTHIT", string.Empty, id.PadLeft(id.Length + 1), true);
                    if (string.IsNullOrEmpty(hit.tRecBuffer))
                    {
                        break;
                    }
                    if (hit.ActivatedYN == "Y" && hit.HitCode.Trim().Length > 0)
                    {
                        // Keys are trimmed codes, so two records whose codes are equal after
                        // trimming leave the later record's descriptor in the dictionary.
                        model.StateHits[hit.HitCode.Trim()] = hit.Descriptor.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the model is returned with whatever was read before it;
                // StateHits is created before the try, so callers can still count it.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "LoadStateHitDefinitions - Exception", ex.ToString(), TraceLevel.Error));
            }
            return model;
        }

        /// <summary>
        /// Reads the NCIC hit settings that the NCIC hit screen saved for this message server
        /// (SETTINGS user NCICSET, and the activated codes of user NCICHIT), as LoadStateHitDefinitions.
        /// </summary>
        private NcicHitModel LoadNcicHitDefinitions(string messageServerID)
        {
            NcicHitModel model = new NcicHitModel();
            model.MessageServerID = messageServerID;
            model.NcicHits = new Dictionary<string, string>();
            try
            {
                NcicHitDefinitionString definition = new NcicHitDefinitionString();
                // Same layout and rules as the state hit loader: the loop stops at the first empty
                // NCICHIT record or sequence 999, skips inactive or blank codes, and keeps the
                // last descriptor for a repeated trimmed code.
                definition.tRecBuffer = _utils.GetSetting(messageServerID, string.Empty, "NCICSET", string.Empty, string.Empty, true);
                model.EnableNcicHit = definition.EnableNcicHitYN;
                model.FullName = definition.FullName;
                model.Sex = definition.Sex;
                model.Race = definition.Race;
                model.FullDOB = definition.FullDOB;
                model.DobMmYyyy = definition.DOBMMYYYY;
                for (int index = 1; index <= 999; index++)
                {
                    string id = Convert.ToString(index);
                    NcicHitString hit = new NcicHitString();
                    hit.tRecBuffer = _utils.GetSetting(messageServerID, string.Empty, "NCICHIT", string.Empty, id.PadLeft(id.Length + 1), true);
                    if (string.IsNullOrEmpty(hit.tRecBuffer))
                    {
                        break;
                    }
                    if (hit.ActivatedYN == "Y" && hit.HitCode.Trim().Length > 0)
                    {
                        model.NcicHits[hit.HitCode.Trim()] = hit.Descriptor.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "LoadNcicHitDefinitions - Exception", ex.ToString(), TraceLevel.Error));
            }
            return model;
        }


        /// <summary>
        /// Parses switch headers, builds replies and sends them to the server for
        /// ProcessQueryFromSwitch; ReturnQueryResponse also builds and sends its replies through
        /// it.
        /// </summary>
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        public ZalveroQueryMsgProcessor(Utils utils, MsgUtils msgUtils, ZalveroUserList zalveroUserList, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _msgUtils = msgUtils;
            _quasaLin = _utils.QuasaLin;

            _zalveroUserList = zalveroUserList;

            _stQryReq = new StQryReq();
            // STQRYREQ is opened once here and held for the life of this object; ReturnQueryList
            // opens its own handle instead.
            _stQryReqDALC = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
            // A freshly created StQryReq is the lookup key, so a stored record matching that
            // default key is deleted at start-up.
            if (_stQryReqDALC.Get(ref _stQryReq))
            {
                _stQryReqDALC.Delete(_stQryReq);
            }
        }

        /// <summary>
        /// Routes event board events by argument type to the handlers below; events of any other
        /// type are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is StateConnectedEventArgs)
            {
                OnStateConnected(sender, (StateConnectedEventArgs)e);
            }
            else if (e is StateDisconnectedEventArgs)
            {
                OnStateDisconnected(sender, (StateDisconnectedEventArgs)e);
            }
            else if (e is StateMessageArrivalEventArgs)
            {
                OnStateMsgArrival(sender, (StateMessageArrivalEventArgs)e);
            }
            else if (e is StateErrorMessageEventArgs)
            {
                OnStateErrorMessage(sender, (StateErrorMessageEventArgs)e);
            }
            else if (e is StateInstanceEventArgs)
            {
                OnStateInstance(sender, (StateInstanceEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnStateConnected(object sender, StateConnectedEventArgs e)
        {
            _stateOnline = true;
        }

        protected void OnStateDisconnected(object sender, StateDisconnectedEventArgs e)
        {
            _stateOnline = false;
        }

        protected void OnStateErrorMessage(object sender, StateErrorMessageEventArgs e)
        {
        }

        /// <summary>
        /// Replies arriving without a StateReply are dropped, and the session id handed on from
        /// this path is always empty.
        /// </summary>
        protected void OnStateMsgArrival(object sender, StateMessageArrivalEventArgs e)
        {
            if (e.StateReply != null)
            {
                ProcessMsgArrival(e.StateReply, e.ClientOri, e.ClientMnemonic, e.HitResponse, "");
            }
        }
        protected void OnStateInstance(object sender, StateInstanceEventArgs e)
        {
            _stateInstance = e.StateInstance;
        }

        /// <summary>
        /// Handles one reply from the state interface: resolves the device ORI, looks up the stored
        /// request by agency and correlation id, sends the reply to the requesting device with a
        /// fallback by ORI, logs it in STQRYRSP, and when hitResponse is set runs the NCIC or state
        /// hit check that fits the reply's message type.
        /// </summary>
        private void ProcessMsgArrival(MSGStateReplyString stateReply, string clientOri, string clientMnemonic, bool hitResponse, string sessionID)
        {
            bool success = false;

            string errorMessage = string.Empty;

            string agencyID = string.Empty;
            string hitSeqDesc = string.Empty;

            string correlationID = string.Empty;
            string description = string.Empty;

            string cadMessage = string.Empty;

            bool useExtended = false;
            string phantomGroup = string.Empty;

            AddItemToInfoList("Message Arrived", stateReply.VarPortion, "", "OUT");

            // The header message type field is overwritten with the numeric value of
            // ZalveroMessageType.StateReply before the buffer is sent on.
            stateReply.srZALVEROMsgType = string.Format("{0}", (int)ZalveroMessageType.StateReply);

            // A blank ORI is looked up from the mnemonic in the DO table; when that finds nothing
            // the ORI stays empty and the error text set there is handed to IsValidClientMnemonic.
            if (string.IsNullOrEmpty(clientOri.Trim()))
            {
                clientOri = GetOriFromMnemonic(clientMnemonic, ref errorMessage);
            }

            // The last argument passes false for the mnemonic requirement, where the request path
            // passes _clientMnemonicRequired; clientMnemonic and agencyID come back by ref.
            if (_msgUtils.IsValidClientMnemonic(clientOri, ref errorMessage, ref clientMnemonic, ref agencyID, false))
            {
                // Agency for the lookup key, in order: the agency returned with the ORI, else the
                // department agency when the reply carries no officer, else that officer's agency.
                // It has to equal the agency the request was stored under, or the Get below finds
                // nothing.
                if (!string.IsNullOrEmpty(agencyID.Trim()))
                {
                    _stQryReq.AgencyId = agencyID;
                }
                else
                {
                    if (string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                    {
                        _stQryReq.AgencyId = _utils.GetDepartmentAgency();
                    }
                    else
                    {
                        _stQryReq.AgencyId = _utils.GetAgencyOfOfficer(stateReply.srOfficerID);
                    }
                }
                // The reply's correlation id completes the key under which ProcessQueryFromSwitch
                // stored the request.
                _stQryReq.CorrelationId = stateReply.srCorrelationID;

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "ProcessMsgArrival", "_stQryReq.AgencyId : " + _stQryReq.AgencyId + ", stateReply.srCorrelationID : " + stateReply.srCorrelationID, TraceLevel.Info));
                // On a match the stored request supplies the device to answer, the message key and
                // officer when the reply leaves them blank, and always the case number and type.
                if (_stQryReqDALC.Get(ref _stQryReq))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "ProcessMsgArrival", "Got _stQryReq.tRecBuffer : " + _stQryReq.tRecBuffer, TraceLevel.Info));
                    // The phantom group is taken from the stored request only when phantom groups
                    // are used; otherwise it stays empty for the log.
                    if (_usePhantomGroups)
                    {
                        phantomGroup = _stQryReq.PhantomGroup;
                    }

                    string deviceIdFrom = _stQryReq.UnitId;

                    if (string.IsNullOrEmpty(stateReply.srMsgKey.Trim()))
                    {
                        stateReply.srMsgKey = _stQryReq.MessageKey;
                    }

                    if (string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                    {
                        stateReply.srOfficerID = _stQryReq.OfficerId;
                    }

                    stateReply.srCaseNumber = _stQryReq.CaseNumber;
                    stateReply.srCaseType = _stQryReq.CaseType;

                    // The reply text is saved before the stored request text is appended after
                    // "/IMCQUERYHIT" for the device, and restored after sending, so STQRYRSP logs
                    // only the state's own text.
                    cadMessage = stateReply.VarPortion;

                    if (!string.IsNullOrEmpty(_stQryReq.VarPortion.Trim()))
                    {
                        stateReply.VarPortion = stateReply.VarPortion + "/IMCQUERYHIT" + _stQryReq.VarPortion;
                    }
                    // Sends first to the device the request came from; only when that send fails
                    // does the reply go out by the client ORI.
                    success = _zalveroUserList.SendMessage(_stQryReq.DeviceIdFrom.Trim(), ZalveroMessageType.StateReply, stateReply.tRecBuffer, stateReply.srOfficerID, ref useExtended);

                    if (!success)
                    {
                        success = _zalveroUserList.SendMsgToDeviceOri(clientOri, ZalveroMessageType.StateReply, stateReply.tRecBuffer);
                    }
                    stateReply.VarPortion = cadMessage;
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "ProcessMsgArrival", "_stQryReq not found : ", TraceLevel.Info));

                    // Without a stored request the client ORI is used as the device for the first
                    // send and again for the fallback; the case fields and phantom group stay as
                    // the reply had them.
                    success = _zalveroUserList.SendMessage(clientOri, ZalveroMessageType.StateReply, stateReply.tRecBuffer, stateReply.srOfficerID, ref useExtended);

                    if (!success)
                    {
                        success = _zalveroUserList.SendMsgToDeviceOri(clientOri, ZalveroMessageType.StateReply, stateReply.tRecBuffer);
                    }
                }

                // Logged whether or not a send succeeded; the success flag becomes ResponseSentYN
                // in the stored record.
                LogStateQryResponse(stateReply, clientOri, success, phantomGroup, sessionID);
                // Reset so a critical flag left by an earlier reply does not carry into this
                // reply's hit check, which passes the field by ref to DetermineStateHit.
                _criticalHit = false;
                if (hitResponse)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "ProcessMsgArrival", "stateReply.srMsgType : " + stateReply.srMsgType + ", _ncicHitDefinitions.EnableNcicHit : " + _ncicHitDefinitions.EnableNcicHit + ", _stateHitDefinitions.EnableStateHit : " + _stateHitDefinitions.EnableStateHit, TraceLevel.Info));
                    // NCIC replies use only the NCIC check and never reach the state hit switch,
                    // even when NCIC hits are disabled. The NCIC enable flag is upper-cased before
                    // the compare, the state flag is compared as stored.
                    if (stateReply.srMsgType.Trim().ToUpper() == "NCIC")
                    {
                        if (_ncicHitDefinitions.EnableNcicHit.ToUpper() == "Y")
                        {
                            // Hit checks take the request text and unit from whatever _stQryReq
                            // holds after the Get above.
                            SendNcicHitMessages(stateReply, _stQryReq.VarPortion, _stQryReq.UnitId, true);
                            return;
                        }
                    }
                    else if (_stateHitDefinitions.EnableStateHit == "Y")
                    {
                        switch (stateReply.srMsgType.Trim().ToUpper())
                        {
                            // NLETS replies go to SendConsoleHit without any content check, as
                            // non-critical. The description comes from table NLETS, category RE of
                            // NCICCODES keyed by the reply type, or is "NLETS" when no description
                            // is found.
                            case "NLETS":
                                {
                                    _ncicCodes = new NCICodes();
                                    _ncicCodesDALC = new NCICodesDALC(_quasaLin.DataFilePath("NCICCODES"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
                                    _ncicCodes.Table = "NLETS";
                                    _ncicCodes.KeyCode = stateReply.srMsgType;
                                    _ncicCodes.Category = "RE";
                                    if (_ncicCodesDALC.Get(ref _ncicCodes))
                                        hitSeqDesc = _ncicCodes.Description;
                                    if (hitSeqDesc == "")
                                        hitSeqDesc = "NLETS";
                                    if (_ncicCodes != null) _ncicCodes = null;
                                    if (_ncicCodesDALC != null) _ncicCodesDALC = null;

                                    SendConsoleHit(stateReply.srCorrelationID, hitSeqDesc, stateReply.srOfficerID, _stQryReq.UnitId, stateReply.srMsgType, false, false);
                                    break;
                                }
                            // DMV and NYMV replies go through the state hit check against the
                            // stored request text.
                            case "DMV":
                            case "NYMV":
                                {
                                    SendStateHitMessages(stateReply, _stQryReq.VarPortion, _stQryReq.UnitId, _criticalHit,false);
                                    break;
                                }
                            // CTWEB replies split on the message key: key "NCIC" goes to the NCIC
                            // check when NCIC hits are enabled, any other key to the state hit
                            // check.
                            case "CTWEB":
                                {
                                    if (stateReply.srMsgKey.Trim() == "NCIC")
                                    {
                                        if (_ncicHitDefinitions.EnableNcicHit.ToUpper() == "Y")
                                        {
                                            SendNcicHitMessages(stateReply, _stQryReq.VarPortion, _stQryReq.UnitId, true);
                                        }
                                    }
                                    else
                                    {
                                        SendStateHitMessages(stateReply, _stQryReq.VarPortion, _stQryReq.UnitId, _criticalHit, false);
                                    }
                                    break;
                                }
                            // Other reply types are checked only when the type contains "M!"; the
                            // rest raise no hit.
                            default:
                                {
                                    if (stateReply.srMsgType.Contains("M!"))
                                    {
                                        SendStateHitMessages(stateReply, _stQryReq.VarPortion, _stQryReq.UnitId, _criticalHit, false);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            else
            {
                // For a reply whose ORI fails validation nothing is sent or logged; only this list
                // line records it.
                AddItemToInfoList("Invalid Device ORI", errorMessage, "", "OUT");
            }
        }

        /// <summary>
        /// Handles one message from the switch: strips the delimiters, parses the header through
        /// ZalveroMsgProcessor, answers a bad length or version with a status reply, then
        /// dispatches on the header message type. A null or empty message, or one left empty after
        /// stripping, is ignored without a reply.
        /// </summary>
        public void ProcessQueryFromSwitch(string receivedMessage)
        {
            MsgZALVEROMessageV2String strMsgHeaders = null;
            MsgZALVEROMessageV2String strMsgReply = null;
            MSGStateRequestString strStateRequest = null;
            MSGStateReplyString strStateReply = null;
            MSGStatusString strMsgStatus = null;
            MsgStateAuditQueryString strMsgStateAuditQuery = null;

            bool validMessageVersion = false;

            string errorMessage = string.Empty;

            string reason = string.Empty;

            string agencyID = string.Empty;
            string clientMnemonic = string.Empty;
            string barracks = string.Empty;

            string clientORI = string.Empty;

            bool logonSucceeded = false;

            string cadMessage = string.Empty;
            bool success = false;
            string correlationId = string.Empty;
            bool isMySqlMsg = false;
            string returnedCadMessage = string.Empty;

            string phantomGroup = string.Empty;

            string sessionID = string.Empty;

            // RemoveDelimeters is given how many characters the configured start and end
            // delimiters take, not the delimiters themselves.
            string receivedMessageCleaned = (!string.IsNullOrEmpty(receivedMessage) ? _msgUtils.RemoveDelimeters(receivedMessage, ZalveroInterfaceSettingsStruct.MsgStartDelim.Length, ZalveroInterfaceSettingsStruct.MsgEndDelim.Length) : string.Empty);

            if (!string.IsNullOrEmpty(receivedMessageCleaned))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "ProcessQueryFromSwitch : ", receivedMessageCleaned, TraceLevel.Info));

                // The ZalveroMsgProcessor property must be assigned before switch messages
                // arrive, because header parsing and every reply go through it.
                strMsgHeaders = ZalveroMsgProcessor.ProcessMsgHeaders(receivedMessageCleaned);

                // The status line shows the message type's description while this message is
                // handled.
                UpdateMessageStatus("Processing... " + _msgUtils.GetMessageDescription(strMsgHeaders.mhMsgType));

                clientORI = strMsgHeaders.mhStateORIFrom.Trim();
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "ProcessQueryFromSwitch :  ClientORI", clientORI, TraceLevel.Info));

                // Both checks run before the list entry so both results are traced; when both
                // fail, the length error is the one reported.
                validMessageVersion = _msgUtils.ValidateMessageVersion(strMsgHeaders.mhMSGVersion.Trim(), strMsgHeaders.mhMsgType.Trim());
                bool validateMSGLength = _msgUtils.ValidateMessageLength(strMsgHeaders.mhMsgBodyLength.Trim(), strMsgHeaders.VarPortion);
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "ProcessQueryFromSwitch :  MsgVersionOK", validMessageVersion.ToString(), TraceLevel.Info));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "ProcessQueryFromSwitch :  MsgLengthOK", validateMSGLength.ToString(), TraceLevel.Info));
                AddItemToInfoList(strMsgHeaders.mhMsgType, strMsgHeaders.tRecBuffer, strMsgHeaders.mhMsgID, "IN");
                // A bad message gets a StatusMsg reply through the switch, then the processed
                // counter is posted and the status set back to Idle.
                if (!validateMSGLength || !validMessageVersion)
                {
                    strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                        ZalveroMessageType.StatusMsg,
                        ZalveroMsgPriorityLevelType.Medium,
                        ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                        ZalveroInterfaceSettingsStruct.RoutingAgency,
                        ZalveroInterfaceSettingsStruct.MsgIntWksID);

                    strMsgStatus = new MSGStatusString();
                    if (!validateMSGLength)
                    {
                        strMsgStatus.VarPortion = "ERROR: Invalid Message Length. Unable to Process State Message: " + strMsgHeaders.mhMsgType + "-" + _msgUtils.GetMessageDescription(strMsgHeaders.mhMsgType);
                    }
                    else
                    {
                        strMsgStatus.VarPortion = "ERROR: Invalid Message Version encountered in State Module. Unable to Process NJ State Message: " + strMsgHeaders.mhMsgType + "-" + _msgUtils.GetMessageDescription(strMsgHeaders.mhMsgType);
                    }
                    strMsgReply.VarPortion = strMsgStatus.tRecBuffer;
                    if (strMsgStatus != null) strMsgStatus = null;
                    if (strMsgHeaders != null) strMsgHeaders = null;

                    // Replies all follow one order: InitReplyMessage builds the header with the
                    // next message number, the body goes into VarPortion, ProcessReplyHeaders
                    // formats the header into strMsgHeaders and SendMessageToServer wraps it in
                    // the configured delimiters.
                    strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    if (strMsgReply != null) strMsgReply = null;
                    if (strMsgHeaders != null) strMsgHeaders = null;
                    UpdateMessageProcessed();
                    return;
                }

                // Enum.Parse accepts a name or a number and throws on anything else, and no catch
                // here stops the exception. A number that is not defined in ZalveroMessageType
                // falls through to the default reply.
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), strMsgHeaders.mhMsgType))
                {
                    // A shutdown request from the switch is only passed on as an event; no reply
                    // is sent.
                    case ZalveroMessageType.SwitchShutDown:
                        {
                            _eventBoard.PostEvent(this, new SendSwitchShutdownMessageEventArgs(true));
                            break;
                        }

                    // Uses the public ZalveroUserList property, not the list passed to the
                    // constructor; the property is null until assigned.
                    case ZalveroMessageType.ModuleUserList:
                        {
                            ZalveroUserList.UpdateUserList(strMsgHeaders.VarPortion);
                            UpdateMessageStatus("Idle...");
                            break;
                        }

                    // State request: the body is parsed as a request record and exactly one of
                    // four paths runs, offline, invalid ORI, logon/logoff/password (types 119,
                    // 120, 121) or a query. A path that does not set logonSucceeded ends in the
                    // FAIL reply below.
                    case ZalveroMessageType.StateRequest:
                        {
                            strStateRequest = new MSGStateRequestString();
                            strStateRequest.tRecBuffer = strMsgHeaders.VarPortion;

                            // An offline request gets a FAIL reply carrying "State Interface Not
                            // Connected" as its body.
                            if (!_stateOnline)
                            {
                                errorMessage = "State Interface Not Connected";
                            }
                            else if (!_msgUtils.IsValidClientMnemonic(clientORI, ref errorMessage, ref clientMnemonic, ref agencyID, _clientMnemonicRequired))
                            {
                                // An invalid ORI gets a FAIL reply carrying the validation error
                                // text.
                                AddItemToInfoList("Invalid Device ORI", errorMessage + " " + clientORI, strMsgHeaders.mhMsgID, "IN");
                            }
                            else if (strStateRequest.srZALVEROMsgType.Trim() == "119" || strStateRequest.srZALVEROMsgType.Trim() == "120" || strStateRequest.srZALVEROMsgType.Trim() == "121")
                            {
                                // Logon, logoff and password requests use an empty correlation id
                                // and are not stored in STQRYREQ.
                                correlationId = string.Empty;

                                if (string.IsNullOrEmpty(agencyID))
                                {
                                    // Here the agency lookup passes _firePersonnel, unlike the
                                    // query path below.
                                    agencyID = _utils.GetAgencyOfOfficer(strStateRequest.srOfficerID, _firePersonnel);
                                }


                                strStateReply = new MSGStateReplyString();
                                strStateReply.srZALVEROMsgType = strStateRequest.srZALVEROMsgType;
                                strStateReply.srMsgKey = strStateRequest.srMsgKey;

                                // Type 119 is answered as LOGON, 120 as LOGOF and 121 also as
                                // LOGON; the original type stays in the request posted below.
                                if (strStateRequest.srZALVEROMsgType.Trim() == "119")
                                {
                                    strStateReply.srZALVEROMsgType = "LOGON";
                                }
                                else if (strStateRequest.srZALVEROMsgType.Trim() == "120")
                                {
                                    strStateReply.srZALVEROMsgType = "LOGOF";
                                }
                                else
                                {
                                    strStateReply.srZALVEROMsgType = "LOGON";
                                }
                                strStateReply.srCorrelationID = correlationId;


                                // The switch gets this reply before the request is posted for the
                                // state interface.
                                strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                    ZalveroMessageType.StateReply,
                                    ZalveroMsgPriorityLevelType.Medium,
                                    ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                    ZalveroInterfaceSettingsStruct.RoutingAgency,
                                    ZalveroInterfaceSettingsStruct.MsgIntWksID);

                                strMsgReply.VarPortion = strStateReply.tRecBuffer;

                                if (strMsgHeaders != null) strMsgHeaders = null;

                                strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                                ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                                if (strMsgReply != null) strMsgReply = null;
                                if (strMsgHeaders != null) strMsgHeaders = null;

                                if (strStateRequest.srZALVEROMsgType.Trim() == "119")
                                {
                                    AddItemToInfoList("State Logon", strStateRequest.srOfficerID.Trim() + " Logged onto State", "", "IN");
                                }
                                else if (strStateRequest.srZALVEROMsgType.Trim() == "120")
                                {
                                    AddItemToInfoList("State Logoff", strStateRequest.srOfficerID.Trim() + " Logged off the State", "", "IN");
                                }
                                else
                                {
                                    AddItemToInfoList("State Password", strStateRequest.srOfficerID.Trim() + " Changed Password", "", "IN");
                                }

                                string[] officerName = _utils.GetNameFromOfficerID(strStateRequest.srOfficerID.Trim());
                                // Posted with a null sender, carrying the request, correlation id,
                                // ORI, mnemonic, agency and the officer name parts from
                                // GetNameFromOfficerID.
                                _eventBoard.PostEvent(null, new SendStateQueryRequestEventArgs(strStateRequest, correlationId, clientORI, clientMnemonic, agencyID, officerName));

                                logonSucceeded = true;
                            }
                            else
                            {
                                // A correlation id sent with the request is reused and marks the
                                // request as one that may already be stored; otherwise a new id
                                // comes from the state instance.
                                if (!string.IsNullOrEmpty(strStateRequest.srCorrelationID.Trim()))
                                {
                                    correlationId = strStateRequest.srCorrelationID.Trim();
                                    isMySqlMsg = true;
                                }
                                else
                                {
                                    if (_stateInstance != null)
                                    {
                                        // For state IDs other than CT and NY the id is zero-padded
                                        // to nine characters and prefixed with X, so 42 becomes
                                        // "X000000042"; without a state instance the id stays
                                        // empty.
                                        correlationId = ((StateInterface) _stateInstance).ReturnCorrelationID();
                                        string stateId = ((StateInterface) _stateInstance).StateID.ToUpper();
                                        switch (stateId)
                                        {
                                            case "CT":
                                            case "NY":
                                                break;
                                            default:
                                                correlationId = 'X' + correlationId.PadLeft(9, '0');
                                                break;

                                        }
                                    }
                                }
                                // Agency falls back to the officer's agency, here without the
                                // _firePersonnel argument used for logons.
                                if (string.IsNullOrEmpty(agencyID))
                                {
                                    agencyID = _utils.GetAgencyOfOfficer(strStateRequest.srOfficerID);
                                }
                                // Looks up an earlier record with this agency and correlation id;
                                // the status of this read decides below whether a record is
                                // written.
                                _stQryReq.AgencyId = agencyID;
                                _stQryReq.CorrelationId = correlationId;
                                _stQryReqDALC.Get(ref _stQryReq);

                                success = false;

                                cadMessage = strStateRequest.VarPortion;

                                // A record is written unless the request brought its own
                                // correlation id and that record already exists; in that case the
                                // stored request description becomes the reply text. So a resent
                                // request with id "ABC" that is found keeps its earlier text,
                                // while a request with no id always writes a record.
                                if (!(isMySqlMsg && _stQryReqDALC.LastStatus == BtrStatus.OK))
                                {
                                    DateTime now = DateTime.Now;
                                    // Date, time and seconds come from one DateTime.Now reading so
                                    // they agree; slashes are removed from the date.
                                    _stQryReq.CreatedDate = _utils.GetYMD(now).Replace("/", "");
                                    _stQryReq.CreatedTime = _utils.GetTime(now);
                                    _stQryReq.CreatedSec = _utils.GetSeconds(now);

                                    _stQryReq.AgencyId = agencyID;
                                    _stQryReq.CorrelationId = correlationId;
                                    _stQryReq.OfficerId = strStateRequest.srOfficerID;
                                    _stQryReq.StateORIFrom = clientORI;
                                    _stQryReq.MessageType = strStateRequest.srMsgType;
                                    _stQryReq.MessageKey = strStateRequest.srMsgKey;
                                    _stQryReq.QueryStatus = "1";

                                    // Device and unit from the switch header are kept so
                                    // ProcessMsgArrival can route the reply back to the requesting
                                    // device and pass the unit to the hit checks.
                                    _stQryReq.DeviceIdFrom = strMsgHeaders.mhDeviceIDFrom;

                                    _stQryReq.CaseNumber = strStateRequest.srCaseNumber;
                                    _stQryReq.CaseType = strStateRequest.srCaseType;

                                    _stQryReq.UnitId = strMsgHeaders.mhUnitID;

                                    _stQryReq.RequestDescription = cadMessage;

                                    // With phantom groups on, the unit's CR table entry in
                                    // MPSCODES supplies the group from field A5; a unit without an
                                    // entry leaves PhantomGroup as the buffer already held it.
                                    if (_usePhantomGroups)
                                    {
                                        _mpscodes = new Mpscodes();
                                        _mpscodesDALC = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
                                        _mpscodes.Table = "CR";
                                        _mpscodes.KeyCode = strMsgHeaders.mhUnitID;
                                        if (_mpscodesDALC.Get(ref _mpscodes))
                                        {
                                            _stQryReq.PhantomGroup = _mpscodes.A5.Trim();
                                        }
                                        if (_mpscodes != null) _mpscodes = null;
                                        if (_mpscodesDALC != null) _mpscodesDALC = null;
                                    }

                                    _stQryReq.AgencyId = agencyID;
                                    _stQryReq.CorrelationId = correlationId;

                                    // The request text is stored as both RequestDescription and
                                    // VarPortion; ProcessMsgArrival appends VarPortion to the
                                    // reply and hands it to the hit checks.
                                    _stQryReq.VarPortion = strStateRequest.VarPortion;

                                    // A failed InsertOrUpdate leaves success false, which leads to
                                    // the storage error list line and a FAIL reply with no error
                                    // text.
                                    if (_stQryReqDALC.InsertOrUpdate(_stQryReq))
                                    {
                                        success = true;
                                    }
                                }
                                else if (_stQryReqDALC.LastStatus == BtrStatus.OK)
                                {
                                    // A stored description replaces the incoming text only when it
                                    // is not blank.
                                    if (!string.IsNullOrEmpty(_stQryReq.RequestDescription.Trim()))
                                    {
                                        cadMessage = _stQryReq.RequestDescription.Trim();
                                    }
                                    success = true;
                                }

                                // On success the switch gets an INIT reply echoing the correlation
                                // id and the request text, then the request is posted for the
                                // state interface.
                                if (success)
                                {
                                    strStateReply = new MSGStateReplyString();
                                    strStateReply.srZALVEROMsgType = strStateRequest.srZALVEROMsgType;
                                    strStateReply.srMsgKey = strStateRequest.srMsgKey;
                                    strStateReply.srMsgType = "INIT";
                                    strStateReply.srCorrelationID = correlationId;
                                    strStateReply.VarPortion = cadMessage;


                                    strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                        ZalveroMessageType.StateReply,
                                        ZalveroMsgPriorityLevelType.Medium,
                                        ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                        ZalveroInterfaceSettingsStruct.RoutingAgency,
                                        ZalveroInterfaceSettingsStruct.MsgIntWksID);

                                    strMsgReply.VarPortion = strStateReply.tRecBuffer;


                                    if (strMsgHeaders != null) strMsgHeaders = null;

                                    strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                                    if (strMsgReply != null) strMsgReply = null;
                                    if (strMsgHeaders != null) strMsgHeaders = null;

                                    AddItemToInfoList("Mobile State Query", strStateRequest.srMsgType + "-" + strStateRequest.srMsgKey + "-" + strStateRequest.VarPortion, "", "IN");

                                    string[] officerName = _utils.GetNameFromOfficerID(strStateRequest.srOfficerID.Trim());
                                    _eventBoard.PostEvent(null, new SendStateQueryRequestEventArgs(strStateRequest, correlationId, clientORI, clientMnemonic, agencyID, officerName));

                                    logonSucceeded = true;
                                }
                                else
                                {
                                    AddItemToInfoList("Btrieve Error Occured", strStateRequest.srMsgType + "-" + strStateRequest.srMsgKey + "-" + strStateRequest.VarPortion, "", "IN");
                                }
                            }

                            // FAIL reply for every unsuccessful path above; its body is the error
                            // text only when one was set, so a storage failure sends an empty
                            // body.
                            if (!logonSucceeded)
                            {
                                strStateReply = new MSGStateReplyString();
                                strStateReply.srZALVEROMsgType = strStateRequest.srZALVEROMsgType;
                                strStateReply.srMsgKey = strStateRequest.srMsgKey;
                                strStateReply.srMsgType = "FAIL";
                                strStateReply.srCorrelationID = correlationId;
                                if (!string.IsNullOrEmpty(errorMessage.Trim()))
                                {
                                    strStateReply.VarPortion = errorMessage;
                                }

                                strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                    ZalveroMessageType.StateReply,
                                    ZalveroMsgPriorityLevelType.Medium,
                                    ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                    ZalveroInterfaceSettingsStruct.RoutingAgency,
                                    ZalveroInterfaceSettingsStruct.MsgIntWksID);
                                strMsgReply.VarPortion = strStateReply.tRecBuffer;
                                if (strMsgHeaders != null) strMsgHeaders = null;

                                strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                                ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                                if (strStateReply != null) strStateReply = null;
                                if (strMsgReply != null) strMsgReply = null;
                                if (strMsgHeaders != null) strMsgHeaders = null;
                            }

                            break;
                        }
                    // Print requests are answered with a status message whose text PrintRequest
                    // sets; after an exception there that text stays empty.
                    case ZalveroMessageType.StatePrintRequest:
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "case COMMONDATAENUMS.ZalveroMessageType.StatePrintRequest:", "DeviceIDFrom : " + strMsgHeaders.mhDeviceIDFrom + " Print info : " + strMsgHeaders.VarPortion, TraceLevel.Info));

                            PrintRequest(strMsgHeaders.VarPortion, strMsgHeaders.mhDeviceIDFrom, ref returnedCadMessage);

                            strMsgStatus = new MSGStatusString();
                            strMsgStatus.VarPortion = returnedCadMessage;

                            strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                ZalveroMessageType.StatusMsg,
                                ZalveroMsgPriorityLevelType.Medium,
                                ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                ZalveroInterfaceSettingsStruct.RoutingAgency,
                                ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            strMsgReply.VarPortion = strMsgStatus.tRecBuffer;

                            if (strMsgStatus != null) strMsgStatus = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;

                            strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            if (strMsgReply != null) strMsgReply = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;
                            break;
                        }
                    // The audit list is built from STQRYREQ, with fromDevice true unless the
                    // header's connect type is "B"; a null result is answered with a fixed status
                    // message instead.
                    case ZalveroMessageType.StateAuditQuery:
                        strMsgStateAuditQuery = ReturnQueryList(strMsgHeaders.VarPortion, strMsgHeaders.mhUnitID, (strMsgHeaders.mhIPConnectTypeLM != "B"));
                        if ((strMsgStateAuditQuery != null))
                        {
                            strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                ZalveroMessageType.StateAuditQuery,
                                ZalveroMsgPriorityLevelType.Medium,
                                ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                ZalveroInterfaceSettingsStruct.RoutingAgency,
                                ZalveroInterfaceSettingsStruct.MsgIntWksID);
                            strMsgReply.VarPortion = strMsgStateAuditQuery.tRecBuffer;
                            if (strMsgHeaders != null) strMsgHeaders = null;
                            strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            if (strMsgReply != null) strMsgReply = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;
                        }
                        else
                        {
                            strMsgStatus = new MSGStatusString();
                            strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                ZalveroMessageType.StatusMsg,
                                ZalveroMsgPriorityLevelType.Medium,
                                ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                ZalveroInterfaceSettingsStruct.RoutingAgency,
                                ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            strMsgStatus.VarPortion = "State Interface was unable to process this previous query message.";

                            strMsgReply.VarPortion = strMsgStatus.tRecBuffer;

                            if (strMsgStatus != null) strMsgStatus = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;

                            strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            if (strMsgReply != null) strMsgReply = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;

                        }
                        break;

                    // ReturnQueryResponse sends its own replies, so nothing is sent here.
                    case ZalveroMessageType.StateAuditResponse:
                        {
                            ReturnQueryResponse(strMsgHeaders.VarPortion);
                            break;
                        }
                    // Message types with no case above get a status message naming the type and
                    // its description.
                    default:
                        {
                            strMsgStatus = new MSGStatusString();
                            strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                                ZalveroMessageType.StatusMsg,
                                ZalveroMsgPriorityLevelType.Medium,
                                ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                ZalveroInterfaceSettingsStruct.RoutingAgency,
                                ZalveroInterfaceSettingsStruct.MsgIntWksID);

                            strMsgStatus.VarPortion = "Unable to Process State Interface Message: " + strMsgHeaders.mhMsgType + "-" + _msgUtils.GetMessageDescription(strMsgHeaders.mhMsgType);

                            strMsgReply.VarPortion = strMsgStatus.tRecBuffer;

                            if (strMsgStatus != null) strMsgStatus = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;

                            strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                            ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                            if (strMsgReply != null) strMsgReply = null;
                            if (strMsgHeaders != null) strMsgHeaders = null;

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Adds one line to the message list through the event board: timestamp to ten-thousandths
        /// of a second, type description, message, and the message id marked &gt;&gt;&gt; for IN or
        /// &lt;&lt;&lt; for OUT; any other direction leaves the last column empty.
        /// </summary>
        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] itemArray = new string[4]
            {
                DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff"),
                _msgUtils.GetMessageDescription(messageType),
                message,
                ""
            };
            switch (direction)
            {
                case "IN":
                    itemArray[3] = messageID + " >>>";
                    break;
                case "OUT":
                    itemArray[3] = messageID + " <<<";
                    break;
            }

            ListViewItem item = new ListViewItem(itemArray);
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(item));
        }

        /// <summary>
        /// Asks MsgUtils for the new processed count, posts it, then sets the status back to Idle.
        /// </summary>
        private void UpdateMessageProcessed()
        {
            int count = _msgUtils.UpdateMessageProcessed();
            _eventBoard.PostEvent(this, new UpdateMessageProcessedEventArgs(count));

            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }

        /// <summary>
        /// Parses a print request and, when it carries a correlation id, posts
        /// SendPrintRemoteQueryEventArgs for it with a null sender. statusMsg gets a printing or
        /// failure text for the switch; an exception leaves it as passed in.
        /// </summary>
        public void PrintRequest(string messagePortion, string deviceIdFrom, ref string statusMsg)
        {
            MSGStatePrintRequestString strStatePrint = null;

            try
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "PrintRequest", "DeviceIDFrom : " + deviceIdFrom + " messagePortion : " + messagePortion, TraceLevel.Info));

                strStatePrint = new MSGStatePrintRequestString();

                strStatePrint.tRecBuffer = messagePortion;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "PrintRequest", "CorrelationID : " + strStatePrint.spCorrelationID.Trim(), TraceLevel.Info));

                if (!string.IsNullOrEmpty(strStatePrint.spCorrelationID.Trim()))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "PrintRequest - _eventBoard.PostEvent", "Message Type : " + strStatePrint.spMsgType, TraceLevel.Info));
                    _eventBoard.PostEvent(null, new SendPrintRemoteQueryEventArgs(strStatePrint));
                    statusMsg = "Printing Query Response for " + strStatePrint.spMsgType + " - " + strStatePrint.spCorrelationID;
                }
                else
                {
                    statusMsg = "Unable to Print Query Response for " + strStatePrint.spMsgType;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "PrintRequest - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                // The request record is disposed whether or not parsing succeeded.
                if (strStatePrint != null) strStatePrint.Dispose();
            }
        }


        /// <summary>
        /// Reads characters 0-3 as year, 4-5 as month and 6-7 as day; a shorter string, non-digits
        /// or an impossible date throw.
        /// </summary>
        private DateTime ConvertZALVERODateToDateTime(string zalveroDate)
        {
            short year = Convert.ToInt16(zalveroDate.Substring(0, 4));
            int month = Convert.ToInt16(zalveroDate.Substring(4, 2));
            int day = Convert.ToInt16(zalveroDate.Substring(6, 2));

            return new DateTime(year, month, day);
        }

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
                // A blank start number means the first match and a blank total means no limit; a
                // non-numeric value throws and the method returns null.
                int startNum = string.IsNullOrEmpty(auditQuery.sqStartNum.Trim()) ? 1 : Convert.ToInt32(auditQuery.sqStartNum);
                int total = string.IsNullOrEmpty(auditQuery.sqNumToReturnTotal.Trim()) ? int.MaxValue : Convert.ToInt32(auditQuery.sqNumToReturnTotal);
                StQryReqDALC stQryReqDALC = new StQryReqDALC(_quasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true);
                StQryReq stQryReq = new StQryReq();

                // Both dates are inclusive; an end date before the start date runs no day and
                // returns an empty list.
                for (DateTime day = DateTimeHelper.ConvertZalveroDate(auditQuery.sqStartDate); day <= DateTimeHelper.ConvertZalveroDate(auditQuery.sqEndDate); day = day.AddDays(1))
                {
                    // The search record is cleared each day so only CreatedDate is set when key 4
                    // is searched.
                    stQryReq.tClearRec();
                    stQryReq.CreatedDate = DateTimeHelper.ConvertToZalveroDate(day);
                    foreach (StQryReq request in stQryReqDALC.GetList(stQryReq, 4))
                    {
                        // found counts only this officer's requests, since ++found runs after the
                        // officer test passes. A request is kept when its position is at least
                        // startNum and fewer than total positions past it: startNum 3 and total 2
                        // keep the third and fourth matches and skip all others.
                        if (request.OfficerId.Trim() == auditQuery.sqID.Trim() && ++found >= startNum && found - startNum < total)
                        {
                            // Each record is appended as its raw buffer followed by CR LF.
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

        /// <summary>
        /// Answers an audit response request: finds STQRYRSP records for the officer's agency and
        /// the correlation id, joins their stored text chunks, and sends the result both to the
        /// officer through the user list and to the switch. When no record matches, the switch gets
        /// a status message naming the correlation id.
        /// </summary>
        public void ReturnQueryResponse(string varPortion)
        {
            StQryRspDALC stQryRspDalc = null;
            StQryRsp stQryRsp = null;
            StQryRspDALC stQryRspIOdalc = null;
            StQryRsp stQryRspIO = null;
            MsgStateAuditResponseString strMsgAuditResponse = null;
            MsgZALVEROMessageV2String strMsgHeaders = null;
            MsgZALVEROMessageV2String strMsgReply = null;

            string ID = string.Empty;
            string correlationID = string.Empty;
            string currentMessageType = string.Empty;
            string cadMessage = string.Empty;
            string cleanupMessage = string.Empty;
            bool found = false;

            // Two handles on STQRYRSP are opened: one walks the list of matches while the other
            // reads each text chunk by exact key.
            stQryRspDalc = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
            stQryRsp = new StQryRsp();
            stQryRspIOdalc = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
            stQryRspIO = new StQryRsp();

            strMsgAuditResponse = new MsgStateAuditResponseString();
            strMsgAuditResponse.tRecBuffer = varPortion;
            ID = strMsgAuditResponse.srID;
            correlationID = strMsgAuditResponse.srCorrelationID;
            stQryRsp.tClearRec();

            if (_utils.QuasaLin.Depart.StatePoliceYN == "Y")
            {
                stQryRsp.AgencyId = _utils.GetAgencyOfOfficer(ID);
            }
            else
            {
                stQryRsp.AgencyId = _utils.GetAgencyOfOfficer(ID);
            }

            stQryRsp.CorrelationId = correlationID;

            // GetList searches key 0 with agency and correlation id set; a returned record is used
            // only when the last status is OK and its correlation id matches exactly.
            foreach (StQryRsp query in stQryRspDalc.GetList(stQryRsp, 0))
            {
                if (stQryRspDalc.LastStatus == BtrStatus.OK && query.CorrelationId == correlationID)
                {
                    if (currentMessageType != query.MessageType)
                    {
                        cadMessage = string.Empty;
                    }

                    strMsgAuditResponse.tClearRec();
                    strMsgAuditResponse.srCorrelationID = query.CorrelationId;
                    strMsgAuditResponse.srID = query.OfficerId;
                    strMsgAuditResponse.srOrigDBID = query.OrigDbId;
                    strMsgAuditResponse.srMsgType = query.MessageType;

                    // Chunks are read by Seq 1 to 98 under the record's agency, correlation id and
                    // message type, skipping any that are missing. Seq padding follows the listed
                    // record: " 5" when its Seq starts with a space, "5 " otherwise, the form
                    // LogStateQryResponse writes.
                    for (int i = 1; i < 99; i++)
                    {
                        stQryRspIO.tClearRec();
                        stQryRspIO.AgencyId = query.AgencyId;
                        stQryRspIO.CorrelationId = query.CorrelationId;
                        stQryRspIO.MessageType = query.MessageType;

                        if (query.Seq.StartsWith(" "))
                        {
                            stQryRspIO.Seq = Convert.ToString(i).PadLeft(2);
                        }
                        else
                        {
                            stQryRspIO.Seq = Convert.ToString(i).PadRight(2);
                        }

                        const short keyNumber = 0;
                        if (stQryRspIOdalc.GetEqual(ref stQryRspIO, keyNumber) == BtrStatus.OK)
                        {
                            if (stQryRspIO.VarPortion.Length >= _cVarLength || i == 1)
                            {
                                cadMessage += stQryRspIO.VarPortion;
                            }
                            else
                            {
                                cadMessage += stQryRspIO.VarPortion;
                            }
                        }
                    }

                    // The joined text goes to the officer in ID through the user list and, in the
                    // same buffer, to the switch as a StateAuditResponse.
                    strMsgAuditResponse.VarPortion = cadMessage;
                    _zalveroUserList.SendMsgToUser(ID, ZalveroMessageType.StateAuditResponse, strMsgAuditResponse.tRecBuffer);

                    found = true;

                    strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                        ZalveroMessageType.StateAuditResponse,
                        ZalveroMsgPriorityLevelType.Medium,
                        ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                        ZalveroInterfaceSettingsStruct.RoutingAgency,
                        ZalveroInterfaceSettingsStruct.MsgIntWksID);

                    strMsgReply.VarPortion = strMsgAuditResponse.tRecBuffer;
                    strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                    AddItemToInfoList("Query Response", ID + " for " + stQryRsp.CorrelationId, "", "OUT");
                }
            }

            if (!found)
            {
                MSGStatusString strMsgStatus = new MSGStatusString();
                strMsgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                    ZalveroMessageType.StatusMsg,
                    ZalveroMsgPriorityLevelType.Medium,
                    ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                    ZalveroInterfaceSettingsStruct.RoutingAgency,
                    ZalveroInterfaceSettingsStruct.MsgIntWksID);

                strMsgStatus.VarPortion = "Unable to find a response corresponding to correlation id: " + correlationID;

                strMsgReply.VarPortion = strMsgStatus.tRecBuffer;

                strMsgHeaders = ZalveroMsgProcessor.ProcessReplyHeaders(strMsgReply);
                ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, strMsgHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
            }
        }

        /// <summary>
        /// Finds the ORI for a device mnemonic by walking MPSCODES table DO; the key code of the
        /// first entry whose trimmed DeviceMnemonic matches is returned as stored. An empty
        /// mnemonic returns an empty ORI without an error, no match sets errorMessage, and an
        /// exception is traced and returns what was found so far.
        /// </summary>
        private string GetOriFromMnemonic(string clientMnemonic, ref string errorMessage)
        {
            string clientORI = string.Empty;
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "Begin - GetOriFromMnemonic", "", TraceLevel.Info));

            Mpscodes mpscodes = null;
            using (MpscodesDALC mpscodesDALC = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), "ZALVERO", true, BtrFileMode.Normal, -1, " "))
            {
                try
                {
                    mpscodes = new Mpscodes();

                    if (!string.IsNullOrEmpty(clientMnemonic))
                    {
                        mpscodes.tClearRec();

                        mpscodes.Table = "DO";

                        // GetGreaterOrEqual positions on the first record at or after table DO;
                        // the loop ends at the first record of another table or when a read fails.
                        mpscodesDALC.GetGreaterOrEqual(ref mpscodes);

                        while (mpscodesDALC.LastStatus == BtrStatus.OK && mpscodes.Table == "DO")
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "while (mpscodesDALC.LastStatus == COMMONDATAENUMS.BtrStatus.OK && mpscodes.Table == 'DO')", "", TraceLevel.Info));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "mpscodes.DeviceMnemonic.Trim()", mpscodes.DeviceMnemonic.Trim(), TraceLevel.Info));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "clientMnemonic.Trim()", clientMnemonic.Trim(), TraceLevel.Info));

                            if (mpscodes.DeviceMnemonic.Trim() == clientMnemonic.Trim())
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroQueryMsgProcessor", "if (mpscodes.DeviceMnemonic.Trim() == clientMnemonic.Trim())", "", TraceLevel.Info));

                                clientORI = mpscodes.KeyCode;
                                break;
                            }

                            mpscodesDALC.GetNext(ref mpscodes);
                        }

                        if (string.IsNullOrEmpty(clientORI))
                        {
                            errorMessage = "Device mnemonic " + clientMnemonic + " not found and needs to be set in DO tablefile";
                        }
                    }
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "IsValidClientMnemonic - Exception", ex.ToString(), TraceLevel.Error));
                }
                finally
                {
                    if (mpscodes != null) mpscodes.Dispose();
                }
            }
            return clientORI;
        }

        /// <summary>
        /// Writes a state reply to STQRYRSP under its agency, correlation id and message type. Text
        /// longer than _cVarLength becomes several records of at most that length. Each record
        /// takes the first Seq from "1 " to "99" not yet used: DuplicateKey moves to the next Seq,
        /// any other failure is traced and that chunk is dropped.
        /// </summary>
        private void LogStateQryResponse(MSGStateReplyString stateReply, string clientORI, bool success, string phantomGroup, string SessionID)
        {
            StQryRspDALC stQryRspDALC = null;
            StQryRsp stQryRsp = null;

            string varPortion = string.Empty;

            string agencyID = string.Empty;
            string yyyymmdd = string.Empty;
            string time = string.Empty;
            string seconds = string.Empty;

            string correlationID = string.Empty;

            try
            {
                correlationID = stateReply.srCorrelationID;

                stQryRsp = new StQryRsp();
                stQryRspDALC = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");

                if (_utils.QuasaLin.Depart.StatePoliceYN == "Y")
                {
                    // For state police the agency key is the officer's agency followed by the
                    // barracks; otherwise the officer's agency, or the department agency when the
                    // reply has no officer.
                    stQryRsp.AgencyId = string.Concat(_utils.GetAgencyOfOfficer(stateReply.srOfficerID), _utils.GetBarracksOfOfficer(stateReply.srOfficerID));
                }
                else
                {
                    if (!string.IsNullOrEmpty(stateReply.srOfficerID.Trim()))
                    {
                        stQryRsp.AgencyId = _utils.GetAgencyOfOfficer(stateReply.srOfficerID);
                    }
                    else
                    {
                        stQryRsp.AgencyId = _utils.GetDepartmentAgency();
                    }
                }

                stQryRsp.CorrelationId = correlationID;
                stQryRsp.MessageType = stateReply.srMsgType;

                // All records of one reply share the date, time and seconds of a single clock
                // reading.
                DateTime now = DateTime.Now;
                yyyymmdd = _utils.GetYMD(now);
                time = _utils.GetTime(now);
                seconds = _utils.GetSeconds(now);

                stQryRsp.CreatedDate = yyyymmdd;
                stQryRsp.CreatedTime = time;
                stQryRsp.CreatedSec = seconds;

                stQryRsp.MessageKey = stateReply.srMsgKey;
                stQryRsp.OfficerId = stateReply.srOfficerID;
                stQryRsp.OrigDbId = stateReply.srOrigDBID;
                stQryRsp.StateORIFrom = clientORI;
                stQryRsp.ResponseSentYN = (success ? "Y" : "N");

                stQryRsp.EmbeddedObjectType = stateReply.srEmbeddedObjectType;

                if (!string.IsNullOrEmpty(phantomGroup.Trim()))
                {
                    stQryRsp.PhantomGroup = phantomGroup;
                }

                stQryRsp.SessionID = SessionID;

                // Length is tested on fully trimmed text, but chunks are cut from text trimmed
                // only at the end, so leading spaces stay in the first chunk.
                varPortion = stateReply.VarPortion.Trim();

                if (varPortion.Length > _cVarLength)
                {
                    varPortion = stateReply.VarPortion.TrimEnd();
                    stQryRsp.VarPortion = varPortion.Substring(0, _cVarLength);

                    // Every chunk starts its search again at Seq 1, so each later chunk lands on
                    // the next Seq after those already written for this key.
                    for (int j = 1; j <= 99; j++)
                    {
                        string jStr = j.ToString().PadRight(2);
                        stQryRsp.Seq = jStr;

                        if (stQryRspDALC.Insert(ref stQryRsp) == BtrStatus.OK)
                        {
                            break;
                        }
                        else if (stQryRspDALC.LastStatus != BtrStatus.DuplicateKey)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "LogStateQryResponse - Insert Status", stQryRspDALC.LastStatus.ToString(), TraceLevel.Warning));
                            break;
                        }
                    }

                    // With 30,000 characters, the first chunk of 14,000 takes Seq "1 " and 16,000
                    // remain; the loop writes 14,000 at "2 ", keeps 2,000, writes those at "3 "
                    // and stops because they fit one chunk. A remainder of only spaces trims to
                    // empty and ends the loop.
                    varPortion = varPortion.Substring(_cVarLength).PadRight(_cVarLength);
                    varPortion = varPortion.TrimEnd();

                    for (int i = 1; i <= 99; i++)
                    {
                        // Header fields are set again on every pass; only VarPortion and Seq
                        // change between chunks.
                        stQryRsp.CreatedDate = yyyymmdd;
                        stQryRsp.CreatedTime = time;
                        stQryRsp.CreatedSec = seconds;

                        stQryRsp.MessageKey = stateReply.srMsgKey;
                        stQryRsp.OfficerId = stateReply.srOfficerID;
                        stQryRsp.OrigDbId = stateReply.srOrigDBID;
                        stQryRsp.StateORIFrom = clientORI;
                        stQryRsp.ResponseSentYN = (success ? "Y" : "N");

                        stQryRsp.EmbeddedObjectType = stateReply.srEmbeddedObjectType;

                        if (!string.IsNullOrEmpty(phantomGroup.Trim()))
                        {
                            stQryRsp.PhantomGroup = phantomGroup;
                        }

                        stQryRsp.VarPortion = varPortion.Substring(0, Math.Min(_cVarLength, varPortion.Length));

                        for (int j = 1; j <= 99; j++)
                        {
                            string jStr = j.ToString().PadRight(2);
                            stQryRsp.Seq = jStr;

                            if (stQryRspDALC.Insert(ref stQryRsp) == BtrStatus.OK)
                            {

                                break;
                            }
                            else if (stQryRspDALC.LastStatus != BtrStatus.DuplicateKey)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "LogStateQryResponse - Insert Status", stQryRspDALC.LastStatus.ToString(), TraceLevel.Warning));
                                break;
                            }
                        }

                        if (varPortion.Length <= _cVarLength)
                        {
                            break;
                        }

                        varPortion = varPortion.Substring(_cVarLength).PadRight(_cVarLength);
                        varPortion = varPortion.TrimEnd();
                        if (varPortion == "")
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Text that fits one chunk is stored as the reply carried it, without
                    // trimming.
                    stQryRsp.VarPortion = stateReply.VarPortion;
                    for (int j = 1; j <= 99; j++)
                    {
                        string jStr = j.ToString().PadRight(2);
                        stQryRsp.Seq = jStr;

                        if (stQryRspDALC.Insert(ref stQryRsp) == BtrStatus.OK)
                        {
                            break;
                        }
                        else if (stQryRspDALC.LastStatus != BtrStatus.DuplicateKey)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "LogStateQryResponse - Insert Status", stQryRspDALC.LastStatus.ToString(), TraceLevel.Warning));
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "LogStateQryResponse - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Decides whether an NCIC reply matches the person asked about. Name, sex, race and DOB
        /// flags start true and only a failed comparison clears them; the result is true when NCIC
        /// hits are enabled, at least one code is defined and all four flags are still true, so
        /// with no field filter set any enabled, non-empty definition gives true.
        /// </summary>
        private bool HasNCICHit(string response, string request)
        {
            bool hasHit = false;
            bool DOB = true;
            bool name = true;
            bool sex = true;
            bool race = true;
            string filterString = string.Empty;

            try
            {

                if (_ncicHitDefinitions.EnableNcicHit == "Y")
                {

                    if ((_ncicHitDefinitions != null) && (_ncicHitDefinitions.NcicHits.Count > 0))
                    {
                        if (_ncicHitDefinitions.FullName == "Y" || _ncicHitDefinitions.Sex == "Y" || _ncicHitDefinitions.Race == "Y"
                            || _ncicHitDefinitions.FullDOB == "Y" || _ncicHitDefinitions.DobMmYyyy == "Y")
                        {

                            #region 'NAM' (Named Person File)

                            // For each defined code found in the reply, each enabled field taken
                            // from the request must appear after its tag (NAM/, SEX/, RAC/, DOB/);
                            // a field the request lacks is not checked. Later matching codes
                            // overwrite earlier flags, and the month-and-year DOB result
                            // overwrites the full DOB result when both are enabled.
                            if (request.Contains("NAM/"))
                            {
                                foreach (KeyValuePair<string, string> li in _ncicHitDefinitions.NcicHits)
                                {
                                    if (response.Contains(li.Key))
                                    {
                                        if (_ncicHitDefinitions.FullName == "Y")
                                        {
                                            filterString = _utils.LookForName(request);
                                            if (filterString.Trim() != "")
                                            {
                                                name = response.Contains("NAM/" + filterString.Trim());
                                            }
                                        }
                                        if (_ncicHitDefinitions.Sex == "Y")
                                        {
                                            filterString = _utils.LookForSex(request);
                                            if (filterString.Trim() != "")
                                            {
                                                sex = response.Contains("SEX/" + filterString.Trim());
                                            }
                                        }
                                        if (_ncicHitDefinitions.Race == "Y")
                                        {
                                            filterString = _utils.LookForRace(request);
                                            if (filterString.Trim() != "")
                                            {
                                                race = response.Contains("RAC/" + filterString.Trim());
                                            }
                                        }
                                        if (_ncicHitDefinitions.FullDOB == "Y")
                                        {
                                            filterString = _utils.LookForDOB(request, false);
                                            if (filterString.Trim() != "")
                                            {
                                                DOB = response.Contains("DOB/" + filterString.Trim());
                                            }
                                        }
                                        if (_ncicHitDefinitions.DobMmYyyy == "Y")
                                        {
                                            filterString = _utils.LookForDOB(request, true);
                                            if (filterString.Trim() != "")
                                            {
                                                DOB = response.Contains("DOB/" + filterString.Trim());
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region 'PPN' (Probation and Parole, Foriegn Fugitive, and Supervised Release File)

                            // The PPN pass runs only when name, DOB, sex and race are all false
                            // after the NAM pass, and then compares every field against the PPN/,
                            // PSX/, PPR/ and PPB/ tags whichever filters are enabled.
                            if (request.Contains("PPN/"))
                            {
                                if (!DOB && !name && !sex && !race)
                                {
                                    foreach (KeyValuePair<string, string> li in _ncicHitDefinitions.NcicHits)
                                    {
                                        if (response.Contains(li.Key))
                                        {
                                            filterString = _utils.LookForName(request);
                                            if (filterString.Trim() != "")
                                            {
                                                name = response.Contains("PPN/" + filterString.Trim());
                                            }
                                            filterString = _utils.LookForSex(request);
                                            if (filterString.Trim() != "")
                                            {
                                                sex = response.Contains("PSX/" + filterString.Trim());
                                            }

                                            filterString = _utils.LookForRace(request);
                                            if (filterString.Trim() != "")
                                            {
                                                race = response.Contains("PPR/" + filterString.Trim());
                                            }

                                            filterString = _utils.LookForDOB(request, false);
                                            if (filterString.Trim() != "")
                                            {
                                                DOB = response.Contains("PPB/" + filterString.Trim());
                                            }
                                            filterString = _utils.LookForDOB(request, true);
                                            if (filterString.Trim() != "")
                                            {
                                                DOB = response.Contains("PPB/" + filterString.Trim());
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        #region 'All of them'
                        // The final decision needs all four flags; a flag stays true when its
                        // filter is off or the request lacks that field.
                        if (DOB && name && sex && race)
                        {
                            hasHit = true;
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "HasNCICHit - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hasHit;
        }

        /// <summary>
        /// Filters a state hit already found by DetermineStateHit. It returns true when state hits
        /// are disabled, no codes are defined or no field filter is set; otherwise the department's
        /// state code picks the CT check or the general check, and the result is false unless that
        /// check passes. An exception returns the value reached so far.
        /// </summary>
        private bool HasStateHit(string response, string request)
        {
            bool hasHit = true;
            string filterString = string.Empty;

            try
            {
                if (_stateHitDefinitions.EnableStateHit == "Y")
                {
                    if ((_stateHitDefinitions != null) && (_stateHitDefinitions.StateHits.Count > 0))
                    {
                        if (_stateHitDefinitions.FullName == "Y" || _stateHitDefinitions.Sex == "Y"
                            || _stateHitDefinitions.Race == "Y" || _stateHitDefinitions.FullDOB == "Y" || _stateHitDefinitions.DobMmYyyy == "Y")
                        {
                            hasHit = false;
                            string stateID = _quasaLin.Depart.State;
                            switch (stateID)
                            {
                                case "CT":
                                    if (HasStateHitCT(response, request))
                                    {
                                        return true;
                                    }
                                    break;
                                default:
                                    if (HasStateHitOther(response, request))
                                    {
                                        return true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "HasStateHit - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hasHit;
        }

        /// <summary>
        /// General state check: only requests with a NAM/ field are filtered, so others return
        /// true. For each code found in the reply, enabled filters run in the order name, sex,
        /// race, DOB, with full DOB taking precedence over month and year. hasHit carries across
        /// codes, and only the name test can set it back to true, since the others run only while
        /// it is true.
        /// </summary>
        private bool HasStateHitOther(string response, string request)
        {
            bool hasHit = true;
            string varFilter = string.Empty;
            try
            {
                if (request.Contains("NAM/"))
                {
                    foreach (KeyValuePair<string, string> li in _stateHitDefinitions.StateHits)
                    {
                        if (response.Contains(li.Key))
                        {
                            if (_stateHitDefinitions.FullName == "Y")
                            {
                                varFilter = _utils.ReturnName(request);
                                if (varFilter.Trim() != "")
                                {
                                    hasHit = response.Contains("NAM/" + varFilter.Trim());
                                }
                            }
                            if (hasHit && _stateHitDefinitions.Sex == "Y")
                            {
                                varFilter = _utils.ReturnSex(request);
                                if (varFilter.Trim() != "")
                                {
                                    hasHit = response.Contains("SEX/" + varFilter.Trim());
                                }
                            }

                            if (hasHit && _stateHitDefinitions.Race == "Y")
                            {
                                varFilter = _utils.ReturnRace(request);
                                if (varFilter.Trim() != "")
                                {
                                    hasHit = response.Contains("RAC/" + varFilter.Trim());
                                }
                            }

                            if (hasHit)
                            {
                                if (_stateHitDefinitions.FullDOB == "Y")
                                {
                                    varFilter = _utils.ReturnDOB(request);
                                    if (varFilter.Trim() != "")
                                    {
                                        hasHit = response.Contains("DOB/" + varFilter.Trim());
                                    }
                                }
                                else if (_stateHitDefinitions.DobMmYyyy == "Y")
                                {
                                    varFilter = _utils.ReturnDOB(request, true);
                                    if (varFilter.Trim() != "")
                                    {
                                        hasHit = response.Contains("DOB/" + varFilter.Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "HasStateHitOther - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hasHit;
        }

        /// <summary>
        /// CT check on labelled reply text: codes are matched against the upper-cased reply, the
        /// name with commas turned to spaces must follow "Driver Name:", sex must appear as "Sex:"
        /// before "Eye:", and the DOB comes from the reply after "Driver DOB:". Requests without
        /// NAM/ return true.
        /// </summary>
        private bool HasStateHitCT(string response, string request)
        {
            bool hasHit = true;
            string filterString = string.Empty;
            string filterString2 = string.Empty;
            try
            {
                if (request.Contains("NAM/"))
                {
                    foreach (KeyValuePair<string, string> li in _stateHitDefinitions.StateHits)
                    {
                        if (response.ToUpper().Contains(li.Key))
                        {
                            if (_stateHitDefinitions.FullName == "Y")
                            {
                                filterString = _utils.ReturnName(request);
                                filterString = filterString.Replace(",", " ");
                                if (filterString.Trim() != "")
                                {
                                    hasHit = response.Contains("Driver Name:" + filterString.Trim());
                                }
                            }
                            if (hasHit && _stateHitDefinitions.Sex == "Y")
                            {
                                filterString = _utils.ReturnSex(request);
                                if (filterString.Trim() != "")
                                {
                                    // Only the text from the second character up to "Eye:" is
                                    // searched; a reply without "Eye:" makes Substring throw,
                                    // which ends the check with the value reached so far.
                                    filterString2 = response.Substring(1, response.IndexOf("Eye:") - 1);
                                    hasHit = filterString2.Contains("Sex:" + filterString.Trim());
                                }
                            }

                            if (hasHit && _stateHitDefinitions.Race == "Y")
                            {
                                hasHit = true;
                            }

                            if (hasHit)
                            {
                                // "Driver DOB:" is 11 characters, so the ten characters after it
                                // are taken and wrapped as "X.DOB/..." so the same ReturnDOB
                                // parsing runs on reply and request before they are compared. A
                                // mismatch clears the result only when the request has a DOB.
                                filterString2 = "X.DOB/" + response.Substring((response.IndexOf("Driver DOB:") + 11), 10);
                                if (_stateHitDefinitions.FullDOB == "Y")
                                {
                                    filterString = _utils.ReturnDOB(request);
                                    filterString2 = _utils.ReturnDOB(filterString2);
                                    if (filterString.Trim() != "")
                                        if (filterString2 != filterString)
                                            hasHit = false;
                                }
                                else if (_stateHitDefinitions.DobMmYyyy == "Y")
                                {
                                    filterString = _utils.ReturnDOB(request, true);
                                    filterString2 = _utils.ReturnDOB(filterString2, true);
                                    if (filterString.Trim() != "")
                                        if (filterString2 != filterString)
                                            hasHit = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "HasStateHitCT - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hasHit;
        }

        /// <summary>
        /// Records a hit on the officer's CURINFO record. Nothing happens without MpsInstalled, or
        /// with phantom groups for a unit whose CR entry has F set to "Y". The record is found as
        /// Officer1 (key 2) or Officer2 (key 3), relocked, and saved with the correlation id,
        /// description and critical flag; the finally block releases the lock with one retry.
        /// </summary>
        private void SendConsoleHit(string correlationID, string qryHitDesc, string officerID, string unitID, string msgType, bool criticalHit, bool currentlyLoggedOnMobile)
        {
            bool curInfoDALCLocked = false;
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendConsoleHit", "correlationID : " + correlationID + ", qryHitDesc : " + qryHitDesc + ", officerID : " + officerID + ", unitID : " + unitID + ", msgType : " + msgType + ", criticalHit : " + criticalHit + ", currentlyLoggedOnMobile : " + currentlyLoggedOnMobile, TraceLevel.Info));
            int size;

            if (!_utils.QuasaLin.MpsInstalled)
            {
                return;
            }

            if (_usePhantomGroups)
            {
                _mpscodes = new Mpscodes();
                _mpscodesDALC = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
                _mpscodes.Table = "CR";
                _mpscodes.KeyCode = unitID;
                if (_mpscodesDALC.Get(ref _mpscodes))
                {
                    if (_mpscodes.F == "Y")
                    {
                        if (_mpscodes != null) _mpscodes = null;
                        if (_mpscodesDALC != null) _mpscodesDALC = null;
                        return;
                    }
                }

                if (_mpscodes != null) _mpscodes = null;
                if (_mpscodesDALC != null) _mpscodesDALC = null;
            }

            _curInfo = new Curinfo();
            _curInfoDALC = new CurinfoDALC(_quasaLin.DataFilePath("CURINFO"), "ZALVERO", true, BtrFileMode.Normal, -1, " ");
            try
            {
                _curInfo.tClearRec();
                _curInfo.Officer1 = officerID;
                const short officer1 = 2;
                const short officer2 = 3;

                // Key 2 finds the officer as Officer1 and key 3 as Officer2; these numbers must
                // match the key order of CURINFO.
                if (_curInfoDALC.GetEqual(ref _curInfo, officer1) != BtrStatus.OK)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendConsoleHit", "_curInfoDALC record not found!", TraceLevel.Info));
                    _curInfo.tClearRec();
                    _curInfo.Officer2 = officerID;
                    // When neither key finds the officer and a unit is given, a record is created
                    // only for callers passing currentlyLoggedOnMobile; of the calls here, only
                    // the NCIC paths pass true. Its key code is the unit or the officer, by the
                    // department's dispatch type.
                    if (_curInfoDALC.GetEqual(ref _curInfo, officer2) != BtrStatus.OK && unitID.Trim() != "")
                    {
                        if (currentlyLoggedOnMobile)
                        {
                            _curInfo.tClearRec();
                            if (_utils.QuasaLin.Depart.DispType == "U")
                            {
                                _curInfo.CODETYPE = "U";
                                _curInfo.KeyCode = unitID;
                            }
                            else if (_utils.QuasaLin.Depart.DispType == "O")
                            {
                                _curInfo.CODETYPE = "O";
                                _curInfo.KeyCode = officerID;
                            }

                            // A lock attempt that fails without RecordWasLocked leads to inserting
                            // a record with these initial values, which is then locked by key 2.
                            if (!_curInfoDALC.LockSingleRecord(ref _curInfo, officer1))
                            {
                                if (!_curInfoDALC.RecordWasLocked)
                                {
                                    _curInfo.Unit = unitID;
                                    _curInfo.Officer1 = officerID;
                                    _curInfo.UnassignedStQryYN = "Y";
                                    _curInfo.CurrentUnitStatus = "P";
                                    _curInfo.MobileConnectedYN = "Y";
                                    _curInfo.AltLocationSetYN = "N";
                                    _curInfo.InOutOfVehicleYN = "N";

                                    if (_curInfoDALC.Insert(ref _curInfo) == BtrStatus.OK)
                                    {
                                        _curInfo.Officer1 = officerID;
                                        _curInfoDALC.LockSingleRecord(ref _curInfo, officer1);
                                    }
                                }
                            }
                        }
                    }
                    else if (_curInfoDALC.LastStatus == BtrStatus.OK)
                    {
                        // Found as Officer2: the read is unlocked and the record relocked by key
                        // 3, with up to two more attempts while RecordWasLocked reports another
                        // holder.
                        _curInfoDALC.UnlockSingleRecord();
                        _curInfo.tClearRec();
                        _curInfo.Officer2 = officerID;
                        if (!_curInfoDALC.LockSingleRecord(ref _curInfo, officer2))
                        {
                            if (_curInfoDALC.RecordWasLocked)
                            {
                                _curInfo.tClearRec();
                                _curInfo.Officer2 = officerID;
                                if (!_curInfoDALC.LockSingleRecord(ref _curInfo, officer2))
                                {
                                    if (_curInfoDALC.RecordWasLocked)
                                    {
                                        _curInfo.tClearRec();
                                        _curInfo.Officer2 = officerID;
                                        _curInfoDALC.LockSingleRecord(ref _curInfo, officer2);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendConsoleHit", "_curInfoDALC record found *****", TraceLevel.Info));
                    // Found as Officer1: the same unlock and relock by key 2, with up to three
                    // attempts in all while RecordWasLocked.
                    _curInfoDALC.UnlockSingleRecord();
                    _curInfo.tClearRec();
                    _curInfo.Officer1 = officerID;
                    if (!_curInfoDALC.LockSingleRecord(ref _curInfo, officer1))
                    {
                        if (_curInfoDALC.RecordWasLocked)
                        {
                            _curInfo.tClearRec();
                            _curInfo.Officer1 = officerID;
                            if (!_curInfoDALC.LockSingleRecord(ref _curInfo, officer1))
                            {
                                if (_curInfoDALC.RecordWasLocked)
                                {
                                    _curInfo.tClearRec();
                                    _curInfo.Officer1 = officerID;
                                    _curInfoDALC.LockSingleRecord(ref _curInfo, officer1);
                                }
                            }
                        }
                    }
                }
                // The record is updated only when the last CURINFO operation reported OK.
                if (_curInfoDALC.LastStatus == BtrStatus.OK)
                {
                    // Same correlation id means another hit for the same query: a critical hit
                    // cuts the description to 35 characters plus " -More", and a non-critical one
                    // keeps an earlier critical description, marking it " -More" if not yet
                    // marked. A critical 50-character description becomes 35 characters plus "
                    // -More", 41 in all.
                    if (_curInfo.StQryCorrelationId.Trim() == correlationID.Trim())
                    {
                        if (qryHitDesc.Length < 35)
                        {
                            size = qryHitDesc.Length;
                        }
                        else
                        {
                            size = 35;
                        }

                        if (criticalHit)
                        {
                            _curInfo.StQryHitCriticalYN = "Y";
                            qryHitDesc = qryHitDesc.Substring(0, size) + " -More";
                        }
                        else
                        {
                            if (_curInfo.StQryHitCriticalYN == "Y")
                            {
                                if (!_curInfo.StQryHitDesc.Contains(" -More"))
                                {
                                    string storedHitDesc = _curInfo.StQryHitDesc.Trim();
                                    qryHitDesc = storedHitDesc.Substring(0, Math.Min(35, storedHitDesc.Length)) + " -More";
                                }
                                else
                                {
                                    qryHitDesc = _curInfo.StQryHitDesc;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new correlation id starts fresh: the critical flag takes this hit's
                        // value and the description is stored as given.
                        if (criticalHit)
                        {
                            _curInfo.StQryHitCriticalYN = "Y";
                        }
                        else
                        {
                            _curInfo.StQryHitCriticalYN = "N";
                        }
                    }
                    _curInfo.StQryCorrelationId = correlationID;
                    _curInfo.StQryHitDesc = qryHitDesc;

                    // Saved and kept locked by key 2 whichever key found the record; the finally
                    // block releases it.
                    _curInfoDALC.SaveAndLockSingle(_curInfo, officer1);

                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendConsoleHit", "SAVED _curInfo.StQryCorrelationId : " + _curInfo.StQryCorrelationId + ", _curInfo.StQryHitCriticalYN : " + _curInfo.StQryHitCriticalYN, TraceLevel.Info));

                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "SendConsoleHit - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                // RecordWasLocked is captured only for the trace text of a failed unlock.
                if (_curInfoDALC.RecordWasLocked)
                {
                    curInfoDALCLocked = true;
                }

                if (!_curInfoDALC.UnlockSingleRecord())
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "SendConsoleHit - Exception", "isLocked=" + curInfoDALCLocked + "; Unable to unlock _curInfo record - trying again", TraceLevel.Error));
                    if (!_curInfoDALC.UnlockSingleRecord())
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "SendConsoleHit - Exception", "isLocked=" + curInfoDALCLocked + "; Unable to unlock _curInfo record - Failed second attempt", TraceLevel.Error));
                    }
                }

                // Clearing the fields leaves no CURINFO handle held after the call.
                if (_curInfo != null) _curInfo = null;
                if (_curInfoDALC != null) _curInfoDALC = null;
            }
        }

        /// <summary>
        /// Runs the state hit check for one reply. Replies containing _noStateHitTerm, or "NO HIT"
        /// for any type but CTWEB, return false at once. Otherwise DetermineStateHit decides from
        /// the type and extracted state text, setting _hitSeqDesc and _criticalHit by ref;
        /// HasStateHit filters by the request's person fields, and a hit goes to SendConsoleHit
        /// with the updated _criticalHit.
        /// </summary>
        private bool SendStateHitMessages(MSGStateReplyString strMSGStateReply, string queryRequest, string unitID, bool criticalHi, bool currentlyLoggedOnMobile)
        {
            bool hasHit = false;
            string stateStr = string.Empty;

            try
            {
                if (strMSGStateReply.VarPortion.Contains(_noStateHitTerm))
                {
                    return false;
                }
                if (strMSGStateReply.srMsgType.ToString().Trim() != "CTWEB")
                {
                    if (strMSGStateReply.VarPortion.Contains("NO HIT"))
                    {
                        return false;
                    }
                }

                stateStr = _utils.ReturnStateString(strMSGStateReply.VarPortion);

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendStateHitMessages", "strMSGStateReply.srMsgType : " + strMSGStateReply.srMsgType + ", _hitSeqDesc : " + _hitSeqDesc + ", _criticalHit : " + _criticalHit, TraceLevel.Info));
                if (_utils.DetermineStateHit(strMSGStateReply.srMsgType.Trim(), stateStr, ref _hitSeqDesc, ref _criticalHit))
                {
                    if (HasStateHit(strMSGStateReply.VarPortion, queryRequest))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendStateHitMessages", "GOT STATE HIT! -- strMSGStateReply.srCorrelationID : " + strMSGStateReply.srCorrelationID + ", _hitSeqDesc : " + _hitSeqDesc + ", strMSGStateReply.srOfficerID : " + strMSGStateReply.srOfficerID + ", _criticalHit : " + _criticalHit, TraceLevel.Info));
                        hasHit = true;

                        SendConsoleHit(strMSGStateReply.srCorrelationID, _hitSeqDesc, strMSGStateReply.srOfficerID, unitID, strMSGStateReply.srMsgType, _criticalHit, currentlyLoggedOnMobile);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "SendStateHitMessages - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hasHit;
        }

        /// <summary>
        /// Runs the NCIC hit check on each MKE/ section of a reply; replies containing "NO NCIC" or
        /// "NO RECORD" return false. A section whose MKE code passes DetermineMKEHit raises a
        /// console hit when HasNCICHit accepts the whole reply against the request, so one reply
        /// can raise several hits.
        /// </summary>
        private bool SendNcicHitMessages(MSGStateReplyString strMSGStateReply, string queryRequest, string unitID, bool currentlyLoggedOnMobile)
        {
            bool hasHit = false;
            string[] mkeStr = null;
            string strTemp = string.Empty;
            try
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendNcicHitMessages", "HIT - strMSGStateReply.srCorrelationID : " + strMSGStateReply.srCorrelationID + ", _hitSeqDesc : " + _hitSeqDesc + ", strMSGStateReply.srOfficerID : " + strMSGStateReply.srOfficerID + ", strMSGStateReply.srMsgType : " + strMSGStateReply.srMsgType, TraceLevel.Info));
                if (strMSGStateReply.VarPortion.Contains("NO NCIC"))
                {
                    return false;
                }
                if (strMSGStateReply.VarPortion.Contains("NO RECORD"))
                {
                    return false;
                }
                // Regex.Split drops the MKE/ markers, so they are put back on every piece after
                // the first, and on the first only when the reply starts with MKE/: "AB MKE/W1
                // MKE/W2" gives "AB ", "MKE/W1 " and "MKE/W2". A reply shorter than four
                // characters makes Substring throw and the method return false.
                mkeStr = Regex.Split(strMSGStateReply.VarPortion, "MKE/");

                for (int i = 0; i < mkeStr.Length; i++)
                {
                    if (i == 0)
                    {
                        if (strMSGStateReply.VarPortion.Substring(0, 4) == "MKE/")
                        {
                            mkeStr[i] = "MKE/" + mkeStr[i];
                        }
                    }
                    else
                    {
                        mkeStr[i] = "MKE/" + mkeStr[i];
                    }

                    // Each section gets a leading space before ReturnMKEString extracts its code;
                    // sections without a code are skipped.
                    strTemp = _utils.ReturnMKEString(" " + mkeStr[i]);
                    if (strTemp.Trim().Length > 0)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendNcicHitMessages", "GOT - mkeStr : " + strTemp, TraceLevel.Info));
                        if (_utils.DetermineMKEHit(strTemp, ref _hitSeqDesc))
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("<>ZalveroQueryMsgProcessor", "SendNcicHitMessages", "IS HIT - _hitSeqDesc : " + _hitSeqDesc, TraceLevel.Info));

                            if (HasNCICHit(strMSGStateReply.VarPortion, queryRequest))
                            {
                                hasHit = true;
                                // NCIC hits are always sent as critical, with
                                // currentlyLoggedOnMobile as the caller passed it.
                                SendConsoleHit(strMSGStateReply.srCorrelationID, _hitSeqDesc, strMSGStateReply.srOfficerID, unitID, strMSGStateReply.srMsgType, true, currentlyLoggedOnMobile);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("ImQueryMsgProcessor", "SendNcicHitMessages - Exception", ex.ToString(), TraceLevel.Error));
            }
            return hasHit;
        }
    }
}
