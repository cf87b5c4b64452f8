/*
 * Message helper for the broker: strips the four-character block at each end of a received
 * message, checks its version and declared length, maps a message type name to display text, hands
 * out rolling message numbers and processed counts, and checks a device ORI against lookup data.
 * It registers with the event board in its constructor, reacts only to trace-on events, and turns
 * each caught exception into an Error-level trace event plus a default return value instead of
 * rethrowing. The QuasaLin context is read from Utils once, during construction, and
 * IsValidClientMnemonic relies on it for its lookup. The two counters are instance fields, so each
 * MsgUtils instance keeps its own sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers
{
    /// <summary>
    /// Receives board events through EventBoard_EventPosted once the constructor has added it as a
    /// subscriber.
    /// </summary>
    public class MsgUtils : IEventBoardSubscriber
    {
        #region Private Declarations

        private EventBoard _eventBoard;
        /// <summary>
        /// Mirrors the most recent TraceOnEventArgs value; it is false until such an event arrives.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;
        /// <summary>
        /// Supplies the department agency code, the department settings and the context given to
        /// LookupDataManager in IsValidClientMnemonic.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// The only version ValidateMessageVersion accepts, compared by exact string equality, so
        /// "2.10" or " 2.1" do not match.
        /// </summary>
        private const string MSGVERSION = "2.1";
        /// <summary>
        /// Starts at 0, so the first GetNextMessageNumber call returns 1.
        /// </summary>
        private Int32 messageID;
        /// <summary>
        /// Starts at 0, so the first UpdateMessageProcessed call returns 1.
        /// </summary>
        private Int32 _messagesProcessed;

        #endregion Private Declarations
        
        
        #region Constructors

        /// <summary>
        /// Subscribes before initializing. That is fine because the subscription handler only
        /// touches _traceOn. If environment setup fails, the error is posted as a trace and
        /// construction still completes. _quasaLin then stays null, and IsValidClientMnemonic
        /// fails through its catch and returns false.
        /// </summary>
        public MsgUtils(Utils utils, EventBoard eventBoard)
        {
            //Setup for Updates to GUI
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            //Create a utils instance
            _utils = utils;
            // _utils must be assigned before this call, because SetupEnvironment reads
            // _utils.QuasaLin.
            InitializeClass();
        }

        #endregion Constructors


        #region Initialization Methods

        /// <summary>
        /// Acts only on TraceOnEventArgs; every other event type, including the TraceWriteEventArgs
        /// this class posts itself, passes through with no effect.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is Common.TraceLog.EventArgs.TraceOnEventArgs)
                OnTraceOn(sender, (Common.TraceLog.EventArgs.TraceOnEventArgs) e);
        }
                
        protected void OnTraceOn(object sender, Common.TraceLog.EventArgs.TraceOnEventArgs e)
        {
            //So we don't need to evaluate the singleton + Tracing is on for this specific framework
            _traceOn = e.TraceOn;
        }
               
        /// <summary>
        /// Its result is just the result of SetupEnvironment, its only step.
        /// </summary>
        private bool InitializeClass()
        {
            //Setup the connection to the database
            if (!SetupEnvironment())
            {
                return false;
            }

            //Finished, return
            return true;
        }

        private bool SetupEnvironment()
        {
            bool isSuccessful = true;

            try
            {
                // If _utils is null this throws NullReferenceException, which the catch turns into
                // a trace and a false result with _quasaLin still null.
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception ex)
            {
                // Every catch in this class posts the same kind of trace: class name, method name
                // with "- Exception", the full exception text, and Error level.
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "SetupEnvironment - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                isSuccessful = false;
            }

            //Finished, return
            return isSuccessful;
        }

        #endregion Initialization Methods
        
        #region Public Methods

        /// <summary>
        /// Drops the first four and the last four characters. A 12-character input returns its
        /// middle four; an 8-character input returns an empty string. A null input, or one shorter
        /// than 8, makes Remove throw (for 4 to 7 characters the second Remove gets a negative
        /// start); the exception is traced and the empty string is returned.
        /// </summary>
        public string RemoveDelimeters(string receivedMessage)
        {
            string parsedMessage = string.Empty;

            try
            {
                //remove 4 byte message length
                receivedMessage = receivedMessage.Remove(0, 4);
                //remove 4 byte message trailor
                parsedMessage = receivedMessage.Remove(receivedMessage.Length - 4, 4);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "RemoveDelimeters - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return parsedMessage;
        }

        /// <summary>
        /// Returns true only when messageType has text and messageVersion equals MSGVERSION
        /// exactly. Every other version, "1.1" included, returns false, because that branch sets
        /// nothing. A null or empty messageType gives false whatever the version, and a null
        /// messageVersion simply fails both comparisons.
        /// </summary>
        public bool ValidateMessageVersion(string messageVersion, string messageType)
        {
            bool isSuccessful = false;

            try
            {
                if (!string.IsNullOrEmpty(messageType))
                {
                    if (messageVersion == MSGVERSION)
                    {
                        isSuccessful = true;
                    }
                    else if (messageVersion == "1.1")
                    {
                        //HACK: For older messages
                    }
                }
                else
                {
                    isSuccessful = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "ValidateMessageVersion - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// x is the declared length as a decimal string and y is the text it must match: x "12"
        /// with a 12-character y gives true, and "0012" also parses to 12. A blank x returns false
        /// without a trace. A null x or y, or an x that is not a valid Int32, throws inside the
        /// try, is traced, and returns false.
        /// </summary>
        public bool ValidateMessageLength(string x, string y)
        {
            bool isSuccessful = false;

            try
            {
                //Make sure we have a value to check
                if (string.IsNullOrEmpty(x.Trim())) { return isSuccessful; }

                //Is valid if msg length matches the ZALVERO header of total characters
                if (Convert.ToInt32(x) == y.Length)
                {
                    isSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "ValidateMessageLength - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                isSuccessful = false;
            }
            return isSuccessful;
        }

        /// <summary>
        /// messageType must not be null: the Trim call sits outside the try, so a null reaches the
        /// caller as NullReferenceException. Input that is empty or only whitespace returns "Empty
        /// Enum" without parsing.
        /// </summary>
        public string GetMessageDescription(string messageType)
        {
            string description = string.Empty;

            //make sure we have a value
            if (string.IsNullOrEmpty(messageType.Trim()))
            {
                description = "Empty Enum";
                return description;
            }
            
            try
            {
                // Enum.Parse is case-sensitive and accepts either a member name or a numeric
                // string. A numeric string parses even when no member has that value, and then
                // falls to the default case. A name that is not a member throws here and ends in
                // the catch.
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), messageType))
                {
                    case ZalveroMessageType.InitSwitchConnection:
                        description = "Init Other Switch";
                        break;
                    case ZalveroMessageType.InitModuleConnection:
                        description = "Init Module Connection";
                        break;
                    case ZalveroMessageType.SwitchShutDown:
                        description = "Switch ShutDown";
                        break;
                    case ZalveroMessageType.SwitchShutdownWarning:
                        description = "Switch ShutDown Warning";
                        break;
                    case ZalveroMessageType.ModuleUserList:
                        description = "Module User List";
                        break;
                    case ZalveroMessageType.LogONReply:
                        description = "LogON Reply";
                        break;
                    case ZalveroMessageType.ErrorMsg:
                        description = "Error Message";
                        break;
                    case ZalveroMessageType.StatusMsg:
                        description = "Status Message";
                        break;
                    case ZalveroMessageType.TableSyncCMNInit:
                        description = "Table Sync CMN Init";
                        break;
                    case ZalveroMessageType.TableSyncCMNReply:
                        description = "Table Sync CMN Reply";
                        break;
                    case ZalveroMessageType.UserListRequest:
                        description = "User List Request";
                        break;
                    case ZalveroMessageType.UserListReply:
                        description = "User List Reply";
                        break;
                    case ZalveroMessageType.PCStatus:
                        description = "PC Status";
                        break;
                    case ZalveroMessageType.TimeSyncRequest:
                        description = "Time Sync Request";
                        break;
                    case ZalveroMessageType.OSHubInit:
                        description = "Other Server Hub Init";
                        break;
                    case ZalveroMessageType.OSHubReply:
                        description = "Other Server Hub Reply";
                        break;
                    case ZalveroMessageType.InitSwitchReply:
                        description = "Switch Init Reply";
                        break;
                    case ZalveroMessageType.SyncLogOnData:
                        description = "Sync Logon Data";
                        break;
                    case ZalveroMessageType.SyncLogOnReply:
                        description = "Sync Logon Reply";
                        break;
                    case ZalveroMessageType.SyncMsgWksData:
                        description = "Sync MsgWks Data";
                        break;
                    case ZalveroMessageType.SyncMsgWksReply:
                        description = "Sync MsgWksReply";
                        break;
                    case ZalveroMessageType.UseNetMail:
                        description = "Use DotNet Mail";
                        break;
                    case ZalveroMessageType.OSHub2HubInit:
                        description = "OS Hub2Hub Init";
                        break;
                    case ZalveroMessageType.OSHub2HubReply:
                        description = "OS Hub2Hub Reply";
                        break;
                    case ZalveroMessageType.StateRequest:
                        description = "All State Query Requests";
                        break;
                    case ZalveroMessageType.StateReply:
                        description = "All State Query Replies";
                        break;
                    case ZalveroMessageType.StateQueryAll:
                        description = "All State Query Messages";
                        break;
                    case ZalveroMessageType.StatePrintRequest:
                        description = "Print State Query";
                        break;
                    case ZalveroMessageType.StateAuditQuery:
                        description = "State Audit Query";
                        break;
                    case ZalveroMessageType.StateAuditResponse:
                        description = "State Audit Response";
                        break;
                    case ZalveroMessageType.MPSAll:
                        description = "All MPS";
                        break;
                    case ZalveroMessageType.RMSAll:
                        description = "All RMS";
                        break;
                    case ZalveroMessageType.RecCheckRequest:
                        description = "Record Check Request";
                        break;
                    case ZalveroMessageType.RecCheckRequestV2:
                        description = "Record Check Request V2";
                        break;
                    case ZalveroMessageType.RecCheckMatchList:
                        description = "Record Check Match List";
                        break;
                    case ZalveroMessageType.RecCheckMatchListV2:
                        description = "Record Check Match List V2";
                        break;
                    case ZalveroMessageType.RecCheckReply:
                        description = "Record Check Reply";
                        break;
                    case ZalveroMessageType.RecCheckReplyV2:
                        description = "Record Check Reply V2";
                        break;
                    // XAQueryAll has no case body of its own and falls through, so it shares the
                    // description of XAMNSimpleQryOld.
                    case ZalveroMessageType.XAQueryAll:
                    case ZalveroMessageType.XAMNSimpleQryOld:
                        description = "Simple Cross Agency MN Query Old";
                        break;
                    case ZalveroMessageType.XAMNSimpleRspOld:
                        description = "Simple Cross Agency MN Response Old";
                        break;
                    case ZalveroMessageType.XAMNDetailQryOld:
                        description = "Detail MN Query Old";
                        break;
                    case ZalveroMessageType.XAMNDetailRspOld:
                        description = "Detail MN Response Old";
                        break;
                    case ZalveroMessageType.XAMNExtendQryOld:
                        description = "Extended Cross Agency MN Query Old";
                        break;
                    case ZalveroMessageType.XAMNExtendRspOld:
                        description = "Extended Cross Agency MN Response Old";
                        break;
                    case ZalveroMessageType.XAReportRequestOld:
                        description = "Cross Agency Case Report Request Old";
                        break;
                    case ZalveroMessageType.XAReportReplyOld:
                        description = "Cross Agency Case Report Reply Old";
                        break;
                    case ZalveroMessageType.XAImageRequestOld:
                        description = "Cross Agency Image Request Old";
                        break;
                    case ZalveroMessageType.XAImageReplyOld:
                        description = "Cross Agency Image Reply Old";
                        break;
                    case ZalveroMessageType.XAQueryExplode:
                        description = "All messages that need to be exploded to other agencies";
                        break;
                    case ZalveroMessageType.XAMNSimpleQry:
                        description = "Simple Cross Agency MN Query";
                        break;
                    case ZalveroMessageType.XAExtPerQry:
                        description = "Cross Agency Extended Person Request";
                        break;
                    case ZalveroMessageType.XAVehicleQry:
                        description = "Cross Agency Vehicle Request";
                        break;
                    case ZalveroMessageType.XASiteQuery:
                        description = "Cross Agency Site Query";
                        break;
                    case ZalveroMessageType.XAQueryPass:
                        description = "Placeholder for all messages that need to be passed to a specific agency";
                        break;
                    case ZalveroMessageType.XAMNDetailQry:
                        description = "Detail MN Query - Detailed info about one hit";
                        break;
                    case ZalveroMessageType.XAReportRequest:
                        description = "Cross Agency Case Report Request";
                        break;
                    case ZalveroMessageType.XAImageRequest:
                        description = "Cross Agency Image Request";
                        break;
                    case ZalveroMessageType.XASiteDetailQuery:
                        description = "Cross Agency Site Query - Detailed Report";
                        break;
                    case ZalveroMessageType.XASingleAgencySiteQuery:
                        description = "Cross Agency Site Query - Sent to a specific Agency";
                        break;
                    case ZalveroMessageType.XAQueryResponse:
                        description = "Placeholder for all messages that need to be processed as a response to a query";
                        break;
                    case ZalveroMessageType.XAMNSimpleRsp:
                        description = "Simple Cross Agency MN Response - Simple list of hits";
                        break;
                    case ZalveroMessageType.XAMNDetailRsp:
                        description = "Detail MN Response - Detailed info about one hit";
                        break;
                    case ZalveroMessageType.XAReportReply:
                        description = "Cross Agency Case Report Reply";
                        break;
                    case ZalveroMessageType.XAImageReply:
                        description = "Cross Agency Image Reply";
                        break;
                    case ZalveroMessageType.XAExtPerRsp:
                        description = "Cross Agency Extended Person Response";
                        break;
                    case ZalveroMessageType.XAVehicleReply:
                        description = "Cross Agency Vehicle Reply";
                        break;
                    case ZalveroMessageType.XASiteReply:
                        description = "Cross Agency Site List";
                        break;
                    case ZalveroMessageType.XASiteDetailReply:
                        description = "Cross Agency Site List - Detailed Report";
                        break;
                    case ZalveroMessageType.XAQueryPlaceH:
                        description = "Current placeholder so future functionality can be implemented";
                        break;
                    case ZalveroMessageType.XAQueryLocal:
                        description = "PlaceHolder for routing purposes - Messages that need to be processed locally by the Cross Agency Interface";
                        break;
                    case ZalveroMessageType.TableSyncXAInit:
                        description = "Starts Cross Agency TableSync";
                        break;
                    case ZalveroMessageType.TableSyncXAReply:
                        description = "Starts Cross Agency Table Data Reply";
                        break;
                    case ZalveroMessageType.MNXASRequest:
                        description = "Request for Master Name Lookup in Cross Agency Format";
                        break;
                    case ZalveroMessageType.MNXASReply:
                        description = "Reply containing dolist of matching records";
                        break;
                    case ZalveroMessageType.MNXADRequest:
                        description = "Request for Specific Master Name Record in Cross Agency Format";
                        break;
                    case ZalveroMessageType.MNXADReply:
                        description = "Reply with Specific Master Name Record";
                        break;
                    case ZalveroMessageType.XALocalExtPersonQry:
                        description = "Request for Extended Name Request to local agency";
                        break;
                    case ZalveroMessageType.XALocalExtPersonReply:
                        description = "Extended Name Reply to local agency";
                        break;
                    case ZalveroMessageType.XALocalVehicleQry:
                        description = "Request for vehicle check to local agency";
                        break;
                    case ZalveroMessageType.XALocaVehicleReply:
                        description = "Vehicle reply from the local agency";
                        break;
                    case ZalveroMessageType.XALocalSiteQuery:
                        description = "Cross Agency Site Query (local)";
                        break;
                    case ZalveroMessageType.XALocalSiteDetailQuery:
                        description = "Cross Agency Site Query (local) - Detailed Report";
                        break;
                    case ZalveroMessageType.XALocalSiteReply:
                        description = "Cross Agency Site List (local)";
                        break;
                    case ZalveroMessageType.XALocalSiteDetailReply:
                        description = "Cross Agency Site List (local) - Detailed Report";
                        break;
                    // Values that parse but have no case land here. A new ZalveroMessageType member
                    // shows as "NA-" plus its name until a case is added for it.
                    default:
                        description = "NA-" + messageType;
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "GetMessageDescription - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                // Only unparsable names reach this point, so an empty result means the name was
                // not recognised, while "Empty Enum" means the input was blank.
                description = string.Empty;
            }

            return description;
        }
        
        /// <summary>
        /// Wraps once the counter passes 2,000,000,000 (Int32.MaxValue minus 147483647). From
        /// 2,000,000,000 the call returns 2,000,000,001; the next call sees a value above the
        /// limit, resets to 0 and returns 1. The largest number handed out is therefore
        /// 2,000,000,001, and 0 is never returned.
        /// </summary>
        public Int32 GetNextMessageNumber()
        {
            try
            {
                //Check if the messageid has reached it max reached before restarting
                if (messageID > Int32.MaxValue - 147483647) //My Max for an int, 2 billion. Holds too long.
                {
                    messageID = 0;
                }
                messageID = messageID + 1;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "GetNextMessageNumber - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return messageID;
        }
        
        /// <summary>
        /// Looks up clientORI in the MPSCodes table under code "DO" for the department's agency and
        /// copies the record's mnemonic and agency id into the ref parameters. It returns false
        /// with errorMessage set for a null or empty ORI, for no record, for an inactive record,
        /// or, when required is true, for a blank mnemonic. An exception also returns false, but
        /// only posts a trace and leaves errorMessage untouched. On true, errorMessage is not
        /// written.
        /// </summary>
        public bool IsValidClientMnemonic(string clientORI, ref string errorMessage, ref string clientMnemonic, ref string deviceAgencyId, bool required)
        {
            try
            {
                //Make sure we have an ORI
                if (string.IsNullOrEmpty(clientORI))
                {
                    errorMessage = "Device ORI needs to be set under Workstation Settings for this mobile.";
                    return false;
                }

                using (LookupDataManager buss = new LookupDataManager(_quasaLin))
                {
                    string agencyCode = _quasaLin.GetDepartmentAgency();
                    // The record key combines the table type, the "DO" code, the ORI and the
                    // agency code, so the same ORI can match under one agency and not under
                    // another.
                    object dataObject = buss.GetLookupRecord(LookupTableType.MPSCodes, "DO", clientORI, agencyCode);

                    if (dataObject != null)
                    {
                        // The record is disposed at the end of this block, so the required check
                        // after it reads the mnemonic already copied into the ref parameter, not
                        // the record.
                        using (Mpscodes recordDO = (Mpscodes)dataObject)
                        {
                            //Trim all fields, since we use them to build the AgecnyId
                            recordDO.AutoTrimFields = true;

                            // When this returns false, clientMnemonic and deviceAgencyId still
                            // hold whatever the caller passed in.
                            if (recordDO.AorI == "I")
                            {
                                //Not a valid ORI. Proceed as an Unknown ORI
                                errorMessage = clientORI + " is an Inactived Device ORI.";
                                return false;
                            }

                            //Save it
                            clientMnemonic = recordDO.DeviceMnemonic;

                            //We use the FULL Troop name, Troop + Barracks = ex: TrooptXAR, so we can have
                            //the same number under the same Troop
                            if (_quasaLin.Depart.StatePoliceYN == "Y")
                            {
                                // Trimmed fields join with no separator: Troop "A" and Barracks
                                // "03" give "A03", while a department whose StatePoliceYN is not
                                // "Y" gets just "A" from the same record.
                                deviceAgencyId = recordDO.Troop + recordDO.Barracks;
                            }
                            else
                            {
                                deviceAgencyId = recordDO.Troop;
                            }
                        }

                        // With required false, a null or whitespace mnemonic is accepted and the
                        // method returns true with that value in clientMnemonic.
                        if ((required == true) && string.IsNullOrWhiteSpace(clientMnemonic))
                        {
                            //Not a valid ORI. Proceed as an Unknown ORI
                            errorMessage = "Device ORI is missing Mnemonic, edit DO tablefile for this ori.";
                            return false;
                        }
                    }
                    else
                    {
                        //Not a valid ORI. Proceed as an Unknown ORI
                        errorMessage = "ERROR: " + clientORI + " is an invalid Device ORI, set under Workstation Settings for this mobile.";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "IsValidClientMnemonic - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }

            //Everything is a okay
            return true;
        }
        
        /// <summary>
        /// Adds one per call and wraps at Int32.MaxValue minus 2 (2,147,483,645). The call that
        /// finds the count at that value sets it to 0 and returns 0, and the next call returns 1.
        /// So the largest count returned is 2,147,483,645, and unlike GetNextMessageNumber this
        /// counter does return 0 once, right after it wraps.
        /// </summary>
        public Int32 UpdateMessageProcessed()
        {
            try
            {
                //Check if the messageid has reached it max reached before restarting
                if (_messagesProcessed == (Int32.MaxValue - 2))
                {
                    _messagesProcessed = 0;
                }
                else
                {
                    _messagesProcessed++;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new Common.TraceLog.EventArgs.TraceWriteEventArgs("MsgUtils", "UpdateMessageProcessed - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return _messagesProcessed;
        }
                
        #endregion Public Methods 
    }
}
