using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Zalvero.RemoteMessage.Client.Service
{
    /// <summary>
    /// Possible SMPP Message Status Values: maps to service base sent message status codes
    /// </summary>
    [DataContract(Name = "SmppMessageStatusType")]
    public enum SmppMessageStatusType
    {
        /// <summary>
        /// Scheduled state
        /// </summary>
        [EnumMember(Value = "Scheduled")]
        [Description("Scheduled")]
        Scheduled,

        /// <summary>
        /// In transmission state
        /// </summary>
        [EnumMember(Value = "Enroute")]
        [Description("Enroute")]
        Enroute,

        /// <summary>
        /// Delivered state
        /// </summary>
        [EnumMember(Value = "Delivered")]
        [Description("Delivered")]
        Delivered,

        /// <summary>
        /// Expired state
        /// </summary>
        [EnumMember(Value = "Expired")]
        [Description("Expired")]
        Expired,

        /// <summary>
        /// Deleted state
        /// </summary>
        [EnumMember(Value = "Deleted")]
        [Description("Deleted")]
        Deleted,

        /// <summary>
        /// Undeliverable state
        /// </summary>
        [EnumMember(Value = "Undeliverable")]
        [Description("Undeliverable")]
        Undeliverable,

        /// <summary>
        /// Accepted state
        /// </summary>
        [EnumMember(Value = "Accepted")]
        [Description("Accepted")]
        Accepted,

        /// <summary>
        /// Unknown state
        /// </summary>
        [EnumMember(Value = "Unknown")]
        [Description("Unknown")]
        Unknown,

        /// <summary>
        /// Rejected state
        /// </summary>
        [EnumMember(Value = "Rejected")]
        [Description("Rejected")]
        Rejected,

        /// <summary>
        /// Skipped state
        /// </summary>
        [EnumMember(Value = "Skipped")]
        [Description("Skipped")]
        Skipped,

        /// <summary>
        /// ProtocolError state
        /// </summary>
        [EnumMember(Value = "ProtocolError")]
        [Description("ProtocolError")]
        ProtocolError = 1000
    }

    /// <summary>
    /// Possible SMTP Message Status Values: maps to service base sent message status codes
    /// </summary>
    [DataContract(Name = "SmtpMessageStatusType")]
    public enum SmtpMessageStatusType
    {
        // Waiting to be sent: the zero member, so every new recipient starts here
        [EnumMember(Value = "Scheduled")]
        [Description("Scheduled")]
        Scheduled,

        // Undefined state
        [EnumMember(Value = "Unknown")]
        [Description("Unknown")]
        Unknown,

        // Message sent state
        [EnumMember(Value = "MessageSent")]
        [Description("Message sent")]
        MessageSent,

        // General Error
        [EnumMember(Value = "ErrorGeneralMessageRequired")]
        [Description("Message Text is Required")]
        ErrorGeneralMessageRequired,

        // General Message Error
        [EnumMember(Value = "ErrorGeneralMessageTypeUnknown")]
        [Description("ErrorGeneralMessageTypeUnknown")]
        ErrorGeneralMessageTypeUnknown,

        // General Error
        [EnumMember(Value = "ErrorGeneralRecipientRequired")]
        [Description("One or more Recipients are required")]
        ErrorGeneralRecipientRequired,

        // General Error
        [EnumMember(Value = "ErrorGeneralSenderRequired")]
        [Description("A Sender is required")]
        ErrorGeneralSenderRequired,

        // General Error
        [EnumMember(Value = "ErrorGeneralServiceNotExist")]
        [Description("Service does not exist")]
        ErrorGeneralServiceNotExist,

        // General Error
        [EnumMember(Value = "ErrorGeneralServiceRequired")]
        [Description("Service required for Contact")]
        ErrorGeneralServiceRequired,

        // SMTP Error
        [EnumMember(Value = "ErrorSmtpNoUserMailbox")]
        [Description("No SMPT User Mailbox at destination")]
        ErrorSmtpNoUserMailbox,

        // SMTP Error
        [EnumMember(Value = "ErrorSmtpRemoteServiceError")]
        [Description("SMPT remote server error")]
        ErrorSmtpRemoteServiceError,
        
        // SMTP Error
        [EnumMember(Value = "ErrorSmtpServiceNotAvailable")]
        [Description("SMPT service not available")]
        ErrorSmtpServiceNotAvailable,

        // SMTP Error
        [EnumMember(Value = "ErrorSmtpSyntaxError")]
        [Description("SMTP server reports syntax error in command")]
        ErrorSmtpSyntaxError,

        // SMTP Error
        [EnumMember(Value = "ErrorSmtpUnexpectedMsgRelay")]
        [Description("SMPT server reports it will relay the message")]
        ErrorSmtpUnexpectedMsgRelay
    }


}
