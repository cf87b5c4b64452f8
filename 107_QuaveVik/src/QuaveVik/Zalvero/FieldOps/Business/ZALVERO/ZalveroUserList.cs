/*
 * Keeps the logged-on units as a JalvoLix DOList with 14 one-based columns and sends ZALVERO reply
 * messages to rows found in it. UpdateUserList fills the list from a module user-list message.
 * Each send method looks up a row and builds a reply carrying the next message number and the
 * configured header values. It then lets the shared ZalveroMsgProcessor add that row's headers and
 * sends the result between the configured start and end delimiters. Admin messages posted on the
 * EventBoard are broadcast to every row as status messages, and ZalveroInterfaceSettingsStruct and
 * ZalveroMsgProcessor must both be assigned before any send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using JalvoLix;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO
{
    public partial class ZalveroUserList : IEventBoardSubscriber
    {
        #region Variable Declarations

        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;
        public MsgUtils _msgUtils;
        private DOList _userList;
        private bool _successSendToID;

        //define column index values
        private const int culConnectStatus = 1;
        /// <summary>
        /// This and the surrounding constants are one-based sub-item indices of the user list.
        /// culMsgProcessorCol is the last column and holds the value handed to the processor's
        /// SetMsgHeaderCol.
        /// </summary>
        private const int culUnitTypeLM = 2;
        private const int culID1 = 3;
        private const int culID2 = 4;
        private const int culUnitID = 5;
        private const int culRoutDevice = 6;
        private const int culRoutAgency = 7;
        private const int culDeviceORI = 8;
        private const int culWksIPAddress = 9;
        private const int culRMSPort = 10;
        private const int culMPSPort = 11;
        private const int culTimeOut = 12;
        private const int culConnectKey = 13;
        private const int culMsgProcessorCol = 14;
        /// <summary>
        /// Column count for QuickColumns, equal to the last index (14). It is a field rather than a
        /// const because QuickColumns takes it by ref.
        /// </summary>
        private int numLoggedOnUsers = culMsgProcessorCol;

        #endregion

        #region Constructors & Destr.

        /// <summary>
        /// Subscribes to the board before building the list. The result of InitializeClass is not
        /// checked, so construction succeeds even when the list could not be set up.
        /// </summary>
        public ZalveroUserList(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _msgUtils = msgUtils;
            
            InitializeClass();
        }

        #endregion

        #region Events
        /// <summary>
        /// Dispatches the two board events this class handles; all others are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs.PostAdminMessageEventArgs)
            {
                OnPostAdminMessage(sender, (QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs.PostAdminMessageEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// Wraps the admin text as a status message with code "ETHER" and broadcasts its whole
        /// record to every row. The empty skip arguments exclude nobody, and the broadcast result
        /// is ignored.
        /// </summary>
        protected void OnPostAdminMessage(object sender, QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs.PostAdminMessageEventArgs e)
        {
            MSGStatusString msg = null;
            msg = new MSGStatusString();
            msg.VarPortion = e.AdminMessage;
            msg.tmsStatusCode = "ETHER";
            this.SendMsgToAll(ZalveroMessageType.StatusMsg, msg.tRecBuffer, "", "");
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is a struct, so each read returns a copy, and changing one setting means
        /// reassigning the whole struct.
        /// </summary>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        /// <summary>
        /// Null until assigned; a send made before then throws inside its try block and is reported
        /// as false.
        /// </summary>
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        #endregion

        #region Methods
        private bool InitializeClass()
        {
            bool success = true;

            if (!this.SetupUserList())
            {
                return false;
            }

            return success;
        }


        //Setup List
        private bool SetupUserList()
        {
            bool success = true;
            try
            {
                // The list is JalvoLix's DOList (115's managed class); an error is logged here.
                _userList = new DOListClass();

                // Creates 14 columns so that indices 1 through culMsgProcessorCol exist for the
                // lookups below.
                _userList.Columns.QuickColumns(ref numLoggedOnUsers);

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SetupUserList - Exception", e.ToString(), TraceLevel.Error));
                return false;
            }
            return success;

        }

        public void UpdateUserList(string messageVarPortion)
        {
            MsgModuleUserListString msg = null;

            try
            {
                msg = new MsgModuleUserListString();
                // The incoming text is loaded as the whole record so that its body can be read
                // back through VarPortion.
                msg.tRecBuffer = messageVarPortion;

                // Rows are parsed from the body in the MSG-delimited format; any exception is
                // logged and not rethrown.
                _userList.Import(ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, msg.VarPortion);

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "UpdateUserList - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (msg != null) { msg = null; }
            }
        }

        public bool SendMsgToUser(string ID, ZalveroMessageType messageType, string message)
        {
            bool success = true;

            MsgZALVEROMessageString ZALVEROMsg = null;
            MsgZALVEROMessageString ZALVEROMsgWithHeaders = null;
            DOItem doItem = null;

            // The reply, including a requested message number, is built before the lookup, so a
            // number is requested even when no row matches.
            try
            {
                //Create the message to send
                ZALVEROMsg = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                ZALVEROMsg.VarPortion = message;

                //Find the User ID in the column list
                if (!string.IsNullOrEmpty(ID.Trim()))
                {
                    // Reached only for a non-blank ID. A null ID throws at the Trim above and
                    // returns false, and a blank ID skips both searches, so the method returns
                    // false.
                    ENUM_DOITEMS_SEARCH_METHOD searchMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    // Searches the ID1 column first and falls back to ID2 only when that finds no
                    // row.
                    doItem = this._userList.ListItems.FindItem(ID, searchMethod, 1, culID1);
                }

                if (doItem == null && !string.IsNullOrEmpty(ID.Trim()))
                {
                    ENUM_DOITEMS_SEARCH_METHOD searchMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    doItem = this._userList.ListItems.FindItem(ID, searchMethod, 1, culID2);
                }

                if (doItem != null)
                {
                    //Message will be processed for correct headers and sent via SendMessageToServer

                    this.ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));

                    // The row's processor column is handed to the shared processor before its
                    // headers are built and the message is sent. Every send path in this class
                    // repeats this order.
                    ZALVEROMsgWithHeaders = this.ZalveroMsgProcessor.ProcessReplyHeaders(ZALVEROMsg);

                    // The full record with headers goes out between the configured start and end
                    // delimiters.
                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, ZALVEROMsgWithHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                {
                    success = false;
                }

                return success;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToUser - Exception", e.ToString(), TraceLevel.Error));

                success = false;
                return success;
            }
            finally
            {
                if (ZALVEROMsg != null)
                {
                    ZALVEROMsg = null;
                }

                if (ZALVEROMsgWithHeaders != null)
                {
                    ZALVEROMsgWithHeaders = null;
                }

                if (doItem != null)
                {
                    doItem = null;
                }
            }
        }

        public bool SendMsgToDeviceOri(string deviceORI, ZalveroMessageType messageType, string message)
        {
            bool success = true;

            MsgZALVEROMessageString ZALVEROMsg = null;
            MsgZALVEROMessageString ZALVEROMsgWithHeaders = null;
            DOItem doItem = null;

            // Same flow as SendMsgToUser, but the row is found only through the device ORI column,
            // with no fallback.
            try
            {
                //Create the message to send
                ZALVEROMsg = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                ZALVEROMsg.VarPortion = message;

                //Find the Device ORI in the column list
                if (!string.IsNullOrEmpty(deviceORI.Trim()))
                {
                    // Reached only for a non-blank ORI. A null deviceORI throws at the Trim above
                    // and returns false, and a blank one returns false without searching.
                    ENUM_DOITEMS_SEARCH_METHOD searchMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    doItem = this._userList.ListItems.FindItem(deviceORI, searchMethod, 1, culDeviceORI);
                }

                if (doItem != null)
                {
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));

                    ZALVEROMsgWithHeaders = this.ZalveroMsgProcessor.ProcessReplyHeaders(ZALVEROMsg);

                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, ZALVEROMsgWithHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                {
                    success = false;
                }

                return success;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToDeviceOri - Exception", e.ToString(), TraceLevel.Error));

                success = false;
                return success;
            }
            finally
            {
                if (ZALVEROMsg != null)
                {
                    ZALVEROMsg = null;
                }

                if (ZALVEROMsgWithHeaders != null)
                {
                    ZALVEROMsgWithHeaders = null;
                }

                if (doItem != null)
                {
                    doItem = null;
                }
            }
        }

        /// <summary>
        /// Same flow as SendMsgToUser for every logged-on row, each addressed along its own headers. Rows
        /// whose ID1 is skipID1 or whose device ORI is skipDeviceORI (blank skips none) are left out.
        /// Returns false if any send throws.
        /// </summary>
        public bool SendMsgToAll(ZalveroMessageType messageType, string message, string skipID1, string skipDeviceORI)
        {
            bool success = true;

            // Items are indexed from 1, so the loop runs to Count inclusive. The loop sits outside
            // the try, so an exception reading the list reaches the caller.
            for (int i = 1; i <= this._userList.ListItems.Count; i++)
            {
                try
                {
                    DOItem doItem = this._userList.ListItems[i];
                    // Both sides are trimmed before comparing. With skipID1 "U2", a row whose ID1
                    // is "U2 " is skipped, while a row with "U1" is sent.
                    if ((!string.IsNullOrEmpty(skipID1) && doItem.get_SubItem(culID1).Trim() == skipID1.Trim())
                        || (!string.IsNullOrEmpty(skipDeviceORI) && doItem.get_SubItem(culDeviceORI).Trim() == skipDeviceORI.Trim()))
                    {
                        continue;
                    }

                    // Each row gets its own reply and message number because headers are built per
                    // row.
                    MsgZALVEROMessageString ZALVEROMsg = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                    ZALVEROMsg.VarPortion = message;
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));
                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, this.ZalveroMsgProcessor.ProcessReplyHeaders(ZALVEROMsg).tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                catch (Exception e)
                {
                    // A failed row is logged and the loop carries on with the next one.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToAll - Exception", e.ToString(), TraceLevel.Error));
                    success = false;
                }
            }

            return success;
        }

        public bool SendMessage(string deviceID, ZalveroMessageType messageType, string message, string ID, ref bool successSendToID)
        {
            bool success = true;

            MsgZALVEROMessageString ZALVEROMsg = null;
            MsgZALVEROMessageString ZALVEROMsgWithHeaders = null;
            DOItem doItem = null;

            bool deviceIDValid = false;

            // Builds the reply before any lookup, like the other send methods.
            try
            {
                //Create the message to send
                ZALVEROMsg = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                ZALVEROMsg.VarPortion = message;

                //Find the device ID in the column list
                if (!string.IsNullOrEmpty(deviceID.Trim()))
                {
                    // The device ID is tried first in the routing-device column, and deviceIDValid
                    // records that this lookup matched. A null deviceID throws at the Trim above
                    // and returns false.
                    ENUM_DOITEMS_SEARCH_METHOD searchMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    doItem = this._userList.ListItems.FindItem(deviceID, searchMethod, 1, culRoutDevice);

                    if (doItem != null)
                    {
                        deviceIDValid = true;
                    }
                }

                //If not found then try to look up by the variable ID
                if (doItem == null && !string.IsNullOrEmpty(ID))
                {
                    // The fallback uses ID untrimmed, unlike SendMsgToUser, and a null or empty ID
                    // simply skips it.
                    ENUM_DOITEMS_SEARCH_METHOD searchMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    doItem = this._userList.ListItems.FindItem(ID, searchMethod, 1, culID1);
                }

                if (doItem == null && !string.IsNullOrEmpty(ID))
                {
                    ENUM_DOITEMS_SEARCH_METHOD searchMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                    doItem = this._userList.ListItems.FindItem(ID, searchMethod, 1, culID2);
                }

                if (doItem != null)
                {
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));

                    ZALVEROMsgWithHeaders = this.ZalveroMsgProcessor.ProcessReplyHeaders(ZALVEROMsg);

                    // Only this send path also logs the outgoing record to the info list, labelled
                    // as an admin message, right after sending.
                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, ZALVEROMsgWithHeaders.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);

                    //addd message to infolist
                    this.AddItemToInfoList("Admin Message", ZALVEROMsgWithHeaders.tRecBuffer, "", "OUT");

                    // successSendToID is only ever set to true here, never cleared. It becomes
                    // true when the row came from the ID lookup, or when the row found by device
                    // also holds ID in ID1 or ID2. For example, device "D7" found on a row with
                    // ID1 "U1", with ID "U2", leaves it unchanged while the method still returns
                    // true.
                    if (deviceIDValid == false)
                    {
                        successSendToID = true;
                    }
                    else if (deviceIDValid == true)
                    {
                        // Row values are trimmed but ID is not, so an ID with surrounding spaces
                        // never matches here.
                        if (doItem.get_SubItem(culID1).Trim() == ID)
                        {
                            successSendToID = true;
                        }
                        else if (doItem.get_SubItem(culID2).Trim() == ID)
                        {
                            successSendToID = true;
                        }
                    }
                }
                else
                {
                    success = false;
                }

                return success;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage - Exception", e.ToString(), TraceLevel.Error));

                success = false;
                return success;
            }
            finally
            {
                if (ZALVEROMsg != null)
                {
                    ZALVEROMsg = null;
                }

                if (ZALVEROMsgWithHeaders != null)
                {
                    ZALVEROMsgWithHeaders = null;
                }

                if (doItem != null)
                {
                    doItem = null;
                }
            }
        }

        //Add message to infolist
        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            // The four columns are the time, the description of messageType, the message text and
            // a direction marker.
            string[] colText = new string[4];
            colText[0] = System.DateTime.Now.ToString();
            colText[1] = _msgUtils.GetMessageDescription(messageType);
            colText[2] = message;

            // "IN" gives "id >>>" and "OUT" gives "id <<<", so an empty messageID yields just "
            // <<<". Any other direction leaves the fourth column null.
            switch (direction)
            {
                case "IN":
                    {
                        colText[3] = messageID + " >>>";
                        break;
                    }
                case "OUT":
                    {
                        colText[3] = messageID + " <<<";
                        break;
                    }
            }

            ListViewItem msgItem = new ListViewItem(colText);
            // The row is posted on the board rather than added to a list view here, so display is
            // left to whichever subscriber handles UpdateMessageListEventArgs.
            _eventBoard.PostEvent(this, new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs.UpdateMessageListEventArgs(msgItem));
        }

        private void UpdateMessageProcessed()
        {
            int messageTotal = 0;

            // Takes the new total from MsgUtils, posts it, then resets the status text to
            // "Idle...".
            messageTotal = _msgUtils.UpdateMessageProcessed();
            
            _eventBoard.PostEvent(this, new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs.UpdateMessagesProcessedEventArgs(messageTotal));
            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            // The status text goes out as a board event for subscribers to display.
            _eventBoard.PostEvent(this, new QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs.UpdateMessageStatusEventArgs(status));
        }
        #endregion
    }
}
