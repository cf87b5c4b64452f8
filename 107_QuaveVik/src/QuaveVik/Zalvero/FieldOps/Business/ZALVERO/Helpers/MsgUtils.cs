/*
 * Holds helpers for incoming switch messages: stripping four characters of framing from each end,
 * checking version and declared length, mapping a type name to a label, issuing wrapping message
 * and processed counters, and checking a device ORI against the MPS codes lookup. The constructor
 * subscribes to the shared event board, which feeds trace-on changes in and receives the error
 * traces these helpers post. The QuasaLin instance is read from the utils object once, at
 * construction, and is later used by the ORI check. Most helpers catch their own exceptions, post
 * an error trace, and return a fallback such as an empty string or false.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers
{
	#region MsgUtils Class

	public class MsgUtils : IEventBoardSubscriber
	{
		#region Class Members
		/// <summary>
		/// Used in both directions: this instance subscribes to the board for trace settings and
		/// posts each caught exception to it as an error trace.
		/// </summary>
		private EventBoard _eventBoard = null;
		/// <summary>
		/// Updated from TraceOnEventArgs posted on the board; it stays false until such an event
		/// arrives.
		/// </summary>
		private bool _traceOn = false;

		private COMMON.Utils _utils = null;
		/// <summary>
		/// Set once by SetupEnvironment; it stays null if reading it from the utils object threw,
		/// and IsValidClientMnemonic dereferences it.
		/// </summary>
		private QuasaLin _quasaLin = null;

		/// <summary>
		/// The only version string ValidateMessageVersion accepts.
		/// </summary>
		private const string MSGVERSION = "2.1";

		/// <summary>
		/// Last issued message number; GetNextMessageNumber keeps it between 1 and 2,000,000,001.
		/// </summary>
		private int messageID = 0;
		/// <summary>
		/// Running count returned by UpdateMessageProcessed; it goes back to 0 after reaching
		/// int.MaxValue - 2.
		/// </summary>
		private int _messagesProcessed = 0;

		#endregion

		#region Constructor

		public MsgUtils(COMMON.Utils utils, EventBoard eventBoard)
		{
			_eventBoard = eventBoard;
			
			// Registers this instance so EventBoard_EventPosted starts receiving posted events;
			// the board must be assigned first, because SetupEnvironment posts to it on failure.
			_eventBoard.AddSubscriber(this);
			
			// Must be set before InitializeClass, since SetupEnvironment reads QuasaLin from it; a
			// null utils makes that read throw, which is caught and traced.
			_utils = utils;

			// The true or false result is discarded, so a failed setup still yields a constructed
			// object with a null _quasaLin.
			InitializeClass();
		}
		
		#endregion

		#region Event Board

		public void EventBoard_EventPosted(object sender, System.EventArgs e)
		{
			// Only TraceOnEventArgs is handled; every other event type posted to the board is
			// ignored here.
			if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
		}
		
		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		#endregion

		#region Initialize Class
		//---------------------------------------------------------------------
		// Initialize Class Methods
		//---------------------------------------------------------------------

		/// <summary>
		/// Class begin point.  Perform required steps to prepare class for use.
		/// </summary>
		/// <returns></returns>
		private bool InitializeClass()
		{
			if (!SetupEnvironment()) return false;

			return true;
		}

        /// <summary>
        /// Get the environment from utils
        /// </summary>
        /// <returns></returns>
        private bool SetupEnvironment()
        {
            bool success = true;

            try
            {
                // Any exception here, including one from a null utils, is traced and turned into a
                // false result instead of being propagated.
                _quasaLin = _utils.QuasaLin;
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "SetupEnvironment - Exception", ee.ToString(), TraceLevel.Error)); 
                success = false;
            }

            return success;
        }

		#endregion

		#region Class Methods

        public string RemoveDelimeters(string receivedMessage)
        {
            string strMessage = string.Empty;

            try
            {
                // Drops four characters from the front and then four from the end, e.g.
                // "AAAAhelloBBBB" (13 characters) becomes "hello". Input of exactly 8 characters
                // gives an empty string; shorter or null input throws inside the try, so the
                // method also returns empty.
                receivedMessage = receivedMessage.Remove(0, 4);
                strMessage = receivedMessage.Remove(receivedMessage.Length - 4, 4);
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "RemoveDelimeters - Exception", ee.ToString(), TraceLevel.Error));
            }

            return strMessage;
        }

        /// <summary>
        /// Make sure the message version is current
        /// </summary>
        /// <param name="messageVersion"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public bool ValidateMessageVersion(string messageVersion, string messageType)
        {
            bool messageOK = false;

            try
            {
                // A null or empty type fails whatever the version is, so both arguments must be
                // present for a true result.
                if (!string.IsNullOrEmpty(messageType))
                {
                    // Exact, case-sensitive match, so "2.1" passes while "2.10" or " 2.1" fail;
                    // the "1.1" branch leaves messageOK false, giving the same result as any
                    // unknown version.
                    if (messageVersion == MSGVERSION)
                    {
                        messageOK = true;
                    }
                    else if (messageVersion == "1.1")
                    {
                        // LEGACY
                        // Do Nothing
                    }
                    else messageOK = false;
                }
                else messageOK = false;
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "ValidateMessageVersion - Exception", ee.ToString(), TraceLevel.Error)); 
                messageOK = false;
            }

            return messageOK;
        }

        /// <summary>
        /// Make sure the data length is equal to the described message length
        /// </summary>
        /// <param name="x">Message Length</param>
        /// <param name="y">Received Message</param>
        /// <returns></returns>
        public bool ValidateMessageLength(string x, string y)
        {
            bool messageOK = false;

            try
            {
                // x is the declared length as text and y the payload, e.g. x "5" with "hello"
                // returns true. Non-numeric x throws FormatException and a null y throws, both
                // caught and reported as false; a null x converts to 0.
                if (Convert.ToInt32(x) == y.Length) messageOK = true;
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "ValidateMessageLength - Exception", ee.ToString(), TraceLevel.Error)); 
                messageOK = false;
            }

            return messageOK;
        }

        /// <summary>
        /// Return string representation of message type
        /// </summary>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public string GetMessageDescription(string messageType)
        {
            string desc = string.Empty;

            try
            {
                // Enum.Parse is case-sensitive and also accepts numeric text; a parsed value with
                // no case below, named or numeric, reaches the default branch, while null or an
                // unrecognized name throws and makes the method return an empty string.
                switch ((ZalveroMessageType)Enum.Parse(typeof(ZalveroMessageType), messageType))
                {
                    case ZalveroMessageType.InitSwitchConnection:
                        desc = "Init Other Switch"; 
                        break;
                    case ZalveroMessageType.InitModuleConnection:
                        desc = "Init Module Connection"; 
                        break;
                    case ZalveroMessageType.SwitchShutDown:
                        desc = "Switch ShutDown"; 
                        break;
                    case ZalveroMessageType.ModuleUserList:
                        desc = "Module User List"; 
                        break;
                    case ZalveroMessageType.InitSwitchReply:
                        desc = "Switch Init Reply"; 
                        break;
                    case ZalveroMessageType.UserListRequest:
                        desc = "User List Request"; 
                        break;
                    case ZalveroMessageType.UserListReply:
                        desc = "User List Reply"; 
                        break;
                    case ZalveroMessageType.ChatModeInit:
                        desc = "Chat Mode Init"; 
                        break;
                    case ZalveroMessageType.ChatModeReply:
                        desc = "Chat Mode Reply"; 
                        break;
                    case ZalveroMessageType.ChatModeData:
                        desc = "Chat Mode Data"; 
                        break;
                    case ZalveroMessageType.ChatXWData:
                        desc = "MelmeDor Chat Data"; 
                        break;
                    case ZalveroMessageType.ChatXWUserListQuery:
                        desc = "Chat MelmeDor User List Request"; 
                        break;
                    case ZalveroMessageType.ChatXWUserListResponse:
                        desc = "Chat MelmeDor User List Response"; 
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
                    case ZalveroMessageType.RMSAll:
                        desc = "All RMS"; 
                        break;
                    case ZalveroMessageType.RecCheckRequest:
                        desc = "Record Check Request"; 
                        break;
                    case ZalveroMessageType.RecCheckRequestV2:
                        desc = "Record Check Request V2"; 
                        break;
                    case ZalveroMessageType.RecCheckMatchList:
                        desc = "Record Check Match List"; 
                        break;
                    case ZalveroMessageType.RecCheckMatchListV2:
                        desc = "Record Check Match List V2"; 
                        break;
                    case ZalveroMessageType.RecCheckReply:
                        desc = "Record Check Reply"; 
                        break;
                    case ZalveroMessageType.RecCheckReplyV2:
                        desc = "Record Check Reply V2"; 
                        break;
                    case ZalveroMessageType.ErrorMsg:
                        desc = "Switch Error Message"; 
                        break;
                    case ZalveroMessageType.StatusMsg:
                        desc = "Status Message";
                        break;
                    default: 
                        desc = "NA-" + messageType;
                        break;
                }
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "GetMessageDescription - Exception", ee.ToString(), TraceLevel.Error)); 
                desc = string.Empty;
            }

            return desc;
        }

        /// <summary>
        /// Create message ID number.  This is used to tie messages together logging.
        /// </summary>
        /// <returns></returns>
        public int GetNextMessageNumber()
        {
            try
            {
                // Resets after passing 2,000,000,000, so the sequence runs from 1 to 2,000,000,001
                // and then restarts at 1; the check keeps the increment well clear of int
                // overflow.
                if (messageID > 2000000000) messageID = 0;
                messageID = messageID + 1;
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "GetNextMessageNumber - Exception", ee.ToString(), TraceLevel.Error)); 
            }

            return messageID;
        }

        /// <summary>
        /// Validate the client mnemonic.
        /// </summary>
        /// <param name="clientORI"></param>
        /// <param name="errorMessage"></param>
        /// <param name="clientMnemonic"></param>
        /// <param name="required"></param>
        /// <returns></returns>
        public bool IsValidClientMnemonic(string clientORI, ref string errorMessage,ref string clientMnemonic,ref string deviceAgencyId, bool required)
        {
            Mpscodes m_Mpscode = null;

            // The lookup manager is disposed when the block ends, including on each early return
            // below.
            using ( QuaveVik.Zalvero.Business.Common.LookupDataManager lookupDataManager = new QuaveVik.Zalvero.Business.Common.LookupDataManager(_quasaLin) )
            {
                // Called outside the try, so an exception from this agency lookup reaches the
                // caller instead of producing false.
                string agency = _quasaLin.GetDepartmentAgency();

                try
                {
                    // A null or empty ORI fails before any lookup, leaving clientMnemonic and
                    // deviceAgencyId unchanged.
                    if (string.IsNullOrEmpty(clientORI))
                    {
                        errorMessage = "Device ORI needs to be set under Workstation Settings for this mobile.";
                        return false;
                    }
        		    
                    // Looks up the ORI in the MPSCodes table with the "DO" argument and the
                    // department's agency; a null result is reported as an invalid ORI.
                    m_Mpscode = (Mpscodes)lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "DO", clientORI, agency);
                    if (m_Mpscode == null)
                    {
                        errorMessage = "ERROR: " + clientORI + " is an invalid Device ORI, set under Workstation Settings for this mobile.";
                        return false;
                    }
            		    
                    // Only an exact "I" marks the record inactive; any other value, including
                    // lowercase or null, lets the check continue.
                    if (m_Mpscode.AorI == "I")
                    {
                        errorMessage = clientORI + " is an Inactived Device ORI.";
                        return false;
                    }

                    // The ref outputs are written from here on, so a later failure still leaves
                    // them overwritten; a null mnemonic throws on Trim and is caught as false.
                    clientMnemonic = m_Mpscode.DeviceMnemonic.Trim();

                    // When the department flag is "Y", the agency id joins the trimmed Troop and
                    // Barracks, e.g. Troop "A " and Barracks " 3" give "A3"; otherwise it is Troop
                    // alone.
                    if (_quasaLin.Depart.StatePoliceYN == "Y")
                    {
                        deviceAgencyId = m_Mpscode.Troop.Trim() + m_Mpscode.Barracks.Trim();
                    }
                    else
                    {
                        deviceAgencyId = m_Mpscode.Troop.Trim();
                    }

                    // A blank mnemonic fails only when the caller marks it required; otherwise
                    // true is returned with an empty mnemonic.
                    if (required && string.IsNullOrEmpty(clientMnemonic)) 
                    {
                        errorMessage = "Device ORI is missing Mnemonic, edit DO tablefile for this ori.";
                        return false;
                    }
                }
                catch (Exception ee)
                {
                    // On an exception, errorMessage is left as the caller passed it, so only the
                    // trace records the cause.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "IsValidClientMnemonic - Exception", ee.ToString(), TraceLevel.Error));
                    return false;
                }
                finally
                {
                    m_Mpscode = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Method used to update the messages collected count update processed number of messages counter
        /// </summary>
        /// <returns></returns>
        public int UpdateMessageProcessed()
        {
            try
            {
                // Goes back to 0 instead of incrementing once the count equals int.MaxValue - 2,
                // e.g. a count of int.MaxValue - 3 returns int.MaxValue - 2 and the next call
                // returns 0.
                if (_messagesProcessed == int.MaxValue - 2) _messagesProcessed = 0;
                else _messagesProcessed++;
            }
            catch (Exception ee)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgUtils", "UpdateMessageProcessed - Exception", ee.ToString(), TraceLevel.Error));         
            }

            return _messagesProcessed;
        }

		#endregion
	}

	#endregion
}
