/*
 * Keeps a COM DOList of logged-on users and sends outgoing Zalvero messages to the user row that
 * matches a given ID, device or ORI. The constructor subscribes to the EventBoard and builds the
 * list with fourteen columns, and UpdateUserList then imports rows from a user-list message. Each
 * send method draws the next message number, builds a reply from ZalveroInterfaceSettingsStruct
 * and finds a row. It then passes that row's processor column to ZalveroMsgProcessor and sends the
 * processed record between the configured delimiters. ZalveroMsgProcessor and the settings must be
 * assigned before any send, and results reach the UI only through events posted on the board.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.Business;
using QuaveVik.Zalvero.MobileDevice.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using MsgUtils = QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers.MsgUtils;
using ZalveroMsgProcessor = QuaveVik.Zalvero.FieldOps.Business.ZALVERO.ZalveroMsgProcessor;
using QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO
{
    public partial class ZalveroUserList : IEventBoardSubscriber
    {
        //variables for constructor
        private EventBoard _eventBoard = null;
        private Boolean _traceOn = false;
        private Utils _utils = null;

        //local variables, property variables
        public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }
        /// <summary>
        /// Supplies message numbers, message descriptions and the processed-message count.
        /// </summary>
        public MsgUtils _msgUtils;
        /// <summary>
        /// Created in SetupUserList and left null if COM creation fails; each send then fails
        /// inside its own try block and returns false.
        /// </summary>
        private JalvoLix.DOList _userList = null;
        private bool _successSendToID = false;

        //declarations
        public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

        //just to set userlist default columns
        private const int culConnectStatus = 1;
        /// <summary>
        /// These are 1-based sub-item column indexes used by FindItem and get_SubItem.
        /// culMsgProcessorCol holds the value passed to ZalveroMsgProcessor.SetMsgHeaderCol before
        /// a reply is sent.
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
        /// Passed by ref to QuickColumns as the column count; 14 matches culMsgProcessorCol, the
        /// highest column index used.
        /// </summary>
        private int numLoggedOnUsers = 14;

        //Constructor
        public ZalveroUserList(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
        {
            //variables for constructor
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _msgUtils = msgUtils;
            // The bool result is not checked, so a failed setup shows only as an error trace.
            InitializeClass();
        }

        #region EventBoard Methods
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // A trace switch returns at once and an admin message goes to the else branch; every
            // other event type is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }
            else if ((e is PostAdminMessageEventArgs))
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
            MSGStatusString msgstr = null;
            // The admin text becomes the body of a status record with code "ETHER". The whole
            // record buffer is sent as a status message, with empty strings for the last two
            // arguments.
            msgstr = new MSGStatusString();
            msgstr.VarPortion = e.AdminMessage;
            msgstr.tmsStatusCode = "ETHER";
            SendMsgToAll(ZalveroMessageType.StatusMsg, msgstr.tRecBuffer, "", "");
        }
        #endregion

        #region Private Methods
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
            bool useDefaults = true;

            try
            {
                // The list is a COM object created from a class ID; any failure here is traced and
                // reported as false.
                _userList = (JalvoLix.DOList)(System.Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("D8AC84E1-096C-4913-AF11-227034420815"))));

                _userList.Columns.QuickColumns(ref numLoggedOnUsers);

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SetupUserList - Exception", ex.ToString(), TraceLevel.Error));
                return false;
            }
            return useDefaults;
        }

        public void UpdateUserList(string messageVarPortion)
        {
            MsgModuleUserListString msgModuleUserListString = null;
            
            try
            {
                msgModuleUserListString = new MsgModuleUserListString();
                // The raw text is loaded as a user-list record, so only its body, not its header,
                // goes to Import.
                msgModuleUserListString.tRecBuffer = messageVarPortion;

                _userList.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, msgModuleUserListString.VarPortion);
            }
            catch (Exception ex)
            {
                // Failures are only traced, and the method has no return value to report them.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "UpdateUserList - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (msgModuleUserListString != null)
                {
                    msgModuleUserListString = null;
                }
            }
        }

        public bool SendMsgToUser(string ID, ZalveroMessageType messageType, string message)
        {
            bool success = true;
            MsgZALVEROMessageString fromMsgZALVEROMessageString = null;
            MsgZALVEROMessageString toMsgZALVEROMessageString = null;
            JalvoLix.DOItem doItem = null;

            try
            {

                // The message number is drawn before the recipient is looked up, so a call that
                // finds no row still uses up a number.
                fromMsgZALVEROMessageString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType,
                                                    ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                                    ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);

                fromMsgZALVEROMessageString.VarPortion = message;


                //first most likely is that it is the logon id
                if (!string.IsNullOrEmpty(ID.Trim()))
                {
                    // The emptiness test trims the ID, but FindItem searches for the untrimmed ID.
                    // A null ID throws on Trim and the method returns false.
                    doItem = _userList.ListItems.FindItem(ID, JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID1);
                }
                //second most likely is that they have mixed up the ID and ID1
                if (doItem == null && !string.IsNullOrEmpty(ID.Trim()))
                {
                    // Falls back to the second ID column only when the first column search found
                    // nothing.
                    doItem = _userList.ListItems.FindItem(ID, JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID2);
                }

                if (doItem != null)
                {
                    // The header column is state held on ZalveroMsgProcessor, so it must be set
                    // from the found row before ProcessReplyHeaders builds the outgoing headers.
                    ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));
                    toMsgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(fromMsgZALVEROMessageString);

                    // If ZalveroMsgProcessor is null or the send throws, the catch below turns
                    // that into false.
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, toMsgZALVEROMessageString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                {
                    // With no matching row, nothing is sent and false is returned without a trace.
                    success = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToUser - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            finally
            {
                if (fromMsgZALVEROMessageString != null)
                {
                    fromMsgZALVEROMessageString = null;
                }
                if (toMsgZALVEROMessageString != null)
                {
                    toMsgZALVEROMessageString = null;
                }
                if (doItem != null)
                {
                    doItem = null;
                }
            }
            return success;
        }

        public bool SendMsgToDeviceOri(string deviceORI, ZalveroMessageType messageType, string message)
        {
            bool success = true;
            MsgZALVEROMessageString fromMsgZALVEROMessageString = null;
            MsgZALVEROMessageString toMsgZALVEROMessageString = null;
            JalvoLix.DOItem doItem = null;

            try
            {

                fromMsgZALVEROMessageString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType,
                                                    ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                                    ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);

                fromMsgZALVEROMessageString.VarPortion = message;


                //no need necessarily to look for the device that's actually connected to this process as we are trying to send
                //a broadcast message to devices of a certain type that are connected to THIS COMMIT SERVER ONLY - other COMMIT INTERFACES and COMMIT GUIS
                //will still receive it
                if (!string.IsNullOrEmpty(deviceORI.Trim()))
                {
                    // Only the single row that FindItem returns gets the message, even if several
                    // rows share the ORI; a null deviceORI throws on Trim and yields false.
                    doItem = _userList.ListItems.FindItem(deviceORI, JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culDeviceORI);
                }

                if (doItem != null)
                {
                    ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));
                    toMsgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(fromMsgZALVEROMessageString);

                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, toMsgZALVEROMessageString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToDeviceOri - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            finally
            {
                if (fromMsgZALVEROMessageString != null)
                {
                    fromMsgZALVEROMessageString = null;
                }
                if (toMsgZALVEROMessageString != null)
                {
                    toMsgZALVEROMessageString = null;
                }
                if (doItem != null)
                {
                    doItem = null;
                }
            }
            return success;
        }





        public bool SendMessage(string deviceID, ZalveroMessageType messageType, string message, string ID, ref bool successSendToID)
        {
            bool success = true;
            MsgZALVEROMessageString fromMsgZALVEROMessageString = null;
            MsgZALVEROMessageString toMsgZALVEROMessageString = null;
            JalvoLix.DOItem doItem = null;
            Boolean deviceIDSearch = false;

            try
            {

                fromMsgZALVEROMessageString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType,
                                                    ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                                    ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);

                fromMsgZALVEROMessageString.VarPortion = message;


                //first most likely search is if the device is the devicetoid, ie it's specifically asking for a device to get it - really a deviceFrom
                if (!string.IsNullOrEmpty(deviceID.Trim()))
                {
                    // The routing device column is searched first, and the flag records that the
                    // row came from this search, which decides below how successSendToID is set.
                    doItem = _userList.ListItems.FindItem(deviceID, JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culRoutDevice);

                    if (doItem != null)
                    {
                        deviceIDSearch = true;
                    }
                }
                //this is the second most likely search - it would be unlikely to be a unitID
                if (doItem == null && !string.IsNullOrEmpty(ID))
                {
                    // Unlike the other send methods, ID is not trimmed here, so a whitespace-only
                    // ID is still searched for, while a null ID skips both ID searches.
                    doItem = _userList.ListItems.FindItem(ID, JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID1);    //logon id
                }
                if (doItem == null && !string.IsNullOrEmpty(ID))
                {
                    doItem = _userList.ListItems.FindItem(ID, JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, culID2);    //user id
                }

                if (doItem != null)
                {
                    ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));
                    toMsgZALVEROMessageString = ZalveroMsgProcessor.ProcessReplyHeaders(fromMsgZALVEROMessageString);

                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, toMsgZALVEROMessageString.tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                    // Of the send methods, only this one logs the outgoing record to the message
                    // list, with an empty message ID and the OUT direction.
                    AddItemToInfoList("Admin Message", toMsgZALVEROMessageString.tRecBuffer, "", "OUT");

                    // A row found by ID always counts as reaching ID. A row found by device counts
                    // only if its first or second ID column, once trimmed, equals ID exactly. For
                    // example, device "D7" on a row whose first ID column is "U12 ", with ID
                    // "U12", sets the flag.
                    if (deviceIDSearch == false)
                    {
                        successSendToID = true;
                    } else if (deviceIDSearch == true)
                    {
                        // The flag is only ever set to true and never reset here, so the caller's
                        // incoming value remains when the device row does not match ID.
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
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            finally
            {
                if (fromMsgZALVEROMessageString != null)
                {
                    fromMsgZALVEROMessageString = null;
                }
                if (toMsgZALVEROMessageString != null)
                {
                    toMsgZALVEROMessageString = null;
                }
                if (doItem != null)
                {
                    doItem = null;
                }
            }
            return success;
        }

        private void AddItemToInfoList(string messageType, string message, string messageID, string direction)
        {
            // Builds the four UI columns: time, the description of messageType, the record text,
            // and the message ID with a direction arrow.
            string[] columns = new string[4];
            columns[0] = System.DateTime.Now.ToString();
            columns[1] = _msgUtils.GetMessageDescription(messageType);
            columns[2] = message;
            // A direction other than "IN" or "OUT" leaves the fourth column null.
            switch (direction)
            {
                case "IN":
                    columns[3] = messageID + " >>>";
                    break;
                case "OUT":
                    columns[3] = messageID + " <<<";
                    break;
            }

            ListViewItem li = new ListViewItem(columns);

            // The row goes to the UI through the board rather than being added to a control here.
            _eventBoard.PostEvent(this, new UpdateMessageListEventArgs(li));
        }

        private void UpdateMessageProcessed()
        {
            // The new count comes from MsgUtils and is posted, after which the status goes back to
            // "Idle...".
            int numMessages = _msgUtils.UpdateMessageProcessed();

            _eventBoard.PostEvent(this, new UpdateMessagesProcessedEventArgs(numMessages));

            UpdateMessageStatus("Idle...");
        }
        
        private void UpdateMessageStatus(string status)
        {
            // Status text reaches the UI only as an UpdateMessageStatusEventArgs event.
            _eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
        }
        #endregion
    }
}
