/*
 * Registers and removes clients for events by handing their subscription to the Filter registry,
 * keyed by the callback channel of the calling session. One service instance serves all callers,
 * and the shared subscriber state lives in Filter.
 */
using System;
using System.Linq;
using System.ServiceModel;

using QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using Mail = QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;

namespace QuaveVik.Zalvero.PublishSubscribe.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SubscriptionService : ISubscription
    {
        /// <summary>
        /// Subscribe the client to receive events
        /// </summary>
        /// <param name="eventIDType">Event to subscribe to</param>
        /// <param name="mailSubscription"></param>
        public void Subscribe(Mail.EventIDType eventIDType, Mail.MailSubscription mailSubscription)
        {
            try
            {
                // The channel is taken from the current operation and replaces any value the
                // client sent, so it is what Filter uses to detect a repeat subscription.
                mailSubscription.CallbackChannel = OperationContext.Current.GetCallbackChannel<IPublishing>();
                Filter.AddSubscriber(eventIDType, mailSubscription);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

      
        /// <summary>
        /// Remove the client from the subscriber list based on the current instance context
        /// </summary>
        public void UnSubscribe(Mail.EventIDType eventIDType, Mail.MailSubscription mailSubscription)
        {
            try
            {
                // Set the same way so that Filter can find the entry stored by this caller's
                // earlier subscribe on the same channel.
                mailSubscription.CallbackChannel = OperationContext.Current.GetCallbackChannel<IPublishing>();
                Filter.RemoveSubscriber(eventIDType, mailSubscription);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
