using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Sender is a member at 4, alongside To, Cc and Bcc. 0 is Unknown, which a new Recipient holds
    /// until its type is set.
    /// </summary>
    [DataContract(Name = "RecipientType")]
    public enum RecipientType : int
    {
        /// <summary>
        /// USe where the record type is unknown.
        /// </summary>
        [EnumMember]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Use when defining ‘To’ recipients
        /// </summary>
        [EnumMember]
        [Description("To")]
        To = 1,

        /// <summary>
        /// Use when defining ‘Cc’ recipients
        /// </summary>
        [EnumMember]
        [Description("Cc")]
        Cc = 2,

        /// <summary>
        /// Use when defining ‘Bcc’ recipients.
        /// </summary>
        [EnumMember]
        [Description("Bcc")]
        Bcc = 3,

        /// <summary>
        /// Use when defining a single, initial mail message originator.
        /// </summary>
        [EnumMember]
        [Description("Sender")]
        Sender = 4
    }
}
