using System.Collections.Generic;
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Empty is one shared instance with settable lists, so a change to it is seen by every user.
    /// </summary>
    public class Snapshot
    {
        public Snapshot()
        {
            Calls = new List<CADCall>();
            Units = new List<CADUnit>();
        }

        public List<CADCall> Calls { get; set; }
        public List<CADUnit> Units { get; set; }

        /// <summary>
        /// An empty snapshot containing no calls and no units.
        /// </summary>
        public static readonly Snapshot Empty = new Snapshot();
    }
}
