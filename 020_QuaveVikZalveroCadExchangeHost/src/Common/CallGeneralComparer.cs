using System.Collections.Generic;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    /// <summary>
    /// Detects changes in general call data: call taker, source, reason, duplicates, priority,
    /// officers, call date and time, and the police, fire, EMS and tow flags.
    /// </summary>
    public class CallGeneralComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        public CallGeneralComparer(EventBoard eventBoard)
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

        public bool Equals(SerMDBCall x, SerMDBCall y)
        {
            try
            {
                // A null snapshot on either side counts as unchanged.
                if (x != null && y != null)
                {
                    // The first differing field ends the check. A null field further down is
                    // reached only when every earlier field matches.
                    if (x.DispatchRec.CallTakerID.ToString() != y.DispatchRec.CallTakerID.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.Source.ToString() != y.DispatchRec.Source.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.ReasonCode.ToString() != y.DispatchRec.ReasonCode.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.ReasonText.ToString() != y.DispatchRec.ReasonText.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.DuplicateCalls.ToString() != y.DispatchRec.DuplicateCalls.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.Priority.ToString() != y.DispatchRec.Priority.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.Officer1.ToString() != y.DispatchRec.Officer1.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.Officer2.ToString() != y.DispatchRec.Officer2.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.CallDate.ToString() != y.DispatchRec.CallDate.ToString())
                    {
                        return false;
                    }
                    else if (x.DispatchRec.CallTime.ToString() != y.DispatchRec.CallTime.ToString())
                    {
                        return false;
                    }
                    else if (x.OpenCallRec.PoliceCallYN.ToString() != y.OpenCallRec.PoliceCallYN.ToString())
                    {
                        return false;
                    }
                    else if (x.OpenCallRec.FireCallYN.ToString() != y.OpenCallRec.FireCallYN.ToString())
                    {
                        return false;
                    }
                    else if (x.OpenCallRec.EmsCallYN.ToString() != y.OpenCallRec.EmsCallYN.ToString())
                    {
                        return false;
                    }
                    else if (x.OpenCallRec.TowCallYN.ToString() != y.OpenCallRec.TowCallYN.ToString())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Failures are traced and the pair is treated as unchanged. A missing OpenCallRec
                // therefore hides a change only when all DispatchRec fields match.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallGeneralComparer", "Equals - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        /// <summary>
        /// The constant hash defers every comparison to Equals.
        /// </summary>
        public int GetHashCode(SerMDBCall obj)
        {
            return 0;
        }
    }
}
