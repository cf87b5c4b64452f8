/*
 * Declares the service that clients call to add or remove a subscription for one event kind at a
 * time.
 */
using System.ServiceModel;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;

namespace QuaveVik.Zalvero.PublishSubscribe.CommonContracts
{
    /// <summary>
    /// Because of the callback contract, each client must implement IPublishing to receive Publish
    /// calls from the service.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IPublishing))]
    public interface ISubscription
    {
        [OperationContract]
        void Subscribe(EventIDType eventIDType, MailSubscription mailSubscription);

        [OperationContract]
        void UnSubscribe(EventIDType eventIDType, MailSubscription mailSubscription);
    }
}
