namespace BELVANIX.CADfusion.API.Connection.QueuingUtils
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    /// <summary>
    ///     	<para>
    ///         Aggregates messages so that no message has a conflict checker that matches another message
    ///         </para>
    /// </summary>
    public class CleanChunkAggregator : IMessageAggregator, IDisposable
    {
        /// <summary>
        /// maxQueueSize bounds the queue, and TryAdd returns false immediately when it is full.
        /// BlockingCollection rejects a maxQueueSize below 1.
        /// </summary>
        public CleanChunkAggregator(int maxQueueSize, int chunkSize)
        {
            if (chunkSize <= 0)
            {
                throw new ArgumentOutOfRangeException("chunkSize");
            }

            m_chunkSize = chunkSize;
            m_messages = new BlockingCollection<CADfusionMessageWithSendInformation>(maxQueueSize);
        }

        public bool TryAdd(CADfusionMessageWithSendInformation message)
        {
            return m_messages.TryAdd(message);
        }

        public IEnumerable<CADfusionMessageWithSendInformation> Take(CancellationToken token, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker)
        {
            IEnumerable<CADfusionMessageWithSendInformation> results;
            // When no batch is ready, this blocks for one message and returns it without a
            // conflict check. Cancelling the token throws OperationCanceledException.
            return TryTake(conflictChecker, out results) ? results : new[] { m_messages.Take(token) };
        }

        public bool TryTake(IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, out IEnumerable<CADfusionMessageWithSendInformation> messages)
        {
            if (conflictChecker == null)
            {
                throw new ArgumentNullException("conflictChecker");
            }
            
            // Create a new collection of messages to send
            // Note that the messages in this batch have been removed from the queue by the time this function returns
            var batchMessages = new List<CADfusionMessageWithSendInformation>();
            // The message held back last time goes first, so it stays ahead of messages queued
            // after it.
            AddConflictingMessageFromLastTime(batchMessages);

            CADfusionMessageWithSendInformation message;
            while (GetValidMessage(conflictChecker, batchMessages, out message))
            {
                batchMessages.Add(message);
            }

            // Cache the message that we pulled, but didn't return
            m_conflictingMessage = message;

            if (batchMessages.Any())
            {
                messages = batchMessages;
                return true;
            }

            messages = null;
            return false;
        }

        public bool Clear(Predicate<CADfusionMessageWithSendInformation> matchingFunction = null)
        {
            var foundMatch = false;
            var toReadd = new List<CADfusionMessageWithSendInformation>();

            // A null matching function matches everything, emptying both the queue and the held
            // slot.
            matchingFunction = matchingFunction ?? (message => true);

            CADfusionMessageWithSendInformation message;
            while (m_messages.TryTake(out message))
            {
                if (matchingFunction(message))
                {
                    foundMatch = true;
                }
                else
                {
                    toReadd.Add(message);
                }
            }

            foreach (var messageToReadd in toReadd)
            {
                // Kept messages go back in their original order. The queue is drained first so
                // each message is tested only once.
                m_messages.Add(messageToReadd);
            }

            // The held message is tested too and may be null, so matching functions must accept
            // null.
            if (matchingFunction(m_conflictingMessage))
            {
                m_conflictingMessage = null;
                foundMatch = true;
            }

            return foundMatch;
        }

        private bool GetValidMessage(IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, List<CADfusionMessageWithSendInformation> batchMessages, out CADfusionMessageWithSendInformation message)
        {
            // Note that this call to TryTake is a non-blocking call to this queue. This removes the possible message from the queue.
            // Messages keep being taken until one conflicts with the batch, the batch is full or the queue is empty.
            return m_messages.TryTake(out message)
                   && batchMessages.Count < m_chunkSize
                   && !conflictChecker.ConflictsWithAny(message, batchMessages);
        }

        private void AddConflictingMessageFromLastTime(List<CADfusionMessageWithSendInformation> batchMessages)
        {
            if (m_conflictingMessage != null)
            {
                batchMessages.Add(m_conflictingMessage);
                m_conflictingMessage = null;
            }
        }

        #region Dispose Pattern
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool isDisposing)
        {
            if (isDisposing && m_messages != null)
            {
                m_messages.Dispose();
            }
        }
        #endregion

        private readonly int m_chunkSize;
        private readonly BlockingCollection<CADfusionMessageWithSendInformation> m_messages;
        private CADfusionMessageWithSendInformation m_conflictingMessage;
    }
}
