using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Values 1 and 8 are not defined, and DataContractSerializer throws on either. The first
    /// member serializes as Unsent although its Description reads Created. Later members run up to
    /// 10.
    /// </summary>
    [DataContract(Name = "MailboxMessageActionType")]
    public enum MailboxMessageActionType : int
    {
        /// <summary>
        /// Use where the message was created within an inbox folder.
        /// </summary>
        [EnumMember]
        [Description("Created")]
        Unsent = 0,

        /// <summary>
        /// Use when the message was delivered to the inbox for processing.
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
        /// Use when the message is sent to the client agent mailbox.
        /// </summary>
        [EnumMember]
        [Description("Sent To Client")]
        ToClient = 4,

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
        Recalled = 7,

        /// <summary>
        /// Use when the client printed the message.
        /// </summary>
        [EnumMember]
        [Description("Printed")]
        Printed = 9,

        /// <summary>
        /// Use when the message is moved to a non-default folder.
        /// </summary>
        [EnumMember]
        [Description("Moved to Folder")]
        MoveToFldr = 10
    }
}
