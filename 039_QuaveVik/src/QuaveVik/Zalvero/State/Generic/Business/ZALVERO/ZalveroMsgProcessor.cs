/*
 * Wraps outgoing replies in the routing headers of the message they answer. The headers live in
 * one shared one-column list, _msgHeadersCol. ProcessMsgHeaders fills it by peeling nested headers
 * off an incoming message, and SetMsgHeaderCol fills it from a delimited string; each clears what
 * the previous call stored. ProcessReplyHeaders reads that list from last row to first, so it must
 * follow a load for the intended message. SendMessageToServer hands the finished text to
 * event-board subscribers, and errors are posted as trace events instead of thrown.
 */
using System;
using System.Diagnostics;
using System.Runtime;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common.Objects;
using JalvoLix;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO
{
	public partial class ZalveroMsgProcessor : IEventBoardSubscriber
	{
		#region Local Variables

		/// <summary>
		/// Local events board
		/// </summary>
		private EventBoard _eventBoard;
		private Utils _utils;

		private bool _traceOn = false;

		/// <summary>
		/// Both characters split the header string in SetMsgHeaderCol, so "a@b^c" yields three
		/// rows, and neither delimiter is kept in the stored text.
		/// </summary>
		private char[] _conDelim = { '@', '^' };

		private JalvoLix.DOList _msgHeadersCol;

		private const string MSGVERSION = "3.0";


		#endregion //Local Variables

		/// <summary>
		/// This is the default contructor for this class
		/// </summary>
		/// <param name="utils"></param>
		/// <param name="eventBoard"></param>
		public ZalveroMsgProcessor(Utils utils, EventBoard eventBoard)
		{
			//Bootstrap
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);
			_utils = utils;

			// The list is JalvoLix's DOList class (115), created directly: Mono cannot create it
			// from its COM class id.
			_msgHeadersCol = new JalvoLix.DOListClass();

			#region Initialize msgHeaderCol
			int numColumns = 1;
			_msgHeadersCol.Columns.QuickColumns (ref numColumns);
			#endregion //Initialize msgHeaderCol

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
		#endregion // Event Handlers

		#region Initialization

		/// <summary>
		/// Rebuild "header" collection.
		/// </summary>
		/// <param name="headerCol"></param>
		public void SetMsgHeaderCol(string headerCol)
		{
			try
			{
				// The list is emptied even when headerCol is null or empty, which leaves no
				// headers for the next ProcessReplyHeaders.
				_msgHeadersCol.ListItems.Clear();
				if (!(string.IsNullOrEmpty (headerCol)))
				{
					string[] aArray = headerCol.Split (_conDelim);

					string sItemKeyValue = string.Empty;

					if (aArray.GetUpperBound (0) > -1)
					{
                        for (int i = 0; i <= aArray.GetUpperBound(0); i++)
						{
							// Empty pieces, as from "a@@b" or a trailing delimiter, are skipped,
							// so "a@@b" stores two rows. Every row gets the same empty key, unlike
							// the numbered keys ProcessMsgHeaders assigns.
							if (!(string.IsNullOrEmpty (aArray[i])))
							{
								object[] aryNewRows = { aArray[i] };
								string sTextValue = aArray[i];
								string sImageKeyValue = string.Empty;
                                _msgHeadersCol.ListItems.Add(ref sItemKeyValue, ref aryNewRows);
							}
						}
					}
				}
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "SetMsgHeaderCol - Exception", ex.ToString(), TraceLevel.Error));
			}
		}
		
		/// <summary>
		/// Seperate headers and add to collection.  Return the
		/// "real" message.
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		public MsgZALVEROMessageV2String ProcessMsgHeaders(string message)
		{
            MsgZALVEROMessageV2String processedMessage = null;

			if (_msgHeadersCol.ListItems.Count > 0)
			{
				_msgHeadersCol.ListItems.Clear();
			}

			try
			{
				processedMessage = new MsgZALVEROMessageV2String();
				processedMessage.tRecBuffer = message;

				string sItemKeyValue = string.Empty;
				// The empty-to-"0" default applies only to the outermost header, before the loop.
				// A non-numeric count makes Convert.ToInt32 throw; the error is traced and the
				// message is returned as far as it was parsed.
				if (string.IsNullOrEmpty (processedMessage.mhAdditionalHeaders.Trim()))
				{
					processedMessage.mhAdditionalHeaders = "0";
				}

				// Each pass stores one fixed-length header keyed Count+1 and replaces the buffer
				// with the variable portion, so the next pass reads the header nested inside. For
				// example, an outer count of 1 and an inner count of 0 give row "1" (outer) here
				// and row "2" (inner) after the loop.
				while (System.Convert.ToInt32 (processedMessage.mhAdditionalHeaders) > 0)
				{
					sItemKeyValue = System.Convert.ToString(_msgHeadersCol.ListItems.Count + 1);
					object[] aryNewRows = { processedMessage.tRecBuffer.Substring(0, processedMessage.tFixedRecLen) };
					_msgHeadersCol.ListItems.Add(ref sItemKeyValue, ref aryNewRows);
					processedMessage.tRecBuffer = processedMessage.VarPortion;
				}

				sItemKeyValue = System.Convert.ToString(_msgHeadersCol.ListItems.Count + 1);
				object[] aryNewRowsEx = { processedMessage.tRecBuffer.Substring(0, processedMessage.tFixedRecLen) };
				_msgHeadersCol.ListItems.Add(ref sItemKeyValue, ref aryNewRowsEx);
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessMsgHeaders - Exception", ex.ToString(), TraceLevel.Error));
			}

			// Returns the innermost message, whose buffer holds the real content; it is null only
			// if creating the message threw.
			return processedMessage;
		}
		#endregion //Initialization

		#region Public Methods
		/// <summary>
		/// Makes replyMessage address the sender of originalMessage. The agency, device and IPv6
		/// device From and To fields are crossed over, and the original's message ID becomes the
		/// reply's reference ID. The delivery flag, connect type, unit, log-on ID, version and
		/// additional-header count are copied. The reply's own message ID, type and priority are
		/// left unchanged.
		/// </summary>
		private void SwapHeaderInfo(ref MsgZALVEROMessageV2String replyMessage, ref MsgZALVEROMessageV2String originalMessage)
		{
			replyMessage.mhDeliveryFlag = originalMessage.mhDeliveryFlag;
			replyMessage.mhZALVERORoutingAgencyFrom = originalMessage.mhZALVERORoutingAgencyTo;
			replyMessage.mhZALVERORoutingAgencyTo = originalMessage.mhZALVERORoutingAgencyFrom;
			replyMessage.mhDeviceIDFrom = originalMessage.mhDeviceIDTo;
			replyMessage.mhDeviceIDTo = originalMessage.mhDeviceIDFrom;
			replyMessage.mhIP6DeviceIDFrom = originalMessage.mhIP6DeviceIDTo;
			replyMessage.mhIP6DeviceIDTo = originalMessage.mhIP6DeviceIDFrom;
			replyMessage.mhIPConnectTypeLM = originalMessage.mhIPConnectTypeLM;
			replyMessage.mhMsgRefID = originalMessage.mhMsgID;
			replyMessage.mhUnitID = originalMessage.mhUnitID;
			replyMessage.mhLogOnID = originalMessage.mhLogOnID;
			replyMessage.mhMSGVersion = originalMessage.mhMSGVersion;
			replyMessage.mhAdditionalHeaders = originalMessage.mhAdditionalHeaders;
		}

		/// <summary>
		/// Wraps a reply in the headers of the message it answers, as stored by ProcessMsgHeaders or
		/// SetMsgHeaderCol: the innermost header gives the reply its routing, and each outer header
		/// wraps the result with From and To swapped. With no stored headers the reply is returned as is.
		/// </summary>
		public MsgZALVEROMessageV2String ProcessReplyHeaders(MsgZALVEROMessageV2String replyMessage)
		{
			try
			{
				// The switch reads each body by the length its header gives.
				replyMessage.mhMsgBodyLength = Convert.ToString(replyMessage.VarPortion.Length);
				// Sub-item 1 is the single column set up in the constructor. The body length above
				// is set even when the list is empty and the loop does not run.
				int subItem = 1;
				// The last row is the innermost header, so it sets the reply's own routing, and
				// each earlier row adds one wrapper around the result. With rows 1 and 2, row 2
				// addresses the reply, then row 1 becomes an outer message whose body is the whole
				// reply buffer and whose body length is recomputed.
				for (int i = _msgHeadersCol.ListItems.Count; i >= 1; i--)
				{
					MsgZALVEROMessageV2String originalMessage = new MsgZALVEROMessageV2String();
					originalMessage.tRecBuffer = _msgHeadersCol.ListItems[i].get_SubItem(ref subItem);
					if (i == _msgHeadersCol.ListItems.Count)
					{
						SwapHeaderInfo(ref replyMessage, ref originalMessage);
					}
					else
					{
						MsgZALVEROMessageV2String outerMessage = new MsgZALVEROMessageV2String();
						outerMessage.tRecBuffer = originalMessage.tRecBuffer;
						SwapHeaderInfo(ref outerMessage, ref originalMessage);
						outerMessage.VarPortion = replyMessage.tRecBuffer;
						outerMessage.mhMsgBodyLength = Convert.ToString(outerMessage.VarPortion.Length);
						replyMessage = outerMessage;
					}
				}
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessReplyHeaders - Exception", ex.ToString(), TraceLevel.Error));
			}

			return replyMessage;
		}

		public MsgZALVEROMessageV2String InitReplyMessage(string messageID, ZalveroMessageType zalveroMessageType,
		                                               ZalveroMsgPriorityLevelType zalveroMsgPriorityLevelType,
		                                               string stateORI, 
		                                               string routingAgency, 
		                                               string workStationIDFrom)
		{
			MsgZALVEROMessageV2String returnMessage = null;
			
			try
			{
				returnMessage = new MsgZALVEROMessageV2String();
				// Every new reply starts with the NoNotify delivery flag and this class's version
				// "3.0". Enum values are written as their integer text, and the From IP address is
				// set to empty.
				returnMessage.mhDeliveryFlag = string.Format ("{0}", (int)ZalveroMsgDeliveryFlagType.NoNotify);
				returnMessage.mhMSGVersion = MSGVERSION;
				returnMessage.mhMsgID = messageID;
				returnMessage.mhMsgType = string.Format ("{0}", (int)zalveroMessageType);
				returnMessage.mhPriority = string.Format ("{0}", (int)zalveroMsgPriorityLevelType);
				returnMessage.mhStateORIFrom = stateORI;
				returnMessage.mhZALVERORoutingAgencyFrom = routingAgency;
				returnMessage.mhDeviceIDFrom = workStationIDFrom;
				returnMessage.mhIPAddressFrom = string.Empty;
			}
			catch (Exception ex) 
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroCommonMessage", "InitReplyMessage - Exception", ex.ToString(), TraceLevel.Error));
			}

			return returnMessage;
		}

		public bool SendMessageToServer(string startDelim, string message, string endDelim)
		{
			// Returns true in every case: the method only posts SendMessageToSwitchEventArgs, and
			// transmission belongs to the subscribers. The posted text is startDelim, message, a
			// literal "N", then endDelim.
			bool returnVal = true;

			// notify subscribers that message is ready to send
			_eventBoard.PostEvent(this, new SendMessageToSwitchEventArgs(startDelim + message + "N" + endDelim));

			return returnVal;
		}
		#endregion //Public Methods
	}
}
