using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Values run 0 to 6 with no gaps. Numeric order is not the order of events: Saved is 6, after
    /// Forward. An unset field is 0, which is Created.
    /// </summary>
    [DataContract(Name = "MailMessageActionType")]
    public enum MailMessageActionType : int
    {
        /// <summary>
        /// Use where the message was created.
        /// </summary>
        [EnumMember]
        [Description("Created")]
        Created = 0,

        /// <summary>
        /// Use when the message was sent to the outbox folder for processing.
        /// </summary>
        [EnumMember]
        [Description("Sent")]
        Sent = 1,

        /// <summary>
        /// Use when the message has been recalled.
        /// </summary>
        [EnumMember]
        [Description("Recalled")]
        Recalled = 2,

        /// <summary>
        /// Use when the message has been deleted.
        /// </summary>
        [EnumMember]
        [Description("Deleted")]
        Deleted = 3,

        /// <summary>
        /// Use when the message is sent as a recipent reply to the original sender.
        /// </summary>
        [EnumMember]
        [Description("Replied")]
        Replied = 4,

        /// <summary>
        /// Use when the message is sent as a forward to those in the recipients list.
        /// </summary>
        [EnumMember]
        [Description("Forward")]
        Forward = 5,

        /// <summary>
        /// Use where the message was saved.
        /// </summary>
        [EnumMember]
        [Description("Saved")]
        Saved = 6
    }	
}
