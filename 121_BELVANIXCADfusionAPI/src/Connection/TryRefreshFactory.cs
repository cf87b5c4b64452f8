/*
 * Creates the two refresh strategies used by the connection layer. One is a blocking refresh built
 * from a fixed set of calls and units. The other is a piecemeal refresh that receives its messages
 * later. Each call returns a new instance with the given client, aggregator, conflict checker and
 * retry settings.
 */
using System;
using System.Collections.Generic;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Connection
{
    public class TryRefreshFactory : ITryRefreshFactory
    {
        /// <summary>
        /// Returns a BlockingRefresh for the supplied calls and units. The exchange reference ties
        /// this whole refresh together in the logs.
        /// </summary>
        public ITryRefresh CreateTryRefreshObject(ICADfusionClient cadfusionClient, List<CADCall> calls, List<CADUnit> units, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, int maxSendAttempts, TimeSpan delayBetweenSendAttempts, MessageExchangeReference reference)
        {
            return new BlockingRefresh(cadfusionClient, calls, units, aggregator, conflictChecker, maxSendAttempts, delayBetweenSendAttempts, reference);
        }

        /// <summary>
        /// Returns a FlexibleRefresh with no initial calls, units or reference.
        /// </summary>
        public ITryRefreshPiecemeal CreateTryRefreshPiecemealObject(ICADfusionClient cadfusionClient, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, int maxSendAttempts, TimeSpan delayBetweenSendAttempts)
        {
            return new FlexibleRefresh(cadfusionClient, aggregator, conflictChecker, maxSendAttempts, delayBetweenSendAttempts);
        }
    }
}
