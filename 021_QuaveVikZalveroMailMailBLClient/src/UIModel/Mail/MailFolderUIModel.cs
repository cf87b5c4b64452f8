/*
 * Exposes a MailFolder DTO to the UI layer by inheriting PassThroughUIModel, adding no members of
 * its own.
 */
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailFolderUIModel : PassThroughUIModel<MailFolder>
    {
        public MailFolderUIModel()
        {
        }
    }
}
