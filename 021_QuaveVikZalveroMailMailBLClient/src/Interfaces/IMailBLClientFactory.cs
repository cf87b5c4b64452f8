/*
 * Builds the client's business objects in one place. The desktop address book and mail businesses
 * take a CredentialUIModel, and security takes no argument. Every mobile business takes an
 * IMobileConnection, so NewMobileConnection has to run first. Mobile mail also needs an
 * IUserPermissions, which NewUserPermissions builds from a PermissionUIModel list.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WcfClient;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Interfaces
{
    public interface IMailBLClientFactory
    {
        IAddressBookBusiness NewAddressBookBusiness(CredentialUIModel credential);
        IMailBusiness NewMailBusiness(CredentialUIModel credential);
        ISecurityBusiness NewSecurityBusiness();
        IMobileConnection NewMobileConnection();
        IMobileAddressBookBusiness NewMobileAddressBookBusiness(IMobileConnection connection);
        IMobileMailBusiness NewMobileMailBusiness(IMobileConnection connection, IUserPermissions permission);
        IMobileSecurityBusiness NewMobileSecurityBusiness(IMobileConnection connection);
        IUserPermissions NewUserPermissions(System.Collections.Generic.List<PermissionUIModel> credentialPermissions);
        IWcfProxyFactory NewWcfProxyFactory();
    }
}
