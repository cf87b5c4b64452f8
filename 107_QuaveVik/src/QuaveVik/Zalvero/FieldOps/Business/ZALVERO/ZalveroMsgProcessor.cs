/*
 * Splits incoming switch messages into their stacked header records and builds addressed replies
 * from them. The processor subscribes to an EventBoard, which it uses to track the trace flag,
 * report exceptions as trace events, and post outgoing records. The header list is filled either
 * from a delimited string by SetMsgHeaderCol or by peeling a received message with
 * ProcessMsgHeaders. ProcessReplyHeaders later reads that list, so a reply must be built after the
 * matching message's headers are loaded and before another message replaces them. InitReplyMessage
 * fills a fresh reply's fixed header fields.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;


using JalvoLix;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using C = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;


namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO
{
    public class ZalveroMsgProcessor : IEventBoardSubscriber
    {
        #region private members

        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn value posted on the board.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;
        /// <summary>
        /// The only header state, shared by every method below; each load replaces what the
        /// previous one held.
        /// </summary>
        private DOList _msgHeadersCol;
        /// <summary>
        /// Stamped into every reply made by InitReplyMessage.
        /// </summary>
        private const string MSGVERSION = "2.1";
        /// <summary>
        /// Either character ends a header in SetMsgHeaderCol, so "A@B^^C" yields A, B and C, with
        /// the empty piece between the two carets skipped.
        /// </summary>
        char[] _conDelim = new char[] { '@', '^' };
        #endregion

        #region constructor

        public ZalveroMsgProcessor(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here routes every posted event to EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _msgHeadersCol = new DOList();
            int columnCount = 1;
            // One column, the same column 1 that ProcessReplyHeaders reads back with get_SubItem.
            _msgHeadersCol.Columns.QuickColumns(ref columnCount);

        }

        #endregion

        #region event handling

        /// <summary>
        /// Only TraceOnEventArgs is acted on; other event types pass through with no effect.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            #region check for trace event

            if (e is C.TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (C.TraceOnEventArgs)e);
            }

            #endregion
        }

        protected void OnTraceOn(Object sender, C.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region public methods

        public void SetMsgHeaderCol(string headerCol)
        {
            try
            {
                // Clearing first means null or empty input leaves no headers, and
                // ProcessReplyHeaders then returns replies unchanged.
                _msgHeadersCol.ListItems.Clear();
                if (!string.IsNullOrEmpty(headerCol))
                {
                    string[] items = headerCol.Split(_conDelim);
                    String key = String.Empty;
                    for (int i = 0; i <= items.GetUpperBound(0); i++)
                    {
                        if (!String.IsNullOrEmpty(items[i]))
                        {
                            object[] buf = { items[i] };
                            // Items here get an empty key, unlike ProcessMsgHeaders, which numbers
                            // them from "1".
                            _msgHeadersCol.ListItems.Add(ref key, ref buf);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new C.TraceWriteEventArgs("ZalveroMsgProcessor", "SetMsgHeaderCol - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public MsgZALVEROMessageString ProcessMsgHeaders(string message)
        {
            MsgZALVEROMessageString receivedMessageFields = null;
            // This return comes before the clear below, so headers from the previous call stay
            // held.
            if (String.IsNullOrWhiteSpace(message))
            {
                _eventBoard.PostEvent(this, new C.TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessMsgHeaders ", "Empty Message Found", System.Diagnostics.TraceLevel.Error));
                return receivedMessageFields;
            }

            if (_msgHeadersCol.ListItems.Count > 0)
            {
                _msgHeadersCol.ListItems.Clear();
            }
            try
            {
                receivedMessageFields = new MsgZALVEROMessageString();
                receivedMessageFields.tRecBuffer = message;
                string key = string.Empty;
                // A blank count is taken as 0, so the loop is skipped and only one header is
                // stored.
                if (String.IsNullOrWhiteSpace(receivedMessageFields.mhAdditionalHeaders)) receivedMessageFields.mhAdditionalHeaders = "0";

                // The loop runs while the count read after each buffer change is above 0; a
                // non-numeric count throws and ends in the catch.
                while (Convert.ToInt32(receivedMessageFields.mhAdditionalHeaders) > 0)
                {
                    // Keys run "1", "2", … in the order the headers appear in the message.
                    key = Convert.ToString(_msgHeadersCol.ListItems.Count + 1);
                    // A buffer shorter than tFixedRecLen makes Substring throw. The exception is
                    // traced, and null is returned.
                    object[] buf1 = { receivedMessageFields.tRecBuffer.Substring(0, receivedMessageFields.tFixedRecLen) };
                    _msgHeadersCol.ListItems.Add(ref key, ref buf1);
                    // The variable part becomes the new buffer, so the next pass reads the next
                    // header.
                    receivedMessageFields.tRecBuffer = receivedMessageFields.VarPortion;
                }
                // If the loop ran twice, keys "1" and "2" hold the outer headers and this
                // innermost one gets "3".
                key = Convert.ToString(_msgHeadersCol.ListItems.Count + 1);
                object[] buf = { receivedMessageFields.tRecBuffer.Substring(0, receivedMessageFields.tFixedRecLen) };
                _msgHeadersCol.ListItems.Add(ref key, ref buf);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new C.TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessMsgHeaders - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                // Headers added before the failure stay in the list even though the caller gets
                // null.
                receivedMessageFields = null;
            }


            // The returned buffer holds the innermost record, with the outer headers stripped off.
            return receivedMessageFields;
        }

        /// <summary>
        /// Copies the original's routing fields into the reply, trading From and To for agency and
        /// device. A message from agency X, device 7 to agency Y, device 9 yields a reply from Y, 9
        /// to X, 7. Reference, unit, logon, version and header count are copied unchanged.
        /// </summary>
        private void SwapHeaderInfo(ref MsgZALVEROMessageString replyMessage, ref MsgZALVEROMessageString originalMessage) {

            replyMessage.mhDeliveryFlag = originalMessage.mhDeliveryFlag;
            replyMessage.mhZALVERORoutingAgencyFrom = originalMessage.mhZALVERORoutingAgencyTo;
            replyMessage.mhZALVERORoutingAgencyTo = originalMessage.mhZALVERORoutingAgencyFrom;
            replyMessage.mhDeviceIDFrom = originalMessage.mhDeviceIDTo;
            replyMessage.mhDeviceIDTo = originalMessage.mhDeviceIDFrom;
            replyMessage.mhIPConnectTypeLM = originalMessage.mhIPConnectTypeLM;
            replyMessage.mhMsgRefID = originalMessage.mhMsgRefID;
            replyMessage.mhUnitID = originalMessage.mhUnitID;
            replyMessage.mhLogOnID = originalMessage.mhLogOnID;
            replyMessage.mhMSGVersion = originalMessage.mhMSGVersion;
            replyMessage.mhAdditionalHeaders = originalMessage.mhAdditionalHeaders;
        }

        /// <summary>
        /// Addresses a reply along the headers held from SetMsgHeaderCol or ProcessMsgHeaders: the last one
        /// is the original message's own header, whose addressing SwapHeaderInfo turns back into the reply;
        /// the outer ones go back in front of it in the order they came. With no headers held the reply
        /// is returned as it is.
        /// </summary>
        public MsgZALVEROMessageString ProcessReplyHeaders(MsgZALVEROMessageString replyMessage)
        {
            try
            {
                // The switch reads each body by the length its header gives.
                replyMessage.mhMsgBodyLength = Convert.ToString(replyMessage.VarPortion.Length);
                int count = _msgHeadersCol.ListItems.Count;
                // The body length is already set before this return, even with no headers held.
                if (count == 0) return replyMessage;
                int column = 1;
                MsgZALVEROMessageString originalMessage = new MsgZALVEROMessageString();
                // The list is read from index 1 up, so index count is the last entry stored.
                originalMessage.tRecBuffer = _msgHeadersCol.ListItems[count].get_SubItem(ref column);
                SwapHeaderInfo(ref replyMessage, ref originalMessage);
                string outerHeaders = string.Empty;
                // Entries 1 to count-1; with three held, entries 1 and 2 are joined and entry 3
                // was used for the swap.
                for (int i = 1; i < count; i++)
                {
                    outerHeaders += _msgHeadersCol.ListItems[i].get_SubItem(ref column);
                }
                replyMessage.tRecBuffer = outerHeaders + replyMessage.tRecBuffer;
            }
            catch (Exception ex)
            {
                // A failure midway leaves the reply partly changed, and it is still returned.
                _eventBoard.PostEvent(this, new C.TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessReplyHeaders - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return replyMessage;
        }

        /// <summary>
        /// Builds a new reply with sender-side fields only; the To fields are left for
        /// SwapHeaderInfo.
        /// </summary>
        public MsgZALVEROMessageString InitReplyMessage(String messageID, ZalveroMessageType zalveroMessageType, ZalveroMsgPriorityLevelType zalveroMsgPriorityLevelType
            , String stateORI, String routingAgency, String workStationIDFrom)
        {
            MsgZALVEROMessageString msgCommon = null;
            try
            {
                msgCommon = new MsgZALVEROMessageString();
                // Delivery flag is the fixed text "3".
                msgCommon.mhDeliveryFlag = string.Format("{0}", 3);
                msgCommon.mhMSGVersion = MSGVERSION;
                msgCommon.mhMsgID = messageID;
                // The enum's numeric value is stored as text, so a type whose value is 12 becomes
                // "12".
                msgCommon.mhMsgType = string.Format("{0}", (Int32)zalveroMessageType);
                msgCommon.mhPriority = string.Format("{0}", (Int32)zalveroMsgPriorityLevelType);
                msgCommon.mhStateORIFrom = stateORI;
                msgCommon.mhZALVERORoutingAgencyFrom = routingAgency;
                msgCommon.mhDeviceIDFrom = workStationIDFrom;
                msgCommon.mhIPAddressFrom = string.Empty;
            }
            catch (Exception ex)
            {
                // If the constructor threw, null is returned; otherwise the partly filled reply is
                // returned.
                _eventBoard.PostEvent(this, new C.TraceWriteEventArgs("ZalveroCommonMessage", "InitReplyMessage - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return msgCommon;
        }

        #endregion

        
        /// <summary>
        /// Hands a reply record to the switch connection (the ZalveroSwitchManager of 180/123), which frames it with
        /// these same settings delimiters, as 039's processor posts its framed message for its switch manager.
        /// </summary>
        public bool SendMessageToServer(string startDelim, string message, string endDelim)
        {
            // The record goes out as a board event, so delivery happens in whichever subscriber
            // handles SendMessageToZalveroSwitchEventArgs.
            _eventBoard.PostEvent(this, new EventArgs.SendMessageToZalveroSwitchEventArgs(new MsgZALVEROMessageString { tRecBuffer = message }));
            // True is returned whatever happens to the posted event.
            return true;
        }
    }
}
