using System.Collections.Generic;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Pre-processor takes a list of updates and processes them prior to sending them to the requestor
    /// </summary>
    public interface IPreProcessor<T>
    {
        /// <summary>
        /// Pre-process the updates
        /// </summary>
        IEnumerable<T> Process(IEnumerable<T> updates);
    }
}
