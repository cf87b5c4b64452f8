/*
 * Holds CADfusionMessageWithSendInformation items. TryAdd adds one, Take (cancellable) and TryTake
 * return a group chosen with the help of a conflict checker, and Clear removes items, optionally
 * only those matching a predicate.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    public interface IMessageAggregator
    {
        bool TryAdd(CADfusionMessageWithSendInformation message);
        IEnumerable<CADfusionMessageWithSendInformation> Take(CancellationToken token, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker);
        bool TryTake(IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, out IEnumerable<CADfusionMessageWithSendInformation> messages);
        bool Clear(Predicate<CADfusionMessageWithSendInformation> matchingFunction = null);
    }
}
