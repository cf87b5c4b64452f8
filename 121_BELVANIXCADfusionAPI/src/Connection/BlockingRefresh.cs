using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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
    /// SendRefreshEnd. The refresh service hands them to it until its TryRefresh returns, so once
    /// running it sends what comes in and returns only when it has sent the end.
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
            {
                m_messages.Add(withInfo);
                Monitor.PulseAll(m_lock);
            }
            return withInfo.TaskCompletionSource.Task;
        }

        public Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage refreshEndMessage)
        {
            lock (m_lock)
            {
                m_end = refreshEndMessage;
                Monitor.PulseAll(m_lock);
            }
            return TaskCompletionSource.Task;
        }

        public override bool TryRefresh()
        {
            while (true)
            {
                List<CADfusionMessageWithSendInformation> messages;
                RefreshEndMessage end;
                lock (m_lock)
                {
                    // Waits for messages or the end that come while the refresh runs; each is taken once.
                    while (m_messages.Count == 0 && m_end == null)
                        Monitor.Wait(m_lock);
                    messages = m_messages.ToList();
                    m_messages.Clear();
                    end = m_end;
                }
                if (end != null)
                    return SendAndEnd(messages, end);
                for (int i = 0; i < messages.Count; i += ChunkSize)
                    if (!SendRefreshChunkWithRetries(messages.Skip(i).Take(ChunkSize)).Success)
                        return false;
            }
        }
    }
}
