using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Numbers differ from MailMessageActionType: Forward is 2 here but 5 there. Convert between
    /// them by name, not by casting.
    /// </summary>
    [DataContract(Name = "SendActionType")]
    public enum SendActionType : int
    {
        /// <summary>
        /// Unknown action.
        /// </summary>
        [EnumMember]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// New Message.
        /// </summary>
        [EnumMember]
        [Description("New")]
        New = 1,

        /// <summary>
        /// Forward Message.
        /// </summary>
        [EnumMember]
        [Description("Forward")]
        Forward = 2,

        /// <summary>
        /// Reply to Message.
        /// </summary>
        [EnumMember]
        [Description("Reply")]
        Reply = 3
    }
}
