/*
 * Bundles call summaries, calls and units for a report, each list starting empty so callers can
 * add to it directly.
 */
using System.Collections.Generic;

namespace FusionAdapterTools.Models
{
    public class IncidentReport
    {
        public IList<CallSummary> CallSummaries;
        public IList<Call> Calls;
        public IList<Unit> Units;

        public IncidentReport()
        {
            CallSummaries = new List<CallSummary>();
            Calls = new List<Call>();
            Units = new List<Unit>();
        }
    }
}
