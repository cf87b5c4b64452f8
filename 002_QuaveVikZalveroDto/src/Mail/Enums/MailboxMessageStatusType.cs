using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Shares numbers with MailboxMessageActionType from Delivered through Recalled, with
    /// SentToClient matching ToClient at 4. Value 1 is not defined.
    /// </summary>
    [DataContract(Name = "MailboxMessageStatusType")]
    public enum MailboxMessageStatusType : int
    {
        /// <summary>
        /// Use where the message was created.
        /// </summary>
        [EnumMember]
        [Description("Created")]
        Created = 0,

        /// <summary>
        /// Use when the message was delivered to the inbox.
        /// </summary>
        [EnumMember]
        [Description("Delivered")]
        Delivered = 2,

        /// <summary>
        /// Use when the message is deleted.
        /// </summary>
        [EnumMember]
        [Description("Deleted")]
        Deleted = 3,

        /// <summary>
        /// Use when the message was sent to a client.
        /// </summary>
        [EnumMember]
        [Description("Sent To Client")]
        SentToClient = 4,

        /// <summary>
        /// Use when the client receives the message.
        /// </summary>
        [EnumMember]
        [Description("Received")]
        Received = 5,

        /// <summary>
        /// Use when the client acknowledges ( views ) the message.
        /// </summary>
        [EnumMember]
        [Description("Read")]
        Read = 6,

        /// <summary>
        /// Use when the client recalls the message.
        /// </summary>
        [EnumMember]
        [Description("Recalled")]
        Recalled = 7
    }
}
