using System;
using System.Collections.Generic;
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// The UnitCoalescing pre-processor combines a series of unit updates into one
    /// update option, which can be submitted through the API, sent by a poller in a 
    /// snapshot, etc.
    /// </summary>
    public class UnitCoalescing : IPreProcessor<CADUnit>
    {
        /// <summary>
        /// Runs a fresh processor over the updates.
        /// </summary>
        internal static IEnumerable<CADUnit> Coalesce(IEnumerable<CADUnit> updates)
        {
            var processor = new UnitCoalescing();
            return processor.Process(updates);
        }

        /// <summary>
        /// Process a collection of unit updates and return a coalesced set of units
        /// to send to CADfusion
        /// </summary>
        /// <param name="updates">The list of unit updates to coalesce.</param>
        /// <returns>A new set of updates to send to CADfusion to preserve unit state.</returns>
        public IEnumerable<CADUnit> Process(IEnumerable<CADUnit> updates)
        {
            // Keyed by UnitNumber, not UniqueId. Each list holds one unit's updates in arrival
            // order; only its last entry can absorb later updates.
            var unitUpdateMap = new Dictionary<string, List<CADUnit>>(); 
            var unitSnapshot = new List<CADUnit>();

            // Null input gives an empty result.
            if (updates == null)
            {
                return unitSnapshot;
            }

            foreach (CADUnit unitUpdate in updates)
            {
                CADUnit lastUnitUpdate = null;

                // A missing UnitNumber aborts the whole batch; merges already made stay applied to
                // the input objects.
                if (String.IsNullOrEmpty(unitUpdate.UnitNumber))
                {
                    throw new InvalidOperationException("Unit UnitNumber is a required field, but it was not provided.");
                }

                if (unitUpdateMap.ContainsKey(unitUpdate.UnitNumber) && unitUpdateMap[unitUpdate.UnitNumber].Count > 0)
                {
                    lastUnitUpdate = unitUpdateMap[unitUpdate.UnitNumber][unitUpdateMap[unitUpdate.UnitNumber].Count - 1];
                }
                
                bool canCoalesce = true;
                // Merge when a previous entry exists and the new status is null or equal to it,
                // case-sensitively. Example: E1 status A, then E1 with no status, then E1 status A
                // merge into one; a later E1 status B starts a new entry.
                canCoalesce = canCoalesce && lastUnitUpdate != null && (unitUpdate.Status.Value == null ||
                    (String.Compare(lastUnitUpdate.Status.Value, unitUpdate.Status.Value) == 0)); // coalesce if the update and the last update have the same Status update
                // Call ids are compared ignoring case, and they block the merge only when both
                // sides have one.
                if (canCoalesce && lastUnitUpdate != null && !String.IsNullOrEmpty(lastUnitUpdate.AssignedCallUniqueId.Value)
                    && !String.IsNullOrEmpty(unitUpdate.AssignedCallUniqueId.Value)
                    && (String.Compare(lastUnitUpdate.AssignedCallUniqueId.Value, unitUpdate.AssignedCallUniqueId.Value, true) != 0))
                {
                    canCoalesce = false; // don't coalesce if the current unit was assigned to a DIFFERENT assigned call than was part of the potential coalesce.
                }
                
                if (canCoalesce)
                {
                    // Merging writes into the earlier input object; the later update object is
                    // dropped.
                    if (unitUpdate.Status.Value != null)
                    {
                        lastUnitUpdate.Status.Value = unitUpdate.Status.Value;
                    }
                    if (!String.IsNullOrEmpty(unitUpdate.AssignedCallUniqueId.Value))
                    {
                        lastUnitUpdate.AssignedCallUniqueId.Value = unitUpdate.AssignedCallUniqueId.Value;
                    }
                    
                } 
                else if (unitUpdateMap.ContainsKey(unitUpdate.UnitNumber)) 
                {
                    unitUpdateMap[unitUpdate.UnitNumber].Add(unitUpdate);
                }
                else
                {
                    unitUpdateMap[unitUpdate.UnitNumber] = new List<CADUnit>(new [] { unitUpdate });
                }
            }

            // Groups come out in dictionary enumeration order; updates without posted fields are
            // left out.
            foreach (var collection in unitUpdateMap.Values)
            {
                foreach (CADUnit unitUpdate in collection)
                {
                    if (unitUpdate.HasPostedFields)
                    {
                        unitSnapshot.Add(unitUpdate);
                    }
                }
            }

            return unitSnapshot;
        }
    }
}
