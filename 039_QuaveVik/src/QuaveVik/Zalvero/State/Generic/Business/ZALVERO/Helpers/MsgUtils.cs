/*
 * Helpers used while handling switch messages. They strip delimiters, check a message's version
 * and declared length, and map type codes to display text. They also issue rolling message numbers
 * and processed counts, and validate a device ORI against the DO table in the MPSCODES data file.
 * The constructor subscribes to the event board and takes the QuasaLin settings object from Utils;
 * that object supplies the data file path and department flag used by IsValidClientMnemonic. The
 * message number and processed count are instance fields, so each MsgUtils keeps its own
 * sequences. Most methods catch exceptions, post a trace write event and return a fallback value
 * instead of throwing.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers
{
    public partial class MsgUtils : IEventBoardSubscriber
    {
        /// <summary>
        /// Delivers trace-on events to this object and receives a trace write for each exception
        /// caught here.
        /// </summary>
        private EventBoard _eventBoard;
        private Utils _utils;

        /// <summary>
        /// Latest value from a TraceOnEventArgs event; false until one arrives.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Taken from Utils during setup; stays null if reading it threw, and IsValidClientMnemonic
        /// then fails through its catch and returns false.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Only version string ValidateMessageVersion accepts.
        /// </summary>
        private const string MSGVERSION = "3.0";

        /// <summary>
        /// Last number handed out by GetNextMessageNumber; starts at 0, so the first call returns
        /// 1.
        /// </summary>
        private int messageID;

        /// <summary>
        /// Running count returned by UpdateMessageProcessed; starts at 0, so the first call returns
        /// 1.
        /// </summary>
        private int _messagesProcessed;

        /// <summary>
        /// Subscribes to the board before setup runs; construction completes even when setup fails,
        /// leaving _quasaLin null.
        /// </summary>
        public MsgUtils(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            InitializeClass();
        }

        /// <summary>
        /// Board callback for each posted event; only TraceOnEventArgs is acted on, and other event
        /// types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        private bool InitializeClass()
        {
            if (!SetupEnvironment())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false, after posting an Error trace, if reading QuasaLin from Utils throws,
        /// including when utils is null.
        /// </summary>
        private bool SetupEnvironment()
        {
            bool success = true;

            try
            {
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs("MsgUtils", "SetupEnvironment - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Cuts the start and end delimiters' lengths (four characters each unless given) from the
        /// ends without checking what they are. For example, a
        /// 20-character message returns its middle 12, and an 8-character message returns an empty
        /// string. Null or anything shorter than 8 characters is logged and returns an empty
        /// string.
        /// </summary>
        public string RemoveDelimeters(string receivedMessage, int startLength = 4, int endLength = 4)
        {
            string strMsgTmp = string.Empty;

            try
            {
                receivedMessage = receivedMessage.Remove(0, startLength);
                strMsgTmp = receivedMessage.Remove(receivedMessage.Length - endLength, endLength);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "MsgUtils",
                        "RemoveDelimeters - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }

            return strMsgTmp;
        }

        /// <summary>
        /// True only when messageType is non-empty and messageVersion equals "3.0" exactly (ordinal
        /// comparison). Version "1.1" lands in an empty branch and, like every other version,
        /// returns false. The value of messageType is not otherwise checked.
        /// </summary>
        public bool ValidateMessageVersion(string messageVersion, string messageType)
        {
            bool success = false;
            try
            {
                if (!String.IsNullOrEmpty(messageType))
                {
                    if (messageVersion == MSGVERSION)
                    {
                        success = true;
                    }
                    else if (messageVersion == "1.1")
                    {
                    }
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "MsgUtils",
                        "ValidateMessageVersion - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Parses x as a decimal integer and compares it with y's character count; for example, x
        /// "12" with a 12-character y gives true. A non-numeric or out-of-range x, or a null y,
        /// throws inside the try, is traced, and yields false. Convert.ToInt32 turns a null x into
        /// 0, so a null x matches only an empty y.
        /// </summary>
        public bool ValidateMessageLength(string x, string y)
        {
            bool success = false;

            try
            {
                if (Convert.ToInt32(x) == y.Length)
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "MsgUtils",
                        "ValidateMessageLength - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Parses messageType as a ZalveroMessageType name or number, case-sensitively, and maps
        /// the ten listed members to display text. A numeric string with no matching member still
        /// parses and falls to "NA".
        /// </summary>
        public string GetMessageDescription(string messageType)
        {
            string desc = string.Empty;

            try
            {
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), messageType))
                {
                    case ZalveroMessageType.InitModuleConnection:
                        desc = "Init Module Connection";
                        break;
                    case ZalveroMessageType.SwitchShutDown:
                        desc = "Switch ShutDown";
                        break;
                    case ZalveroMessageType.ModuleUserList:
                        desc = "Module User List";
                        break;
                    case ZalveroMessageType.StateRequest:
                        desc = "All State Query Requests";
                        break;
                    case ZalveroMessageType.StateReply:
                        desc = "All State Query Replies";
                        break;
                    case ZalveroMessageType.StateQueryAll:
                        desc = "All State Query Messages";
                        break;
                    case ZalveroMessageType.StatePrintRequest:
                        desc = "Print State Query";
                        break;
                    case ZalveroMessageType.StateAuditQuery:
                        desc = "State Audit Query";
                        break;
                    case ZalveroMessageType.StateAuditResponse:
                        desc = "State Audit Response";
                        break;
                    case ZalveroMessageType.MPSAll:
                        desc = "All MPS";
                        break;
                    // Reached by members not listed above and by numeric values that match no
                    // member.
                    default:
                        desc = "NA";
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs("MsgUtils", "GetMessageDescription - Exception", ex.ToString(), TraceLevel.Info));
                // Unknown names, empty strings and null throw in Enum.Parse; they are traced at
                // Info level and the input is returned unchanged, so null comes back as null.
                desc = messageType;
            }

            return desc;
        }

        /// <summary>
        /// Increments and returns the message number. Once the stored value passes 2,000,000,000,
        /// the next call resets it to 0 and returns 1; for example, 2000000000 gives 2000000001,
        /// and the call after that gives 1. The reset keeps the counter far below int.MaxValue, so
        /// the increment cannot overflow.
        /// </summary>
        public int GetNextMessageNumber()
        {
            try
            {
                if (messageID > 2000000000)
                {
                    messageID = 0;
                }

                messageID++;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "MsgUtils",
                        "GetNextMessageNumber - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }

            return messageID;
        }

        /// <summary>
        /// Looks up clientORI as a key in table "DO" of the MPSCODES data file. On success it
        /// returns true with clientMnemonic and deviceAgencyId filled in. On failure it returns
        /// false and sets errorMessage, except when an exception was caught. Checks run in this
        /// order: empty ORI, no record found, record marked "I", then, only when required is true,
        /// an empty mnemonic. Both out values are assigned before the required check, so they can
        /// be set even when false is returned.
        /// </summary>
        public bool IsValidClientMnemonic(string clientORI, ref string errorMessage, ref string clientMnemonic, ref string deviceAgencyId, bool required)
        {
            Mpscodes mpscode = null;
            MpscodesDALC mpscodesDalc = null;

            try
            {
                mpscode = new Mpscodes();
                // Built before the empty-ORI check, so the finally block has both objects to
                // dispose on every path.
                mpscodesDalc = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), "ZALVERO");
                if (String.IsNullOrEmpty(clientORI))
                {
                    errorMessage = "Device ORI needs to be set under Workstation Settings for this mobile.";
                    return false;
                }
                mpscode.Table = "DO";
                mpscode.KeyCode = clientORI;
                // A false result means no DO record exists for this key; on true, mpscode has been
                // filled in by reference.
                if (mpscodesDalc.Get(ref mpscode, 0) == false)
                {
                    errorMessage = "ERROR: " + clientORI + " is an invalid Device ORI, set under Workstation Settings for this mobile.";
                    return false;
                }
                if (mpscode.AorI == "I")
                {
                    errorMessage = clientORI + " is an Inactived Device ORI.";
                    return false;
                }
                clientMnemonic = mpscode.DeviceMnemonic.Trim();
                // When the department's StatePoliceYN flag is "Y", troop and barracks are trimmed
                // and joined; for example, troop "A " and barracks "2" give "A2". Otherwise the
                // trimmed troop is used alone.
                if (_quasaLin.Depart.StatePoliceYN == "Y")
                {
                    deviceAgencyId = mpscode.Troop.Trim() + mpscode.Barracks.Trim();
                }
                else
                {
                    deviceAgencyId = mpscode.Troop.Trim();
                }
                if (required && String.IsNullOrEmpty(clientMnemonic))
                {
                    errorMessage = "Device ORI is missing Mnemonic, edit DO tablefile for this ori.";
                    return false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "MsgUtils",
                        "IsValidClientMnemonic - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
                return false;
            }
            finally
            {
                if (mpscode != null)
                {
                    mpscode.Dispose();
                }
                if (mpscodesDalc != null)
                {
                    mpscodesDalc.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Counts processed messages and returns the new count. When the count already equals
        /// 2147483645, the call returns 0 instead of incrementing, and the next call returns 1. So
        /// 2147483645 is the highest value ever reached, and int overflow cannot happen. Unlike
        /// GetNextMessageNumber, the reset call itself returns 0.
        /// </summary>
        public int UpdateMessageProcessed()
        {
            try
            {
                if (_messagesProcessed == 2147483645)
                {
                    _messagesProcessed = 0;
                }
                else
                {
                    _messagesProcessed += 1;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "MsgUtils",
                        "UpdateMessageProcessed - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }

            return _messagesProcessed;
        }
    }
}
