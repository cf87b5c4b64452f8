/*
 * Builds and unwraps nested message headers, and fills message payloads, for
 * MsgZALVEROMessageString records. Each failure is reported as an Error trace on the shared
 * EventBoard instead of being thrown. AddHeader wraps a whole existing record as the body of a new
 * one and raises its header count by one. StripHeader undoes one such level by reparsing that body
 * as a record. AddPayloadToMessage edits the given message in place, and EventBoard_EventPosted
 * reacts only to TraceOnEventArgs.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.Helpers
{
    public class MsgProcessorUtils : IEventBoardSubscriber
    {
        EventBoard _eventBoard;
        bool _traceOn;

        public MsgProcessorUtils(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
        }

        #region Subscriptions
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region ZALVERO Methods
        /// <summary>
        /// Returns a new message cloned from ExistingMsg with the sender IP and device ID replaced.
        /// The routing agency is replaced only when NewAgencyFrom is non-empty. The entire old
        /// record buffer, header included, becomes the new body, so StripHeader can later recover
        /// the original.
        /// </summary>
        public MsgZALVEROMessageString AddHeader(MsgZALVEROMessageString ExistingMsg, string NewIP, string NewDeviceID, string NewAgencyFrom)
        {
            MsgZALVEROMessageString TempMsg = null;
            try
            {
                TempMsg = new MsgZALVEROMessageString();
                TempMsg.tClone(ExistingMsg);
                TempMsg.mhIPAddressFrom = NewIP;
                TempMsg.mhDeviceIDFrom = NewDeviceID;
                if (!string.IsNullOrEmpty(NewAgencyFrom))
                {
                    TempMsg.mhZALVERORoutingAgencyFrom = NewAgencyFrom;
                }
                TempMsg.VarPortion = ExistingMsg.tRecBuffer;
                // Body length counts the nested record after trailing blanks are trimmed; for
                // example, a 120-character buffer ending in 20 spaces gives "100".
                TempMsg.mhMsgBodyLength = string.Format("{0}", TempMsg.VarPortion.TrimEnd().Length);
                // The header count is parsed and incremented as text, so "0" becomes "1". A
                // non-numeric count throws, and the method returns null after tracing.
                TempMsg.mhAdditionalHeaders = string.Format("{0}", Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) + 1);
                TempMsg.mhUnitID = ExistingMsg.mhUnitID;
                TempMsg.mhLogOnID = ExistingMsg.mhLogOnID; 
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddHeader - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
                return null;
            }
            return TempMsg;
        }

        /// <summary>
        /// A count above zero means the body holds a complete earlier record, so a new message is
        /// built with that body as its record buffer. With a count of zero, the same instance is
        /// returned unchanged. A non-numeric count yields null.
        /// </summary>
        public MsgZALVEROMessageString StripHeader(MsgZALVEROMessageString ExistingMsg)
        {
            try
            {
                if (Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) > 0)
                {
                    return new MsgZALVEROMessageString() { tRecBuffer = ExistingMsg.VarPortion };
                }
                return ExistingMsg;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "StripHeader - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
                return null;
            }
        }

        /// <summary>
        /// This routine adds a message body
        /// </summary>
        /// <param name="msgZALVEROMessageString"></param>
        /// <param name="messageBody"></param>
        /// <param name="zalveroMessageType"></param>
        /// <param name="nextMessageNumber"></param>
        public bool AddPayloadToMessage(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, int nextMessageNumber)
        {
            // Overwrites the ID, type and length header fields of the passed message, writing the
            // enum as its integer value. Unlike AddHeader, the length is the untrimmed body
            // length. Returns false after tracing if anything throws, for instance when
            // messageBody is null.
            bool result = false; 
            try
            {
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", nextMessageNumber));
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;
                result = true; 
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddPayLoadToMessage - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return result; 
        }
        #endregion
    }
}
