/*
 * Decides whether two serialized calls carry the same emergency medical dispatch record, as an
 * IEqualityComparer for SerMDBCall. It compares fields of CallEMDrec one after another as text and
 * stops at the first mismatch. Like its sibling comparers, it registers with the EventBoard when
 * built, stores the latest trace flag it receives, and posts an Error trace if comparing throws.
 */
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using System.Collections.Generic;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallEMDComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        public CallEMDComparer(EventBoard eventBoard)
        {
            // Registration makes this instance receive every event posted to the board; only
            // trace-flag events change its state.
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
        /// Compares seven CallEMDrec fields as text in a fixed order: AbortedReason, AbortedYN,
        /// ChiefComplaint, ComplaintCode, EmdDeterminant, PreArrivalInstructionsYN, VarPortion. The
        /// first mismatch returns false. With equal reasons but AbortedYN "N" against "Y", the
        /// check stops there without reading the later fields. A null call on either side counts as
        /// equal.
        /// </summary>
        public bool Equals(SerMDBCall x, SerMDBCall y)
        {
            try
            {
                if (x != null && y != null)
                {
                    // Each field is turned to text with ToString, so a null CallEMDrec or a null
                    // field throws and ends in the catch below.
                    if (x.CallEMDrec.AbortedReason.ToString() != y.CallEMDrec.AbortedReason.ToString())
                    {
                        return false;
                    }
                    else if (x.CallEMDrec.AbortedYN.ToString() != y.CallEMDrec.AbortedYN.ToString())
                    {
                        return false;
                    }
                    else if (x.CallEMDrec.ChiefComplaint.ToString() != y.CallEMDrec.ChiefComplaint.ToString())
                    {
                        return false;
                    }
                    else if (x.CallEMDrec.ComplaintCode.ToString() != y.CallEMDrec.ComplaintCode.ToString())
                    {
                        return false;
                    }
                    else if (x.CallEMDrec.EmdDeterminant.ToString() != y.CallEMDrec.EmdDeterminant.ToString())
                    {
                        return false;
                    }
                    else if (x.CallEMDrec.PreArrivalInstructionsYN.ToString() != y.CallEMDrec.PreArrivalInstructionsYN.ToString())
                    {
                        return false;
                    }
                    else if (x.CallEMDrec.VarPortion.ToString() != y.CallEMDrec.VarPortion.ToString())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // After the exception is traced, the pair is treated as equal, the same result as
                // for null calls.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallEMDComparer", "Equals - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        /// <summary>
        /// Every call gets hash 0, so a hashed collection places all calls together and decides by
        /// Equals alone.
        /// </summary>
        public int GetHashCode(SerMDBCall obj)
        {
            return 0;
        }
    }
}
