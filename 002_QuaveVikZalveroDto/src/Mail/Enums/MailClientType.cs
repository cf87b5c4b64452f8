using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// The Description text differs from the name for MailClient and Mobile. Serialization uses the
    /// member name, never the Description.
    /// </summary>
    [DataContract(Name = "MailClientType")]
    public enum MailClientType : int
    {
        /// <summary>
        /// Use an unknown client type.
        /// </summary>
        [EnumMember]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Use an Mail Client.
        /// </summary>
        [EnumMember]
        [Description("Mail Client")]
        MailClient = 1,

        /// <summary>
        /// Use a Mobile data device.
        /// </summary>
        [EnumMember]
        [Description("Mobile Client")]
        Mobile = 2
    }
}
