namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    using System.Collections.Generic;

    /// <summary>
    /// Default conflict checker.
    /// Treats all messages as not conflicting with other messages.
    /// </summary>
    public class NullCADfusionMessageConflictChecker : IMessageConflictChecker<CADfusionMessageWithSendInformation>
    {
        /// <summary>
        /// With this checker, batches are limited only by chunk size and are never split by
        /// conflicts.
        /// </summary>
        public bool ConflictsWithAny(CADfusionMessageWithSendInformation messageToCheck, IEnumerable<CADfusionMessageWithSendInformation> messagesToCheckAgainst)
        {
            return false;
        }
    }
}
