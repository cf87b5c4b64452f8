/*
 * Selects which recipient field chosen contacts fill: To, CC or BCC.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor
{
    public enum TargetContactType
    {
        To,
        CC,
        BCC
    }
}
