/*
 * Delivers one event to subscribed clients by calling the Publish operation back on each client's
 * callback channel. It asks the Filter registry for the subscriptions stored under the event type.
 * For each subscriber it then decides whether to make the call, based on the mailbox id in the
 * payload and the subscription's flag for that event. An empty mailbox id broadcasts to every
 * subscriber, while any other id reaches only the subscription with that id. A new service
 * instance is created per call and holds no state of its own.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;

using QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using Mail = QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;

namespace QuaveVik.Zalvero.PublishSubscribe.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class PublishingService : IPublishing
    {
        /// <summary>
        /// Publishes data to the subscribers that are subscribed to an event
        /// </summary>
        /// <param name="subscriptionDTO"></param>
        /// <param name="eventIDType"></param>
        public void Publish(Mail.MailSubscriptionDTO subscriptionDTO, Mail.EventIDType eventIDType)
        {
            try
            {
                // A null result means the event has no registered subscribers, so nothing is sent.
                List<Mail.MailSubscription> subscribers = Filter.GetSubscribers(eventIDType);

                if (subscribers == null)
                    return;

                // The callback is reached through reflection: the Publish method of IPublishing is
                // looked up once and invoked on each subscriber's channel with the same payload
                // and event type.
                MethodInfo publishMethod = typeof(IPublishing).GetMethod("Publish");
                // Computed once before the loop because broadcast mode overwrites MailboxId, after
                // which the empty-id check would no longer hold.
                bool publishToAll = subscriptionDTO.MailboxId == Guid.Empty;

                // Calls run one after another on this thread; an exception thrown by a callback
                // comes out of Invoke wrapped in TargetInvocationException and ends delivery to
                // the remaining subscribers.
                foreach (Mail.MailSubscription subscriber in subscribers)
                {
                    if (publishToAll)
                    {
                        // The shared payload is stamped with each subscriber's id before its call.
                        // Example: with an empty id, a FlushCache event and subscribers A
                        // (FlushCache set) and B (not set), A is called with MailboxId equal to
                        // A's id, B's id is then written but B is not called, and the payload
                        // keeps B's id afterwards.
                        subscriptionDTO.MailboxId = subscriber.SubscriptionID;

                        // In broadcast mode only these two event types are delivered; any other
                        // event type with an empty mailbox id reaches no one.
                        switch (eventIDType)
                        {
                            case EventIDType.MailboxFolderStructureChanged:
                                if (subscriber.MailboxFolderStructureChanged == true)
                                    publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                break;

                            case EventIDType.FlushCache:
                                if (subscriber.FlushCache == true)
                                    publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                break;
                        }
                    }
                    else
                    {
                        // Targeted mode considers only the subscription whose SubscriptionID
                        // equals the payload's mailbox id, and calls it only when its flag for
                        // this event type is set.
                        if (subscriptionDTO.MailboxId == subscriber.SubscriptionID)
                        {

                            switch (eventIDType)
                            {
                                case EventIDType.FlushCache:
                                    if (subscriber.FlushCache == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;
                                case EventIDType.FolderConversionCompleted:
                                    if (subscriber.FolderConversionCompleted == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;
                                case EventIDType.FolderConverted:
                                    if (subscriber.FolderConverted == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;
                                case EventIDType.MailboxFolderStructureChanged:
                                    if (subscriber.MailboxFolderStructureChanged == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;

                                case EventIDType.MbMessageDeleted:
                                    if (subscriber.MbMessageDeleted == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;

                                case EventIDType.MbMessageModified:
                                    if (subscriber.MbMessageModified == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;

                                case EventIDType.MbMessageMoved:
                                    if (subscriber.MbMessageMoved == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;

                                case EventIDType.NewMailStatusChanged:
                                    if (subscriber.NewMailStatusChanged == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;

                                case EventIDType.NewMbMessageAdded:
                                    if (subscriber.NewMbMessageAdded == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;

                                case EventIDType.TrashEmptied:
                                    if (subscriber.TrashEmptied == true)
                                        publishMethod.Invoke(subscriber.CallbackChannel, new object[] { subscriptionDTO, eventIDType });
                                    break;
                            }
                        }
                    }
                }
            }
            catch (CommunicationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
