/*
 * Decides whether two call records carry the same call protocols, for use as an equality comparer,
 * and listens on the event board so trace-on events update its trace flag. Equals first compares
 * the protocol counts, then walks both protocol lists in step. It uses reflection to report
 * differences in a fixed set of property names, and any non-empty difference makes the records
 * unequal. Exceptions are posted to the event board as error traces.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using TlogListener = QuaveVik.Zalvero.State.Generic.TraceListener;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallProtocolsComparer : IEqualityComparer<MessageSerializers.SerMDBCall>, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;

        public CallProtocolsComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        #region IEventBoardSubscriber interface implementation
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            if (e is TlogListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TlogListener.EventArgs.TraceOnEventArgs)(object)e);
            }
        }
        #endregion

        protected void OnTraceOn(object sender, TlogListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        public bool Equals(MessageSerializers.SerMDBCall x, MessageSerializers.SerMDBCall y)
        {
            try
            {
                // If either record is null, both protocol lists are empty, or the list counts
                // differ while CallProtCount matches, no element is compared and the result is
                // true.
                if (x != null && y != null)
                {
                    //Global Counts: CallProt
                    if (x.CallProtCount != y.CallProtCount)
                    {
                        return false;
                    }

                    //Attribute comparisons for CallProt
                    if (x.CallProtList.Count == y.CallProtList.Count && x.CallProtList.Count > 0 && y.CallProtList.Count > 0)
                    {
                        // Protocols are paired by position, so the same protocols in another order
                        // compare as different whenever a listed property differs between the
                        // paired items.
                        foreach (var item in CompareSequences(x.CallProtList, y.CallProtList, (s1, s2) => ReturnDifferences(s1, s2)))
                        {
                            if (item.ToString() != string.Empty)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure during comparison is logged, and the records are treated as equal.
                _eventBoard.PostEvent(this, new TlogListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "Equals - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        /// <summary>
        /// Every record hashes to 0, so hashed collections using this comparer put all records in
        /// one bucket and decide matches by Equals alone.
        /// </summary>
        public int GetHashCode(MessageSerializers.SerMDBCall obj)
        {
            return 0;
        }

        /// <summary>
        /// Lazily yields one comparer result per index and stops at the end of the shorter list.
        /// Both enumerators are disposed when iteration ends or the caller breaks out early.
        /// </summary>
        IEnumerable<string> CompareSequences(MessageSerializers.SerMDBProtList seq1, MessageSerializers.SerMDBProtList seq2, Func<CallProt, CallProt, string> comparer)
        {
            using (IEnumerator<CallProt> enumerator1 = seq1.GetEnumerator())
            {
                using (IEnumerator<CallProt> enumerator2 = seq2.GetEnumerator())
                {
                    while (enumerator1.MoveNext() &&
                           enumerator2.MoveNext())
                    {
                        yield return comparer(enumerator1.Current, enumerator2.Current);
                    }
                }
            }
        }

        /// <summary>
        /// Matches properties of the two objects by name and type and compares their ToString
        /// values. Only the eight names in the switch are reported, each as "NAME: old -&gt; new"
        /// with later ones on new lines, so an empty result means none of them differ. A property
        /// pair whose getter or ToString throws, such as a null value, is skipped by the empty
        /// catch.
        /// </summary>
        string ReturnDifferences<T1, T2>(T1 Orig, T2 Dest)
            where T1 : class
            where T2 : class
        {
            string name = string.Empty;
            foreach (System.Reflection.PropertyInfo p in (Dest).GetType().GetProperties())
            {
                foreach (System.Reflection.PropertyInfo q in (Orig).GetType().GetProperties())
                {
                    if (q.Name == p.Name && q.PropertyType == p.PropertyType)
                    {
                        try
                        {
                            if (q.GetValue((Orig), null).ToString() != p.GetValue((Dest), null).ToString())
                            {
                                switch (q.Name)
                                {
                                    case "ABORTEDREASON":
                                    case "COMPLAINTCODE":
                                    case "ABORTEDYN":
                                    case "PREARRIVALINSTRUCTIONSYN":
                                    case "CHIEFCOMPLAINT":
                                    case "EMDDETERMINANT":
                                    case "SERVICE":
                                    case "VARPORTION":
                                        name = name == string.Empty ? string.Format("{0}: {1} -> {2}", q.Name, q.GetValue((Orig), null).ToString().Trim(), p.GetValue((Dest), null).ToString().Trim()) : string.Format("{0} {1}{2}: {3} -> {4}", name, Environment.NewLine, q.Name, q.GetValue((Orig), null).ToString().Trim(), p.GetValue((Dest), null).ToString().Trim());
                                        break;
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            return name;
        }
    }
}
