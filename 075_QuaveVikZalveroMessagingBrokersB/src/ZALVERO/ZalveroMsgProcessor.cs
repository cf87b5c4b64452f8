/*
 * Unwraps nested message headers from an incoming buffer, keeps them in one shared list, and wraps
 * replies or passed-on messages in those headers again. ProcessMsgHeaders or SetMsgHeaderCol fills
 * the list, outermost header first. ProcessReplyHeaders and AddExistingHeaders then read the list
 * from the innermost end, so one of the fill methods must run first on the same instance for each
 * message. Reply headers are built by crossing over the sender and receiver fields of a stored
 * header, and new replies start from InitReplyMessage. Each method catches its errors and posts
 * them to the event board as trace entries instead of throwing.
 */
using System;
using JalvoLix;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using  QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using  QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using TE = QuaveVik.Zalvero.Common.Enumerations;
using  QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO
{
    public class ZalveroMsgProcessor : IEventBoardSubscriber, IDisposable
    {
        private EventBoard _eventBoard = null;
        /// <summary>
        /// Last trace state posted on the event board through TraceOnEventArgs.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;
        /// <summary>
        /// Holds one header record per item, outermost first; it is shared by every method and
        /// cleared by each fill call, so an instance serves one message at a time.
        /// </summary>
        private DOList _msgHeadersCol = null;
        /// <summary>
        /// Both characters split header strings; two delimiters in a row give an empty piece, which
        /// SetMsgHeaderCol skips.
        /// </summary>
        private char[] _conDelim = new char[] { '@', '^'};
        /// <summary>
        /// Written into every message built by InitReplyMessage.
        /// </summary>
        private const string MSGVERSION = "2.1";

        public ZalveroMsgProcessor(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registers before the other fields are set, so a null eventBoard throws here.
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _msgHeadersCol = new DOList();
            // One column per item: the header record text, read back later as sub-item 1.
            _msgHeadersCol.Columns.QuickColumns(1);
        }

        #region IEventBoardSubscriber Members

        /// <summary>
        /// EventBoard_EventPosted
        /// 
        /// Event handler for EventBoard_EventPosted.
        /// 
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only trace switch events are handled; every other event posted on the board is
            // ignored.
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        /// <summary>
        /// OnTraceOn
        /// 
        /// Event handler for TraceOn.
        /// 
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="TraceOnEventArgs"/></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        /// <summary>
        /// SetMsgHeaderCol
        /// 
        /// Fills the message header collection from a delimited string.
        /// 
        /// </summary>
        /// <param name="headerCol"><see cref="System.String"/></param>
        public void SetMsgHeaderCol(string headerCol)
        {
            try
            {
                // Clears before parsing, so a null or empty string leaves the list empty rather
                // than keeping an earlier message's headers.
                _msgHeadersCol.ListItems.Clear();
                if (!string.IsNullOrEmpty(headerCol))
                {
                    // Example: "A@B^^C" splits into A, B, an empty piece and C, and the loop
                    // stores A, B and C as three items in that order.
                    string[] headers = headerCol.Split(_conDelim);
                    string key = string.Empty;
                    for (int hIndex = 0; hIndex <= headers.GetUpperBound(0); hIndex++)
                    {
                        if (!string.IsNullOrEmpty(headers[hIndex]))
                        {
                            
                            object[] itemValues =  new object[1] { headers[hIndex]};
                            object[] values = itemValues;
                            // Each piece goes in with the same empty key, unlike the numbered keys
                            // ProcessMsgHeaders uses; the readers take items by position, not by
                            // key.
                            _msgHeadersCol.ListItems.Add(ref key, ref values);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure leaves any items added before it in the list.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "SetMsgHeaderCol - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }


        /// <summary>
        /// ProcessMsgHeaders
        /// 
        /// Processes the msg headers based on its type.
        /// 
        /// </summary>
        /// <param name="message"><see cref="System.String"/></param>
        /// <returns><see cref="MsgZALVEROMessageString"/></returns>
        public MsgZALVEROMessageString ProcessMsgHeaders(string message)
        {
            MsgZALVEROMessageString _oZALVEROMessage = null;

            // Cleared outside the try, so headers from an earlier message never carry over, even
            // when parsing then fails.
            if (_msgHeadersCol.ListItems.Count > 0) _msgHeadersCol.ListItems.Clear();
            try
            {
                _oZALVEROMessage = new MsgZALVEROMessageString();
                _oZALVEROMessage.tRecBuffer = message;

                string key =string.Empty;
                // A blank count becomes "0", so a message with no additional headers skips the
                // loop and only its single header is stored.
                if (string.IsNullOrEmpty(_oZALVEROMessage.mhAdditionalHeaders.Trim())) _oZALVEROMessage.mhAdditionalHeaders = "0";

                // Each pass stores the first tFixedRecLen characters as one header record and
                // moves the buffer on to the variable portion, which is the message it wraps. The
                // loop ends only once the header now in the buffer reports no further headers. A
                // non-numeric count throws here and is logged.
                while (Convert.ToInt32(_oZALVEROMessage.mhAdditionalHeaders) > 0)
                {
                    // Keys number the items from 1, matching the 1-based positions that the
                    // readers use.
                    key = Convert.ToString(_msgHeadersCol.ListItems.Count + 1);
                    object[] _arrMsg = { _oZALVEROMessage.tRecBuffer.Substring(0, _oZALVEROMessage.tFixedRecLen) };
                    _msgHeadersCol.ListItems.Add(ref key, ref _arrMsg);
                    _oZALVEROMessage.tRecBuffer = _oZALVEROMessage.VarPortion;
                }
                // The innermost header is stored last, so with two nested headers the list holds
                // the outer record at 1 and the inner one at 2.
                key = Convert.ToString(_msgHeadersCol.ListItems.Count + 1);
                object[] _item = { _oZALVEROMessage.tRecBuffer.Substring(0, _oZALVEROMessage.tFixedRecLen) };
                _msgHeadersCol.ListItems.Add(ref key, ref _item);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessMsgHeaders - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // On an exception the partly parsed message is still returned, not null, and the list
            // keeps the records added so far.
            return _oZALVEROMessage;
        }

        /// <summary>
        /// SwapHeaderInfo
        /// 
        /// Copies the header of the original message into the reply, swapping sender and receiver.
        /// 
        /// </summary>
        /// <param name="replyMessage"><see cref="MsgZALVEROMessageString"/></param>
        /// <param name="originalMessage"><see cref="MsgZALVEROMessageString"/></param>
        private void SwapHeaderInfo(ref MsgZALVEROMessageString replyMessage, ref MsgZALVEROMessageString originalMessage)
        {
            replyMessage.mhDeliveryFlag = originalMessage.mhDeliveryFlag;
            // Routing agency and device ID are crossed over so the reply goes back to the sender;
            // delivery flag, connection type, unit, logon, version and header count are copied
            // unchanged.
            replyMessage.mhZALVERORoutingAgencyFrom = originalMessage.mhZALVERORoutingAgencyTo;
            replyMessage.mhZALVERORoutingAgencyTo = originalMessage.mhZALVERORoutingAgencyFrom;
            replyMessage.mhDeviceIDFrom = originalMessage.mhDeviceIDTo;
            replyMessage.mhDeviceIDTo = originalMessage.mhDeviceIDFrom;
            replyMessage.mhIPConnectTypeLM = originalMessage.mhIPConnectTypeLM;
            // The reply's reference ID is the original's message ID, which ties the answer to the
            // message it answers.
            replyMessage.mhMsgRefID = originalMessage.mhMsgID;
            replyMessage.mhUnitID = originalMessage.mhUnitID;
            replyMessage.mhLogOnID = originalMessage.mhLogOnID;
            replyMessage.mhMSGVersion = originalMessage.mhMSGVersion;
            replyMessage.mhAdditionalHeaders = originalMessage.mhAdditionalHeaders;
        }

        /// <summary>
        /// ProcessReplyHeaders
        /// 
        /// Wraps a reply in the headers of the message it answers, as stored by ProcessMsgHeaders or
        /// SetMsgHeaderCol: the innermost header gives the reply its routing, and each outer header
        /// wraps the result with sender and receiver swapped. With no stored headers the reply is
        /// returned as is.
        /// 
        /// </summary>
        /// <param name="replyMessage"><see cref="MsgZALVEROMessageString"/></param>
        /// <returns><see cref="MsgZALVEROMessageString"/></returns>
        public MsgZALVEROMessageString ProcessReplyHeaders(MsgZALVEROMessageString replyMessage)
        {
            try
            {
                int subItem = 1;
                // Walks from the innermost header (the last item) out to the outermost (item 1);
                // with an empty list the loop does not run.
                for (int i = _msgHeadersCol.ListItems.Count; i >= 1; i--)
                {
                    MsgZALVEROMessageString originalMessage = new MsgZALVEROMessageString();
                    originalMessage.tRecBuffer = _msgHeadersCol.ListItems[i].get_SubItem(ref subItem);
                    // Only the innermost header fills the reply's own fields, and the reply keeps
                    // its body.
                    if (i == _msgHeadersCol.ListItems.Count)
                    {
                        SwapHeaderInfo(ref replyMessage, ref originalMessage);
                    }
                    else
                    {
                        // Example with two headers: pass 2 sets the reply's routing from header 2;
                        // pass 1 builds header 1 with sender and receiver swapped and puts the
                        // reply's whole buffer into its variable portion.
                        MsgZALVEROMessageString outerMessage = new MsgZALVEROMessageString();
                        outerMessage.tRecBuffer = originalMessage.tRecBuffer;
                        SwapHeaderInfo(ref outerMessage, ref originalMessage);
                        outerMessage.VarPortion = replyMessage.tRecBuffer;
                        // The wrapped message becomes the reply, so the next outer header wraps it
                        // in turn.
                        replyMessage = outerMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "ProcessReplyHeaders - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // On an exception the reply is returned as far as it had been wrapped.
            return replyMessage;
        }

        /// <summary>
        /// Wraps a message passed on in the outer headers stored by ProcessMsgHeaders, as they came
        /// (no sender and receiver swap): the innermost header stays the message's own, and each outer
        /// header wraps the result. With no outer headers the message is returned as is.
        /// </summary>
        public MsgZALVEROMessageString AddExistingHeaders(MsgZALVEROMessageString message)
        {
            try
            {
                int subItem = 1;
                // Starts one below the count, so the innermost header, which is the message's own,
                // is skipped; with one stored header or none, nothing is wrapped.
                for (int i = _msgHeadersCol.ListItems.Count - 1; i >= 1; i--)
                {
                    MsgZALVEROMessageString outerMessage = new MsgZALVEROMessageString();
                    outerMessage.tRecBuffer = _msgHeadersCol.ListItems[i].get_SubItem(ref subItem);
                    outerMessage.VarPortion = message.tRecBuffer;
                    // The body length is the length of the wrapped buffer and is set at each
                    // level, so every outer header matches what it now carries.
                    outerMessage.mhMsgBodyLength = Convert.ToString(outerMessage.VarPortion.Length);
                    message = outerMessage;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroMsgProcessor", "AddExistingHeaders - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return message;
        }

        /// <summary>
        /// InitReplyMessage
        /// 
        /// Initialized Reply messages
        /// 
        /// </summary>
        /// <returns><see cref="MsgZALVEROMessageString"/></returns>
        public MsgZALVEROMessageString InitReplyMessage(string messageID, ZalveroMessageType zalveroMessageType, 
                                                    ZalveroMsgPriorityLevelType zalveroMsgPriorityLevelType, 
                                                    string stateORI, string routingAgency, string workStationIDFrom)
        {
            MsgZALVEROMessageString _oZALVEROMessage = null;
            try
            {
                _oZALVEROMessage = new MsgZALVEROMessageString();
                // Enum values are written as their integer text, so the header fields hold
                // numbers, not enum names; the delivery flag is always ReqNotify.
                _oZALVEROMessage.mhDeliveryFlag = string.Format("{0}", (int)ZalveroMsgDeliveryFlagType.ReqNotify);
                _oZALVEROMessage.mhMSGVersion = MSGVERSION;
                _oZALVEROMessage.mhMsgID = messageID;
                _oZALVEROMessage.mhMsgType = string.Format("{0}",(int)zalveroMessageType);
                _oZALVEROMessage.mhPriority = string.Format("{0}", (int)zalveroMsgPriorityLevelType);
                _oZALVEROMessage.mhStateORIFrom = stateORI;
                _oZALVEROMessage.mhZALVERORoutingAgencyFrom = routingAgency;
                _oZALVEROMessage.mhDeviceIDFrom = workStationIDFrom;
                _oZALVEROMessage.mhIPAddressFrom = string.Empty;

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroCommonMessage", "InitReplyMessage - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Null only if constructing the message itself throws.
            return _oZALVEROMessage;
        }

        public bool SendMessageToServer(string startDelim,string message, string endDelim)
        {
            return true;
        }
        #region IDisposable Members

        /// <summary>
        /// Dispose
        /// 
        /// Dispose of object.
        /// 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private bool _disposed = false;
        /// <summary>
        /// Only the first call has effect; it drops the references to the helpers and the header
        /// list but makes no call on them.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_utils != null) _utils = null;
                    if (_eventBoard != null) _eventBoard = null;
                    if (_msgHeadersCol != null) _msgHeadersCol = null;
                }
                _disposed = true;
            }
        }

    }
}
