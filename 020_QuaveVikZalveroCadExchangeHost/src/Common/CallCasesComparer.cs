/*
 * Decides whether two serialized calls have the same call links, as an IEqualityComparer for
 * SerMDBCall. Equals first checks the link counts. It then pairs the two link lists item by item
 * and asks ReturnDifferences, by reflection, for a text of changed key properties. Any non-empty
 * text makes the calls differ. On construction the comparer registers with the shared EventBoard,
 * keeps the latest trace flag from it, and posts an error trace whenever Equals throws.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallCasesComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
    {
        /// <summary>
        /// Board given at construction; used both to subscribe for trace-flag events and to post
        /// error traces from Equals.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest value carried by a TraceOnEventArgs; set in OnTraceOn.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Registers this instance with the board, so events posted there reach
        /// EventBoard_EventPosted.
        /// </summary>
        public CallCasesComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Only TraceOnEventArgs is acted on; every other event type is ignored.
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

        /// <summary>
        /// A null on either side counts as equal. With CallLinkCount 2 on both sides and two links
        /// in each list, the calls differ only if some pair of links at the same position yields a
        /// non-empty difference text. If CallLinkCount matches but the link lists have different or
        /// zero lengths, the result is true.
        /// </summary>
        public bool Equals(SerMDBCall x, SerMDBCall y)
        {
            try
            {
                if (x != null && y != null)
                {
                    if (x.CallLinkCount != y.CallLinkCount)
                    {
                        return false;
                    }
                    else if (x.CallLinkList.Count == y.CallLinkList.Count && x.CallLinkList.Count > 0 && y.CallLinkList.Count > 0)
                    {
                        // Zip pairs links by position and stops at the shorter list, but the
                        // counts are equal here, so every link is visited.
                        foreach (var result in CompareSequences(x.CallLinkList, y.CallLinkList, ReturnDifferences))
                        {
                            if (result.ToString() != string.Empty)
                            {
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is traced at Error level, and the pair is then treated as equal.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallCasesComparer", "Equals - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        /// <summary>
        /// Every call hashes to 0, so hashed collections using this comparer put all calls in one
        /// bucket and rely on Equals alone.
        /// </summary>
        public int GetHashCode(SerMDBCall obj)
        {
            return 0;
        }

        private IEnumerable<string> CompareSequences(SerMDBLinkList seq1, SerMDBLinkList seq2, System.Func<QuaveVik.Zalvero.Common.Objects.Calllink, QuaveVik.Zalvero.Common.Objects.Calllink, string> comparer)
        {
            return seq1.Zip(seq2, comparer);
        }

        /// <summary>
        /// Matches properties of Dest and Orig by name and declared type and compares their
        /// ToString texts, but only the seven names listed below are written out; a change in any
        /// other property leaves the result empty. Two differences give "CALLNUM: 12 -&gt; 13",
        /// then a space, Environment.NewLine and "SENSITIVE: N -&gt; Y". Texts are compared before
        /// trimming, so "12 " against "12" counts as a difference yet prints as "12 -&gt; 12".
        /// </summary>
        private string ReturnDifferences<T1, T2>(T1 Orig, T2 Dest) where T1 : class where T2 : class
        {
            var retString = string.Empty;

            foreach (var propertyInfo2 in Dest.GetType().GetProperties())
            {
                foreach (var propertyInfo in Orig.GetType().GetProperties())
                {
                    if (propertyInfo.Name == propertyInfo2.Name && propertyInfo.PropertyType == propertyInfo2.PropertyType)
                    {
                        try
                        {
                            // A null property value makes ToString throw; the empty catch then
                            // skips that property.
                            if (propertyInfo.GetValue(Orig, null).ToString() != propertyInfo2.GetValue(Dest, null).ToString())
                            {
                                switch (propertyInfo.Name)
                                {
                                    case "CALLNUM":
                                    case "CONTROLNUM":
                                    case "VEHCREATEDATE":
                                    case "VEHCREATETIME":
                                    case "VEHCREATESEC":
                                    case "OPEROWNER":
                                    case "SENSITIVE":
                                        retString = retString == string.Empty ? $"{propertyInfo.Name}: {propertyInfo.GetValue(Orig, null).ToString().Trim()} -> {propertyInfo2.GetValue(Dest, null).ToString().Trim()}" : $"{retString} {System.Environment.NewLine}{propertyInfo.Name}: {propertyInfo.GetValue(Orig, null).ToString().Trim()} -> {propertyInfo2.GetValue(Dest, null).ToString().Trim()}";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            return retString;
        }
    }
}
