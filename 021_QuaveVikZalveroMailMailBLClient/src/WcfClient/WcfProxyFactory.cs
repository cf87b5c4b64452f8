using QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;

namespace QuaveVik.Zalvero.Mail.MailBLClient.WcfClient
{
    /// <summary>
    /// Creates the client proxies from the netTcpBinding client endpoints of a WCF client configuration file
    /// (the MAIL WcfClientConfigurationFile, MailWcfClient.config), one endpoint per service contract, named as
    /// the WCF tool names them.
    /// </summary>
    public class WcfProxyFactory : IWcfProxyFactory
    {
        private string _wcfConfigurationFilePath;
        private WcfClientConfigurationLoader _loader = new WcfClientConfigurationLoader();

        public WcfProxyFactory(string wcfConfigurationFilePath)
        {
            _wcfConfigurationFilePath = wcfConfigurationFilePath;
        }

        private WcfClientConfigurationLoader.EndPoint getEndPoint(string endPointName)
        {
            WcfClientConfigurationLoader.EndPoint endPoint = _loader.GetEndPoint(_wcfConfigurationFilePath, endPointName);
            if (endPoint == null)
            {
                throw new System.Configuration.ConfigurationErrorsException("No netTcpBinding client endpoint " + endPointName, _wcfConfigurationFilePath, 0);
            }
            return endPoint;
        }

        public AddressBookServiceContractClient newAddressBookProxy()
        {
            WcfClientConfigurationLoader.EndPoint endPoint = getEndPoint("NetTcpBinding_IAddressBookServiceContract");
            return new AddressBookServiceContractClient(endPoint.Binding, endPoint.Address);
        }

        public LegacyMailServiceContractClient newLegacyMailProxy()
        {
            WcfClientConfigurationLoader.EndPoint endPoint = getEndPoint("NetTcpBinding_ILegacyMailServiceContract");
            return new LegacyMailServiceContractClient(endPoint.Binding, endPoint.Address);
        }

        public MailServiceContractClient newMailProxy()
        {
            WcfClientConfigurationLoader.EndPoint endPoint = getEndPoint("NetTcpBinding_IMailServiceContract");
            return new MailServiceContractClient(endPoint.Binding, endPoint.Address);
        }

        public SecurityServiceContractClient newSecurityProxy()
        {
            WcfClientConfigurationLoader.EndPoint endPoint = getEndPoint("NetTcpBinding_ISecurityServiceContract");
            return new SecurityServiceContractClient(endPoint.Binding, endPoint.Address);
        }

        public WcfClientConfigurationLoader.EndPoint GetSubscriptionClientProxyEndpoint()
        {
            return getEndPoint("NetTcpBinding_ISubscription");
        }
    }
}
