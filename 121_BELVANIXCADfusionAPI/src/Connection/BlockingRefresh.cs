using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// A refresh whose calls and units are known up front: they are sent in chunks under one refresh
    /// id, then the refresh end.
    /// </summary>
    internal class BlockingRefresh : TryRefreshBase
    {
        internal const int ChunkSize = 100;
        private readonly List<CADCall> m_calls;
        private readonly List<CADUnit> m_units;
        private readonly MessageExchangeReference m_reference;

        public BlockingRefresh(ICADfusionClient cadfusionClient, List<CADCall> calls, List<CADUnit> units, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, int maxSendAttempts, TimeSpan delayBetweenSendAttempts, MessageExchangeReference reference)
            : base(cadfusionClient, aggregator, conflictChecker, maxSendAttempts, delayBetweenSendAttempts)
        {
            m_calls = calls ?? new List<CADCall>();
            m_units = units ?? new List<CADUnit>();
            m_reference = reference;
        }

        public override bool TryRefresh()
        {
            var refreshId = Guid.NewGuid().ToString();
            var messages = new List<CADfusionMessageWithSendInformation>();
            messages.AddRange(m_calls.Select(c => new CADfusionMessageWithSendInformation<UpdateCallResponseMessage> { Message = new UpdateCallMessage { Call = c, RefreshId = refreshId, MessageExchangeReference = m_reference } }));
            messages.AddRange(m_units.Select(u => new CADfusionMessageWithSendInformation<UpdateUnitResponseMessage> { Message = new UpdateUnitMessage { Unit = u, RefreshId = refreshId, MessageExchangeReference = m_reference } }));
            return SendAndEnd(messages, new RefreshEndMessage { RefreshId = refreshId, MessageExchangeReference = m_reference });
        }

        /// <summary>
        /// Sends the messages chunk by chunk, then the end message; completes TaskCompletionSource with
        /// the end's response, or with the failure.
        /// </summary>
        protected bool SendAndEnd(List<CADfusionMessageWithSendInformation> messages, RefreshEndMessage end)
        {
            for (int i = 0; i < messages.Count; i += ChunkSize)
            {
                if (!SendRefreshChunkWithRetries(messages.Skip(i).Take(ChunkSize)).Success)
                {
                    TaskCompletionSource.TrySetResult(new Response<RefreshEndResponseMessage>
                    {
                        Error = new ErrorMessage { Code = "FP-REST-SEND-FAIL", Error = "Failed to send refresh messages to CADfusion." }
                    });
                    return false;
                }
            }

            var response = CadfusionClient.SendCADfusionMessageSynchronously<RefreshEndResponseMessage>(end);
            ErrorMessage error;
            var success = ProcessResponse(response, end.MessageExchangeReference, out error);
            TaskCompletionSource.TrySetResult(response);
            return success;
        }
    }

    /// <summary>
    /// A refresh that is handed its messages one at a time (SendRefreshMessage) and ends with
    /// SendRefreshEnd; the refresh service sends what it holds when it runs it.
    /// </summary>
    internal class FlexibleRefresh : BlockingRefresh, ITryRefreshPiecemeal
    {
        private readonly object m_lock = new object();
        private readonly List<CADfusionMessageWithSendInformation> m_messages = new List<CADfusionMessageWithSendInformation>();
        private RefreshEndMessage m_end;

        public FlexibleRefresh(ICADfusionClient cadfusionClient, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, int maxSendAttempts, TimeSpan delayBetweenSendAttempts)
            : base(cadfusionClient, null, null, aggregator, conflictChecker, maxSendAttempts, delayBetweenSendAttempts, null)
        {
        }

        public Task<Response<T>> SendRefreshMessage<T>(CADfusionMessage refreshMessage)
        {
            var withInfo = new CADfusionMessageWithSendInformation<T> { Message = refreshMessage, TaskCompletionSource = new TaskCompletionSource<Response<T>>(), QueuedTime = DateTimeOffset.Now };
            lock (m_lock)
                m_messages.Add(withInfo);
            return withInfo.TaskCompletionSource.Task;
        }

        public Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage refreshEndMessage)
        {
            lock (m_lock)
                m_end = refreshEndMessage;
            return TaskCompletionSource.Task;
        }

        public override bool TryRefresh()
        {
            List<CADfusionMessageWithSendInformation> messages;
            RefreshEndMessage end;
            lock (m_lock)
            {
                messages = m_messages.ToList();
                end = m_end;
            }
            // Without its end message yet, only the messages go now; the end comes as a refresh of its own.
            if (end == null)
            {
                for (int i = 0; i < messages.Count; i += ChunkSize)
                    if (!SendRefreshChunkWithRetries(messages.Skip(i).Take(ChunkSize)).Success)
                        return false;
                return true;
            }
            return SendAndEnd(messages, end);
        }
    }
}
