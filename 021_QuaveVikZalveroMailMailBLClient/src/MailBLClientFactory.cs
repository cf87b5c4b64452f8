using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.InstallationConfig;
using QuaveVik.Zalvero.Mail.MailBLClient.Business;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WcfClient;

namespace QuaveVik.Zalvero.Mail.MailBLClient
{
    /// <summary>
    /// Creates the client business objects. Desktop ones reach the services through proxies made from the MAIL
    /// WCF client configuration file that installation.config in CmnDataPath names (the services host registers
    /// it there); mobile ones go through the mobile connection, and their mail business builds messages only.
    /// </summary>
    public class MailBLClientFactory : IMailBLClientFactory
    {
        private string _cmnDataPath = string.Empty;

        public string CmnDataPath
        {
            get { return _cmnDataPath; }
            set { _cmnDataPath = value; }
        }

        public IAddressBookBusiness NewAddressBookBusiness(CredentialUIModel credential)
        {
            return new AddressBookBusiness(NewWcfProxyFactory(), credential);
        }

        public IMailBusiness NewMailBusiness(CredentialUIModel credential)
        {
            return new MailBusiness(NewWcfProxyFactory(), credential, NewUserPermissions(credential.Permissions));
        }

        public ISecurityBusiness NewSecurityBusiness()
        {
            return new SecurityBusiness(NewWcfProxyFactory());
        }

        public IMobileConnection NewMobileConnection()
        {
            return new MobileConnection();
        }

        public IMobileAddressBookBusiness NewMobileAddressBookBusiness(IMobileConnection connection)
        {
            return new MobileAddressBookBusiness(connection);
        }

        public IMobileMailBusiness NewMobileMailBusiness(IMobileConnection connection, IUserPermissions permission)
        {
            return new MobileMailBusiness(connection, new MailBusiness(null, null, permission));
        }

        public IMobileSecurityBusiness NewMobileSecurityBusiness(IMobileConnection connection)
        {
            return new MobileSecurityBusiness(connection, new UserPermissions());
        }

        public IUserPermissions NewUserPermissions(List<PermissionUIModel> credentialPermissions)
        {
            return new UserPermissions(credentialPermissions);
        }

        public IWcfProxyFactory NewWcfProxyFactory()
        {
            installationConfig config = new installationConfig(_cmnDataPath);
            foreach (WcfClientConfigurationFile file in config.WcfClientConfigurationFiles)
            {
                if (file.Type == WcfClientConfigurationFileType.Mail)
                {
                    return new WcfProxyFactory(Path.Combine(_cmnDataPath, file.FilePath));
                }
            }
            throw new System.Configuration.ConfigurationErrorsException("No MAIL WcfClientConfigurationFile in installation.config", Path.Combine(_cmnDataPath, installationConfig.DefaultFileNameConstant), 0);
        }
    }
}
