/*
 * Builds, unwraps and fills ZALVERO message strings, logging any exception to the shared
 * EventBoard as an error trace and returning null or false instead of throwing. AddHeader nests a
 * whole existing message as the body of a new one that carries new address fields and a header
 * count raised by one. StripHeader undoes one level of that nesting while the count is above zero.
 * AddPayloadToMessage writes the ID, numeric type, body length and body into a message the caller
 * already holds. The trace flag is taken from TraceOnEventArgs posted on the board.
 */
using System;
using System.Diagnostics;

using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;


namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers
{
    public class MsgProcessorUtils : IEventBoardSubscriber
    {

        #region varDecl

        /// <summary>
        /// Used only to post error traces from the service methods below.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;

        #endregion
        #region Construct & Destruct

        public MsgProcessorUtils(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;

        }

        #endregion
        #region Events

        /// <summary>
        /// Board callback; only TraceOnEventArgs is acted on, and every other event type is
        /// ignored.
        /// </summary>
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

        #endregion

        #region "Services"

        //Pass in an existing message and add the address headers - ip, etc.
        public MsgZALVEROMessageString AddHeader(MsgZALVEROMessageString ExistingMsg, string NewIP, string NewDeviceID, string NewAgencyFrom)
        {
            MsgZALVEROMessageString msgZALVERO = null;

            try
            {
                msgZALVERO = new MsgZALVEROMessageString();
                // Cloning comes first, so the fields assigned after it replace whatever the clone
                // brought over.
                msgZALVERO.tClone(ExistingMsg);
                
                msgZALVERO.mhIPAddressFrom = NewIP;
                msgZALVERO.mhDeviceIDFrom = NewDeviceID;

                // A null or empty agency keeps the routing agency that came with the clone.
                if (!string.IsNullOrEmpty(NewAgencyFrom))
                {
                    msgZALVERO.mhZALVERORoutingAgencyFrom = NewAgencyFrom;
                }

                // The complete existing record becomes the body, so the old message with all its
                // headers is nested inside the new one, and StripHeader can recover it from
                // VarPortion.
                msgZALVERO.VarPortion = ExistingMsg.tRecBuffer;
                // The length counts the body without trailing whitespace, so a body of "ABC  "
                // gives "3".
                msgZALVERO.mhMsgBodyLength = string.Format("{0}", msgZALVERO.VarPortion.TrimEnd().Length);
                // Each wrap raises the count by one, so "0" becomes "1". A null count converts to
                // 0, while a non-numeric count throws and makes the method return null.
                msgZALVERO.mhAdditionalHeaders = string.Format("{0}", Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) + 1);

                msgZALVERO.mhUnitID = ExistingMsg.mhUnitID;

                msgZALVERO.mhLogOnID = ExistingMsg.mhLogOnID;
                
                
            }
            
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddHeader - Exception", e.ToString(), TraceLevel.Error));
                return null;
            }

            return msgZALVERO;
        }

        public MsgZALVEROMessageString StripHeader(MsgZALVEROMessageString ExistingMsg)
        {
            try
            {
                //Only strip it if there is more than one header
                if (Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) > 0)
                {
                    // A count of "1" yields a new message whose whole record is the inner message
                    // saved by AddHeader. A count of "0" or null returns the same instance, and a
                    // non-numeric count returns null.
                    return new MsgZALVEROMessageString() { tRecBuffer = ExistingMsg.VarPortion };
                }
                else
                    return ExistingMsg;
                
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "StripHeader - Exception", e.ToString(), TraceLevel.Error));
                return null;
            }
        }

        public bool AddPayloadToMessage(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, int nextMessageNumber)
        {
            bool success = false;

            try
            {
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", nextMessageNumber));
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                // This length is of the untrimmed body, unlike in AddHeader. A null messageBody
                // throws here, so the method returns false with ID and type already overwritten.
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;
                success = true;
            }

            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddPayLoadToMessage - Exception", e.ToString(), TraceLevel.Error));
            }

            return success;
        }
        #endregion
    }
}
