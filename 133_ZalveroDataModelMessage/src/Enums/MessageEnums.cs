/*
 * Defines the value sets used by the messaging types: status severity, detailed status codes, how
 * a contact's services are tried, and the kind of message. Several members are aliases, declared
 * by assigning an earlier member, so two names share one number and compare equal. Only the
 * first-declared names carry Description attributes. Because of the shared values, Enum.ToString
 * on an aliased value may return any of its names, so text built from it should not be matched
 * against one particular name.
 */
using System;
using System.ComponentModel;

namespace Zalvero.DataModel.Message.Enums
{
    // ========================================
    // Enum: MessageStatusSeverityType
    // ========================================
    public enum MessageStatusSeverityType
    {
        /// <summary>
        /// Zero is the value of any field of this type that is never assigned, as in MessageStatus,
        /// so an unfilled status reports Unknown.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,
        [Description("Information")]
        Information = 1,
        [Description("Warning")]
        Warning = 2,
        [Description("Error")]
        Error = 3,
        // The same member under the name the message business layer uses.
        Informational = Information
    }

    // ========================================
    // Enum: MessageStatusType
    // ========================================
    public enum MessageStatusType
    {
        /// <summary>
        /// MessageStatus leaves its status field unassigned, so a new status reads as Unknown (0)
        /// until a code is set.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        [Description("Information")]
        Information = 1,

        [Description("Message sent")]
        MessageSent = 2,

        [Description("Message enroute")]
        MessageEnroute = 3,

        [Description("Message Text is Required")]
        ErrorGeneralMessageRequired = 4,

        [Description("ErrorGeneralMessageTypeUnknown")]
        ErrorGeneralMessageTypeUnknown = 5,

        [Description("One or more Recipients are required")]
        ErrorGeneralRecipientRequired = 6,

        [Description("A Sender is required")]
        ErrorGeneralSenderRequired = 7,

        [Description("Service does not exist")]
        ErrorGeneralServiceNotExist = 8,

        [Description("Service required for Contact")]
        ErrorGeneralServiceRequired = 9,

        [Description("No User Account at Destination Service")]
        ErrorNoUserAccount = 10,

        [Description("Remote Server General Error")]
        ErrorRemoteServiceError = 11,

        [Description("Remote Service not available")]
        ErrorRemoteServiceNotAvailable = 12,

        [Description("Remote Service Protocol Error")]
        ErrorRemoteServerProtocol = 13,

        [Description("Server reports syntax error in command")]
        ErrorRemoteServiceSyntaxError = 14,

        [Description("SMPT server reports it will relay the message")]
        ErrorSmtpUnexpectedMsgRelay = 15,
        // The same members under the names the message business layer and paging client use.
        InformationBegun = Information, Accepted = MessageSent, Delivered = MessageSent,
        /// <summary>
        /// Accepted and Delivered on the line above both take MessageSent's value 2, and
        /// Envelopedates takes MessageEnroute's value 3, so a stored status cannot tell these names
        /// apart.
        /// </summary>
        Envelopedates = MessageEnroute, ErrorMessageRequired = ErrorGeneralMessageRequired,
        ErrorRecipientRequired = ErrorGeneralRecipientRequired, ErrorUnexpectedMessageRelay = ErrorSmtpUnexpectedMsgRelay,
        /// <summary>
        /// ErrorInvalidDestinationAddress shares 10 with ErrorNoUserAccount and
        /// ErrorInvalidRemoteService shares 12 with ErrorRemoteServiceNotAvailable. A switch can
        /// list only one name of each pair, because a second case label with the same value does
        /// not compile.
        /// </summary>
        ErrorInvalidDestinationAddress = ErrorNoUserAccount, ErrorInvalidRemoteService = ErrorRemoteServiceNotAvailable,
        /// <summary>
        /// ErrorContactIDRequired takes 14 and ErrorInvalidRemoteServiceClientSystemConfig takes
        /// 11, the values of the members they are assigned from.
        /// </summary>
        ErrorContactIDRequired = ErrorRemoteServiceSyntaxError, ErrorInvalidRemoteServiceClientSystemConfig = ErrorRemoteServiceError,
        /// <summary>
        /// ErrorUnexpectedMessageStatus takes 13. Every alias points at an existing member, so the
        /// distinct values stay 0 through 15.
        /// </summary>
        ErrorUnexpectedMessageStatus = ErrorRemoteServerProtocol
    }

    // ========================================
    // Enum: MessageTransmissionModeType
    // ========================================
    public enum MessageTransmissionModeType
    {
        /// <summary>
        /// Unknown (0) is what MessageContact.TransmissionMode and MessageStatus.ContactSendMode
        /// hold until they are assigned.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        [Description("Send to next service in sequence if current fails.")]
        Cascade = 1,

        [Description("Send to all services.")]
        Simultaneous = 2,
        // Mode letters "C" and "S" of the contact records, under the names the business layer uses.
        ConcurrentServices = Cascade, SequentialService = Simultaneous
    }

    // ========================================
    // Enum: MessageType
    // ========================================
    public enum MessageType
    {
        /// <summary>
        /// Message.Type starts at this value, because its backing field has no initializer.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        [Description("Paging")]
        Paging = 1
    }
}
