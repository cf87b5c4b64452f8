/*
 * Decides whether two serialized calls carry the same dispatched vehicles. Equals first compares
 * the vehicle counts. It then walks both vehicle lists in step through CompareSequences, which
 * hands each pair to ReturnDifferences, and the first non-empty difference text makes the calls
 * unequal. ReturnDifferences matches properties by name and type through reflection and reports
 * only a fixed set of vehicle, operator, owner, tow and boat fields. The constructor subscribes
 * the instance to an EventBoard, which it uses to track the trace switch and to post exceptions.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Reflection;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class CallVehiclesComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
    {
        /// <summary>
        /// Board this comparer joins in the constructor; Equals also posts exception traces to it.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Latest value of the trace switch, replaced whenever a TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;

        public CallVehiclesComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Called by the EventBoard for each posted event; only TraceOnEventArgs is acted on and
        /// any other event type is ignored.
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
        /// Returns false only when the CallVehCount values differ, or when both lists have the same
        /// non-zero length and some aligned pair of vehicles shows a reported difference. A null
        /// call on either side, lists of differing lengths with equal CallVehCount, or two empty
        /// lists all count as equal.
        /// </summary>
        public bool Equals(SerMDBCall x, SerMDBCall y)
        {
              try
                {
                if (x != null && y != null)
                {
                    // If dispatched vehicle count is different, OK
                    if (x.CallVehCount != y.CallVehCount)
                        return false;

                    // Vehicles are compared by position, the second of x against the second of y,
                    // so the same vehicles in another order produce differences. The loop returns
                    // at the first pair with text, and because CompareSequences is lazy, later
                    // pairs are never reflected over.
                    if (x.CallVehList.Count == y.CallVehList.Count && x.CallVehList.Count > 0 && y.CallVehList.Count > 0)
                        foreach (string diif in CompareSequences(x.CallVehList, y.CallVehList, ReturnDifferences))
                        {
                            // If there is some difference, OK
                            if (diif.ToString() != String.Empty) return false;
                        }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged at Error level and the calls are then treated as equal,
                // so a failure here never reports a change.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallVehiclesComparer", "Equals - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }

        /// <summary>
        /// Every call hashes to 0, so hash-based collections using this comparer put all calls in
        /// one bucket and settle each match through Equals.
        /// </summary>
        public int GetHashCode(SerMDBCall obj)
        {
            return 0;
        }

        /// <summary>
        /// Pairs elements of the two lists position by position and yields the comparer's result
        /// for each pair, lazily. Iteration stops when either list runs out, so lists of 3 and 2
        /// give only two pairs; both enumerators are disposed when the caller stops early.
        /// </summary>
        private IEnumerable<string> CompareSequences(SerMDBVehList seq1, SerMDBVehList seq2, Func<Callveh, Callveh, string> comparer)
        {
            using (var enum1 = seq1.GetEnumerator())
            using (var enum2 = seq2.GetEnumerator())
            {
                while (enum1.MoveNext() && enum2.MoveNext())
                    yield return comparer(enum1.Current, enum2.Current);
            }
        }


        /// <summary>
        /// Builds one text line per differing reported property, in the order of Dest's properties.
        /// A property counts only when both sides have one with the same name and type, so a
        /// property found on one side alone is skipped.
        /// </summary>
        private string ReturnDifferences<T1, T2>(T1 Orig, T2 Dest) where T1 : class
                                                               where T2 : class
        {
            string result = String.Empty;
            foreach (PropertyInfo d in Dest.GetType().GetProperties())
            {
                foreach (PropertyInfo o in Orig.GetType().GetProperties())
                {
                    if (o.Name != d.Name || o.PropertyType != d.PropertyType)
                        continue;
                    else
                    {
                        // A null property value is printed as empty text, and a field changing to
                        // or from null is reported.
                        try
                        {
                            // Values are compared as strings without trimming, so a stored "AB "
                            // against "AB" counts as a difference even though the trimmed output
                            // reads "MAKE: AB -> AB". A getter that throws skips only that
                            // property through the empty catch below.
                            if ((o.GetValue(Orig, null) == null) != (d.GetValue(Dest, null) == null) || Convert.ToString(o.GetValue(Orig, null)) != Convert.ToString(d.GetValue(Dest, null)))
                                switch (o.Name)
                                {
                                    // Only these names are reported; a differing property with any
                                    // other name leaves the result unchanged.
                                    case "YEAR":
                                    case "MAKE":
                                    case "STYLE":
                                    case "COLOR1":
                                    case "COLOR2":
                                    case "MODEL":
                                    case "REGSTATE":
                                    case "REGNUMBER":
                                    case "PLATETYPE":
                                    case "VIN":
                                    case "TOWEDYN":
                                    case "OPERATORLAST":
                                    case "OPERATORFIRST":
                                    case "OPERATORMIDDLE":
                                    case "OPERATORQUAL":
                                    case "OPERATORJUR":
                                    case "OPERATORCITY":
                                    case "OPERATORSTATE":
                                    case "OPERATORZIP":
                                    case "OPERATORSTREETNUM":
                                    case "OPERATORSTREETNAME":
                                    case "OPERATORSTREETSUF":
                                    case "OPERATORSTREETAPT":
                                    case "OPERATORLICENSESTATE":
                                    case "OPERATORLICENSENUM":
                                    case "OPERATORSSN":
                                    case "OPERATORDOB":
                                    case "OPERATORSEX":
                                    case "OPERATORRACE":
                                    case "OPERATORETHNICITY":
                                    case "BORI":
                                    case "BUSINESSNAME":
                                    case "OWNERLAST":
                                    case "OWNERFIRST":
                                    case "OWNERMIDDLE":
                                    case "OWNERQUAL":
                                    case "OWNERJUR":
                                    case "OWNERCITY":
                                    case "OWNERSTATE":
                                    case "OWNERZIP":
                                    case "OWNERSTREETNUM":
                                    case "OWNERSTREETNAME":
                                    case "OWNERSTREETSUF":
                                    case "OWNERSTREETAPT":
                                    case "OWNERSSN":
                                    case "OWNERDOB":
                                    case "OWNERSEX":
                                    case "OWNERRACE":
                                    case "OWNERETHNICITY":
                                    case "TOWEDBYCODE":
                                    case "TOWEDBYDESC":
                                    case "TOWEDTOCODE":
                                    case "TOWEDTODESC":
                                    case "TOWREASONCODE":
                                    case "TOWREASONDESC":
                                    case "LEINS":
                                    case "RELEASEDTO":
                                    case "DATERELEASED":
                                    case "TIMERELEASED":
                                    case "HULLSN":
                                    case "COASTGUARDDOCNUM":
                                    case "OWNERAPPLIEDNUM":
                                    case "BOATBRAND":
                                    case "BOATTYPE":
                                    case "HULLMATERIAL":
                                    case "HULLSHAPE":
                                    case "EPD":
                                    case "PROPULSION":
                                    case "BOATCATEGORY":
                                    case "BOATMAKE":
                                    case "BOATLENGTH":
                                    case "EPDAMOUNT":
                                    case "RELEASEDFIRST":
                                    case "RELEASEDMIDDLE":
                                    case "RELEASEDQUAL":
                                    case "OWNERLASTSOUNDEX":
                                    case "OPERATORLASTSOUNDEX":
                                    case "OWNERINSURANCECO":
                                    case "OWNERINSURANCEPOLICY":
                                    case "OWNERSTREETPREDIR":
                                    case "OWNERSTREETPOSTDIR":
                                    case "OPERATORSTREETPREDIR":
                                    case "OPERATORSTREETPOSTDIR":
                                    case "OWNERLICENSESTATE":
                                    case "OWNERLICENSENUM":
                                    case "OWNERNMSSEARCHYN":
                                    case "OPERATORNMSSEARCHYN":
                                        // The first difference is written as "NAME: old -> new";
                                        // each later one is appended after a space and
                                        // Environment.NewLine, e.g. "YEAR: 2010 -> 2011 " followed
                                        // by a line break and "MAKE: A -> B".
                                        result = result == String.Empty ? string.Format("{0}: {1} -> {2}", o.Name, Convert.ToString(o.GetValue(Orig, null)).Trim(), Convert.ToString(d.GetValue(Dest, null)).Trim()) :
                                                                          string.Format("{0} {1}{2}: {3} -> {4}", result, Environment.NewLine, o.Name, Convert.ToString(o.GetValue(Orig, null)).Trim(), Convert.ToString(d.GetValue(Dest, null)).Trim());
                                        break;
                                }
                        }
                        catch { }
                    }
                }
            }
            // An empty string means no reported property differed, which is what Equals tests for.
            return result;
        }
    }
}
