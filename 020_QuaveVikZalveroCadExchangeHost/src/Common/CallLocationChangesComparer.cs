using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    /// <summary>
    /// Decides whether two calls carry the same location entries; false means at least one listed
    /// location field differs between them.
    /// </summary>
    public class CallLocationChangesComparer : IEqualityComparer<SerMDBCall>,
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
        public CallLocationChangesComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here lets trace switches posted on the board reach this instance from
            // construction on; a null board throws here.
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
            // Only trace switch events are handled; every other event posted on the board is
            // ignored.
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
                    // A different location count is a change on its own, decided before any entry
                    // is inspected.
                    if (x.CallLocCount != y.CallLocCount)
                        return false;

                    // Entries are compared only when both lists hold the same nonzero number of
                    // items; two empty lists are equal.
                    if (x.CallLocList.Count == y.CallLocList.Count && x.CallLocList.Count > 0 && y.CallLocList.Count > 0)
                    {
                        // The sequence is lazy, so the loop stops at the first pair with
                        // difference text and later pairs are never reflected over.
                        foreach (var rt in CompareSequences(x.CallLocList, y.CallLocList, ReturnDifferences))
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
                    new TraceWriteEventArgs("CallLocationChangesComparer",
                        "Equals - Exception",
                        comparerException.ToString(),
                        System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }


        /// <summary>
        /// Compares two location lists pairwise and yields the differences of each pair.
        /// </summary>
        /// <param name="seq1"></param>
        /// <param name="seq2"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        private IEnumerable<String> CompareSequences( SerMDBLocList seq1, SerMDBLocList seq2, Func<Callloc, Callloc, string> comparer)
        {
            var enything1 = seq1.GetEnumerator();
            var enything2 = seq2.GetEnumerator();
            // Items are paired by position, so the same entries in another order count as changed.
            // Pairing stops at the end of the shorter list.
            while (enything1.MoveNext() && enything2.MoveNext())
            {
                yield return comparer(enything1.Current, enything2.Current);
            }
        }


        /// <summary>
        /// Returns empty text when no listed property differs.
        /// </summary>
        private string ReturnDifferences<T1, T2>(T1 Orig, T2 Dest)
    where T1 : class
    where T2 : class
        {
            String strOut = string.Empty;
            foreach (PropertyInfo propInfoNew in Dest.GetType().GetProperties())
            {
                foreach (PropertyInfo propInfoOrig in Orig.GetType().GetProperties())
                {
                    // Properties are matched by exact name and type; a property present on only
                    // one side is skipped.
                    if (propInfoOrig.Name == propInfoNew.Name && propInfoOrig.PropertyType == propInfoNew.PropertyType)
                    {
                        try
                        {

                            // Values are compared before trimming, so a padding-only difference
                            // still yields text, e.g. "Main" vs "Main " gives "STREETNAME: Main ->
                            // Main". A null value on either side is read as empty text, so a
                            // value set on only one side counts as changed.
                            if (Convert.ToString(propInfoOrig.GetValue(Orig, null)) != Convert.ToString(propInfoNew.GetValue(Dest, null)))

                                switch (propInfoOrig.Name)
                                {
                                    // Only these names count as a change; any other differing
                                    // property is ignored. The names are matched case-sensitively.
                                    case "CHASETYPE":
                                    case "COMMENTS":
                                    case "DISTRICT":
                                    case "JURISDICTION":
                                    case "STREETNUM":
                                    case "STREETNAME":
                                    case "STREETSUF":
                                    case "STREETAPT":
                                    case "ISTREETNUM":
                                    case "ISTREETNAME":
                                    case "ISTREETSUF":
                                    case "ISTREETAPT":
                                    case "LOCATION":
                                    case "ZONE":
                                    case "SRA":
                                    case "INFRONTYN":
                                    case "LATITUDE":
                                    case "LONGITUDE":
                                    case "SERVICEAREA":
                                    case "ISTREETPREDIR":
                                    case "ISTREETPOSTDIR":
                                    case "STREETPREDIR":
                                    case "STREETPOSTDIR":
                                        // Example: STREETNUM 12 to 14 and ZONE 3 to 4 gives
                                        // "STREETNUM: 12 -> 14", then a space and a newline, then
                                        // "ZONE: 3 -> 4". The order follows the property order
                                        // returned for Dest.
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
            // Every call gets the same hash, so hashed collections put all calls in one bucket and
            // rely on Equals alone.
            return 0;
        }

    }
}
