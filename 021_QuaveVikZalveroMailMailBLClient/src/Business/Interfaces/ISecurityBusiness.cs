/*
 * Turns login name, password, system, executable path and agency into a CredentialUIModel.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces
{
    public interface ISecurityBusiness
    {
        CredentialUIModel GetUserCredential(string userName, string password, string system, string exePath, string agency);
    }
}
