/*
 * Names a purge scope (all users, inactive users or one mailbox user), each with or without a
 * through-date cutoff.
 */
namespace QuaveVik.Zalvero.Mail.Data
{
    public enum MailPurgeType
    {
        AllUsersDeleted,
        AllUsersDeletedThroughDate,
        AllUsersThroughDate,
        InactiveUsers,
        InactiveUsersThroughDate,
        MailBoxUser,
        MailBoxUserThroughDate
    }
}
