/*
 * Returns a WCF client for each of four services, address book, legacy mail, mail and security,
 * and supplies an endpoint for the subscription client.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.WcfClient
{
    public interface IWcfProxyFactory
    {
        QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy.AddressBookServiceContractClient newAddressBookProxy();
        
        QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy.LegacyMailServiceContractClient newLegacyMailProxy();
        
        QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy.MailServiceContractClient newMailProxy();
        QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy.SecurityServiceContractClient newSecurityProxy();
        /// <summary>
        /// Unlike the other members, returns endpoint settings of type
        /// WcfClientConfigurationLoader.EndPoint rather than a built client.
        /// </summary>
        WcfClientConfigurationLoader.EndPoint GetSubscriptionClientProxyEndpoint();
    }
}
