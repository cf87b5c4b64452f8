/*
 * Chooses whether a search looks at subjects only or at subjects and bodies, with implicit values
 * 0 and 1.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums
{
    public enum SearchInUIModel
    {
        SubjectOnly,
        SubjectAndBody
    }
}
