/*
 * Decides whether two serialized calls agree on their closing state, as an IEqualityComparer for
 * SerMDBCall. It compares the DispatchRec closed time and completion flag as text. The instance
 * subscribes to the EventBoard on construction, keeps the latest trace flag, and posts an error
 * trace when a comparison throws.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallCloseComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        public CallCloseComparer(EventBoard eventBoard)
        {
            // Subscribes this instance so trace-flag events posted to the board reach
            // EventBoard_EventPosted.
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
        /// Null on either side counts as equal. Otherwise ClosedTime is checked before CompleteYN,
        /// and the first mismatch returns false; with both flags "Y" but different closed times,
        /// the result is still false.
        /// </summary>
        public bool Equals(SerMDBCall x, SerMDBCall y)
        {
            try
            {
                if (x != null && y != null)
                {
                    if (x.DispatchRec.ClosedTime.ToString() != y.DispatchRec.ClosedTime.ToString())
                    {
                        return false;
                    }

                    if (x.DispatchRec.CompleteYN.ToString() != y.DispatchRec.CompleteYN.ToString())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // A null DispatchRec or field makes ToString throw; the exception is traced and
                // the calls are treated as equal.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallCloseComparer", "Equals (MessageSerializers) - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        /// <summary>
        /// Constant hash: all calls share one bucket, so grouping relies on Equals.
        /// </summary>
        public int GetHashCode(SerMDBCall obj)
        {
            return 0;
        }
    }
}
