/*
 * Keeps the list of logged-on users in a 14-column DOList and routes outgoing messages to them.
 * UpdateUserList refills the list from a user-list message whose body is an XML document. Each
 * send method picks a row by ID, device ORI or routing device and builds a reply with the next
 * message number and the configured ORI, agency and workstation. It then applies that row's stored
 * header column through ZalveroMsgProcessor and sends the result framed by the configured
 * delimiters. Admin messages posted on the event board go to every row, and failures are posted as
 * error traces and reported as false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Common.Utils;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using JalvoLix;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO
{
    public partial class ZalveroUserList : IEventBoardSubscriber
    {
        #region private fields
        private EventBoard _eventBoard;
        private bool _traceOn;

        private Utils _utils;
        public MsgUtils _msgUtils;
        private DOList _userList;

        private bool _successSendToID;
		#endregion

        /// <summary>
        /// These are 1-based column numbers for get_SubItem and FindItem, matching COM collection
        /// indexing. culMsgProcessorCol holds the per-user header data that every send passes to
        /// SetMsgHeaderCol.
        /// </summary>
        private const int culConnectStatus = 1;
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
        /// Column count for QuickColumns. It is a variable rather than a const because it is passed
        /// by ref, and 14 matches the highest column constant above.
        /// </summary>
        private int numLoggedOnUsers = 14;

#region public methods
        /// <summary>
        /// Subscribes to the event board before the list is built. ZalveroInterfaceSettingsStruct and
        /// ZalveroMsgProcessor must be assigned before any send method runs.
        /// </summary>
        public ZalveroUserList(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            //eventBoard
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            //utils
            _utils = utils;
            //msgUtils
            _msgUtils = msgUtils;
            // The result of InitializeClass is not used, so the constructor still completes if
            // SetupUserList fails, and that failure shows only as the error trace SetupUserList
            // posts.
            InitializeClass();
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            // Admin text from any publisher on the board goes out at once to all listed users
            // through SendMsgToAll, and its true/false result is dropped.
            if (e is PostAdminMessageEventArgs)
            {
                OnPostAdminMessage(sender, (PostAdminMessageEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnPostAdminMessage(object sender, PostAdminMessageEventArgs e)
        {
            MSGStatusString xMsg = null;        //Status Message initializer
            xMsg = new MSGStatusString();
            // The admin text is first wrapped as the body of a status message with code "ETHER",
            // and that status message's whole buffer then becomes the body sent to each user.
            xMsg.VarPortion = e.AdminMessage;
            xMsg.tmsStatusCode = "ETHER";
            this.SendMsgToAll(ZalveroMessageType.AdminMessage, xMsg.tRecBuffer, "", "");
        }

		#endregion

#region private properties
      private ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct;
      /// <summary>
      /// Because the type is a struct, this getter returns a copy, so assigning one of its
      /// properties through this property does not compile. Settings change only when a whole new
      /// value is assigned.
      /// </summary>
      public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct
      {
          get { return zalveroInterfaceSettingsStruct; }
          set { zalveroInterfaceSettingsStruct = value; }
      }


      private ZalveroMsgProcessor zalveroMsgProcessor;
      public ZalveroMsgProcessor ZalveroMsgProcessor
      {
          get { return zalveroMsgProcessor; }
          set { zalveroMsgProcessor = value; }
      }
      #endregion

#region Initialization Methods
      private bool InitializeClass()
        {
            if (!SetupUserList())
            {
                return false;
            }
            return true;
        }
      private bool SetupUserList()
      {
          bool bSetupUserList = true;
          try
          {
              _userList = new DOList();
              _userList.Columns.QuickColumns(ref numLoggedOnUsers);

          }
          catch (Exception e)
          {
              _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SetupUserList - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
              bSetupUserList = false;
          }
          return bSetupUserList;
      }
#endregion


        #region private methods


        public void UpdateUserList(string messageVarPortion)
        {
            MsgModuleUserListString userListMsg = null;        //User List initilaizer
            try
            {
                userListMsg = new MsgModuleUserListString();
                // The received text is assigned to tRecBuffer, and only the VarPortion read back
                // from it, the XML document, is imported into the list.
                userListMsg.tRecBuffer = messageVarPortion;

                // Any exception from Import is traced and swallowed, so callers get no signal that
                // the list was not updated.
                _userList.Import( ENUM_DOLIST_IMPORT_METHOD.enimXMLDoc, userListMsg.VarPortion);

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "UpdateUserList - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (userListMsg != null)
                {
                    userListMsg = null;
                }
            }
        }

        public bool SendMsgToUser(string ID, ZalveroMessageType messageType, string message)
        {
            bool retVal = true;                           //default to valid message
            MsgZALVEROMessageString outMessage = null;          //ZALVERO Send Message initilaizer
            MsgZALVEROMessageString sendMessage = null;          //ZALVERO Message Stripped of Headers to Send
            DOItem foundItem = null;

            try
            {

                // The message number is drawn before the recipient lookup, so a send to an unknown
                // ID still uses up one number.
                outMessage = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                   messageType, ZalveroMsgPriorityLevelType.Medium, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                   ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);

                outMessage.VarPortion = message;

                // An empty or whitespace ID skips both searches and ends with false. A null ID
                // throws on Trim and also ends with false through the catch. The test trims ID,
                // but the search passes it as given.
                if (string.IsNullOrEmpty(ID.Trim()) == false)
                {
                    // ID is looked up first in the ID1 column from item 1 and, only if that finds
                    // nothing, in the ID2 column, so an ID1 match wins over any ID2 match.
                    foundItem = _userList.ListItems.FindItem(ID,
                        ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID1);
                }

                if (foundItem == null && string.IsNullOrEmpty(ID.Trim()) == false)
                {
                    foundItem = _userList.ListItems.FindItem(ID,
                                    ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID2);
                }

                if (foundItem != null)
                {
                    // The processor keeps the header column set here and uses it in
                    // ProcessReplyHeaders on the next line, so for each recipient these calls must
                    // stay paired and in this order.
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(foundItem.get_SubItem(culMsgProcessorCol));
                    sendMessage = this.ZalveroMsgProcessor.ProcessReplyHeaders(outMessage);

                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim,
                        sendMessage.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                {
                    // When no row matches, nothing is sent and false is returned without a trace.
                    retVal = false;
                }

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToUser - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (outMessage != null)
                {
                    outMessage = null;
                }

                if (sendMessage != null)
                {
                    sendMessage = null;
                }
                if(foundItem!=null)
                {
                    foundItem = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sends the message to every user in the list, each wrapped in its own stored headers as
        /// SendMsgToUser does. The admin broadcast passes ID and device ORI empty; they are not read.
        /// </summary>
        public bool SendMsgToAll(ZalveroMessageType messageType, string message, string ID, string deviceORI)
        {
            bool retVal = true;                           //default to valid message
            MsgZALVEROMessageString outMessage = null;          //ZALVERO Send Message initilaizer

            try
            {
                // Items are 1-based, so the loop runs from 1 to Count inclusive. With no users
                // nothing is sent and true is returned.
                for (int i = 1; i <= _userList.ListItems.Count; i++)
                {
                    // Each user gets a freshly built message and its own number, so three users
                    // use up three numbers. An exception for one user ends the loop and returns
                    // false; earlier users have already been sent to and later ones are skipped.
                    outMessage = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                       messageType, ZalveroMsgPriorityLevelType.Medium, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                       ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                    outMessage.VarPortion = message;
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(_userList.ListItems[i].get_SubItem(culMsgProcessorCol));
                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim,
                        this.ZalveroMsgProcessor.ProcessReplyHeaders(outMessage).tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToAll - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }
            return retVal;
        }

        public bool SendMsgToDeviceOri(string deviceORI, ZalveroMessageType messageType, string message)
        {
            bool retVal = true;                           //default to valid message
            MsgZALVEROMessageString outMessage = null;          //ZALVERO Send Message initilaizer
            MsgZALVEROMessageString sendMessage = null;          //ZALVERO Message Stripped of Headers to Send
            DOItem foundItem = null;

            try
            {

                outMessage = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                   messageType, ZalveroMsgPriorityLevelType.Medium, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                   ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);

                outMessage.VarPortion = message;

                // Only the device ORI column is searched. An empty or whitespace ORI gives false
                // without a search, and a null one throws on Trim and gives false through the
                // catch.
                if (string.IsNullOrEmpty(deviceORI.Trim()) == false)
                {
                    foundItem = _userList.ListItems.FindItem(deviceORI,
                        ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culDeviceORI);
                }

                if (foundItem != null)
                {
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(foundItem.get_SubItem(culMsgProcessorCol));
                    sendMessage = this.ZalveroMsgProcessor.ProcessReplyHeaders(outMessage);
                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim,
                        sendMessage.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                {
                    retVal = false;
                }

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToDeviceOri - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (outMessage != null)
                {
                    outMessage = null;
                }

                if (sendMessage != null)
                {
                    sendMessage = null;
                }
                if (foundItem != null)
                {
                    foundItem = null;
                }
            }
            return retVal;
        }


        public bool SendMessage(string deviceID, ZalveroMessageType messageType, string message, string ID, ref bool successSendToID)
        {
            bool retVal = true;                           //default to valid message
            MsgZALVEROMessageString outMessage = null;          //ZALVERO Send Message initilaizer
            MsgZALVEROMessageString sendMessage = null;          //ZALVERO Message Stripped of Headers to Send
            DOItem foundItem = null;
            bool sentToDeviceID = false;

            try
            {
                                
                outMessage = this.ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()),
                   messageType, ZalveroMsgPriorityLevelType.Medium, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                   ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);

                outMessage.VarPortion = message;

                // The lookup order is routing device first, then ID in ID1, then ID in ID2, so a
                // device match wins even when ID names another user. Unlike deviceID, ID is not
                // trimmed before its empty test, so a whitespace-only ID is still searched.
                if (string.IsNullOrEmpty(deviceID.Trim()) == false)
                {
                    foundItem = _userList.ListItems.FindItem(deviceID,
                        ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culRoutDevice);
                    if (foundItem != null)
                    {
                        // Records that the row came from the device column, which decides below
                        // how successSendToID is set.
                        sentToDeviceID = true;
                    }
                }

                if (foundItem == null && string.IsNullOrEmpty(ID) == false)
                {
                    foundItem = _userList.ListItems.FindItem(ID,
                                    ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID1);
                }

                //if empty id1 try id2
                if (foundItem == null && string.IsNullOrEmpty(ID) == false)
                {
                    foundItem = _userList.ListItems.FindItem(ID,
                                    ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID2);
                }

                if (foundItem != null)
                {
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(foundItem.get_SubItem(culMsgProcessorCol));
                    sendMessage = this.ZalveroMsgProcessor.ProcessReplyHeaders(outMessage);

                    this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim,
                        sendMessage.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim );

					// Every message sent here is logged under the "Admin Message" description
					// whatever messageType is, with an empty message ID and direction OUT.
					AddItemToInfoList("Admin Message", sendMessage.tRecBuffer, "", "OUT");   

                    // successSendToID is only ever set to true, never reset, so the caller has to
                    // pass it in as false. A row found by ID gives true. A row found by device
                    // gives true only if its trimmed ID1 or ID2 equals ID exactly: a cell "U5  "
                    // with ID "U5" gives true, but ID "u5" does not.
                    if (!sentToDeviceID)
                    {
                        successSendToID = true;
                    }
                    else
                    {
                        if (foundItem.get_SubItem(culID1).Trim() == ID)
                        {
                            successSendToID = true;
                        }
                        else if (foundItem.get_SubItem(culID2).Trim() == ID)
                        {
                            successSendToID = true;
                        }                                           
                    }

                }
                else
                {
                    // When no row matches the device or the ID, nothing is sent, successSendToID
                    // is left unchanged and false is returned.
                    retVal = false;
                }

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                retVal = false;
            }
            finally
            {
                if (outMessage != null)
                {
                    outMessage = null;
                }

                if (sendMessage != null)
                {
                    sendMessage = null;
                }
                if (foundItem != null)
                {
                    foundItem = null;
                }
            }
            return retVal;
        }
        #endregion

		#region Eventing methods
        /// <summary>
        /// Builds one four-column list row: the local time as text, the description _msgUtils gives
        /// for messageType, the message, and messageID with " &gt;IN" or " OUT" appended. Any other
        /// direction leaves the fourth column null. The row reaches the UI only as an event on the
        /// board.
        /// </summary>
        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            string[] itemInfo = new string[4];
            itemInfo[0] = System.DateTime.Now.ToString();
            itemInfo[1] = _msgUtils.GetMessageDescription(messageType);
            itemInfo[2] = message;
            switch (direction)
            {
                case "IN":
                    itemInfo[3] = messageID + " >IN";
                    break;
                case "OUT":
                    itemInfo[3] = messageID + " OUT";
                    break;
            }
            ListViewItem item = new ListViewItem(itemInfo);

            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(item));
        }

        private void UpdateMessageProcessed()
        {
            // Posts the number _msgUtils returns and then sets the status back to "Idle...", so
            // listeners see the count before the status change.
            int lastUpdateMsgNumber = _msgUtils.UpdateMessageProcessed();

            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(lastUpdateMsgNumber));

            UpdateMessageStatus("Idle...");
        }

        private void UpdateMessageStatus(string status)
        {
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }

		#endregion
    }
}
