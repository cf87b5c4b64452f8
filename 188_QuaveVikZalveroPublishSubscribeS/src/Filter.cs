/*
 * Keeps an in-memory registry, shared across the process, that maps each event type to the
 * subscriptions registered for it. Every read and change takes a lock on the Filter type object.
 * The property getter takes that same lock again, which works because the monitor is reentrant for
 * the thread that already holds it. Subscribers are told apart by their callback channel, so both
 * adding and removing look up an entry by that channel within the event's list.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using Mail = QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;

namespace QuaveVik.Zalvero.PublishSubscribe.Service
{
    class Filter
    {
        /// <summary>
        /// Static, so it lives as long as the hosting process and is shared by every service
        /// instance; an event key appears only when its first subscriber is added.
        /// </summary>
        private static Dictionary<Mail.EventIDType, List<Mail.MailSubscription>> _subscribersList = new Dictionary<Mail.EventIDType, List<Mail.MailSubscription>>();
        public static Dictionary<Mail.EventIDType, List<Mail.MailSubscription>> SubscribersList
        {
            get
            {
                lock (typeof(Filter))
                {
                    return _subscribersList;
                }
            }
        }

        /// <summary>
        /// Gets the list of subscribers
        /// </summary>
        /// <returns></returns>
        public static List<Mail.MailSubscription> GetSubscribers(Mail.EventIDType eventIDType)
        {
            lock (typeof(Filter))
            {
                try
                {
                    if (SubscribersList.ContainsKey(eventIDType))
                    {
                        // Returns the stored list itself, not a copy, so later additions or
                        // removals for this event show up in it.
                        return SubscribersList[eventIDType];
                    }
                    else
                    {
                        // Null, not an empty list, means nobody has ever subscribed to this event,
                        // and callers must check for it.
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Adds the current subscriber if not already in the list
        /// </summary>
        /// <param name="eventIDType"></param>
        /// <param name="mailSubscription"></param>
        public static void AddSubscriber(Mail.EventIDType eventIDType, Mail.MailSubscription mailSubscription)
        {
            lock (typeof(Filter))
            {
                try
                {
                    if (SubscribersList.ContainsKey(eventIDType))
                    {
                        Boolean subscriberAlreadyExists = false;
                        foreach (Mail.MailSubscription subscription in SubscribersList[eventIDType])
                        {
                            // A subscription whose callback channel matches one already stored
                            // counts as the same subscriber, so a repeat subscribe for this event
                            // leaves the list unchanged and the new subscription's flags are not
                            // stored.
                            if (subscription.CallbackChannel == mailSubscription.CallbackChannel)
                            {
                                subscriberAlreadyExists = true;
                                break;
                            }
                        }

                        if (subscriberAlreadyExists == false)
                        {
                            SubscribersList[eventIDType].Add(mailSubscription);
                        }
                    }
                    else
                    {
                        // The first subscriber for this event creates the list under its key.
                        List<Mail.MailSubscription> newSubscription = new List<Mail.MailSubscription>();
                        newSubscription.Add(mailSubscription);

                        SubscribersList.Add(eventIDType, newSubscription);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Removes the client from the subscriber list based on the current instance context
        /// </summary>
        public static void RemoveSubscriber(Mail.EventIDType eventIDType, Mail.MailSubscription mailSubscription)
        {
            lock (typeof(Filter))
            {
                try
                {
                    // An unknown event, or a channel not found in its list, leaves the registry
                    // unchanged; a list emptied by removal keeps its key.
                    if (SubscribersList.ContainsKey(eventIDType))
                    {
                        foreach (Mail.MailSubscription subscription in SubscribersList[eventIDType])
                        {
                            if (subscription.CallbackChannel == mailSubscription.CallbackChannel)
                            {
                                SubscribersList[eventIDType].Remove(subscription);
                                // Leaving the loop right after Remove is required, because
                                // continuing to enumerate a List that has just been changed would
                                // throw.
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
