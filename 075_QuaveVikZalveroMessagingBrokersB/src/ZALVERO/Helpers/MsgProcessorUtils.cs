/*
 * Wraps and unwraps messages in extra routing headers and fills a message's payload fields,
 * posting any exception to the event board as an error trace and returning null or false instead
 * of throwing. AddHeader nests a whole existing message inside a copy that carries new sender
 * fields and a higher header count. StripHeader removes one level again by rebuilding a message
 * from the outer body. The count in mhAdditionalHeaders is the rule the two share: StripHeader
 * unwraps only when it is above zero.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.TraceLog;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;


namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers
{
    public class MsgProcessorUtils : IEventBoardSubscriber
    {
        #region private fields
        private EventBoard _eventBoard;
        private bool _traceOn;
		#endregion
		
		#region public methods
		
		public MsgProcessorUtils(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
        }
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }


        /// <summary>
        /// Sparingly used - Primarily not needed.
        /// </summary>
        /// <param name="ExistingMsg"></param>
        /// <param name="NewIP"></param>
        /// <param name="NewDeviceID"></param>
        /// <param name="NewAgencyFrom"></param>
        /// <returns></returns>
        public MsgZALVEROMessageString AddHeader(MsgZALVEROMessageString ExistingMsg, string NewIP, string NewDeviceID, string NewAgencyFrom)
        {
            MsgZALVEROMessageString myMsg = null;
            try
            {
                myMsg = new MsgZALVEROMessageString();
                myMsg.tClone(ExistingMsg);

                myMsg.mhIPAddressFrom = NewIP;
                myMsg.mhDeviceIDFrom = NewDeviceID;
                // A null or empty agency keeps the agency taken over by the clone, while IP and
                // device ID are always overwritten, even with null.
                if ( !string.IsNullOrEmpty( NewAgencyFrom ) )
                {
                    myMsg.mhZALVERORoutingAgencyFrom = NewAgencyFrom;
                }
                // The whole received buffer of the old message, headers included, becomes the new
                // body, so the old message travels nested inside the new one; a 120-character
                // buffer gives mhMsgBodyLength "120".
                myMsg.VarPortion = ExistingMsg.tRecBuffer;
                myMsg.mhMsgBodyLength = string.Format("{0}", ExistingMsg.tRecBuffer.Length);
                // Adds one wrapping level, so "0" becomes "1". Convert.ToInt32 reads a null count
                // as 0, but non-numeric text throws FormatException, which the catch turns into a
                // null result.
                myMsg.mhAdditionalHeaders = string.Format("{0}", Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) + 1);
                myMsg.mhUnitID = ExistingMsg.mhUnitID;
                myMsg.mhLogOnID = ExistingMsg.mhLogOnID;




            }

            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddHeader - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return null;

            }
            return myMsg;

        }


        /// <summary>
        /// Valid and Used.
        /// Header is stripped only if mhAdditionalHeaders > 0
        /// Meant to prevent recursive headers.
        /// </summary>
        /// <param name="ExistingMsg"></param>
        /// <returns></returns>
        public MsgZALVEROMessageString StripHeader(MsgZALVEROMessageString ExistingMsg)
        {
            try
            {
                // Same count rule as AddHeader: a null count reads as 0 and leaves the message as
                // it is, and non-numeric text throws and yields null.
                if (Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) > 0)
                {
                    // The result's raw buffer is the outer message's body, which after AddHeader
                    // is the complete inner message, so each call removes one level.
                    return new MsgZALVEROMessageString() {tRecBuffer = ExistingMsg.VarPortion};
                }
                else
                {
                    // Returns the same instance, not a copy, so changing the result also changes
                    // ExistingMsg.
                    return ExistingMsg;
                }

            }

            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "StripHeader - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return null;

            }

        }

        /// <summary>
        /// Valid - Primarily not needed.  Use QuaveVik standard for MsgType.
        /// </summary>
        /// <param name="msgZALVEROMessageString"></param>
        /// <param name="messageBody"></param>
        /// <param name="zalveroMessageType"></param>
        /// <param name="nextMessageNumber"></param>
        /// <returns></returns>
        public bool AddPayloadToMessage(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, int nextMessageNumber)
        {
            bool retVal = false;
            try
            {
                // Writes into the caller's message in place. If a later line throws, for example
                // on a null messageBody, the fields already written stay changed and false is
                // returned.
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", nextMessageNumber));
                // The type is sent as the enum's integer value.
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;
                retVal = true;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddPayLoadToMessage - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return retVal;

        }
		#endregion
    }
}
