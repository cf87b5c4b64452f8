/*
 * Keeps the list of connected users and routes outgoing messages to them. UpdateUserList imports
 * rows from a received user-list message into a 14-column list whose columns follow the cul
 * constants. Each send method finds a row by ID, device ORI or routing device, or walks all rows.
 * It then loads that row's stored header text through ZalveroMsgProcessor.SetMsgHeaderCol and
 * ProcessReplyHeaders, so the reply travels back along the row's path, and posts it with
 * SendMessageToServer. ZalveroMsgProcessor and ZalveroInterfaceSettingsStruct must be assigned,
 * and the list imported, before any send can succeed. Admin broadcasts arrive as
 * SendSwitchAdminMessageEventArgs on the event board.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Runtime.InteropServices;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.Common.Objects;
using JalvoLix;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO
{
	public partial class ZalveroUserList : IEventBoardSubscriber
	{
		#region Local Variables

		/// <summary>
		/// Local events board
		/// </summary>
		private EventBoard _eventBoard;
		private Utils _utils;
		
		/// <summary>
		/// Indicates if we are tracing the messages
		/// </summary>
		private bool _traceOn = false;

		/// <summary>
		/// Supplies the running message numbers and the message descriptions used by the send
		/// methods and the UI log.
		/// </summary>
		public MsgUtils _msgUtils;
		
		private JalvoLix.DOList _userList;
		
		/// <summary>
		/// Holds the column count passed to QuickColumns. The constructor sets it to
		/// culMsgProcessorCol, 14, so the list has one column per cul constant.
		/// </summary>
		private int numLoggedOnUsers;

		private bool _successSendToID = false;

		/// <summary>
		/// Enum of should match order of DILRMSUserList3 for IUser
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
		/// <summary>
		/// Column 14 holds a row's header text in the delimited form SetMsgHeaderCol splits, and
		/// every send reads it. Columns are 1-based, and the literals 3, 4 and 6 in the FindItem
		/// calls below are culID1, culID2 and culRoutDevice.
		/// </summary>
		private const int culMsgProcessorCol = 14;

		#endregion //Local Variables

		/// <summary>
		/// This is the default contructor for this class
		/// </summary>
		/// <param name="utils"></param>
		/// <param name="msgUtils"></param>
		/// <param name="eventBoard"></param>
		public ZalveroUserList(Utils utils, MsgUtils msgUtils, EventBoard eventBoard)
		{
			// Must be set before InitializeClass, which passes this count by reference to
			// QuickColumns.
			numLoggedOnUsers = culMsgProcessorCol;

			//Bootstrap
			_eventBoard = eventBoard;
			// From here on, the board can call EventBoard_EventPosted, which dispatches on the
			// argument type and ignores every other event type.
			_eventBoard.AddSubscriber(this);
			_utils = utils;
			_msgUtils = msgUtils;
			
			InitializeClass();
		}

		#region EventBoardSubscriber
		/// <summary>
		/// Receive notification that an event has occured.
		/// </summary>
		public void EventBoard_EventPosted(object sender, System.EventArgs e)
		{
			if (e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs)e);
				return;
			}
			
			if (e is SendSwitchAdminMessageEventArgs)
			{
				OnPostAdminMessage(sender, (SendSwitchAdminMessageEventArgs)e);
				return;
			}
		}
		#endregion // EventBoardSubscriber

		#region Event Handlers
		/// <summary>
		/// Fires when the parent class receives the event that Trace has been Turned on.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		protected void OnPostAdminMessage(object sender, SendSwitchAdminMessageEventArgs e)
		{
			MSGStatusString adminMsg = null;

			//Build the message
			adminMsg = new MSGStatusString();
			// The admin text becomes the status message's variable portion with a fixed status
			// code, and the whole buffer is sent to every user as an AdminMessage.
			adminMsg.VarPortion = e.AdminMessage;
			adminMsg.tmsStatusCode = "ETHER";

			//Send message.
	        SendMsgToAll(ZalveroMessageType.AdminMessage, adminMsg.tRecBuffer, string.Empty, string.Empty);
		}
		#endregion //EventHandlers

		#region Properties

		/// <summary>
		/// Gets or sets information about the ZALVERO client's userId, password, etc.
		/// </summary>
		public ZalveroInterfaceSettingsStruct ZalveroInterfaceSettingsStruct { get; set; }

		/// <summary>
		/// The message processor class being used for FormatHandler
		/// </summary>
		public ZalveroMsgProcessor ZalveroMsgProcessor { get; set; }

		#endregion //Properties

		#region Constructors

		/// <summary>
		/// The constructor does not check this result. If list creation failed, _userList stays
		/// null, and later list calls throw into each method's own catch, which traces the error.
		/// </summary>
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
			bool returnVal = true;

			try
			{
				_userList = new JalvoLix.DOListClass();
				_userList.Columns.QuickColumns(ref numLoggedOnUsers);
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SetupUserList - Exception", ex.ToString(), TraceLevel.Error));
				returnVal = false;
			}

			return returnVal;
		}
		#endregion //Constructors

		#region ZALVERO Message Handlers
		/// <summary>
		/// This method is called when we receive a RMS_User_List3 message.
		/// </summary>
		/// <param name="messageVarPortion">The message we have just received</param>
		public void UpdateUserList(string messageVarPortion)
		{
			MsgModuleUserListString someModules = null;

			try
			{
				someModules = new MsgModuleUserListString();
				// Only the parsed message's variable portion is imported, using the MSG-delimited
				// method, so its fields must follow the cul column order for the lookups below to
				// search the right columns.
				someModules.tRecBuffer = messageVarPortion;

				//Extract the UserList data from the message and store in the data provider recordset
				_userList.Import(
                    JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, 
                    someModules.VarPortion);
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "UpdateUserList - Exception", ex.ToString(), TraceLevel.Error));
			}
			finally 
			{
				if (someModules != null)
				{
					someModules = null;
				}
			}
		}

		/// <summary>
		/// Send message to user maintenance task.
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="messageType"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public bool SendMsgToUser(string ID, ZalveroMessageType messageType, string message)
		{
			bool returnVal = true;
			MsgZALVEROMessageV2String intMessage = null;
            MsgZALVEROMessageV2String replyMessage = null;
			JalvoLix.DOItem userItem = null;

			try
			{
				// ZalveroMsgProcessor and ZalveroInterfaceSettingsStruct are not set by the
				// constructor. Both must be assigned before any send, or this call throws and the
				// method returns false.
				intMessage = this.ZalveroMsgProcessor.InitReplyMessage(System.Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.Low, 
						this.ZalveroInterfaceSettingsStruct.MsgIntStateORI, 
						this.ZalveroInterfaceSettingsStruct.RoutingAgency, 
						this.ZalveroInterfaceSettingsStruct.MsgIntWksID);                  
                // The message number is taken before the user lookup, so GetNextMessageNumber is
                // called even when no row matches.
                intMessage.VarPortion = message;

                
                // ID is trimmed only for the emptiness test; FindItem searches for the untrimmed
                // ID. A null ID throws here, and the catch turns that into false. Column culID1 is
                // tried first, then culID2.
                if (!(string.IsNullOrEmpty (ID.Trim())))
                {
                    userItem =
                        _userList.ListItems.FindItem(
                            ID,
                            JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                            1,
                            3 //culID1 
                        );

                }

                if (( userItem == null) && !(string.IsNullOrEmpty (ID.Trim())))
                {
                    userItem =
                        _userList.ListItems.FindItem(
                            ID, 
                            JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                            1,
                            4  //culID2
                        );
                }

				// The order matters: SetMsgHeaderCol replaces the processor's shared header list,
				// and ProcessReplyHeaders then reads it. The result is true whenever a row matched
				// and nothing threw, since SendMessageToServer always reports true.
				if (userItem != null)
				{
					this.ZalveroMsgProcessor.SetMsgHeaderCol(userItem.get_SubItem (culMsgProcessorCol));
					replyMessage = this.ZalveroMsgProcessor.ProcessReplyHeaders(intMessage);
					this.ZalveroMsgProcessor.SendMessageToServer(
                        ZalveroInterfaceSettingsStruct.MsgStartDelim,
						replyMessage.tRecBuffer, 
                        ZalveroInterfaceSettingsStruct.MsgEndDelim);
				}
				else
				{
					returnVal = false;
				}
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToUser - Exception", ex.ToString(), TraceLevel.Error));
				returnVal = false;
			}
			finally 
			{
				if (intMessage != null)
				{
					intMessage = null;
				}
				if (replyMessage != null)
				{
					replyMessage = null;
				}
				if (userItem != null)
				{
					userItem = null;
				}
			}
			
			return returnVal;
		}

		/// <summary>
		/// Send message to every user in the list, each wrapped in its own stored headers as
		/// SendMsgToUser does. The admin broadcast passes ID and device ORI empty; they are not read.
		/// </summary>
		public bool SendMsgToAll(ZalveroMessageType messageType, string message, string ID, string deviceORI)
		{
			bool returnVal = true;
			MsgZALVEROMessageV2String intMessage = null;

			try
			{
				// Rows are 1-based. Each user gets its own message number and its own headers,
				// because SetMsgHeaderCol clears the shared list before loading each row. An empty
				// list returns true with nothing sent. An exception stops the loop and returns
				// false, and users earlier in the list have already been sent to.
				for (int i = 1; i <= _userList.ListItems.Count; i++)
				{
					intMessage = this.ZalveroMsgProcessor.InitReplyMessage(System.Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType, ZalveroMsgPriorityLevelType.Low, 
						this.ZalveroInterfaceSettingsStruct.MsgIntStateORI, 
						this.ZalveroInterfaceSettingsStruct.RoutingAgency, 
						this.ZalveroInterfaceSettingsStruct.MsgIntWksID);
					intMessage.VarPortion = message;
					this.ZalveroMsgProcessor.SetMsgHeaderCol(_userList.ListItems[i].get_SubItem(culMsgProcessorCol));
					this.ZalveroMsgProcessor.SendMessageToServer(
                        ZalveroInterfaceSettingsStruct.MsgStartDelim,
						this.ZalveroMsgProcessor.ProcessReplyHeaders(intMessage).tRecBuffer, 
                        ZalveroInterfaceSettingsStruct.MsgEndDelim);
				}
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToAll - Exception", ex.ToString(), TraceLevel.Error));
				returnVal = false;
			}

			return returnVal;
		}

		/// <summary>
		/// Send message to user based on device ORI.
		/// </summary>
		/// <param name="deviceORI"></param>
		/// <param name="messageType"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public bool SendMsgToDeviceOri(string deviceORI, ZalveroMessageType messageType, string message)
		{
			bool returnVal = true;
			MsgZALVEROMessageV2String intMessage = null;
			MsgZALVEROMessageV2String replyMessage = null;
			JalvoLix.DOItem userItem = null;

			try
			{
				intMessage = 
                    this.ZalveroMsgProcessor.InitReplyMessage(
                        System.Convert.ToString(_msgUtils.GetNextMessageNumber()), 
                        messageType, 
                        ZalveroMsgPriorityLevelType.Low, 
						this.ZalveroInterfaceSettingsStruct.MsgIntStateORI, 
						this.ZalveroInterfaceSettingsStruct.RoutingAgency, 
						this.ZalveroInterfaceSettingsStruct.MsgIntWksID);                  
				intMessage.VarPortion = message;

				// Unlike SendMsgToUser, the device ORI is trimmed both for the test and for the
				// search, and only column culDeviceORI is searched. A null deviceORI throws and
				// the method returns false.
				if (!(string.IsNullOrEmpty (deviceORI.Trim())))
				{
					userItem = _userList.ListItems.FindItem (
                        deviceORI.Trim(), 
                        JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 
                        1,
                        culDeviceORI);
				}

				if (userItem != null)
				{
                    this.ZalveroMsgProcessor.SetMsgHeaderCol(userItem.get_SubItem (culMsgProcessorCol));
					replyMessage = this.ZalveroMsgProcessor.ProcessReplyHeaders(intMessage);
					this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim,
                                                             replyMessage.tRecBuffer, 
                                                             ZalveroInterfaceSettingsStruct.MsgEndDelim);
				}
				else
				{
					returnVal = false;
				}
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToDeviceOri - Exception", ex.ToString(), TraceLevel.Error));
				returnVal = false;
			}
			finally 
			{
				if (intMessage != null)
				{
					intMessage = null;
				}
				if (replyMessage != null)
				{
					replyMessage = null;
				}
				if (userItem != null)
				{
					userItem = null;
				}
			}
			
			return returnVal;
		}

		/// <summary>
		/// Sends a specified message, matching the host by device id as well as by id.
		/// </summary>
		/// <param name="deviceID">Device identifier.</param>
		/// <param name="messageType">Message type.</param>
		/// <param name="message">The message we are sending.</param>
		/// <param name="ID">The unit which should receive the message.</param>
		/// <param name="successSendToID">Returns the result of the attempt to send to the intended Unit ID.  Currently only used for messages sent to the laptop server</param>
		/// <returns>True if message is sent.</returns>
		public bool SendMessage(string deviceID, ZalveroMessageType messageType, string message, String ID, ref bool successSendToID)
		{
			bool returnVal = true;
			MsgZALVEROMessageV2String intMessage = null;
			MsgZALVEROMessageV2String replyMessage = null;
			JalvoLix.DOItem userItem = null;
			// Set to true in every branch that finds a row, whichever column matched; below, it
			// decides how successSendToID is set.
			bool foundByDeviceID = false;

			try
			{
				intMessage = this.ZalveroMsgProcessor.InitReplyMessage(
                    System.Convert.ToString(_msgUtils.GetNextMessageNumber()), 
                    messageType, 
                    ZalveroMsgPriorityLevelType.Low, 
					ZalveroInterfaceSettingsStruct.MsgIntStateORI, 
					ZalveroInterfaceSettingsStruct.RoutingAgency, 
					ZalveroInterfaceSettingsStruct.MsgIntWksID);                  
				intMessage.VarPortion = message;
                // This Info trace and the ones that follow are posted regardless of _traceOn, and
                // this one carries the full message text.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "message : " + message, TraceLevel.Info));

				// Lookup order is routing device (column 6, trimmed deviceID), then ID in culID1,
				// then ID in culID2, and each later search runs only if the earlier ones found
				// nothing. A null deviceID throws at Trim, so an empty string, not null, is needed
				// to skip the device search.
				if(!(string.IsNullOrEmpty(deviceID.Trim())))
				{
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : !string.IsNullOrEmpty(deviceID.Trim()", TraceLevel.Info));
					userItem = _userList.ListItems.FindItem(
                        deviceID.Trim(), 
                        JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                        1,
                        6 //culRoutDevice
                        );
                    if (userItem != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem != null", TraceLevel.Info));
                        foundByDeviceID = true;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem == null", TraceLevel.Info));
                    }
				}

				// Here ID is tested with IsNullOrEmpty alone, so an all-space ID is still
				// searched, and it is searched untrimmed.
				if (userItem == null && !(string.IsNullOrEmpty(ID)))
				{
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem == null && !string.IsNullOrEmpty(ID)", TraceLevel.Info));
                    userItem =
                        _userList.ListItems.FindItem(
                            ID, 
                            JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                            1, 
                            3 // culID1
                        );
                    if (userItem != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem != null", TraceLevel.Info));
                        foundByDeviceID = true;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem == null", TraceLevel.Info));
                    }
				}

				if (userItem == null && !(string.IsNullOrEmpty(ID)))
				{
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem == null && !string.IsNullOrEmpty(ID)", TraceLevel.Info));
                    userItem =
                        _userList.ListItems.FindItem(
                            ID, 
                            JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData,
                            1,
                            4 //culID2
                        );
                    if( userItem != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem != null", TraceLevel.Info));
                        foundByDeviceID = true;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem == null", TraceLevel.Info));
                    }
				}

				if (userItem != null)
				{
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : foundItem != null", TraceLevel.Info));
					this.ZalveroMsgProcessor.SetMsgHeaderCol(userItem.get_SubItem (culMsgProcessorCol));
					replyMessage = this.ZalveroMsgProcessor.ProcessReplyHeaders(intMessage);
					this.ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, 
                                                             replyMessage.tRecBuffer, 
                                                             ZalveroInterfaceSettingsStruct.MsgEndDelim);

					// Every successful send is also listed in the UI message log with the label
					// "Admin Message" and direction OUT, whatever messageType was.
					AddItemToInfoList("Admin Message", replyMessage.tRecBuffer, "", "OUT");

                    // successSendToID is only ever set to true, never reset, so the caller's value
                    // stands when the check fails. With a row found by device "W1" whose culID1
                    // reads "U7 " and an ID of "U7", the trimmed compare matches and
                    // successSendToID becomes true. If neither ID column matches, the message is
                    // still sent and the method still returns true.
                    if (!foundByDeviceID)
                    {
						//Response is for the host, not for a user.  We really don't care if 
						//this send was to the explicit ID or not.  However, for the laptop,
						//we do need to know.
						successSendToID = true;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : if (!foundByDeviceID)", TraceLevel.Info));
                    }
                    else if (foundByDeviceID)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : else if (foundByDeviceID)", TraceLevel.Info));
						
						//If can be found by device ID, check to see if this is the right ID.
                        if (userItem.get_SubItem(culID1).Trim() == ID)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : if (foundItem.get_SubItem(culID1).Trim() == ID)", TraceLevel.Info));
                            successSendToID = true;
                        }
                        else if (userItem.get_SubItem(culID2).Trim() == ID)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : else if (foundItem.get_SubItem(culID2).Trim() == ID)", TraceLevel.Info));
                            successSendToID = true;
                        }
                    }
				}
				else
				{
                    // No row matched any of the three searches, so nothing is sent, false is
                    // returned and successSendToID is left untouched.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage : ", "in : returnVal = false", TraceLevel.Info));
					returnVal = false;
				}
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMessage - Exception", ex.ToString(), TraceLevel.Error));
				returnVal = false;
			}
			finally 
			{
				if (intMessage != null)
				{
					intMessage = null;
				}
				if (replyMessage != null)
				{
					replyMessage = null;
				}
				if (userItem != null)
				{
					userItem = null;
				}
			}
			
			return returnVal;
		}

		/// <summary>
		/// Builds the four cells of one UI log row: local time to ten-thousandths of a second, the
		/// description _msgUtils gives for messageType, the message text, and messageID with an
		/// arrow, "&gt;&gt;&gt;" for IN and "&lt;&lt;&lt;" for OUT. Any other direction leaves the
		/// fourth cell null. The row is posted as a ListViewItem for the UI to add.
		/// </summary>
		private void AddItemToInfoList(string messageType, 
                                       string message, 
                                       string messageID, 
                                       string direction)
		{
			string[] msgInfo = new string[4];
			msgInfo[0] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff");
			msgInfo[1] = _msgUtils.GetMessageDescription(messageType);
			msgInfo[2] = message;
			switch(direction)
			{
				case "IN":
					msgInfo[3] = messageID + " >>>"; 
					break;
				case "OUT":
					msgInfo[3] = messageID + " <<<"; 
					break;
			}
			System.Windows.Forms.ListViewItem lvi = new ListViewItem(msgInfo);
			_eventBoard.PostEvent(this, new UpdateMessageListEventArgs(lvi));
		}

		/// <summary>
		/// Asks _msgUtils for the updated processed count and posts it, then resets the status text
		/// to "Idle...", so the count event comes before the status event.
		/// </summary>
		private void UpdateMessageProcessed()
		{
			int processed = _msgUtils.UpdateMessageProcessed();
			_eventBoard.PostEvent(this, new UpdateMessageProcessedEventArgs(processed));
			UpdateMessageStatus("Idle...");
		}

		/// <summary>
		/// Status text reaches the UI only through this event.
		/// </summary>
		private void UpdateMessageStatus(string status)
		{
			_eventBoard.PostEvent(this, new UpdateMessageStatusEventArgs(status));
		}
		#endregion //Messages Handlers
	}
}
