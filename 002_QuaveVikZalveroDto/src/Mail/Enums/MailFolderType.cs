using System.Runtime.Serialization;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail.Enums
{
    /// <summary>
    /// Descriptions are uppercase codes, and Outbox carries SENT. Serialization still uses member
    /// names. 0 is UserDefined, so an unset folder type reads as user defined.
    /// </summary>
    [DataContract(Name = "MailFolderType")]
    public enum MailFolderType : int
    {
        /// <summary>
        /// User Defined Folder.
        /// </summary>
        [EnumMember]
        [Description("USER")]
        UserDefined = 0,

        /// <summary>
        /// Inbox (Received Mail) Folder.
        /// </summary>
        [EnumMember]
        [Description("INBOX")]
        Inbox = 1,

        /// <summary>
        /// Outbox (Sent Items) Folder.
        /// </summary>
        [EnumMember]
        [Description("SENT")]
        Outbox = 2,

        /// <summary>
        /// Drafts (Saved Unsent Messages) Folder.
        /// </summary>
        [EnumMember]
        [Description("DRAFTS")]
        Drafts = 3,

        /// <summary>
        /// Trash (Deleted Items) Folder.
        /// </summary>
        [EnumMember]
        [Description("TRASH")]
        Trash = 4,

        /// <summary>
        /// Agency Defined folder.
        /// </summary>
        [EnumMember]
        [Description("AGENCY")]
        AgencyDefined = 5,

        /// <summary>
        /// System Defined folder.
        /// </summary>
        [EnumMember]
        [Description("SYSTEM")]
        SystemDefined = 6
    }
}
