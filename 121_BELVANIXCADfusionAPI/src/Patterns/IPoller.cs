using System.Collections.Generic;
using System.Linq;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Poller polls the source for a list of updates
    /// </summary>
    public interface IPoller<T>
    {
        /// <summary>
        /// Poll updates from the source. Corresponds with an incremental refresh
        /// </summary>
        IEnumerable<T> PollUpdates();

        /// <summary>
        /// Poll snapshot from the source. Corresponds with an entire refresh
        /// </summary>
        IEnumerable<T> PollSnapshot();

        /// <summary>
        /// Lets callers check before calling PollUpdates. PollSnapshot has no such flag.
        /// </summary>
        bool CanPollUpdates { get; }
    }
}
