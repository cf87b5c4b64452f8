using System;
using System.Collections.Generic;
using System.Linq;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Utility;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// A tool for managing a Snapshot's state and determining changes between the current
    /// snapshot and a new snapshot provided by a Poller.
    /// </summary>
    public class SnapshotDiffer
    {
        /// <summary>
        /// Known state keyed by UniqueId. Stored instances are changed in place by UpdateWith and
        /// by removal, so objects returned by Diff can be the same ones kept here.
        /// </summary>
        private readonly Dictionary<string, CADCall> m_calls;
        private readonly Dictionary<string, CADUnit> m_units;

        /// <summary>
        /// Initializes a new <see cref="SnapshotDiffer"/> object with an empty snapshot.
        /// </summary>
        internal SnapshotDiffer()
            : this(new List<CADCall>(), new List<CADUnit>())
        { }

        /// <summary>
        /// Initializes a new <see cref="SnapshotDiffer"/> with the specified collection of initial
        /// CADCalls and CADUnits.
        /// </summary>
        /// <param name="calls">A collection of calls to use as the initial state.</param>
        /// <param name="units">A collection of units to use as the initial state.</param>
        internal SnapshotDiffer(List<CADCall> calls, List<CADUnit> units)
        {
            // A null list counts as empty. ToDictionary throws on a duplicate or null UniqueId, so
            // the initial lists must have unique, non-null ids.
            m_calls = (calls ?? new List<CADCall>()).ToDictionary(call => call.UniqueId, call => call);
            m_units = (units ?? new List<CADUnit>()).ToDictionary(unit => unit.UniqueId, unit => unit);
        }

        /// <summary>
        /// Initializes a new <see cref="SnapshotDiffer"/> with the specified Snapshot object.
        /// </summary>
        /// <param name="snapshot">A snapshot object to use as the initial state.</param>
        public SnapshotDiffer(Snapshot snapshot)
            : this(snapshot.Calls, snapshot.Units)
        { }

        /// <summary>
        /// Determines the difference between the contents of this instance
        /// of the <see cref="SnapshotDiffer"/> and the provided <see cref="Snapshot"/>.
        /// This method will update the state of the snapshot to the new snapshot
        /// provided, allowing subsequent calls to <code>Diff</code> to determine the
        /// changes between the new snapshot and the last *update*.
        /// </summary>
        /// <param name="snapshot">The snapshot to diff with the current snapshot.</param>
        /// <returns>
        /// <para>A <see cref="Snapshot"/> containing the calls and units that differ.
        /// Any calls and units in the provided snapshot that are not in this snapshot are included
        /// in the list, as well as any calls or units that differ from what is currently stored.</para>
        /// <para>Each call and unit is checked against the list of our current calls and units to see
        /// if they already exist. If a call or unit already exists in our current state, it is updated
        /// with the provided one and included in the result when that update reports a change.</para>
        /// <para>Calls and units found in the current state but missing from the new snapshot are removed
        /// and included in the result, calls with their closed time set and units marked as signed off.</para>
        /// </returns>
        public Snapshot Diff(Snapshot snapshot)
        {
            if (snapshot == null)
            {
                throw new ArgumentNullException("snapshot", "Snapshot to diff was null");
            }

            // Calls are diffed before units, and both passes change this instance's state, so a
            // throw in the unit pass leaves the call changes applied.
            return new Snapshot
            {
                Calls = Diff(snapshot.Calls),
                Units = Diff(snapshot.Units)
            };
        }

        /// <summary>
        /// Determines the difference between the provided list of CADCalls and
        /// our current set of CADCalls. This method will update the state of the
        /// calls to the new calls provided, allowing subsequent calls to <code>Diff</code>
        /// to determine the changes between the new calls and the last *update*.
        /// </summary>
        /// <param name="newCalls">The list of calls to diff with the current set of calls.</param>
        /// <returns>
        /// <para>A list of calls that differ. Any calls in newCalls that are not in the
        /// current calls are included in the list, as well as any calls that differ from what is currently stored.</para>
        /// <para>Each call is checked against the list of our current calls to see if it already exists.
        /// If a call already exists in our current state, it is updated with the provided call and included
        /// in the result when that update reports a change.</para>
        /// <para>Calls found in the current state but missing from newCalls are removed and included
        /// in the result with their closed time set.</para>
        /// </returns>
        internal List<CADCall> Diff(List<CADCall> newCalls)
        {
            if (newCalls == null)
            {
                throw new ArgumentNullException("newCalls", "List of new calls to diff was null");
            }

            var diff = new List<CADCall>();
            // Start with every known key and strike out each one seen below; what remains are
            // calls missing from the new list. Example: known {A, B} and new list [B, C] leave
            // [A].
            var keysToRemove = new List<string>(m_calls.Keys);

            foreach (CADCall newCall in newCalls)
            {
                // Removing a key that was never known does nothing, so new calls pass through here
                // harmlessly.
                keysToRemove.Remove(newCall.UniqueId);
                // A new call is stored at once, so if one UniqueId appears twice in the same list,
                // the second occurrence is merged into the first through UpdateWith.
                if (Diff(newCall))
                {
                    // The incoming object is reported, not the stored one it was merged into.
                    diff.Add(newCall);
                }
            }

            // Vanished calls go last, so the result holds the new list's order followed by the
            // closed calls.
            diff.AddRange(RemoveCalls(keysToRemove));

            return diff;
        }

        /// <summary>
        /// Determines the difference between the provided list of CADUnits and
        /// our current set of CADUnits. This method will update the state of the
        /// units to the new units provided, allowing subsequent calls to <code>Diff</code>
        /// to determine the changes between the new units and the last *update*.
        /// </summary>
        /// <param name="newUnits">The list of units to diff with the current set of units.</param>
        /// <returns>
        /// <para>A list of units that differ. Any units in newUnits that are not in the
        /// current units are included in the list, as well as any units that differ from what is currently stored.</para>
        /// <para>Each unit is checked against the list of our current units to see if it already exists.
        /// If a unit already exists in our current state, it is updated with the provided unit and included
        /// in the result when that update reports a change.</para>
        /// <para>Units found in the current state but missing from newUnits are removed and included
        /// in the result marked as signed off.</para>
        /// </returns>
        internal List<CADUnit> Diff(List<CADUnit> newUnits)
        {
            if (newUnits == null)
            {
                throw new ArgumentNullException("newUnits", "List of new units to diff was null");
            }

            var diff = new List<CADUnit>();
            // Same approach as for calls: keys left after the loop belong to units missing from
            // the new list.
            var keysToRemove = new List<string>(m_units.Keys);

            foreach (CADUnit newUnit in newUnits)
            {
                keysToRemove.Remove(newUnit.UniqueId);
                if (Diff(newUnit))
                {
                    diff.Add(newUnit);
                }
            }

            // Signed-off units are appended after the new and changed ones.
            diff.AddRange(RemoveUnits(keysToRemove));

            return diff;
        }

        /// <summary>
        /// Returns true when a snapshot call's UniqueId was not found in our current known calls list;
        /// the call is then added to our known calls. When the call was found in our known calls, the
        /// known call is updated with the snapshot call and the result of that update is returned.
        /// </summary>
        /// <param name="newCall">The call to check for differences with our known calls.</param>
        /// <returns>True when the snapshot call is new or the update of our known call reported a change.</returns>
        internal bool Diff(CADCall newCall)
        {
            // For a known id the stored instance stays in place, and UpdateWith alone decides
            // whether this counts as a change.
            if (m_calls.ContainsKey(newCall.UniqueId))
            {
                return m_calls[newCall.UniqueId].UpdateWith(newCall);
            }
            // The incoming instance itself becomes the stored state and is changed by later
            // updates and by removal.
            m_calls.Add(newCall.UniqueId, newCall);
            return true;
        }

        /// <summary>
        /// Returns true when a snapshot unit's UniqueId was not found in our current known units list;
        /// the unit is then added to our known units. When the unit was found in our known units, the
        /// known unit is updated with the snapshot unit and the result of that update is returned.
        /// </summary>
        /// <param name="newUnit">The unit to check for differences with our known units.</param>
        /// <returns>True when the snapshot unit is new or the update of our known unit reported a change.</returns>
        internal bool Diff(CADUnit newUnit)
        {
            if (m_units.ContainsKey(newUnit.UniqueId))
            {
                return m_units[newUnit.UniqueId].UpdateWith(newUnit);
            }
            m_units.Add(newUnit.UniqueId, newUnit);
            return true;
        }

        private List<CADCall> RemoveCalls(List<string> callKeysToRemove)
        {
            var result = new List<CADCall>();

            // Keys no longer in the map yield null and are skipped, so each vanished call is
            // reported at most once.
            foreach (string key in callKeysToRemove)
            {
                CADCall call = RemoveCall(key);
                if (call != null)
                {
                    result.Add(call);
                }
            }

            return result;
        }

        private CADCall RemoveCall(string key)
        {
            CADCall call = null;

            if (m_calls.ContainsKey(key))
            {
                // The closed time is when the absence is detected, not a time from the source. It
                // is set before removal so the returned object carries it.
                m_calls[key].TimeClosedUTC = DateTime.UtcNow;
                call = m_calls[key];
                m_calls.Remove(key);
            }

            return call;
        }

        private List<CADUnit> RemoveUnits(List<string> unitKeysToRemove)
        {
            var result = new List<CADUnit>();

            foreach (string key in unitKeysToRemove)
            {
                CADUnit unit = RemoveUnit(key);
                if (unit != null)
                {
                    result.Add(unit);
                }
            }

            return result;
        }

        private CADUnit RemoveUnit(string key)
        {
            CADUnit unit = null;

            if (m_units.ContainsKey(key))
            {
                unit = m_units[key];
                // Units get no removal time; they are only flagged as signed off before leaving
                // the state.
                unit.IsSignedOn = false;
                m_units.Remove(key);
            }

            return unit;
        }
    }
}
