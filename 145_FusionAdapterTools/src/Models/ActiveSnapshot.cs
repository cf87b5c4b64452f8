/*
 * Groups a set of open calls and signed-on units into one object; both are null until assigned.
 */
using System.Collections.Generic;

namespace FusionAdapterTools.Models
{
    public class ActiveSnapshot
    {
        public IEnumerable<Call> OpenCalls { get; set; }
        public IEnumerable<Unit> SignedOnUnits { get; set; }
    }
}
