/*
 * Defines a factory and contracts for refresh attempts. The factory builds either a refresh over
 * given call and unit lists or a piecemeal refresh fed one message at a time. Both are configured
 * with a client, a message aggregator, a conflict checker, an attempt limit and a delay between
 * attempts. Each refresh exposes its final result through a TaskCompletionSource.
 */
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ITryRefreshFactory
    {
        /// <summary>
        /// reference is optional and defaults to null.
        /// </summary>
        ITryRefresh CreateTryRefreshObject(ICADfusionClient cadfusionClient,
            List<CADCall> calls,
            List<CADUnit> units,
            IMessageAggregator aggregator,
            IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker,
            int maxSendAttempts,
            TimeSpan delayBetweenSendAttempts,
            MessageExchangeReference reference = null);

        ITryRefreshPiecemeal CreateTryRefreshPiecemealObject(ICADfusionClient cadfusionClient,
            IMessageAggregator aggregator,
            IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker,
            int maxSendAttempts,
            TimeSpan delayBetweenSendAttempts);
    }

    public interface ITryRefresh
    {
        bool TryRefresh();
        TaskCompletionSource<Response<RefreshEndResponseMessage>> TaskCompletionSource { get; }
    }

    /// <summary>
    /// Extends ITryRefresh, so a piecemeal refresh also offers TryRefresh and a
    /// TaskCompletionSource.
    /// </summary>
    public interface ITryRefreshPiecemeal : ITryRefresh
    {
        Task<Response<T>> SendRefreshMessage<T>(CADfusionMessage refreshMessage);
        Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage refreshEndMessage);
    }
}
