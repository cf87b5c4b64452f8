/*
 * Defines the one-way operation a publisher calls to push a mail event payload, tagged with its
 * event kind, to a subscriber.
 */
using System.ServiceModel;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;

    namespace QuaveVik.Zalvero.PublishSubscribe.CommonContracts
    {
        [ServiceContract]
        public interface IPublishing
        {
            [OperationContract(IsOneWay = true)]
            void Publish(MailSubscriptionDTO e, EventIDType eventIDType);
        }
    }
