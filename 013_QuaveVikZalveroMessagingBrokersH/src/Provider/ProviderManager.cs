/*
 * Routes cross-agency messages between peer connections, each keyed by its remote address in one
 * concurrent dictionary. Raw text from a peer enters through ProcessQueryFromSwitch. A heartbeat
 * there only refreshes its connection. Other text is optionally decompressed, parsed and
 * validated, then sent by numeric message type to the explode, pass or process handlers or to the
 * handshake handlers. The handshake handlers set connection options and hub IDs and send replies.
 * Messages for peers also arrive as events posted on the EventBoard. Failed sends and TCP errors
 * go through RemoveConnection, which prunes the dictionary, and connection rows on screen are kept
 * in step through posted UI events.
 */
using System;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency;
using QuaveVik.Zalvero.Messaging.Common;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.DataAccess;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Provider
{
    internal partial class ProviderManager : IEventBoardSubscriber
    {
        /// <summary>
        /// Carries every trace, UI update and outgoing notice, and also delivers the events this
        /// instance subscribed to in the constructor.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by OnTraceOn. It gates the extra traces written after successful sends; error
        /// traces are posted whatever its value.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Created in SetupHelpers. It supplies message descriptions, version and length checks,
        /// and the running message counters used below.
        /// </summary>
        private MsgUtils _msgUtils;
        /// <summary>
        /// Read from settings in InitializeClass before the helpers are built, because
        /// XAHubProcessor takes it at construction. PassQuery and ExplodeQuery also pass it to
        /// AddXAHeader.
        /// </summary>
        private string _hubAgency = string.Empty;
        /// <summary>
        /// Holds the role flags (WorkStationIsHub2Hub, WorkStationIsHub), the message delimiters
        /// and the licence flags that decide which branches below run.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private Common.Utils.COMMON.Utils _utils;
        /// <summary>
        /// One entry per peer, keyed by remote address. Loops below call RemoveConnection while
        /// enumerating this dictionary; ConcurrentDictionary's enumerator tolerates that without
        /// throwing, though it may or may not still see the removed entry.
        /// </summary>
        private ConcurrentDictionary<string, ProviderConnection> _providerConnections;
        private CompressionHelper _compressionHelper;
        private XAHubProcessor _xaHubProcessor;

        /// <summary>
        /// Subscribes to the board first, then stores settings and runs InitializeClass, which
        /// loads the hub agency and creates the dictionary and helpers.
        /// </summary>
        public ProviderManager(Common.Utils.COMMON.Utils utils, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            _utils = utils;
            // InitializeClass reports its failures as trace events; its bool result is not acted
            // on here.
            InitializeClass();
        }

        /// <summary>
        /// Dispatches on the runtime type of the posted arguments. Event types that match none of
        /// the three checks are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is SendXAMessageToProviderEventArgs)
            {
                OnSendXAMessageToProvider(sender, (SendXAMessageToProviderEventArgs)e);
            }
            else if (e is TcpClientErrorEventArgs)
            {
                OnTCPClientError(sender, (TcpClientErrorEventArgs)e);
            }
        }

        #region Event Handlers

        /// <summary>
        /// The TCP client ID is used directly as the dictionary key, so it has to match the
        /// remote-address string the connection was stored under.
        /// </summary>
        private void OnTCPClientError(object sender, TcpClientErrorEventArgs e)
        {
            RemoveConnection(e.TcpClientID);
        }

        /// <summary>
        /// Forwards a message raised elsewhere in the broker to peers, either by broadcast
        /// (hub-to-hub types) or to the first connected peer whose agency list names the message's
        /// routing agency. The sender's own address is always skipped so a message is not echoed
        /// back.
        /// </summary>
        private void OnSendXAMessageToProvider(object sender, SendXAMessageToProviderEventArgs e)
        {
            string remoteAddress = e.RemoteAddress;
            MsgZALVEROMessageString zalveroMsg = e.XAMessage;
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.OnSendXAMessageToProvider", "Starting Function-RemoteAddress: " + remoteAddress, zalveroMsg.tRecBuffer, TraceLevel.Info));
            // The parse sits outside the try block below, so a type string that is neither a
            // defined name nor a number throws back into the EventBoard caller.
            int msgType = (int)(ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), zalveroMsg.mhMsgType);
            // This is the same type set that ProcessQueryFromSwitch sends to ExplodeQuery. For
            // example, 8150 or 8005 takes the broadcast branch, and 8201 takes the routed branch
            // in the else.
            if ((msgType >= 8100 && msgType <= 8200) || msgType == 8001 || msgType == 8005)
            {
                //Hub 2 Hub Messages
                if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
                {
                    // Broadcast: every other peer gets the same message object, with its
                    // routing-to field overwritten on each pass. Unlike the routed branch, the
                    // connection status is not checked here.
                    foreach (KeyValuePair<string, ProviderConnection>kvp in _providerConnections)
                    {
                        if (kvp.Key != remoteAddress)
                        {
                            // Only the first entry of the peer's list is used. For example "A1,
                            // B2" routes to "A1". An empty list splits to a single blank entry, so
                            // that peer is skipped.
                            string[] hubAgencies = kvp.Value.GetAgencyList().Split(',');
                            if (!string.IsNullOrEmpty(hubAgencies[0].Trim()))
                            {
                                zalveroMsg.mhZALVERORoutingAgencyTo = hubAgencies[0].Trim();
                                if (!kvp.Value.SendMessage(zalveroMsg))
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.OnSendXAMessageToProvider", "Error Sending Message", "Send To" + kvp.Key + " ToHubID:" + kvp.Value.HubID, TraceLevel.Info));
                                    // A failed send drops the peer and the loop carries on to the
                                    // rest.
                                    RemoveConnection(kvp.Key);
                                }
                                else
                                {
                                    if (_traceOn)
                                    {
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.OnSendXAMessageToProvider", "Send To" + kvp.Key + "# Headers: " + zalveroMsg.mhAdditionalHeaders.ToString() + "ToHubID:" + zalveroMsg.mhZALVERORoutingAgencyTo, zalveroMsg.tRecBuffer, TraceLevel.Info));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {//Provider to Hub Messages
                // Routed delivery: at most one peer receives the message.
                try
                {
                    if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
                    {
                        foreach (KeyValuePair<string, ProviderConnection>kvp in _providerConnections)
                        {
                            if (kvp.Key != remoteAddress)
                            {
                                // Only peers whose status is exactly "Connected" are considered;
                                // the handshake branches in ProcessQueryFromSwitch set that value.
                                if (kvp.Value.ConnectionStatus == "Connected")
                                {
                                    string kvpAgencyList = kvp.Value.GetAgencyList();
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.OnSendXAMessageToProvider", "Send To" + kvp.Key + "AgencyList: " + kvpAgencyList + " MatchTo:" + zalveroMsg.mhZALVERORoutingAgencyTo.Trim(), zalveroMsg.tRecBuffer, TraceLevel.Info));
                                    // This matches whole entries of the comma-separated list. For
                                    // example, a routing agency of "AB" does not match "XAB,CD".
                                    if (AgencyListHasEntry(kvpAgencyList, zalveroMsg.mhZALVERORoutingAgencyTo.Trim()))
                                    {
                                        if (!kvp.Value.SendMessage(zalveroMsg))
                                        {
                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.OnSendXAMessageToProvider", "Error Sending Message", "Error Sending To " + kvp.Key + " ToHubID:" + kvp.Value.HubID, TraceLevel.Info));
                                            RemoveConnection(kvp.Key);
                                            // The break runs on both failure and success, so the
                                            // first matching peer is the only one tried even if
                                            // its send fails.
                                            break;
                                        }
                                        else
                                        {
                                            if (_traceOn)
                                            {
                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.OnSendXAMessageToProvider", "Sent To" + kvp.Key + "# Headers: " + zalveroMsg.mhAdditionalHeaders.ToString() + "ToHubID:" + zalveroMsg.mhZALVERORoutingAgencyTo, zalveroMsg.tRecBuffer, TraceLevel.Info));
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
                    {
                        // The plain hub role only records an error and sends nothing.
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "OnSendXAMessageToProvider", "Not Implemented for Hub yet", TraceLevel.Error));
                    }
                    
                    // In this branch the message is disposed after routing. An exception skips
                    // this step and the catch only traces it.
                    zalveroMsg.Dispose();
                    zalveroMsg = null;
                }
                catch (Exception exception)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "OnSendXAMessageToProvider - Exception", exception.ToString(), TraceLevel.Error));
                }
            }
        }

        /// <summary>
        /// Shared routing step for PassQuery and ProcessQuery, with the same rules as the routed
        /// branch above. It skips the sender, requires "Connected" and an agency-list match, and
        /// makes a single attempt because of the break.
        /// </summary>
        private void SendMsgToConnection (MsgZALVEROMessageString msgToSend, string remoteAddressFrom)
        {
            foreach (KeyValuePair<string, ProviderConnection> kvp in _providerConnections)
            {
                if (kvp.Key != remoteAddressFrom)
                {
                    if (kvp.Value.ConnectionStatus == "Connected")
                    {
                        string kvpAgencyList = kvp.Value.GetAgencyList();
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.SendMsgToConnection", "Send To" + kvp.Key + "AgencyList: " + kvpAgencyList + " MatchTo:" + msgToSend.mhZALVERORoutingAgencyTo.Trim(), msgToSend.tRecBuffer, TraceLevel.Info));
                        if (AgencyListHasEntry(kvpAgencyList, msgToSend.mhZALVERORoutingAgencyTo.Trim()))
                        {
                            if (!kvp.Value.SendMessage(msgToSend))
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.SendMsgToConnection", "Error Sending Message", "Error Sending To " + kvp.Key + "ToHubID:" + kvp.Value.HubID, TraceLevel.Info));
                                RemoveConnection(kvp.Key);        
                            }
                            else
                            {
                                if (_traceOn)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.SendMsgToConnection", "Sent To" + kvp.Key + "# Headers: " + msgToSend.mhAdditionalHeaders.ToString() + "ToHubID:" + msgToSend.mhZALVERORoutingAgencyTo, msgToSend.tRecBuffer, TraceLevel.Info));
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches whole comma-separated entries after trimming each one, and compares
        /// case-sensitively. For example "A1, B2" contains "B2" but not "B" or "b2". Callers pass
        /// an agency that is already trimmed.
        /// </summary>
        private static bool AgencyListHasEntry(string agencyList, string agency)
        {
            // A blank agency never matches. Without this check, a list with an empty entry such as
            // "A1,,B2" would match an empty routing agency.
            if (string.IsNullOrEmpty(agency))
            {
                return false;
            }
            foreach (string entry in agencyList.Split(','))
            {
                if (entry.Trim() == agency)
                {
                    return true;
                }
            }
            return false;
        }

        //Set GLOBAL TraceOn flag as posted
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Every component that handles the posted flag can switch its tracing from this one
            // event.
            _traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// Picks the settings root from the workstation role (hub-to-hub first, then hub), reads
        /// this server's agency, then builds the collections and helpers in that order. With
        /// neither role set, the root stays empty.
        /// </summary>
        private bool InitializeClass()
        {
            DBHelper dbHelper = new DBHelper(_utils.QuasaLin);
            string settingsRoot = string.Empty;
            if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
            {
                settingsRoot = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHub2HubID;
            }
            else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
            {
                settingsRoot = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID;
            }
            // The agency must be loaded before SetupHelpers runs, since the XAHubProcessor
            // constructor receives it.
            _hubAgency = dbHelper.GetSetting(settingsRoot, "MSG", "#AGENCY", "", _zalveroInterfaceSettingsStruct.MsgIntWKSServerID, true);
            if (!SetupCollections())
            {
                return false;
            }
            if (!SetupHelpers())
            {
                return false;
            }
            return true;
        }

        private bool SetupCollections()
        {
            bool returnValue = true;
            try
            {
                // The dictionary is created only here and in ShutDownAllConnections. Before this
                // line runs, any access to it would throw.
                _providerConnections = new ConcurrentDictionary<string, ProviderConnection>();
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "SetupCollections - Exception", exception.ToString(), TraceLevel.Error));
                returnValue = false;
            }
            return returnValue;
        }

        private bool SetupHelpers ()
        {
            bool returnValue = true;
            try
            {
                // The three helpers share this one try block, so a failure in any of them is
                // reported under the same trace label and returns false.
                _compressionHelper = new CompressionHelper(_eventBoard);
                _xaHubProcessor = new XAHubProcessor(_hubAgency, _utils, _eventBoard, _zalveroInterfaceSettingsStruct);
                _msgUtils = new MsgUtils(_utils, _eventBoard);

            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "CompressionHelper - Exception", exception.ToString(), TraceLevel.Error));
                returnValue = false;
            }
            return returnValue;
        }
        


        #region XAHub Specific methods

        /// <summary>
        /// Entry point for one frame of text from a peer. The method always returns true, and null
        /// or empty input does nothing. Per-message objects are created in the body and released at
        /// the end, except on the early returns for heartbeats and empty payloads.
        /// </summary>
        public bool ProcessQueryFromSwitch(string receivedMessage, string remoteAddress)
        {
            MsgZALVEROMessageString zalveroMsg = null;
            MsgZALVEROMessageString msgBodyMessageString = null;
            MsgZALVEROMessageString replyMsg = null;
            MSGStatusString statusMessage = null;
            bool msgVersionIsValid = false;
            string dataMessage;

            if (!string.IsNullOrEmpty(receivedMessage))
            {
                // The literal "HB" is a heartbeat. It only refreshes the sender's heartbeat time,
                // is not counted as a processed message, and returns at once.
                if (receivedMessage == "HB")
                {
                    if (_providerConnections.ContainsKey(remoteAddress))
                    {
                        _providerConnections[remoteAddress].UpdateHeartBeatTime();
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "HB Received from " + remoteAddress, TraceLevel.Verbose));
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "SocketHandle for HB not found", TraceLevel.Warning));
                    }
                    return true;
                }
                else
                {
                    if (_providerConnections.ContainsKey(remoteAddress))
                    {
                        // Data refreshes the heartbeat clock only for connections that negotiated
                        // a positive interval. An explicit "HB" above refreshes it in every case.
                        if (_providerConnections[remoteAddress].HBInterval > 0)
                        {
                            _providerConnections[remoteAddress].UpdateHeartBeatTime();
                        }
                        // Decoding follows the per-connection compression and encryption options
                        // set during InitializeServerConnection. A sender not yet in the
                        // dictionary has its text used unchanged and is not counted.
                        if (_providerConnections[remoteAddress].UseCompression || _providerConnections[remoteAddress].UseEncryption)
                        {
                            dataMessage = _compressionHelper.Decompress(receivedMessage, _providerConnections[remoteAddress].UseCompression, _providerConnections[remoteAddress].UseEncryption, _providerConnections[remoteAddress].EncryptionType, true, false, _providerConnections[remoteAddress].OsEncryption);
                        }
                        else
                        {
                            dataMessage = receivedMessage;
                        }
                        _providerConnections[remoteAddress].UpdateNumMsgReceived();
                    }
                    else
                    {
                        dataMessage = receivedMessage;
                    }

                    // An empty decoded payload is logged and dropped before any processor is
                    // created, so nothing below runs for it.
                    if (string.IsNullOrEmpty(dataMessage.Trim()))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Decompressed message is empty from " + remoteAddress, TraceLevel.Error));
                        return true;
                    }

                    // A new processor is made for each message and disposed near the end of this
                    // branch. The helpers called below receive it to build their replies.
                    ZalveroMsgProcessor zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
                    zalveroMsg = zalveroMsgProcessor.ProcessMsgHeaders(dataMessage);
                    // Keeps the full raw text, headers included. The validation below reads its
                    // header fields after only tRecBuffer has been set, and the forwarding
                    // handlers take this object rather than the parsed zalveroMsg.
                    msgBodyMessageString = new MsgZALVEROMessageString();
                    msgBodyMessageString.tRecBuffer = dataMessage;
                    
                    UpdateMessageStatus("Processing... " + _msgUtils.GetMessageDescription(zalveroMsg.mhMsgType));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Processing... " + _msgUtils.GetMessageDescription(zalveroMsg.mhMsgType) + " from " + remoteAddress, TraceLevel.Verbose));
                    
                    string rcvStateORIFrom = zalveroMsg.mhStateORIFrom.Trim();

                    msgVersionIsValid = _msgUtils.ValidateMessageVersion(msgBodyMessageString.mhMSGVersion.Trim(), msgBodyMessageString.mhMsgType.Trim());
                    bool msgLengthIsValid = _msgUtils.ValidateMessageLength(msgBodyMessageString.mhMsgBodyLength.Trim(), msgBodyMessageString.VarPortion);

                    // The message is logged to the UI as incoming before validation, so rejected
                    // messages also appear in the list.
                    AddItemToInfoList(msgBodyMessageString.mhMsgType, msgBodyMessageString.tRecBuffer, msgBodyMessageString.mhMsgID, "IN");

                    // A bad length or version produces a CadStateError reply instead of routing.
                    // When both are wrong, the length error text is the one used.
                    if (!msgLengthIsValid || !msgVersionIsValid)
                    {
                        replyMsg = zalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), ZalveroMessageType.CadStateError, ZalveroMsgPriorityLevelType.StatusPriority, _zalveroInterfaceSettingsStruct.MsgIntStateORI, _zalveroInterfaceSettingsStruct.RoutingAgency, _zalveroInterfaceSettingsStruct.MsgIntWksID);
                        statusMessage = new MSGStatusString();
                        if (!msgLengthIsValid)
                        {
                            string statusMsg = "ERROR: Invalid Message Length. Unable to Process State Message: " + zalveroMsg.mhMsgType + "-" + _msgUtils.GetMessageDescription(zalveroMsg.mhMsgType);
                            statusMessage.VarPortion = statusMsg;
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", statusMsg, TraceLevel.Error));
                        }
                        else
                        {
                            string statusMsg = "ERROR: Invalid Message Version encountered in State Module. Unable to Process NJ State Message: " + zalveroMsg.mhMsgType + "-" + _msgUtils.GetMessageDescription(zalveroMsg.mhMsgType);
                            statusMessage.VarPortion = statusMsg;
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", statusMsg, TraceLevel.Error));
                        }
                        replyMsg.VarPortion = statusMessage.tRecBuffer;
                        if (statusMessage != null) { statusMessage = null; }
                        if (zalveroMsg != null) { zalveroMsg = null; }
                        //need to convert replyMsg to string for processing.
                        zalveroMsg = zalveroMsgProcessor.ProcessReplyHeaders(replyMsg);
                        zalveroMsgProcessor.SendMessageToServer(_zalveroInterfaceSettingsStruct.MsgStartDelim, zalveroMsg.tRecBuffer, _zalveroInterfaceSettingsStruct.MsgEndDelim);
                        if (replyMsg != null) { replyMsg = null; }
                        if (zalveroMsg != null) { zalveroMsg = null; }
                        // Execution then falls through to the shared tail, which calls
                        // UpdateMessageProcessed a second time for a rejected message.
                        UpdateMessageProcessed();
                    }
                    else
                    {
                        // The ranges are checked in order and share endpoints. Type 8200 falls in
                        // the first range and goes to ExplodeQuery, and 8300 falls in the second
                        // and goes to PassQuery. A numeric type outside every range and every
                        // named case reaches the final "Unknown Message" branch.
                        ZalveroMessageType messageType = (ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), zalveroMsg.mhMsgType);
                        int msgType = (int)messageType;
                        if ((msgType >= 8100 && msgType <= 8200) || msgType == 8001 || msgType == 8005)
                        {
                            if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
                            {
                                // Explode-type queries are only acted on in the hub-to-hub role;
                                // other roles log and drop them.
                                ExplodeQuery(msgBodyMessageString, remoteAddress);
                            }
                            else
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Workstation is not set as a hub 2 hub", TraceLevel.Verbose));
                            }
                        }
                        else if ((msgType >= 8200 && msgType <= 8300) || msgType == 8003 || msgType == 8009 || msgType == 8007)
                        {
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ProcessQueryFromSwitch", "Passing XA Query", zalveroMsg.tRecBuffer, TraceLevel.Info));
                            }
                            PassQuery(msgBodyMessageString, remoteAddress);

                        }
                        else if ((msgType >= 8300 && msgType <= 8400) || msgType == 8002 || msgType == 8004 || msgType == 8006 || msgType == 8010 || msgType == 8008)
                        {
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ProcessQueryFromSwitch", "Process XA Query", zalveroMsg.tRecBuffer, TraceLevel.Info));
                            }
                            ProcessQuery(msgBodyMessageString, remoteAddress);
                        }
                        else if (messageType == ZalveroMessageType.CadXASWInitialization)
                        {
                            // Init from a peer hub: the connection is marked connected, takes the
                            // peer's hub ID and gets a hub reply, and then this side sends its own
                            // hub-to-hub init.
                            if (_providerConnections.ContainsKey(remoteAddress))
                            {
                                _providerConnections[remoteAddress].ConnectionStatus = "Connected";
                            }
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Processing OSHubInit from " + remoteAddress, TraceLevel.Info));
                            }
                            ProcessXAHubInitMessage(zalveroMsg, zalveroMsgProcessor, remoteAddress);
                            // Must come after ProcessXAHubInitMessage, because the init looks up
                            // the peer's HubID that was just stored in order to pick the sync
                            // dates.
                            CreateXAHub2HubInitMessage(zalveroMsgProcessor, remoteAddress);
                        }
                        else if (messageType == ZalveroMessageType.CadXASWInitializationReply)
                        {
                            if (_providerConnections.ContainsKey(remoteAddress))
                            {
                                _providerConnections[remoteAddress].ConnectionStatus = "Connected";
                            }
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Processing OSHubReply from " + remoteAddress, TraceLevel.Info));
                            }
                            ProcessXAHubReplyMessage(zalveroMsg, zalveroMsgProcessor, remoteAddress);
                        }
                        else if (messageType == ZalveroMessageType.CadXASWHub2HubInitializationReply)
                        {
                            if (_providerConnections.ContainsKey(remoteAddress))
                            {
                                _providerConnections[remoteAddress].ConnectionStatus = "Connected";
                            }
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Processing OSHub2HubReply from " + remoteAddress, TraceLevel.Info));
                            }
                            ProcessXAHub2HubReplyMessage(zalveroMsg, zalveroMsgProcessor, remoteAddress);
                        }
                        else if (messageType == ZalveroMessageType.CadInitializationHandshake)
                        {
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Processing InitSwitchConnection from " + remoteAddress, TraceLevel.Info));
                            }
                            // The connection handshake can create the dictionary entry for an
                            // unknown sender. Before it runs, earlier messages from that address
                            // were decoded without the connection's options.
                            InitializeServerConnection(zalveroMsg, zalveroMsgProcessor, remoteAddress);
                        }
                        else if (messageType == ZalveroMessageType.SmartHubAliveSpecifyPort)
                        {
                            // do nothing
                        }
                        else
                        {
                            // Reached both for named enum values that have no branch and for
                            // numeric types outside every range above.
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQueryFromSwitch", "Unknown Message from " + remoteAddress, TraceLevel.Error));
                        }

                    }

                    UpdateMessageProcessed();
                    // For a sender still not in the dictionary, this update fails inside
                    // UpdateXAConnectionItem and is only traced.
                    UpdateXAConnectionItem(remoteAddress);

                    if (zalveroMsgProcessor != null)
                    {
                        zalveroMsgProcessor.Dispose();
                        zalveroMsgProcessor = null;
                    }

                }

                // The shared cleanup runs for both valid and rejected messages. Objects already
                // set to null above are skipped.
                if (zalveroMsg != null)
                {
                    zalveroMsg.Dispose();
                    zalveroMsg = null;
                }
                if (msgBodyMessageString != null)
                {
                    msgBodyMessageString.Dispose();
                    msgBodyMessageString = null;
                }
                if (replyMsg != null)
                {
                    replyMsg.Dispose();
                    replyMsg = null;
                }

                if (statusMessage != null)
                {
                    statusMessage.Dispose();
                    statusMessage = null;
                }

            }
            return true;
        }


        /// <summary>
        /// Adds an XA header that keeps the sender's original IP and device, sets this hub's agency
        /// as the origin and keeps the existing routing-to agency. It then hands the result to the
        /// single-peer routing step.
        /// </summary>
        private bool PassQuery (MsgZALVEROMessageString zalveroMsg, string remoteAddress)
        {
            try
            {
                MsgZALVEROMessageString msgToPass = _xaHubProcessor.AddXAHeader(zalveroMsg, zalveroMsg.mhIPAddressFrom, zalveroMsg.mhDeviceIDFrom, _hubAgency, zalveroMsg.mhZALVERORoutingAgencyTo);
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "PassQuery", "HubAgency-" + _hubAgency + "RoutingAgencyTo-" + zalveroMsg.mhZALVERORoutingAgencyTo, TraceLevel.Verbose));
                }
                
                SendMsgToConnection(msgToPass, remoteAddress);

                msgToPass.Dispose();
                msgToPass = null;

                return true;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "PassQuery - failed", exception.ToString(), TraceLevel.Error));
                return false;
            }
        }

        /// <summary>
        /// Runs StripXAHeader twice in a row and routes the second result. Its routing-to agency
        /// chooses the target peer through SendMsgToConnection.
        /// </summary>
        private bool ProcessQuery (MsgZALVEROMessageString zalveroMsg, string remoteAddress)
        {
            try
            {
                
                MsgZALVEROMessageString msgToProcess = _xaHubProcessor.StripXAHeader(zalveroMsg);
                MsgZALVEROMessageString msgToSend = _xaHubProcessor.StripXAHeader(msgToProcess);

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessQuery", "HubAgency-" + _hubAgency + "RoutingAgencyTo-" + msgToSend.mhZALVERORoutingAgencyTo, TraceLevel.Verbose));
                }

                SendMsgToConnection(msgToSend, remoteAddress);

                if (msgToProcess != null)
                {
                    msgToProcess.Dispose();
                    msgToProcess = null;
                }
                if (msgToSend != null)
                {
                    msgToSend.Dispose();
                    msgToSend = null;
                }
                return true;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProvicerManager", "ProcessQuery - failed", exception.ToString(), TraceLevel.Error));
                return false;
            }
        }

        /// <summary>
        /// Fans a query out to other hubs. When the query's region resolves to hub/region pairs,
        /// each listed hub gets its own copy with the region rewritten. Otherwise every peer that
        /// has a hub ID gets a copy. Only the hub-to-hub role sends anything.
        /// </summary>
        private bool ExplodeQuery (MsgZALVEROMessageString zalveroMsg, string remoteAddress)
        {
            try
            {
                MsgZALVEROMessageString strippedMsg = null;
                MsgXAMNSQueryString msgXAMNSQueryBody = null;
                MsgZALVEROMessageString msgToSend = null;
                Dictionary<string, string> hubAgencies = null;

                ZalveroMsgProcessor zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
                // The raw text is parsed again here so its body can be read as an MNS query record
                // carrying the region field.
                strippedMsg = zalveroMsgProcessor.ProcessMsgHeaders(zalveroMsg.tRecBuffer);
                msgXAMNSQueryBody = new MsgXAMNSQueryString();
                msgXAMNSQueryBody.tRecBuffer = strippedMsg.VarPortion;
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ExplodeQuery", "QueryRegion" + msgXAMNSQueryBody.qsmnRegion.Trim() + "HubAgency-" + _hubAgency, TraceLevel.Verbose));
                }

                if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
                {
                    if (msgXAMNSQueryBody.qsmnRegion.Trim() != string.Empty)
                    {
                        Dictionary<string, string> regionAgencies = new Dictionary<string, string>();
                        hubAgencies = _xaHubProcessor.GetHubAgenciesForRegion(msgXAMNSQueryBody.qsmnRegion.Trim(), regionAgencies);
                    }
                    // No region, or a region with no known hubs, falls back to sending to every
                    // known peer.
                    if (hubAgencies == null || hubAgencies.Count == 0)
                    {
                        //Send to all regions known
                        msgToSend = _xaHubProcessor.AddXAHeader(zalveroMsg, zalveroMsg.mhIPAddressFrom, zalveroMsg.mhDeviceIDFrom, _hubAgency, string.Empty);
                        foreach (KeyValuePair<string, ProviderConnection> kvp in _providerConnections)
                        {
                            if (kvp.Key != remoteAddress)
                            {
                                string[] hubAgenncies = kvp.Value.GetAgencyList().Split(',');
                                // Peers whose HubID is still empty (no hub init or reply processed
                                // yet) are skipped, and the connection status is not checked in
                                // this loop.
                                if (!string.IsNullOrEmpty(kvp.Value.HubID))
                                {
                                    msgToSend.mhZALVERORoutingAgencyTo = kvp.Value.HubID;
                                    if (!kvp.Value.SendMessage(msgToSend))
                                    {
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ExplodeQuery", " Error Sending To All Regions", "Error sending to IP " + kvp.Key + " ToHubID:" + kvp.Value.HubID, TraceLevel.Info));
                                        RemoveConnection(kvp.Key);
                                    }
                                    else
                                    {
                                        if (_traceOn)
                                        {
                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ExplodeQuery", "Send To" + kvp.Key + "# Headers: " + msgToSend.mhAdditionalHeaders.ToString() + "ToHubID:" + msgToSend.mhZALVERORoutingAgencyTo, msgToSend.tRecBuffer, TraceLevel.Info));
                                        }
                                    }
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair < string, string> kvp in hubAgencies)
                        {
                            // Only keys of the form "hub,region" are used, and keys without a
                            // comma are ignored. For example "H1,R2" gives hub "H1" and region
                            // "R2"; the dictionary values are not read.
                            if (kvp.Key.Contains(","))
                            {
                                string[] valuePair = kvp.Key.Split(',');
                                string hubOrDefID = valuePair[0];
                                string region = valuePair[1];

                                // The region in the query body is replaced with the pair's region,
                                // the body is put back into the parsed message, and its existing
                                // headers are rebuilt before the XA header is added.
                                msgXAMNSQueryBody.qsmnRegion = region;

                                strippedMsg.VarPortion = msgXAMNSQueryBody.tRecBuffer;
                                MsgZALVEROMessageString msgToSendWithHeader = zalveroMsgProcessor.AddExistingHeaders(strippedMsg);
                                msgToSend = _xaHubProcessor.AddXAHeader(msgToSendWithHeader, msgToSendWithHeader.mhIPAddressFrom, msgToSendWithHeader.mhDeviceIDFrom, _hubAgency, string.Empty);
                                msgToSend.mhZALVERORoutingAgencyTo = hubOrDefID;
                                foreach (KeyValuePair<string, ProviderConnection> conn in _providerConnections)
                                {
                                    if (conn.Key != remoteAddress)
                                    {
                                        if (conn.Value.ConnectionStatus == "Connected")
                                        {
                                            // Only the peer whose HubID equals the pair's hub gets
                                            // this copy. The break below stops after that first
                                            // match, whether the send succeeded or not.
                                            if (conn.Value.HubID == hubOrDefID) //send only to right hub
                                            {
                                                if (!conn.Value.SendMessage(msgToSend))
                                                {
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ExplodeQuery", "Error sending message", "Unable to send to" + conn.Key + " ToHubID:" + conn.Value.HubID, TraceLevel.Info));
                                                    RemoveConnection(conn.Key);
                                                }
                                                else
                                                {
                                                    if (_traceOn)
                                                    {
                                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ExplodeQuery", "Sent To" + conn.Key + "# Headers: " + msgToSend.mhAdditionalHeaders.ToString() + "ToHubID:" + msgToSend.mhZALVERORoutingAgencyTo, msgToSend.tRecBuffer, TraceLevel.Info));
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        else if (conn.Value.ConnectionStatus == "Closed" || conn.Value.ConnectionStatus=="Disconnected")
                                        {
                                            RemoveConnection(conn.Key);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.ExplodeQuery", "Not configured as a Hub 2 Hub, so Cross Agency queries are not supported", zalveroMsg.tRecBuffer, TraceLevel.Error));
                }

                // The parsed copy and query body are released whatever role branch ran. msgToSend
                // is released only if a send path created it.
                msgXAMNSQueryBody.Dispose();
                msgXAMNSQueryBody = null;
                strippedMsg.Dispose();
                strippedMsg = null;

                if (msgToSend != null)
                {
                    msgToSend.Dispose();
                    msgToSend = null;
                }

                if (zalveroMsgProcessor != null)
                {
                    zalveroMsgProcessor.Dispose();
                    zalveroMsgProcessor = null;
                }

                return true;

            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAHubProcessor", "ExplodeQuery - failed", exception.ToString(), TraceLevel.Error));
                return false;
            }
        }


        #endregion

        #region UI Methods

        /// <summary>
        /// Posts a four-column row: timestamp, message description, raw text, and the message ID
        /// tagged with its direction. A direction other than "IN" or "OUT" leaves the last column
        /// null.
        /// </summary>
        public void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] rowData = { DateTime.Now.ToString(), _msgUtils.GetMessageDescription(messageType), message, null };
            switch (direction)
            {
                case "IN":
                    rowData[3] = messageID + " >IN";
                    break;
                case "OUT":
                    rowData[3] = messageID + " OUT";
                    break;
            }
            ListViewItem listItem = new ListViewItem(rowData);
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(listItem));
        }

        /// <summary>
        /// An address not in the dictionary is ignored, so no UI row is created for it.
        /// </summary>
        public void UpdateConnectionStatus(string status, string remoteAddress)
        {
            if (_providerConnections.ContainsKey(remoteAddress))
            {
                _providerConnections[remoteAddress].ConnectionStatus = status;
                UpdateXAConnectionItem(remoteAddress);
            }
        }

        /// <summary>
        /// The helper increments and returns the running total, which is posted for display. The
        /// status line is then reset to "Idle...".
        /// </summary>
        public void UpdateMessageProcessed()
        {
            int messagesProcessed = _msgUtils.UpdateMessageProcessed();
            _eventBoard.PostEvent(this, new UpdateXAMessagesProcessedEventArgs(messagesProcessed));
            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            _eventBoard.PostEvent(this, new UpdateXAMessageStatusEventArgs(status));
        }

        /// <summary>
        /// Closes each connection and removes its UI row, then clears the dictionary. Here
        /// connections are closed but not disposed; RemoveConnection is the path that disposes
        /// them.
        /// </summary>
        public void ShutDownAllConnections()
        {
            try
            {
                foreach (KeyValuePair<string, ProviderConnection>kvp in _providerConnections)
                {
                    kvp.Value.CloseConnection();
                    RemoveXAConnectionItem(kvp.Key);
                }
                _providerConnections.Clear();
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ShutDownAllConnections", exception.ToString(), TraceLevel.Error));
            }
            finally
            {
                // Runs even after an exception, so the manager is always left with an empty,
                // usable dictionary.
                _providerConnections = null;
                _providerConnections = new ConcurrentDictionary<string, ProviderConnection>();
            }
        }

        #endregion
        #region XAHub Specific methods

        /// <summary>
        /// A peer's connection handshake (InitSwitchConnection): its compression, encryption and
        /// heartbeat settings go onto its connection, and the init comes back as the reply.
        /// </summary>
        private void InitializeServerConnection(MsgZALVEROMessageString zalveroMsg, ZalveroMsgProcessor zalveroMsgProcessor, string remoteAddress)
        {
            MSGInitSwitchConnectionString msgInitBody = new MSGInitSwitchConnectionString();
            msgInitBody.tRecBuffer = zalveroMsg.VarPortion;
            ProviderConnection connection;
            int receivePort;
            // A partner's handshake opens its link: the reply socket connects back to the port it receives on.
            if (!_providerConnections.ContainsKey(remoteAddress) && int.TryParse(msgInitBody.iscReceivePort.Trim(), out receivePort))
            {
                connection = new ProviderConnection(_eventBoard);
                if (connection.ConnectDataSocket(remoteAddress, receivePort, _zalveroInterfaceSettingsStruct.MsgStartDelim, _zalveroInterfaceSettingsStruct.MsgEndDelim))
                {
                    // If another thread stored this address first, TryAdd fails and the lookup
                    // below finds the connection already stored. If the socket could not connect,
                    // there is no entry and the reply step later fails inside its own try block.
                    _providerConnections.TryAdd(remoteAddress, connection);
                }
            }
            if (_providerConnections.TryGetValue(remoteAddress, out connection))
            {
                int number;
                // Only an exact "Y" enables an option. Any other value, including "y" or blank,
                // turns it off.
                connection.UseCompression = msgInitBody.iscUseCompressionYN == "Y";
                connection.UseEncryption = msgInitBody.iscUseEncryptionYN == "Y";
                connection.EchoHB = msgInitBody.iscEchoHeartBeatYN == "Y";
                // A number field that does not parse leaves the connection's current value
                // unchanged.
                if (int.TryParse(msgInitBody.iscHBInterval.Trim(), out number)) connection.HBInterval = number;
                if (int.TryParse(msgInitBody.iscMissedHB.Trim(), out number)) connection.HBMissedNum = number;
                if (int.TryParse(msgInitBody.iscEncryptionType.Trim(), out number))
                {
                    connection.EncryptionType = number;
                    // The encryption type is always stored. Encryption is initialised only when it
                    // is enabled and the type parsed.
                    if (connection.UseEncryption) connection.InitEncryption((EncryptionHelper.EncryptionType)number);
                }
            }
            // Sent even when no connection exists; the reply step then fails on the dictionary
            // lookup and traces it.
            CreateInitialResponseMessage(zalveroMsgProcessor, msgInitBody, remoteAddress);
            UpdateXAConnectionItem(remoteAddress);
        }

        /// <summary>
        /// A peer hub's init (OSHubInit): the connection takes the peer's hub ID (its routing agency)
        /// and is answered with a hub reply.
        /// </summary>
        private void ProcessXAHubInitMessage(MsgZALVEROMessageString zalveroMsg, ZalveroMsgProcessor zalveroMsgProcessor, string remoteAddress)
        {
            ProcessXAHubReplyMessage(zalveroMsg, zalveroMsgProcessor, remoteAddress);
            MSGOSHubReplyString hubReply = new MSGOSHubReplyString();
            // The reply body carries only the update-finished flag, set to "Y".
            hubReply.oshUpdateFinishedYN = "Y";
            SendXAHubReplyMessage(zalveroMsgProcessor, hubReply.tRecBuffer, ZalveroMessageType.CadXASWInitializationReply, remoteAddress);
        }

        /// <summary>
        /// A peer hub's reply (OSHubReply): the connection takes the peer's hub ID.
        /// </summary>
        private void ProcessXAHubReplyMessage(MsgZALVEROMessageString zalveroMsg, ZalveroMsgProcessor zalveroMsgProcessor, string remoteAddress)
        {
            ProviderConnection connection;
            if (_providerConnections.TryGetValue(remoteAddress, out connection))
            {
                // The hub ID is the peer's routing-from agency, trimmed. ExplodeQuery and
                // CreateXAHub2HubInitMessage later match against it.
                connection.HubID = zalveroMsg.mhZALVERORoutingAgencyFrom.Trim();
            }
            UpdateXAConnectionItem(remoteAddress);
        }

        /// <summary>
        /// A peer hub's hub-to-hub reply (OSHub2HubReply) to this hub's init: as a hub reply.
        /// </summary>
        private void ProcessXAHub2HubReplyMessage(MsgZALVEROMessageString zalveroMsg, ZalveroMsgProcessor zalveroMsgProcessor, string remoteAddress)
        {
            ProcessXAHubReplyMessage(zalveroMsg, zalveroMsgProcessor, remoteAddress);
        }

        /// <summary>
        /// Copies the init body unchanged into the reply record, wraps it as a
        /// CadXASWInitSwitchReply at reply priority, and sends it back. For example, a
        /// 120-character body sets the body-length header to "120".
        /// </summary>
        private void CreateInitialResponseMessage(ZalveroMsgProcessor zalveroMsgProcessor, MSGInitSwitchConnectionString msgInitBody, string remoteIPAddressPort)
        {
            try
            {
                MSGInitSwitchReplyString replyInitMessageString = new MSGInitSwitchReplyString();
                replyInitMessageString.tRecBuffer = msgInitBody.tRecBuffer;
                MsgZALVEROMessageString msgZALVEROReplyMessage = new MsgZALVEROMessageString();
                msgZALVEROReplyMessage.VarPortion = replyInitMessageString.tRecBuffer;
                msgZALVEROReplyMessage.mhMsgBodyLength = msgZALVEROReplyMessage.VarPortion.Length.ToString();
                string priority = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.ReplyPriority);
                string msg_type = string.Format("{0}", (int)ZalveroMessageType.CadXASWInitSwitchReply);
                msgZALVEROReplyMessage.mhPriority = priority;
                msgZALVEROReplyMessage.mhMsgType = msg_type;

                //Need to process the Headers
                MsgZALVEROMessageString msgReply = zalveroMsgProcessor.ProcessReplyHeaders(msgZALVEROReplyMessage);
                // The dictionary indexer throws for an unknown address. The catch below then
                // traces it, and nothing is sent or disposed.
                if (!_providerConnections[remoteIPAddressPort].SendMessage(msgReply))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "CreateInitialResponseMessage", "Unable to Send to " + remoteIPAddressPort, TraceLevel.Error));
                    RemoveConnection(remoteIPAddressPort);
                }
                if (msgReply != null) { msgReply.Dispose(); msgReply = null; }
                if (replyInitMessageString != null) { replyInitMessageString.Dispose(); replyInitMessageString = null; }
                if (msgZALVEROReplyMessage != null) { msgZALVEROReplyMessage.Dispose(); msgZALVEROReplyMessage = null; }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "CreateInitialResponseMessage", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Builds this hub's hub-to-hub init for a peer. For each of three tables it reports the
        /// modified date and time of the first record found that came from the peer's hub, or "ALL"
        /// when there is none. Without either licence it sends nothing.
        /// </summary>
        private void CreateXAHub2HubInitMessage(ZalveroMsgProcessor zalveroMsgProcessor, string remoteAddress)
        {
            MsgZALVEROMessageString initReply = new MsgZALVEROMessageString();
            MSGOSHub2HubInitString hubInitMsg = new MSGOSHub2HubInitString();
            bool foundTime;
            // Stays empty for an unknown address, so the scans below then match records whose
            // origin field trims to empty.
            string providerHubID = string.Empty;
            // Used as the status filter in the keyed reads of the XAREGDEF and XAIDDEF scans.
            short status = (short)StatusType.Active;
            if (_providerConnections.ContainsKey(remoteAddress))
            {
                providerHubID = _providerConnections[remoteAddress].HubID;
            }
            if (!_zalveroInterfaceSettingsStruct.LicensedForCrossAgency && !_zalveroInterfaceSettingsStruct.LicensedForHub2Hub)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessXAHub2HubReplyMessage", "Unable to process Hub2Hub Init Msg - No Cross Agency License Found", TraceLevel.Error));
                return;
            }

            // The super-hub ID only changes which trace is written; the message built below does
            // not use it.
            if (!string.IsNullOrEmpty(_zalveroInterfaceSettingsStruct.HubIDForSuperHub))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessXAHub2HubReplyMessage", "Syncing records for hub2hubID " + _zalveroInterfaceSettingsStruct.HubIDForSuperHub, TraceLevel.Verbose));
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "ProcessXAHub2HubReplyMessage", "No Hub2HubID found ", TraceLevel.Verbose));
            }

            //Get Newest XAREGDEF
            using (XARegDefDALC xaRegDefDALC = new XARegDefDALC(_utils.QuasaLin.FullDB("XAREGDEF", true, false, string.Empty), " "))
            {
                XARegDef xaRegDef = new XARegDef();
                if (xaRegDefDALC != null)
                {
                    foundTime = false;
                    // The search key is seeded with the current date and time, so GetLessOrEqual
                    // starts at or below now. GetLess then steps downward until a read stops
                    // returning Success.
                    xaRegDef.ModifiedDate = DateTimeHelper.ConvertToZalveroDate(System.DateTime.Now);
                    xaRegDef.ModifiedTime = DateTimeHelper.ConvertToZalveroTime(System.DateTime.Now);
                    xaRegDefDALC.GetLessOrEqual(ref xaRegDef, status);
                    while (xaRegDefDALC.LastStatus == BtrStatus.Success)
                    {
                        if (xaRegDef.OrigDefID.Trim() == providerHubID)
                        {
                            hubInitMsg.oshXAREFIDModDate = xaRegDef.ModifiedDate;
                            hubInitMsg.oshXAREFIDModTime = xaRegDef.ModifiedTime;
                            foundTime = true;
                            break;
                        }
                        xaRegDefDALC.GetLess(ref xaRegDef, status);
                    }
                    if (!foundTime)
                    {
                        // "ALL" in the date field stands in for a date when the peer has no
                        // matching record. Its time field keeps its default.
                        hubInitMsg.oshXAREFIDModDate = "ALL";
                    }
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "CreateXAHub2HubInitMessage", "Sending XAREGDEF records to " + remoteAddress, TraceLevel.Verbose));
                }

                xaRegDefDALC.CloseFile();
                if (xaRegDef != null){xaRegDef.Dispose();xaRegDef = null;}
                xaRegDefDALC.Dispose();
            }
            
            //Get Newest XAREGION
            using (XARegionDALC xaRegionDALC = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, string.Empty), " "))
            {
                XARegion xaRegion = new XARegion();
                if (xaRegionDALC != null)
                {
                    foundTime = false;
                    // XAREGION is walked in file order from the last record backwards, without a
                    // key or status filter, unlike the other two tables.
                    xaRegionDALC.StepLast(ref xaRegion);
                    while (xaRegionDALC.LastStatus == BtrStatus.Success)
                    {
                        if (xaRegion.OrigDefID.Trim() == providerHubID)
                        {
                            hubInitMsg.oshXAREGIONModDate = xaRegion.ModifiedDate;
                            hubInitMsg.oshXAREGIONModTime = xaRegion.ModifiedTime;
                            foundTime = true;
                            break;
                        }
                        xaRegionDALC.StepPrevious(ref xaRegion);
                    }
                    if (!foundTime)
                    {
                        hubInitMsg.oshXAREGIONModDate = "ALL";
                    }
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "CreateXAHub2HubInitMessage", "Sending XAREGION records to " + remoteAddress, TraceLevel.Verbose));
                }

                xaRegionDALC.CloseFile();
                if (xaRegion != null) { xaRegion.Dispose(); xaRegion = null; }
                xaRegionDALC.Dispose();
            }

            //Get Newest XAIDDEF
            using (XAIDDefDALC xaIDDEFDALC = new XAIDDefDALC(_utils.QuasaLin.FullDB("XAIDDEF", true, false, string.Empty), " "))
            {
                XAIDDef xaIDDef = new XAIDDef();
                if (xaIDDEFDALC != null)
                {
                    foundTime = false;
                    xaIDDef.ModifiedDate = DateTimeHelper.ConvertToZalveroDate(System.DateTime.Now);
                    xaIDDef.ModifiedTime = DateTimeHelper.ConvertToZalveroTime(System.DateTime.Now);
                    xaIDDEFDALC.GetLessOrEqual(ref xaIDDef, status);
                    while (xaIDDEFDALC.LastStatus == BtrStatus.Success)
                    {
                        // XAIDDEF matches on OrigSwitchID instead of OrigDefID.
                        if (xaIDDef.OrigSwitchID.Trim() == providerHubID)
                        {
                            hubInitMsg.oshXAIDModDate = xaIDDef.ModifiedDate;
                            hubInitMsg.oshXAIDModTime = xaIDDef.ModifiedTime;
                            foundTime = true;
                            break;
                        }
                        xaIDDEFDALC.GetLess(ref xaIDDef, status);
                    }
                    if (!foundTime)
                    {
                        hubInitMsg.oshXAIDModDate = "ALL";
                    }
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "CreateXAHub2HubInitMessage", "Sending oshXAIDModTime records to " + remoteAddress, TraceLevel.Verbose));
                }
                
                xaIDDEFDALC.CloseFile();
                if (xaIDDef != null) { xaIDDef.Dispose(); xaIDDef = null; }
                xaIDDEFDALC.Dispose();
            }
            
            // The three date/time pairs travel as one CadXASWHub2HubInitialization body.
            SendXAHub2HubInitMessage(zalveroMsgProcessor, hubInitMsg.tRecBuffer, ZalveroMessageType.CadXASWHub2HubInitialization, remoteAddress);
            if (initReply != null) { initReply.Dispose(); initReply = null; }
            if (hubInitMsg != null) { hubInitMsg.Dispose(); hubInitMsg = null; }
        }

        /// <summary>
        /// Wraps a body in a message at reply priority with the given type and body length, lets
        /// the processor fill the remaining headers, and sends it to the peer. For an unknown
        /// address nothing is sent, but both messages are still disposed.
        /// </summary>
        private void SendXAHubReplyMessage(ZalveroMsgProcessor zalveroMsgProcessor, string msgToSend, ZalveroMessageType msgType, string remoteAddress)
        {
            try
            {
                MsgZALVEROMessageString msgZALVEROMessage = new MsgZALVEROMessageString();
                msgZALVEROMessage.VarPortion = msgToSend;
                msgZALVEROMessage.mhMsgBodyLength = msgZALVEROMessage.VarPortion.Length.ToString();
                string priority = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.ReplyPriority);
                string msg_type = string.Format("{0}", (int)msgType);
                msgZALVEROMessage.mhMsgType = msg_type;
                msgZALVEROMessage.mhPriority = priority;
                MsgZALVEROMessageString msgReply = zalveroMsgProcessor.ProcessReplyHeaders(msgZALVEROMessage);
                if (_providerConnections.ContainsKey(remoteAddress))
                {
                    if (!_providerConnections[remoteAddress].SendMessage(msgReply))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "SendXAHubReplyMessage", "Error Sending to IP " + remoteAddress + " ToHubID " + _providerConnections[remoteAddress].HubID, TraceLevel.Error));
                        // A failed send drops the peer, which also deletes its UI row.
                        RemoveConnection(remoteAddress);

                    }
                }
                
                msgZALVEROMessage.Dispose();
                msgZALVEROMessage = null;
                msgReply.Dispose();
                msgReply = null;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "SendXAHubReplyMessage", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same steps as SendXAHubReplyMessage; only the trace text differs.
        /// </summary>
        private void SendXAHub2HubInitMessage(ZalveroMsgProcessor zalveroMsgProcessor, string msgToSend, ZalveroMessageType msgType, string remoteAddress)
        {
            try
            {
                MsgZALVEROMessageString msgZALVEROMessage = new MsgZALVEROMessageString();
                msgZALVEROMessage.VarPortion = msgToSend;
                msgZALVEROMessage.mhMsgBodyLength = msgZALVEROMessage.VarPortion.Length.ToString();
                string priority = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.ReplyPriority);
                string msg_type = string.Format("{0}", (int)msgType);
                msgZALVEROMessage.mhMsgType = msg_type;
                msgZALVEROMessage.mhPriority = priority;
                MsgZALVEROMessageString msgReply = zalveroMsgProcessor.ProcessReplyHeaders(msgZALVEROMessage);
                if (_providerConnections.ContainsKey(remoteAddress))
                {
                    if (!_providerConnections[remoteAddress].SendMessage(msgReply))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "SendXAHub2HubInitMessage", "Error trying to send to " + remoteAddress, TraceLevel.Error));
                        RemoveConnection(remoteAddress);
                    }
                }
                msgZALVEROMessage.Dispose();
                msgZALVEROMessage = null;
                msgReply.Dispose();
                msgReply = null;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "SendXAHub2HubInitMessage", exception.ToString(), TraceLevel.Error));
            }

        }

        /// <summary>
        /// Removes a peer from the dictionary, deletes its UI row and disposes the connection.
        /// Several paths can remove the same address, for example a failed send followed by a TCP
        /// error. The later call then fails TryRemove and only traces it.
        /// </summary>
        private void RemoveConnection(string remoteAddress)
        {
            try
            {
                ProviderConnection removeConn = null;
                if (!_providerConnections.TryRemove(remoteAddress, out removeConn))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager.RemoveConnection", "TryRemove", "Failed to remove connection for " + remoteAddress, TraceLevel.Error));
                }
                else
                {
                    RemoveXAConnectionItem(remoteAddress);
                    if (removeConn != null)
                    {
                        removeConn.Dispose();
                        removeConn = null;
                    }
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "RemoveConnection", exception.ToString(), TraceLevel.Error));
            }
        }

        #endregion

        /// <summary>
        /// Posts a nine-column row with the address in the first and last columns. An unknown
        /// address, or one removed between the indexer reads, throws KeyNotFoundException, which
        /// the catch turns into a trace.
        /// </summary>
        private void UpdateXAConnectionItem(string remoteAddress)
        {
            try
            {
                string[] rowData = {  remoteAddress,
                                _providerConnections[remoteAddress].ConnectionStatus, 
                                _providerConnections[remoteAddress].ConnectionType,
                                _providerConnections[remoteAddress].GetAgencyList(),
                                _providerConnections[remoteAddress].UseCompression.ToString(), 
                                _providerConnections[remoteAddress].UseEncryption.ToString(), 
                                _providerConnections[remoteAddress].NumMsgSent.ToString(), 
                                _providerConnections[remoteAddress].NumMsgReceived.ToString(), 
                                remoteAddress
                             };
                _eventBoard.PostEvent(this, new UpdateXAMessageListEventArgs(rowData));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderManager", "UpdateXAConnectionItem", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// The UI row is identified by the same remote-address string that keys the dictionary.
        /// </summary>
        private void RemoveXAConnectionItem (string remoteAddress)
        {
            _eventBoard.PostEvent(this, new DeleteXAMessageListEventArgs(remoteAddress));
        }
    }
}
