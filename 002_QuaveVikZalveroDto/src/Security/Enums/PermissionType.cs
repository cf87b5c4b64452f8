using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Security.Enums;

namespace QuaveVik.Zalvero.Dto.Security.Enums
{
    /// <summary>
    /// Values are sequential, not bit flags, so they cannot be combined. 0 is Unknown, the value of
    /// any unset field.
    /// </summary>
    [DataContract(Name = "PermissionType")]
    public enum PermissionType : int
    {
        /// <summary>
        /// Unknown permission type.
        /// </summary>
        [EnumMember]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// permission to send mail.
        /// </summary>
        [EnumMember]
        [Description("CanSendMail")]
        CanSendMail = 1,

        /// <summary>
        /// permission to forward mail.
        /// </summary>
        [EnumMember]
        [Description("CanForwardMail")]
        CanForwardMail = 2,

        /// <summary>
        /// permission to print mail.
        /// </summary>
        [EnumMember]
        [Description("CanPrintMail")]
        CanPrintMail = 3
    }
}
