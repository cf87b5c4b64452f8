/*
 * Carries the seven read-write boolean permission flags that
 * IMobileSecurityBusiness.GetUserPermissions returns.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces
{
    public interface IUserPermissions
    {
        bool UseMail { get; set; }
        bool ViewRecipients { get; set; }
        bool PurgeMail { get; set; }
        bool MaintainGroups { get; set; }
        bool MaintainAgencyFolders { get; set; }
        bool DefaultIncludeBodyInReply { get; set; }
        bool AddWordToDictionary { get; set; }
    }
}
