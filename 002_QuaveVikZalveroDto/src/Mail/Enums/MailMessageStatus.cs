using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Value 2 is not defined. An int cast to 2 matches no member, and DataContractSerializer
    /// throws when serializing it.
    /// </summary>
    [DataContract(Name = "MailMessageStatus")]
    public enum MailMessageStatus : int
    {
        /// <summary>
        /// Use when the message is created.
        /// </summary>
        [EnumMember]
        [Description("Created")]
        Created = 0,

        /// <summary>
        /// Use when the message is sent.
        /// </summary>
        [EnumMember]
        [Description("Sent")]
        Sent = 1,

        /// <summary>
        /// Use when the message is deleted.
        /// </summary>
        [EnumMember]
        [Description("Deleted")]
        Deleted = 3
    }
}
