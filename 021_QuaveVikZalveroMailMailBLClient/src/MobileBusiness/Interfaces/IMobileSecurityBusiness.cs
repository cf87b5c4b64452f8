/*
 * Exposes one parameterless call that returns a set of user permission flags.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces
{
    public interface IMobileSecurityBusiness
    {
        IUserPermissions GetUserPermissions();
    }
}
