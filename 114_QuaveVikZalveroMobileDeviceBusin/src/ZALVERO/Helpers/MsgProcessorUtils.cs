/*
 * Wraps and unwraps Zalvero message records and fills in message payloads, posting any failure as
 * an error trace on the shared EventBoard instead of throwing. AddHeader nests a whole existing
 * record inside a new one and raises its additional-header count by one. StripHeader undoes one
 * such layer by turning the body back into a record. AddPayloadToMessage edits a message in place.
 * Each public method catches every exception, so callers get null or false rather than an
 * exception.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;

using QuaveVik.Zalvero.MobileDevice.Business.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.Business;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;

namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers
{
    public class MsgProcessorUtils : IEventBoardSubscriber
    {
        //variables for constructor
        private EventBoard _eventBoard = null;
        private Boolean _traceOn = false;

        /// <summary>
        /// Keeps the board only for posting traces; unlike ZalveroUserList, this constructor does
        /// not call AddSubscriber.
        /// </summary>
        public MsgProcessorUtils(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
        }

        #region EventBoard Methods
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

        public MsgZALVEROMessageString AddHeader(MsgZALVEROMessageString ExistingMsg, string NewIP, string NewDeviceID, string NewAgencyFrom)
        {
            MsgZALVEROMessageString newMsgZALVEROMessageString = null;

            try
            {
                newMsgZALVEROMessageString = new MsgZALVEROMessageString();
                // Cloning first copies the existing header fields, so only the fields set below
                // differ from the original message.
                newMsgZALVEROMessageString.tClone(ExistingMsg);
                
                newMsgZALVEROMessageString.mhIPAddressFrom = NewIP;
                newMsgZALVEROMessageString.mhDeviceIDFrom = NewDeviceID;

                if (!string.IsNullOrEmpty(NewAgencyFrom))
                {
                    newMsgZALVEROMessageString.mhZALVERORoutingAgencyFrom = NewAgencyFrom;
                }

                // The whole record buffer of the original, header included, becomes the body;
                // StripHeader later turns this body back into a record.
                newMsgZALVEROMessageString.VarPortion = ExistingMsg.tRecBuffer;
                
                // The length is taken after TrimEnd, so trailing padding is not counted: a
                // 120-character buffer ending in 20 spaces gives "100".
                newMsgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", newMsgZALVEROMessageString.VarPortion.TrimEnd().Length);
                // Adds one header layer, so "0" becomes "1" and "1" becomes "2"; a non-numeric
                // count throws and the method returns null.
                newMsgZALVEROMessageString.mhAdditionalHeaders = string.Format("{0}", Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) + 1);

                newMsgZALVEROMessageString.mhUnitID = ExistingMsg.mhUnitID;
                newMsgZALVEROMessageString.mhLogOnID = ExistingMsg.mhLogOnID;
            }
            catch (System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddHeader - Exception", ex.ToString(), TraceLevel.Error));
                return null;
            }
            return newMsgZALVEROMessageString;
        }

        public MsgZALVEROMessageString StripHeader(MsgZALVEROMessageString ExistingMsg)
        {
            try
            {
                // Unwraps only when at least one added header is recorded; a count of zero returns
                // the same instance untouched, and a non-numeric count ends in the catch with
                // null.
                if (Convert.ToInt32(ExistingMsg.mhAdditionalHeaders) > 0)
                {
                    MsgZALVEROMessageString tempMsgZALVEROMessageString = new MsgZALVEROMessageString();
                    // Loading the body as the record buffer brings back the nested record with its
                    // own header fields, including its own lower header count.
                    tempMsgZALVEROMessageString.tRecBuffer = ExistingMsg.VarPortion;
                    return tempMsgZALVEROMessageString;
                }
                else
                {
                    return ExistingMsg;
                }
            }
            catch (System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "StripHeader - Exception", ex.ToString(), TraceLevel.Error));
                return null;
            }
        }

        public Boolean AddPayloadToMessage(MsgZALVEROMessageString msgZALVEROMessageString, string messageBody, ZalveroMessageType zalveroMessageType, int nextMessageNumber)
        {
            Boolean success = false;

            try
            {
                msgZALVEROMessageString.mhMsgID = Convert.ToString(string.Format("{0}", nextMessageNumber));
                // The type is stored as the enum's integer value, written as text.
                msgZALVEROMessageString.mhMsgType = string.Format("{0}", (int)zalveroMessageType);
                // Unlike AddHeader, this uses the untrimmed body length. A null messageBody throws
                // here, after mhMsgID and mhMsgType are already set, so a false result can still
                // leave the message partly changed.
                msgZALVEROMessageString.mhMsgBodyLength = string.Format("{0}", messageBody.Length);
                msgZALVEROMessageString.VarPortion = messageBody;
                success = true;
            }
            catch (System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgProcessorUtils", "AddPayLoadToMessage - Exception", ex.ToString(), TraceLevel.Error));
            }
            return success;
        }
    }
}
