/*
 * Keeps a table of logged-on users and routes outgoing messages to one user by looking up that
 * user's row. UpdateUserList loads rows from a received user-list record. Each send method builds
 * a reply through ZalveroMsgProcessor and finds a row by device or logon columns. It then loads
 * that row's processor column into the processor, rebuilds headers and sends the record framed by
 * the configured delimiters. Both ZalveroMsgProcessor and ZalveroInterfaceSettingsStruct must be
 * assigned before any send. Admin messages posted on the EventBoard are passed to SendMsgToAll,
 * and display updates leave as events rather than UI calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Enumerations;
using JalvoLix;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.EventArgs;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO
{
    public partial class ZalveroUserList : IEventBoardSubscriber
    {
        EventBoard _eventBoard;
        bool _traceOn;
        Utils _utils;

        /// <summary>
        /// Supplies the next message number for each outgoing message, descriptions for the info
        /// list and the processed-message count.
        /// </summary>
        public MsgUtils _msgUtils;

        DOList _userList;
        bool _successSendToID = false;

        //User List setups
        const int culConnectStatus = 1;
        /// <summary>
        /// 1-based column positions in each user list row, from culConnectStatus (1) to
        /// culMsgProcessorCol (14); FindItem and get_SubItem take these positions.
        /// </summary>
        const int culUnitTypeLM = 2;
        const int culID1 = 3;
        const int culID2 = 4;
        const int culUnitID = 5;
        const int culRoutDevice = 6;
        const int culRoutAgency = 7;
        const int culDeviceORI = 8;
        const int culWksIPAddress = 9;
        const int culRMSPort = 10;
        const int culMPSPort = 11;
        const int culTimeOut = 12;
        const int culConnectKey = 13;
        const int culMsgProcessorCol = 14;
        /// <summary>
        /// Column count handed to QuickColumns, matching the highest column position, 14. It is a
        /// field rather than a const because it is passed by ref.
        /// </summary>
        int numLoggedOnUsers = 14;

        #region Properties

        /// <summary>
        /// Because the settings type is a struct, this getter returns a copy; assign a complete
        /// value to change any setting.
        /// </summary>
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        /// <summary>
        /// Shared by all send methods. Each send loads a user's processor column into it right
        /// before ProcessReplyHeaders, so headers depend on the most recent SetMsgHeaderCol call.
        /// </summary>
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        #endregion

        #region Constructors

        public ZalveroUserList(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscription happens before InitializeClass, so events can reach this instance
            // before the user list is created.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _msgUtils = msgUtils;
            InitializeClass();
        }
        #endregion

        #region Subscriptions

        /// <summary>
        /// Dispatches on the runtime type of the event arguments; any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
            else if (e is PostAdminMessageEventArgs)
                OnPostAdminMessage(sender, (PostAdminMessageEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Wraps the admin text in a status record with status code "ETHER". The full record
        /// buffer, not just the text, goes to SendMsgToAll as the message body.
        /// </summary>
        protected void OnPostAdminMessage(object sender, PostAdminMessageEventArgs e)
        {
            MSGStatusString msgStatus = null;

            msgStatus = new MSGStatusString();
            msgStatus.VarPortion = e.AdminMessage;
            msgStatus.tmsStatusCode = "ETHER";
            SendMsgToAll(ZalveroMessageType.enmSTATUS_ADMIN, msgStatus.tRecBuffer, "", "");
        }

        #endregion
        #region Public Methods

        private bool InitializeClass()
        {
            if (!SetupUserList())
                return false;

            return true;
        }

        private bool SetupUserList()
        {
            bool result = true;
            try
            {
                _userList = new DOList(); 
                // Creates one column for each of the 14 column positions defined above. On
                // failure, the error is traced and false is returned.
                _userList.Columns.QuickColumns(ref numLoggedOnUsers);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList","SetupUserList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            return result; 
        }

        /// <summary>
        /// Parses the received variable portion as a user-list record and imports that record's own
        /// variable portion into the list as delimited rows. Errors are only traced, so the caller
        /// cannot tell whether the import happened.
        /// </summary>
        public void UpdateUserList(string messageVarPortion)
        {
            MsgModuleUserListString mUserList = null; 
            try
            { 
                mUserList = new MsgModuleUserListString();
                mUserList.tRecBuffer = messageVarPortion;
                _userList.Import(ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, mUserList.VarPortion);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "UpdateUserList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (mUserList != null)
                    mUserList = null; 
            }
        }

        /// <summary>
        /// Sends to the user whose ID1 column matches ID, falling back to ID2. Returns false when
        /// ID is blank or no row matches; a null ID throws inside the try and also returns false.
        /// The message number is taken before the lookup, so one is used up even when nothing is
        /// sent.
        /// </summary>
        public bool SendMsgToUser(string ID, ZalveroMessageType messageType, string message)
        {
            bool result = true;
            MsgZALVEROMessageString msgReply = null;
            MsgZALVEROMessageString msgReply2 = null;
            DOItem item = null; 

            try
            {
                // Needs both ZalveroMsgProcessor and the settings to be set; otherwise the catch
                // returns false.
                msgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.enmMsgPriorityLevelNormal, 
                    ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                msgReply.VarPortion = message;

                //Check logon ids
                if (!string.IsNullOrEmpty(ID.Trim()))
                {
                    item = _userList.ListItems.FindItem(ID, ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID1);
                }
                //Check Logon agency (maybe userID is not equal to ID1, try ID2) 
                if (item == null && !string.IsNullOrEmpty(ID.Trim()))
                {
                    // Runs only when the ID1 search found nothing, so a value present in both
                    // columns matches on ID1 first.
                    item = _userList.ListItems.FindItem(ID, ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID2); 
                }
                if (item != null)
                {
                    //Update msgprocessor from item.SubItem
                    ZalveroMsgProcessor.SetMsgHeaderCol(item.get_SubItem(culMsgProcessorCol));
                    // Headers are built only after the matched row's processor column has been
                    // loaded, so the reply is addressed using that user's routing. The framed
                    // record buffer is then sent.
                    msgReply2 = ZalveroMsgProcessor.ProcessReplyHeaders(msgReply); 
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, msgReply2.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim); 
                }
                else
                    result = false;
    
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToUser - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (msgReply != null)
                    msgReply = null;
                if (msgReply2 != null)
                    msgReply2 = null;
                if (item != null)
                    item = null;
            }
            // True only when a row matched and building and sending raised no exception.
            return result;
        }

        /// <summary>
        /// Same flow as SendMsgToUser, but with a single search on the device ORI column; a blank
        /// or null ORI returns false.
        /// </summary>
        public bool SendMsgToDeviceOri(string deviceORI, ZalveroMessageType messageType, string message)
        {
            bool result = true;
            MsgZALVEROMessageString msgReply = null;
            MsgZALVEROMessageString msgReply2 = null;
            DOItem item = null; 

            try
            {
                msgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.enmMsgPriorityLevelNormal,
                    ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID); 
                msgReply.VarPortion = message;

                //Check device ORI
                if (!string.IsNullOrEmpty(deviceORI.Trim()))
                {
                    item = _userList.ListItems.FindItem(deviceORI, ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culDeviceORI);
                }
                if (item != null)
                {
                    //Update msgprocessor from item.SubItem
                    ZalveroMsgProcessor.SetMsgHeaderCol(item.get_SubItem(culMsgProcessorCol));
                    msgReply2 = ZalveroMsgProcessor.ProcessReplyHeaders(msgReply);
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, msgReply2.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                    result = false;
        
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToDeviceOri - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (msgReply != null)
                    msgReply = null;
                if (msgReply2 != null)
                    msgReply2 = null;
                if (item != null)
                    item = null;
            }
            return result;
        }

        /// <summary>
        /// Sends by device ID first, then by ID against ID1 and ID2, and also records the sent
        /// message in the info list. successSendToID is only ever set to true, never cleared, so
        /// the caller's initial value stands otherwise.
        /// </summary>
        public bool SendMessage(string deviceID, ZalveroMessageType messageType, string message, string ID, ref bool successSendToID)
        {
            bool result = true;
            MsgZALVEROMessageString msgReply = null;
            MsgZALVEROMessageString msgReply2 = null;
            DOItem item = null;
            bool bDevIDfound = false;

            try
            {
                msgReply = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.enmMsgPriorityLevelNormal, 
                    ZalveroInterfaceSettingsStruct.MsgIntStateORI, ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID); 
                msgReply.VarPortion = message;

                //Check device ID first
                if (!string.IsNullOrEmpty(deviceID.Trim()))
                {
                    // The routing device column is searched first; bDevIDfound records whether the
                    // match came from the device rather than from the ID.
                    item = _userList.ListItems.FindItem(deviceID, ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culRoutDevice);
                    if (item != null)
                        bDevIDfound = true;
                }
                //Check Logon ids
                if (item == null && !string.IsNullOrEmpty(ID))
                {
                    // Unlike SendMsgToUser, ID is tested with IsNullOrEmpty without trimming. An
                    // all-space ID is still searched, and a null ID simply skips these searches.
                    item = _userList.ListItems.FindItem(ID, ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID1);
                }
                //Check Logon agency
                if (item == null && !string.IsNullOrEmpty(ID))
                {
                    item = _userList.ListItems.FindItem(ID, ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID2);
                }
                if (item != null)
                {
                    //Update msgprocessor from item.SubItem
                    ZalveroMsgProcessor.SetMsgHeaderCol(item.get_SubItem(14));
                    // Position 14 is the same column as culMsgProcessorCol.
                    msgReply2 = ZalveroMsgProcessor.ProcessReplyHeaders(msgReply);
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, msgReply2.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    // Logged as outgoing with an empty message ID, so the direction column shows
                    // only the "<<<" marker.
                    AddItemToInfoList("Admin Message", msgReply2.tRecBuffer, "", "OUT");
                    //Indicate whether or not msg sent to deviceID or logon id (human readable box)
                    if (! bDevIDfound)
                    {
                        successSendToID = true;
                    }
                    else if (bDevIDfound)
                    {
                        // A device match counts as reaching the ID only when that row's trimmed
                        // ID1 or ID2 equals ID exactly. For example, device D7 on a row with ID1
                        // SMITH sets the flag for ID SMITH but leaves it unchanged for ID JONES.
                        if (item.get_SubItem(culID1).Trim() == ID) //ID1 in userlist (logon id)
                            successSendToID = true;
                        else if (item.get_SubItem(culID2).Trim() == ID) //ID2 in userlist 
                            successSendToID = true;
                    }
                }
                else
                    result = false;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            finally
            {
                if (msgReply != null)
                    msgReply = null;
                if (msgReply2 != null)
                    msgReply2 = null;
                if (item != null)
                    item = null;
            }
            return result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a four-column display row and posts it on the EventBoard for the screen to show.
        /// The columns are a local timestamp, the description looked up from the message type, the
        /// message text and a direction marker.
        /// </summary>
        void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] theColumns = new string[4];
            theColumns[0] = DateTime.Now.ToString();
            theColumns[1] = _msgUtils.GetMessageDescription(messageType);
            theColumns[2] = message;

            // "IN" appends ">>>" and "OUT" appends "<<<" to the message ID; any other direction
            // leaves the fourth column null.
            switch (direction)
            {
                case "IN":
                    theColumns[3] = messageID + " >>>";
                    break;
                case "OUT":
                    theColumns[3] = messageID + " <<<";
                    break;
            }
            ListViewItem theMessage = new ListViewItem(theColumns);
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(theMessage)); 
        }
        /// <summary>
        /// Takes the updated processed count from _msgUtils and posts it. It then posts the status
        /// "Idle..." so the display returns to idle afterwards.
        /// </summary>
        void UpdateMessageProcessed()
        {
            int iProcessed = _msgUtils.UpdateMessageProcessed();
            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(iProcessed));
            UpdateMessageStatus("Idle...");
        }
        void UpdateMessageStatus(string status)
        {
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }
        #endregion

    }
}
