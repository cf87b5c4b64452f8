/*
 * Message service variant that keeps resource request traffic queued through a clear and lets a
 * cancellation remove queued requests instead of being sent. Clear and
 * RemoveMessagesThatDoNotHaveAMatchingCall each build a predicate and pass it to the aggregator's
 * Clear; in CleanChunkAggregator that removes the entries the predicate matches and keeps the
 * rest. Two private helpers find a resource request or a resource request response, either
 * directly or nested inside composite messages. The rest of the sending behaviour comes from
 * CADfusionMessageService.
 */
namespace BELVANIX.CADfusion.API.Connection
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using BELVANIX.CADfusion.API.Connection.QueuingUtils;
    using BELVANIX.CADfusion.API.Models;
    using BELVANIX.REST;
    using BELVANIX.REST.Models;

    internal class SaveResourceRequestsAcrossRefreshesMessageService : CADfusionMessageService
    {
        /// <summary>
        /// NullCADfusionMessageConflictChecker treats no two messages as conflicting.
        /// </summary>
        public SaveResourceRequestsAcrossRefreshesMessageService(ICADfusionConnection cadfusionConnection, IMessageAggregator aggregator)
            :this(cadfusionConnection, aggregator, new NullCADfusionMessageConflictChecker())
        { }

        public SaveResourceRequestsAcrossRefreshesMessageService(ICADfusionConnection cadfusionConnection, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker)
            : this(cadfusionConnection, aggregator, conflictChecker, DefaultNumRetries, NoDelay)
        { }

        public SaveResourceRequestsAcrossRefreshesMessageService(
            ICADfusionConnection cadfusionConnection,
            IMessageAggregator aggregator,
            IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker,
            int maxSendAttempts,
            System.TimeSpan delayBetweenSendAttempts)
            : base(cadfusionConnection, aggregator, conflictChecker, maxSendAttempts, delayBetweenSendAttempts)
        { }

        public override void Clear()
        {
            // The predicate returns true for messages to remove: null entries and anything that
            // neither is nor contains a resource request or resource request response.
            var messagesToIgnore = new System.Predicate<CADfusionMessageWithSendInformation>(message =>
            {
                if (message == null)
                {
                    return true;
                }

                if (AsResourceRequestMessage(message.Message) != null)
                {
                    return false;
                }

                if (AsResourceRequestResponseMessage(message.Message) != null)
                {
                    return false;
                }

                return true;
            });

            Aggregator.Clear(messagesToIgnore);
        }

        public override Task<Response<T>> TryQueueMessage<T>(CADfusionMessage messageToQueue)
        {
            // The search also looks inside composite messages, so a composite that holds a
            // cancelled request is handled the same way as a bare one.
            var cancellationToQueue = AsResourceRequestMessage(messageToQueue);

            // A cancel message removes queued resource request messages with the same unique id
            if (cancellationToQueue != null && cancellationToQueue.ResourceRequest != null && cancellationToQueue.ResourceRequest.IsCancelled && !string.IsNullOrEmpty(cancellationToQueue.ResourceRequest.UniqueId))
            {
                // Matches every queued message whose resource request has the cancelled UniqueId,
                // including the original request and any earlier cancellation for it.
                var setup = new System.Predicate<CADfusionMessageWithSendInformation>(message =>
                {
                    if (message == null)
                    {
                        return false;
                    }

                    var resourceRequestMessage = AsResourceRequestMessage(message.Message);
                    if (resourceRequestMessage != null && resourceRequestMessage.ResourceRequest != null && resourceRequestMessage.ResourceRequest.UniqueId == cancellationToQueue.ResourceRequest.UniqueId)
                    {
                        return true;
                    }

                    return false;
                });

                // When something was removed, the cancellation itself is not queued; the caller
                // gets a completed task with status 200 and the cancellation as content. When
                // nothing matched, the cancellation is queued through the base class.
                if (Aggregator.Clear(setup))
                {
                    var result = new TaskCompletionSource<Response<T>>();
                    result.TrySetResult(new Response<T> { HttpStatusCode = 200, ContentObject = (T)(object)messageToQueue });
                    return result.Task;
                }
            }
            
            return base.TryQueueMessage<T>(messageToQueue);
        }

        /// <summary>
        /// Removes queued resource requests and responses that have no request, no CallUniqueId, or
        /// a CallUniqueId that matches none of the given calls. Null entries are removed too, and
        /// all other message types stay. For calls A and B, a request for call C is removed and one
        /// for A stays.
        /// </summary>
        public override void RemoveMessagesThatDoNotHaveAMatchingCall(List<CADCall> calls)
        {
            var messageMatchingFunction = new System.Predicate<CADfusionMessageWithSendInformation>(message =>
            {
                if (message == null)
                {
                    return true;
                }

                var resourceRequestMessage = AsResourceRequestMessage(message.Message);
                if (resourceRequestMessage != null)
                {
                    if (resourceRequestMessage.ResourceRequest == null)
                    {
                        return true;
                    }

                    if (string.IsNullOrEmpty(resourceRequestMessage.ResourceRequest.CallUniqueId))
                    {
                        return true;
                    }

                    // With an empty calls list, All returns true, so every resource request that
                    // has a call id is removed.
                    return calls.All(call => call.UniqueId != resourceRequestMessage.ResourceRequest.CallUniqueId);
                }

                var resourceRequestResponseMessage = AsResourceRequestResponseMessage(message.Message);
                if (resourceRequestResponseMessage != null)
                {
                    if (resourceRequestResponseMessage.ResourceRequest == null)
                    {
                        return true;
                    }

                    if (string.IsNullOrEmpty(resourceRequestResponseMessage.ResourceRequest.CallUniqueId))
                    {
                        return true;
                    }

                    return calls.All(call => call.UniqueId != resourceRequestResponseMessage.ResourceRequest.CallUniqueId);
                }

                return false;
            });

            Aggregator.Clear(messageMatchingFunction);
        }

        /// <summary>
        /// Searches depth first through CompositeMessage and CompositeResponseMessage children and
        /// returns the first ResourceRequestMessage it finds. A composite holding several requests
        /// is judged by the first one only.
        /// </summary>
        private ResourceRequestMessage AsResourceRequestMessage(Message message)
        {
            var resourceRequestMessage = message as ResourceRequestMessage;
            if (resourceRequestMessage != null)
            {
                return resourceRequestMessage;
            }

            var compositeMessage = message as CompositeMessage;
            if (compositeMessage != null && compositeMessage.Messages != null)
            {
                foreach (var innerMessage in compositeMessage.Messages)
                {
                    resourceRequestMessage = AsResourceRequestMessage(innerMessage);
                    if (resourceRequestMessage != null)
                    {
                        return resourceRequestMessage;
                    }
                }
            }

            var compositeResponseMessage = message as CompositeResponseMessage;
            if (compositeResponseMessage != null && compositeResponseMessage.Messages != null)
            {
                foreach (var innerMessage in compositeResponseMessage.Messages)
                {
                    resourceRequestMessage = AsResourceRequestMessage(innerMessage);
                    if (resourceRequestMessage != null)
                    {
                        return resourceRequestMessage;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as AsResourceRequestMessage, but for ResourceRequestResponseMessage.
        /// </summary>
        private ResourceRequestResponseMessage AsResourceRequestResponseMessage(Message message)
        {
            var resourceRequestMessage = message as ResourceRequestResponseMessage;
            if (resourceRequestMessage != null)
            {
                return resourceRequestMessage;
            }

            var compositeMessage = message as CompositeMessage;
            if (compositeMessage != null && compositeMessage.Messages != null)
            {
                foreach (var innerMessage in compositeMessage.Messages)
                {
                    resourceRequestMessage = AsResourceRequestResponseMessage(innerMessage);
                    if (resourceRequestMessage != null)
                    {
                        return resourceRequestMessage;
                    }
                }
            }

            var compositeResponseMessage = message as CompositeResponseMessage;
            if (compositeResponseMessage != null && compositeResponseMessage.Messages != null)
            {
                foreach (var innerMessage in compositeResponseMessage.Messages)
                {
                    resourceRequestMessage = AsResourceRequestResponseMessage(innerMessage);
                    if (resourceRequestMessage != null)
                    {
                        return resourceRequestMessage;
                    }
                }
            }

            return null;
        }
    }
}
