/*
 * Decides whether two serialized calls agree on their general dispatch details, as an
 * IEqualityComparer for SerMDBCall. Equals compares ten DispatchRec fields and then four
 * OpenCallRec service flags, each turned to text through FieldText. FieldText keeps nulls as nulls
 * instead of throwing. The comparer subscribes to the EventBoard on construction, remembers the
 * last trace flag posted there, and posts an Error trace if a comparison throws.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallGeneralComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
    {
        /// <summary>
        /// Shared board; used to subscribe in the constructor and to report exceptions from Equals.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Last trace flag received through OnTraceOn.
        /// </summary>
        private bool _traceOn;

        public CallGeneralComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribes this instance so events posted to the board reach EventBoard_EventPosted.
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
        /// A null call on either side counts as equal. Otherwise DispatchRec fields from
        /// CallTakerID through CallTime are checked first, then the Police, Fire, EMS and Tow Y/N
        /// flags of OpenCallRec.
        /// </summary>
        public bool Equals(SerMDBCall x, SerMDBCall y)
        {
            try
            {
                // A null DispatchRec throws on the first field read. OpenCallRec is read only
                // after all ten DispatchRec fields match, so a null OpenCallRec throws only then.
                if (x != null && y != null)
                {
                    // The first differing field ends the check. A null field differs from a set one.
                    if (FieldText(x.DispatchRec.CallTakerID) != FieldText(y.DispatchRec.CallTakerID))
                    {
                        // CallTakerID 101 against 102 gives "101" and "102", so the method returns
                        // here without reading Source or any later field.
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.Source) != FieldText(y.DispatchRec.Source))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.ReasonCode) != FieldText(y.DispatchRec.ReasonCode))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.ReasonText) != FieldText(y.DispatchRec.ReasonText))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.DuplicateCalls) != FieldText(y.DispatchRec.DuplicateCalls))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.Priority) != FieldText(y.DispatchRec.Priority))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.Officer1) != FieldText(y.DispatchRec.Officer1))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.Officer2) != FieldText(y.DispatchRec.Officer2))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.CallDate) != FieldText(y.DispatchRec.CallDate))
                    {
                        return false;
                    }
                    else if (FieldText(x.DispatchRec.CallTime) != FieldText(y.DispatchRec.CallTime))
                    {
                        return false;
                    }
                    else if (FieldText(x.OpenCallRec.PoliceCallYN) != FieldText(y.OpenCallRec.PoliceCallYN))
                    {
                        return false;
                    }
                    else if (FieldText(x.OpenCallRec.FireCallYN) != FieldText(y.OpenCallRec.FireCallYN))
                    {
                        return false;
                    }
                    else if (FieldText(x.OpenCallRec.EmsCallYN) != FieldText(y.OpenCallRec.EmsCallYN))
                    {
                        return false;
                    }
                    else if (FieldText(x.OpenCallRec.TowCallYN) != FieldText(y.OpenCallRec.TowCallYN))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // The exception is traced at Error level, and the pair is then treated as equal.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallGeneralComparer", "Equals - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        public int GetHashCode(SerMDBCall obj)
        {
            // Constant hash: every call lands in one bucket, leaving all matching to Equals.
            return 0;
        }

        /// <summary>
        /// Returns null for a null value instead of calling ToString on it. Two null fields
        /// therefore compare equal, a null and an empty string differ, and a missing field raises
        /// no NullReferenceException.
        /// </summary>
        private static string FieldText(object value)
        {
            return value == null ? null : value.ToString();
        }
    }
}
