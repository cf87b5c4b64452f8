namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums
{
    /// <summary>
    /// Indicates the type of client the message was sent to
    /// </summary>
    public enum MailClientTypeBLClient
    {
        /// <summary>
        /// The MailClient initialized did not specify a client type
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The Desktop Mail Client
        /// </summary>
        MailClient = 1,
        /// <summary>
        /// The Mobile Mail Client
        /// </summary>
        Mobile = 2,
        // Names the clients use for the same types.
        MAIL_ZALVERO_CLIENT = MailClient,
        Computer = MailClient,
        Local = MailClient,
        MOBILE = Mobile,
        MailMobile = Mobile,
    }
}
