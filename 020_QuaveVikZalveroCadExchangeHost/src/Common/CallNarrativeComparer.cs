using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    /// <summary>
    /// Decides whether two calls carry the same narrative entries; false means an urgency flag or
    /// narrative text differs.
    /// </summary>
    public class CallNarrativeComparer : IEqualityComparer<SerMDBCall>,
                                      IEventBoardSubscriber
    {
        /// <summary>
        /// Event board that is passed to this class from the ExchangeLib.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Flag indicating whether or not tracing has been turned off
        /// in the Exchanges configuration file.
        /// </summary>
        private Boolean _traceOn;

        /// <summary>
        /// Constructor for Comparer Class
        /// </summary>
        /// <param name="eventBoard"></param>
        public CallNarrativeComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here lets trace switches posted on the board reach this instance from
            // construction on.
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Implement the IEventBoardSubscriber interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender,
                                           System.EventArgs e)
        {
            // Only trace switch events are handled; all other board events are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }

            return;
        }

        /// <summary>
        /// Event handler for if trace is on or not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender,
                                 TraceOnEventArgs e)
        {
            // Is trace on or off.
            _traceOn = e.TraceOn;
        }


        /// <summary>
        /// Comparer class implementation.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public Boolean Equals(SerMDBCall x, SerMDBCall y)
        {


            try
            {
                // If either call is null, the pair counts as unchanged.
                if (x != null && y != null)
                {
                    // A different narrative count is a change on its own, decided before any entry
                    // is inspected.
                    if (x.CallNarrCount != y.CallNarrCount)
                        return false;

                    // Entries are compared only when both lists hold the same nonzero number of
                    // items; two empty lists are equal.
                    if (x.CallNarrList.Count == y.CallNarrList.Count && x.CallNarrList.Count > 0 && y.CallNarrList.Count > 0)
                    {
                        // The loop stops at the first pair with difference text, so later pairs
                        // are not reflected over.
                        foreach (var rt in CompareSequences(x.CallNarrList, y.CallNarrList, ReturnDifferences))
                            if (rt.ToString() != String.Empty)
                                return false;
                    }
                }
                return true;
            }
            catch (Exception comparerException)
            {
                // An exception is traced at Error level, and the pair is then reported as
                // unchanged.
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("CallNarrativeComparer",
                        "Equals - Exception",
                        comparerException.ToString(),
                        System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }


        /// <summary>
        /// Compares two narrative lists pairwise and yields the differences of each pair.
        /// </summary>
        /// <param name="seq1"></param>
        /// <param name="seq2"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        private IEnumerable<String> CompareSequences(SerMDBNarrList seq1, SerMDBNarrList seq2, Func<Callnarr, Callnarr, string> comparer)
        {
            var enything1 = seq1.GetEnumerator();
            var enything2 = seq2.GetEnumerator();
            // Entries are paired by position, so reordered narratives count as changed.
            while (enything1.MoveNext() && enything2.MoveNext())
            {
                yield return comparer(enything1.Current, enything2.Current);
            }
        }

        private string ReturnDifferences<T1, T2>(T1 Orig, T2 Dest)
        where T1 : class
        where T2 : class
        {
            String strOut = string.Empty;
            foreach (PropertyInfo propInfoNew in Dest.GetType().GetProperties())
            {
                foreach (PropertyInfo propInfoOrig in Orig.GetType().GetProperties())
                {
                    // Properties are matched by exact name and type; a property on only one side
                    // is skipped.
                    if (propInfoOrig.Name == propInfoNew.Name && propInfoOrig.PropertyType == propInfoNew.PropertyType)
                    {
                        try
                        {
                            // Values are compared untrimmed, so trailing spaces alone yield text.
                            // A null value is read as empty text, so null on one side and text on
                            // the other counts as changed.
                            if (Convert.ToString(propInfoOrig.GetValue(Orig, null)) != Convert.ToString(propInfoNew.GetValue(Dest, null)))
                                switch (propInfoOrig.Name)
                                {
                                    // Only these two names count as a change, matched
                                    // case-sensitively; differences in any other property are
                                    // ignored.
                                    case "URGENTYN": 
                                    case "VARPORTION":

                                        // Example: URGENTYN N to Y gives "URGENTYN: N -> Y".
                                        // Further differences are added after a space and a
                                        // newline.
                                        strOut = strOut == string.Empty ?
                                        (propInfoOrig.Name + ": " + Convert.ToString(propInfoOrig.GetValue(Orig, null)).Trim()) + " -> " + Convert.ToString(propInfoNew.GetValue(Dest, null)).Trim() :
                                                    strOut + " " + Environment.NewLine + propInfoOrig.Name + ": " + Convert.ToString(propInfoOrig.GetValue(Orig, null)).Trim() + " -> " + Convert.ToString(propInfoNew.GetValue(Dest, null)).Trim();

                                        break;

                                }

                        }
                        catch { }
                    }

                }
            }

            return strOut;
        }

        /// <summary>
        /// GetHashCode implementation
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Int32 GetHashCode(SerMDBCall obj)
        {
            // Every call gets the same hash, so hashed collections rely on Equals alone.
            return 0;
        }

    }
}
