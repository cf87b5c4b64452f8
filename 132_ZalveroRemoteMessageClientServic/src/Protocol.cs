/*
 * Declares the shared vocabulary of a message client: SMPP command identifiers, addressing and
 * priority codes, TLV tag numbers, session states, network error kinds and SMTP reply codes, plus
 * plain parameter structs for bind, unbind, submit and query requests. No behaviour lives here.
 * The structs hold raw UInt32, byte and string fields rather than the enums, so callers convert
 * between the two when filling or reading them.
 */
using System;
using System.Security.Cryptography;


namespace Zalvero.RemoteMessage.Client.Service
{
    public struct MsgBindParametersType
    {
        /// <summary>
        /// Declared as UInt32 rather than MesssageType, so a command value needs an explicit cast
        /// to be stored, for example (UInt32)MesssageType.BindTransceiver gives 9.
        /// </summary>
        public UInt32 MessageType;
        public string SystemId;
        public string Password;
    }

    /// <summary>
    /// Every response identifier here is its request identifier with bit 31 set: SubmitSm
    /// 0x00000004 becomes SubmitSmResp 0x80000004, and GenericNack 0x80000000 is the response form
    /// of 0. Outbind and AlertNotification have no response member.
    /// </summary>
    public enum MesssageType : uint
    {
        Unknown = 0x00000000,
        BindReceiver = 0X00000001,
        BindTransmitter = 0X00000002,
        QuerySm = 0X00000003,
        SubmitSm = 0X00000004,
        DeliverSm = 0X00000005,
        Unbind = 0X00000006,
        ReplaceSm = 0X00000007,
        CancelSm = 0X00000008,
        BindTransceiver = 0X00000009,
        Outbind = 0X0000000B,
        EnquireLink = 0X00000015,
        SubmitMulti = 0X00000021,
        AlertNotification = 0X00000102,
        DataSm = 0X00000103,
        BroadcastSm = 0X00000111,
        QueryBroadcastSm = 0X00000112,
        CancelBroadcastSm = 0X00000113,
        GenericNack = 0X80000000,
        BindReceiverResp = 0X80000001,
        BindTransmitterResp = 0X80000002,
        QuerySmResp = 0X80000003,
        SubmitSmResp = 0X80000004,
        DeliverSmResp = 0X80000005,
        UnbindResp = 0X80000006,
        ReplaceSmResp = 0X80000007,
        CancelSmResp = 0X80000008,
        BindTransceiverResp = 0X80000009,
        EnquireLinkResp = 0X80000015,
        SubmitMultiResp = 0X80000021,
        DataSmResp = 0X80000103,
        BroadcastSmResp = 0X80000111,
        QueryBroadcastSmResp = 0X80000112,
        CancelBroadcastSmResp = 0X80000113,
    }

    /// <summary>
    /// Values are not contiguous (0x2, 0x5 and 0x7 are absent), so casting an arbitrary number to
    /// this enum can yield an unnamed value.
    /// </summary>
    public enum NumberPlanIndicator
    {
        Unknown = 0x0,
        ISDN = 0x1,
        Data = 0x3,
        Telex = 0x4,
        LandMobile = 0x6,
        National = 0x8,
        Private = 0x9,
        ERMES = 0xA,
        InternetIP = 0xE,// (e.g. Domain Name / IP Address)
        /// <summary>
        /// 0x12 is decimal 18.
        /// </summary>
        WapClient = 0x12
    }

    /// <summary>
    /// The numbers do not follow the order of a session's life, so comparing states with &lt; or
    /// &gt; says nothing about progress.
    /// </summary>
    public enum ProtocolState
    {
        Unknown = 0x0,// - no smpp activity
        BoundRX = 0x1,// - BIND_RECEIVER has been sent
        BoundTRX = 0x2,// - BIND_TRANSCEIVER has been sent
        BoundTX = 0x3,// - BIND_TRANSMITTER has been sent
        Closed = 0x4,// - Session closed
        Open = 0x5,// - TCP/IP session open
        Unbound = 0x6,
    }

    public struct MsgUnbindParameterType
    {
        public UInt32 MessageType;
    }

    /// <summary>
    /// Members after Undefined take implicit consecutive values: Ansii136AccessDeniedReason is 1
    /// and MessageCenterSpecific is 8, all fitting the byte base type.
    /// </summary>
    public enum NetworkErrorType : byte
    {
        Undefined = 0,
        Ansii136AccessDeniedReason,
        IS95AccessDeniedReason,
        GSM,
        Ansii136CauseCode,
        IS95CauseCode,
        Ansii41Error,
        SmppErrror,
        MessageCenterSpecific
    }

    public enum TypeOfNumber
    {
        Unknown = 0x00,
        International = 0x01,
        National = 0x02,
        NetworkSpecific = 0x03,
        SubscriberNumber = 0x04,
        Alphanumeric = 0x05,
        Abbreviated = 0x06
    }

    public enum PriorityFlag
    {
        Normal = 0x00,
        Interactive = 0x01,
        Urgent = 0x02,
        Emergency = 0x03,
        PriorityBackground = 0x04
    }
    public struct MsgSubmitSmParametersType
    {
        public string DestinationAddress;
        public string MessageText;
        /// <summary>
        /// The field is a byte, so a PriorityFlag enum value must be cast when assigned, for
        /// example (byte)PriorityFlag.Urgent gives 2.
        /// </summary>
        public byte PriorityFlag;
        public byte RegisteredDelivery;
        /// <summary>
        /// As a UInt32 the largest lifetime it can hold is 4,294,967,295 milliseconds, about 49.7
        /// days.
        /// </summary>
        public UInt32 TimeToLiveMilliseconds;
    }
    public struct MsgQuerySmParametersType
    {
        public string MessageId;
    }

    public enum ReplaceIfPresent
    {
        No = 0,
        Yes = 1
    }
    /// <summary>
    /// The underlying type is int, but every listed tag is at most 0x1383 and fits in 16 bits, so a
    /// cast to ushort keeps the value intact.
    /// </summary>
    public enum TlvTagType
    {

        DestAddrSubunit = 0x0005,
        DestNetworkType = 0x0006,
        DestBearerType = 0x0007,
        DestTelematicsID = 0x0008,
        SourceAddrSubunit = 0x000D,
        SourceNetworkType = 0x000E,
        SourceBearerType = 0x000F,
        SourceTelematicsID = 0x0010,
        QosTimeToLive = 0x0017,
        PayloadType = 0x0019,
        AdditionalStatusInfoText = 0x001D,
        ReceiptedMessageID = 0x001E,
        MsMsgWaitFacilities = 0x0030,
        PrivacyIndicator = 0x0201,
        SourceSubAddress = 0x0202,
        DestSubaddress = 0x0203,
        UserMessageReference = 0x0204,
        UserResponseCode = 0x0205,
        SourcePort = 0x020A,
        DestPort = 0x020B,
        SarMsgRefNum = 0x020C,
        LanguageIndicator = 0x020D,
        SarTotalSegments = 0x020E,
        SarSegmentSeqnum = 0x020f,
        ScInterfaceVersion = 0x0210,
        CallbackNumPresInd = 0x0302,
        CallbackNumAtag = 0x0303,
        NumberOfMessages = 0x0304,
        CallbackNum = 0x0381,
        DpfResult = 0x0420,
        SetDpf = 0x0421,
        MsAvailabilityStatus = 0x0422,
        NetworkErrorCode = 0x0423,
        MessagePayload = 0x0424,
        DeliveryFailureReason = 0x0425,
        MoreMessagesToSend = 0x0426,
        MessageState = 0x0427,
        CongestionState = 0x0428,
        UssdServiceOp = 0x0501,
        BroadcastChannelIndicator = 0x0600,
        BroadcastContentType = 0x0601,
        BroadcastContentTypeInfo = 0x0602,
        BroadcastMessageClass = 0x0603,
        BroadcastRepNum = 0x0604,
        BroadcastFrequencyInterval = 0x0605,
        BroadcastAreaIdentifier = 0x0606,
        BroadcastErrorStatus = 0x0607,
        BroadcastAreaSuccess = 0x0608,
        BroadcasrEndTime = 0x0609,
        BroadcasrServiceGroup = 0x060A,
        BillinfIdentification = 0x060B,
        SourceNetworkID = 0x060D,
        DestNetworkID = 0x060E,
        SourceNodeID = 0x060F,
        DestNodeId = 0x0610,
        DestAddrNpResolution = 0x0611,
        DestAddrNpInformation = 0x0612,
        DestAddrNpCountry = 0x0613,
        DelayTime = 0x1201,
        SmsSignal = 0x1203,
        MsValidity = 0x1204,
        AlertOnMessageDelivery = 0x130C,
        ItsReplyType = 0x1380,
        ItsSessioninfo = 0x1383
    }

    /// <summary>
    /// The byte base type lets a single status byte be cast straight to this enum; values above 2
    /// have no name.
    /// </summary>
    public enum MSAvailabilityStatus : byte
    {
        Available = 0,
        Denied = 1,
        Unavailable = 2
    }
    /// <summary>
    /// Apart from Unknown, each value is the three-digit SMTP reply code itself, so a parsed
    /// numeric code casts directly; the first digit groups them as 2 for completion, 3 for waiting
    /// on more input, 4 for transient failure and 5 for permanent failure.
    /// </summary>
    public enum SmtpReplyCode
    {
        /// <summary>
        /// Zero is not an SMTP reply code; it is the enum's default value, for example in a new
        /// field or array slot.
        /// </summary>
        Unknown = 0,
        SystemStatus = 211,
        HelpMessage = 214,
        ServiceReady = 220,
        ServiceClosing = 221,
        RequestedActionComplete = 250,
        UserNotLocalWillForward = 251,
        AuthReadyResponse = 334,
        StartMailInput = 354,
        ServiceNotAvailable = 421,
        PasswordTransitionNeeded = 432,
        MailBoxNotAvailable = 450,
        RequestedActionAborted = 451,
        RequestActionNotTaken = 452,
        TemporaryAuthenticationFailure = 454,
        ErrorInCommand = 500,
        ErrorInParameters = 501,
        ErrorCommandNotImplemented = 502,
        ErrorInCommandSequence = 503,
        ErrorParameterNotImplemented = 504,
        AuthRequired = 530,
        AuthMechinismTooWeak = 534,
        AuthEncryptionRequired = 538,
        ErrorMailboxNotAvailable = 550,
        ErrorUserNotLocal = 551,
        ErrorActionAborted = 552,
        ErrorActionNotTaken = 553,
        ErrorTransactionFailed = 554
    }
}
