/*
 * Tells whether a serialized call counts as new: its DispatchRec has a non-empty created date and
 * is not marked complete. Unlike the other comparers it compares nothing. It only subscribes to
 * the EventBoard for the trace flag and posts an error trace if the check throws.
 */
using System;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallCreatedComparer : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        public CallCreatedComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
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
        /// A null call gives false. CompleteYN is upper-cased before the test, so "y" and "Y" both
        /// mean complete and give false, while "N" or an empty value gives true.
        /// </summary>
        public bool IsNewCall(SerMDBCall x)
        {
            try
            {
                if (x != null && !string.IsNullOrEmpty(x.DispatchRec.CreatedDate.ToString()))
                {
                    if (x.DispatchRec.CompleteYN.ToString().ToUpper() != "Y")
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                // A null DispatchRec or CreatedDate makes ToString throw; the call is then traced
                // and reported as not new.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallCreatedComparer", "IsNewCall - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
        }
    }
}
