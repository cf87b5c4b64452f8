/*
 * Encodes and decodes one SMPP submit_multi PDU: a source address, a list of destinations, one
 * short message and optional TLV parameters, all held in the byte buffer m_Message from
 * SmppMsgBase. Setting SmppMessage stores raw bytes and runs ParseMessage. ParseMessage moves a
 * read cursor, m_Index, through the mandatory fields in wire order and then through the tagged
 * optional parameters. Reading SmppMessage runs BuildMessage, which rewrites the buffer from the
 * current field values in the same order and puts the total length into the first four bytes. The
 * typed properties only check and store values; nothing is encoded until SmppMessage is read, or
 * SmppMessageLength or SmppMessageText is read while the buffer is empty.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgSubmitMulti : SmppMsgBase
    {
        private string m_ServiceType = String.Empty;
        private string m_ShortMessage = String.Empty;
        private string m_SourceAddress = String.Empty;
        /// <summary>
        /// No property in this class sets m_ValidityPeriod, m_ProtocolID or m_SmDefaultMsgID. They
        /// keep their defaults (empty, 0) unless a parsed message filled them, and BuildMessage
        /// writes them back unchanged.
        /// </summary>
        private string m_ValidityPeriod = String.Empty;
        private byte m_EsmClass;
        private byte m_ProtocolID;
        private byte m_RegisteredDelivery;
        private byte m_SmDefaultMsgID;
        private DataCoding m_DataCoding;
        /// <summary>
        /// DateTime.MinValue here and TimeSpan.Zero in m_ScheduleDeliveryReletive mean "no
        /// schedule". The two property setters keep at most one of these fields set.
        /// </summary>
        private DateTime m_ScheduleDeliveryTime = DateTime.MinValue;
        private NumberPlanIndicator m_SourceAddrNpi;
        private PriorityFlag m_PriorityFlag;
        private ReplaceIfPresent m_ReplaceIfPresentFlag;
        private TimeSpan m_ScheduleDeliveryReletive = TimeSpan.Zero;

        private TypeOfNumber m_SourceAddrTon;

        /// <summary>
        /// The five nullable TLV fields use null for "absent". BuildMessage emits a TLV only for a
        /// field that holds a value, and for the string fields only when the string is also
        /// non-empty.
        /// </summary>
        private AlertDeliveryNotificationPriority? m_AlertOnMessageDelivery;
        private string m_CallbackNum;
        private string m_CallbackNumATag;
        private bool? m_MoreMessagesToSend;
        private uint? m_QosTimeToLive;

        /// <summary>
        /// BuildMessage casts Count to a single byte for the destination count field, so with
        /// default unchecked arithmetic 256 entries would be written as 0. ParseMessage replaces
        /// this list with a new one.
        /// </summary>
        public List<SmppMultiDestination> Destinations;


        public SmppMsgSubmitMulti()
        {
            // Sets the command id for a new message. ParseMessage overwrites it with whatever the
            // incoming header carries.
            CommandId = (uint) MesssageType.SubmitMulti;
            Destinations = new List<SmppMultiDestination>();
        }

        #region Properties

        public byte[] SmppMessage
        {
            get { return BuildMessage(); }
            set
            {
                // The TLV fields are cleared first because ParseMessage assigns only those whose
                // tags occur in the buffer. Without this, values from an earlier message or from
                // the properties would survive the parse.
                m_AlertOnMessageDelivery = null;
                m_CallbackNum = null;
                m_CallbackNumATag = null;
                m_MoreMessagesToSend = null;
                m_QosTimeToLive = null;
                m_Message = value;
                ParseMessage();
            }
        }

        public int SmppMessageLength
        {
            get
            {
                // A build happens only when there is no buffer yet. Otherwise the existing bytes
                // are read as they are, so property changes made since the last build or parse are
                // not reflected.
                if (m_Message == null)
                    BuildMessage();
                else if (m_Message.Length == 0)
                    BuildMessage();

                // Resetting the cursor and reading four bytes returns the command_length header.
                // The cursor is left just after it.
                m_Index = 0;
                return (int) GetUInt();
            }
        }

        public string SmppMessageText
        {
            get
            {
                // Same rule as SmppMessageLength: a build happens only for a missing or empty
                // buffer. GetMessageText then renders whatever bytes are current.
                if (m_Message == null)
                    BuildMessage();
                else if (m_Message.Length == 0)
                    BuildMessage();

                return GetMessageText();
            }
        }

        /// <summary>
        /// [SMPP] Data coding format parameter.  
        /// </summary> 
        public DataCoding DataCoding
        {
            get { return m_DataCoding; }
            set { m_DataCoding = value; }
        }

        /// <summary>
        /// [SMPP] Message mode and message type.
        /// </summary>
        public byte EsmClass
        {
            get { return m_EsmClass; }
            set { m_EsmClass = value; }
        }

        /// <summary>
        /// [SMPP] SMS message transmission priority.  
        /// </summary>
        public PriorityFlag PriorityFlag
        {
            get { return m_PriorityFlag; }
            set { m_PriorityFlag = value; }
        }

        /// <summary>
        /// [SMPP] Registered delivery acknowledgement parameter.
        /// </summary>
        public byte RegisteredDelivery
        {
            get { return m_RegisteredDelivery; }
            set { m_RegisteredDelivery = value; }
        }

        /// <summary>
        /// [SMPP] Replace if present flag.
        /// </summary>
        public ReplaceIfPresent ReplaceIfPresentFlag
        {
            get { return m_ReplaceIfPresentFlag; }
            set { m_ReplaceIfPresentFlag = value; }
        }

        /// <summary>
        /// [SMPP] Numbering plan indicator (NPI) for source address.
        /// </summary>
        public NumberPlanIndicator SourceAddrNpi
        {
            get { return m_SourceAddrNpi; }
            set
            {
                m_SourceAddrNpi = value;                
            }
        }

        /// <summary>
        /// [SMPP] Type of number (TON) for source address.
        /// </summary>
        public TypeOfNumber SourceAddrTon
        {
            get { return m_SourceAddrTon; }
            set { m_SourceAddrTon = value; }
        }

        /// <summary>
        /// [SMPP] The Scheduled Delivery Time when the message can be delivered
        /// to the receiving device. If set to DateTime.MinValue (default), the message will be
        /// delivered as soon as possible.
        /// </summary>
        public DateTime ScheduleDeliveryDateTime
        {
            get { return m_ScheduleDeliveryTime; }
            set
            {
                // Setting an absolute time clears the relative interval, so BuildMessage never
                // sees both. Assigning DateTime.MinValue therefore clears the whole schedule.
                m_ScheduleDeliveryTime = value;
                m_ScheduleDeliveryReletive = TimeSpan.Zero;
            }
        }

        /// <summary>
        /// [SMPP] The time interval after which the message can be delivered. 
        /// If set to zero (default), the message will be delivered to the 
        /// receiving device as soon as possible.
        /// </summary>
        public TimeSpan ScheduleDeliveryTimeSpan
        {
            get { return m_ScheduleDeliveryReletive; }
            set
            {
                // Mirror of ScheduleDeliveryDateTime: the absolute time is reset so that the
                // interval is what BuildMessage writes, provided it is above zero.
                m_ScheduleDeliveryTime = DateTime.MinValue;
                m_ScheduleDeliveryReletive = value;               
            }
        }

        /// <summary>
        /// [SMPP] Service Type: empty, "CMT", "CPT" or "CBS".
        /// </summary>
        public string ServiceType
        {
            get { return m_ServiceType; }
            set
            {
                // Values longer than six characters are rejected before the switch. Of the shorter
                // values only the four listed are accepted, so for example "WAP" throws the
                // Unimplemented Service Type error.
                if (value.Length <= 6)
                    switch (value)
                    {
                        case "":
                        case "CMT":
                        case "CPT":
                        case "CBS":
                            m_ServiceType = value;
                            break;
                        default:
                            throw new ArgumentException(String.Format("Unimplemented Service Type {0}.", value));
                    }
                else
                    throw new ArgumentException("Value longer than permiited.");
            }
        }

        /// <summary>
        /// [SMPP] The short message to be sent (0 to 4095 characters in length).
        /// </summary>
        public string ShortMessage
        {
            get { return m_ShortMessage; }
            set
            {
                // The 4095 limit allows text longer than the 255 characters that sm_length can
                // describe. BuildMessage sends such text in a MessagePayload TLV instead.
                if (value.Length <= 4095)
                    m_ShortMessage = value;
                else
                    throw new ArgumentException("Value longer than permiited.");
            }
        }

        /// <summary>
        /// [SMPP] Source of address of SMS originator (0 to 21 characters in length).
        /// </summary>
        public string SourceAddress
        {
            get { return m_SourceAddress; }
            set
            {
                if (value.Length <= 21)
                    m_SourceAddress = value;
                else
                    throw new ArgumentException("Value longer than permiited.");
            }
        }

        /// <summary>
        /// [TLV] the SMSC should attempt to contact the MS user regarding the message being sent. 
        /// </summary>
        public AlertDeliveryNotificationPriority? TlvAlertOnMessageDelivery
        {
            get
            {
                if (m_AlertOnMessageDelivery.HasValue)
                    return m_AlertOnMessageDelivery.Value;
                return null;
            }
            set { m_AlertOnMessageDelivery = value; }
        }

        /// <summary>
        /// [TLV] Callback number associated with the short message.
        /// </summary>
        public string TlvCallbackNum
        {
            get { return m_CallbackNum; }
            set { m_CallbackNum = value; }
        }

        /// <summary>
        /// [TLV] Callback number presentation and screening associated with the destination.
        /// </summary>
        public string TlvCallbackNumATag
        {
            get { return m_CallbackNumATag; }
            set { m_CallbackNumATag = value; }
        }

        /// <summary>
        /// [TLV] Optional tag to indicate if the ESME has more messages to send at this time.
        /// </summary>
        public bool? TlvMoreMessagesToSend
        {
            get
            {
                if (m_MoreMessagesToSend.HasValue)
                    return m_MoreMessagesToSend.Value;
                return null;
            }
            set { m_MoreMessagesToSend = value; }
        }

        /// <summary>
        /// [TLV] Used by the message issuer to indicate the number of seconds it should allocate to this message.
        /// </summary>
        public uint? TlvQosTimeToLive
        {
            get
            {
                if (m_QosTimeToLive.HasValue)
                    return m_QosTimeToLive.Value;
                return null;
            }
            set { m_QosTimeToLive = value; }
        }


        #endregion

        #region Privates

        /// <summary>
        /// Reads the PDU in wire order, and each Get call advances m_Index, so this sequence of
        /// reads must match BuildMessage's sequence of writes exactly. It relies on the caller
        /// having cleared the TLV fields, as the SmppMessage setter does. It throws
        /// ArgumentOutOfRangeException on a bad TLV length, an unknown tag or unsupported tag data.
        /// </summary>
        private void ParseMessage()
        {
            ushort tlvTag;
            ushort count;
            uint tlvDataCoding;

            // The short message body is decoded as ASCII: each byte becomes one character, and
            // bytes above 0x7F come out as '?'.
            var m_Encoding = new ASCIIEncoding();

            // Starts at offset 4, skipping the command_length header. That length is not compared
            // with the buffer size here.
            m_Index = 4;
            CommandId = GetUInt();
            CommandStatus = (int) GetUInt();
            SequenceNumber = GetUInt();

            m_ServiceType = GetString();
            m_SourceAddrTon = (TypeOfNumber) GetByte();
            m_SourceAddrNpi = (NumberPlanIndicator) GetByte();
            m_SourceAddress = GetString();
            Destinations = new List<SmppMultiDestination>();
            count = GetByte();
            for (int i = 1; i <= count; i++)
            {
                var dest = new SmppMultiDestination();
                // Each destination entry starts with a flag byte. Only entries flagged 1 are kept;
                // any other flag still consumes two bytes and a string so the cursor stays
                // aligned, but the entry is dropped. For example, a count of 3 with flags 1, 2, 1
                // leaves two destinations in the list.
                if (GetByte() == 1)
                {
                    dest.TON = (TypeOfNumber) GetByte();
                    dest.NPI = (NumberPlanIndicator) GetByte();
                    dest.Address = GetString();
                    Destinations.Add(dest);
                }
                else
                {
                    GetByte();
                    GetByte();
                    GetString();
                }
            }

            m_EsmClass = GetByte();
            m_ProtocolID = GetByte();
            m_PriorityFlag = (PriorityFlag) GetByte();

            #region schedule_delivery_time

            // schedule_delivery_time is either empty or a 16-character string whose last character
            // sets its kind: '+' or '-' means an absolute time and 'R' a relative interval. Empty
            // clears both schedule fields. Any other last character, or any other length, sets the
            // absolute time to the current UTC time instead of failing.
            string temp = GetString();
            switch (temp.Length)
            {
                case 0:
                    m_ScheduleDeliveryTime = DateTime.MinValue;
                    m_ScheduleDeliveryReletive = TimeSpan.Zero;
                    break;
                case 16:
                    switch (temp.Substring(15, 1))
                    {
                        case "+":
                        case "-":
                            m_ScheduleDeliveryTime = ProtocolStringToDateTime(temp);
                            m_ScheduleDeliveryReletive = TimeSpan.Zero;
                            break;
                        case "R":
                            m_ScheduleDeliveryTime = DateTime.MinValue;
                            m_ScheduleDeliveryReletive = ProtocolStringToTimeSpan(temp);
                            break;
                        default:
                            m_ScheduleDeliveryTime = DateTime.Now.ToUniversalTime();
                            m_ScheduleDeliveryReletive = TimeSpan.Zero;
                            break;
                    }
                    break;
                default:
                    m_ScheduleDeliveryTime = DateTime.Now.ToUniversalTime();
                    m_ScheduleDeliveryReletive = TimeSpan.Zero;
                    break;
            }

            #endregion

            m_ValidityPeriod = GetString();
            m_RegisteredDelivery = GetByte();
            m_ReplaceIfPresentFlag = (ReplaceIfPresent) GetByte();
            m_DataCoding = (DataCoding) GetByte();
            m_SmDefaultMsgID = GetByte();

            #region sm_length_remainder

            // sm_length is one byte, so at most 255 bytes are read here. Zero leaves the text
            // empty, and longer text may instead arrive in a MessagePayload TLV below.
            int smLength = GetByte();
            if (smLength > 0)
            {
                m_ShortMessage = m_Encoding.GetString(m_Message, m_Index, smLength);
                m_Index += smLength;
            }
            else
                m_ShortMessage = String.Empty;

            #endregion

            #region optional_parameters_remainder

            // TLVs are read while at least two bytes remain; each starts with a two-byte tag and a
            // two-byte length. An unknown tag throws, so one unrecognised optional parameter makes
            // the whole parse fail.
            while (m_Index < m_Message.Length - 1)
            {
                tlvTag = GetUint16();
                switch ((TlvTagType) tlvTag)
                {
                    case TlvTagType.AlertOnMessageDelivery:
                        #region AlertOnMessageDelivery

                        count = GetUint16();
                        if (IsOutOfRange(count, 0, 1))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", count, "AlertOnMessageDelivery TLV ");
                        }

                        // A zero-length alert TLV is read as Default. A one-byte TLV carries the
                        // priority value itself.
                        if (count == 0)
                            TlvAlertOnMessageDelivery = AlertDeliveryNotificationPriority.Default;
                        else
                        {
                            tlvDataCoding = 0;
                            try
                            {
                                tlvDataCoding = GetByte();
                                TlvAlertOnMessageDelivery = (AlertDeliveryNotificationPriority) tlvDataCoding;
                            }
                            catch
                            {
                                throw new ArgumentOutOfRangeException("TlvValue", tlvDataCoding,
                                                                      "AlertDeliveryNotification");
                            }
                        }

                        #endregion

                        break;

                    case TlvTagType.CallbackNum:
                        #region CallbackNum

                        count = GetUint16();
                        if (IsOutOfRange(count, 4, 19))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", count, "CallbackNum TLV ");
                        }

                        // The three bytes before the digits are read and discarded, and the digits
                        // take the remaining count - 3 bytes; a length of 13, for example, gives a
                        // 10-character number. BuildMessage writes the same three-byte prefix.
                        tlvDataCoding = GetByte();
                        tlvDataCoding = GetByte();
                        tlvDataCoding = GetByte();
                        m_CallbackNum = GetString(count - 3);

                        #endregion

                        break;

                    case TlvTagType.CallbackNumAtag:
                        #region CallbackNumATag

                        count = GetUint16();
                        if (IsOutOfRange(count, 1, 65))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", count, "CallbackNum TLV ");
                        }

                        // The first value byte must be 1 or 2, or the parse throws. The remaining
                        // count - 1 bytes become the text.
                        tlvDataCoding = GetByte();
                        if ((tlvDataCoding == 1) ||
                            (tlvDataCoding == 2))
                        {
                            TlvCallbackNumATag = GetString(count - 1);
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException("tlvDataCoding", tlvDataCoding,
                                                                  "CallbackNumAtag unimplemented Data Coding Type ");
                        }

                        #endregion

                        break;

                    case TlvTagType.MessagePayload:
                        #region ShortMessage

                        count = GetUint16();
                        if (IsOutOfRange(count, 1, uint.MaxValue))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", count, "MessagePayload TLV ");
                        }

                        // Goes through the ShortMessage setter, so a payload longer than 4095
                        // characters throws ArgumentException. The payload replaces any text read
                        // from sm_length.
                        ShortMessage = GetString(count);

                        #endregion

                        break;

                    case TlvTagType.MoreMessagesToSend:
                        #region MoreMessagesToSend

                        count = GetUint16();
                        if (IsOutOfRange(count, 1, 1))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", count, "MoreMessagesToSend TLV ");
                        }

                        tlvDataCoding = GetByte();
                        // Only 1 maps to true; 0 and every other byte map to false.
                        switch (tlvDataCoding)
                        {
                            case 0:
                                TlvMoreMessagesToSend = false;
                                break;
                            case 1:
                                TlvMoreMessagesToSend = true;
                                break;
                            default:
                                TlvMoreMessagesToSend = false;
                                break;
                        }

                        #endregion

                        break;

                    case TlvTagType.QosTimeToLive:
                        #region QosTimeToLive

                        count = GetUint16();
                        if (IsOutOfRange(count, 4, 4))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", count, "QosTimeToLive TLV ");
                        }

                        // The length must be exactly 4, and the value is read as one unsigned
                        // 32-bit integer.
                        TlvQosTimeToLive = GetUInt();

                        #endregion

                        break;

                    default:
                        throw new ArgumentOutOfRangeException("tlvTag", tlvTag, "Unexpected TLV Type");
                }
            }

            #endregion
        }

        /// <summary>
        /// Cuts the buffer back to four bytes, which act as a placeholder for the length, then
        /// appends every field in the order ParseMessage reads them. It finally writes the real
        /// total length into the placeholder. Each call overwrites the previous encoding, and the
        /// array returned is m_Message itself.
        /// </summary>
        private byte[] BuildMessage()
        {
            Array.Resize(ref m_Message, 4);
            AppendUInt(CommandId);
            AppendUInt((uint) CommandStatus);
            AppendUInt(SequenceNumber);
            AppendString(m_ServiceType);
            AppendByte((byte) m_SourceAddrTon);
            AppendByte((byte) m_SourceAddrNpi);
            AppendString(m_SourceAddress);
            AppendByte((byte) Destinations.Count);
            foreach (var dest in Destinations)
            {
                // Every entry is written with its own Flag value, while ParseMessage keeps only
                // flag-1 entries when reading back.
                AppendByte(dest.Flag);
                AppendByte((byte) dest.TON);
                AppendByte((byte) dest.NPI);
                AppendString(dest.Address);
            }
            AppendByte(m_EsmClass);
            AppendByte(m_ProtocolID);
            AppendByte((byte) m_PriorityFlag);

            #region set_schedule_delivery_time

            // The absolute time takes priority when set. The relative interval is used only when
            // the absolute time is DateTime.MinValue and the interval is positive; otherwise an
            // empty string is written.
            if (m_ScheduleDeliveryTime > DateTime.MinValue)
                AppendString(DateTimeToProtocolString(m_ScheduleDeliveryTime));
            else if (m_ScheduleDeliveryReletive > TimeSpan.Zero)
                AppendString(TimeSpanToProtocolString(m_ScheduleDeliveryReletive));
            else
                AppendString(String.Empty);

            #endregion

            AppendString(m_ValidityPeriod);
            AppendByte(m_RegisteredDelivery);
            AppendByte((byte) m_ReplaceIfPresentFlag);
            AppendByte((byte) m_DataCoding);
            AppendByte(m_SmDefaultMsgID);

            #region sm_length_remainder

            // Text up to 255 characters goes into sm_length and the body. Longer text writes
            // sm_length 0 here and is sent in the MessagePayload TLV further down; a 300-character
            // message, for example, gives a zero length byte and a payload TLV of length 300.
            if (m_ShortMessage.Length <= 255)
            {
                AppendByte((byte) m_ShortMessage.Length);
                AppendStringNoTerminator(m_ShortMessage);
            }
            else
                AppendByte(0);

            #endregion

            #region  optional_parameters_remainder

            // AlertOnMessageDelivery
            if (m_AlertOnMessageDelivery.HasValue)
            {
                // AlertOnMessageDelivery tag
                AppendUInt16((ushort) TlvTagType.AlertOnMessageDelivery);
                // The value is always one byte here, although ParseMessage also accepts the
                // zero-length form.
                AppendUInt16(1);
                AppendByte((byte) m_AlertOnMessageDelivery.Value);
            }

            // CallbackNum
            if (m_CallbackNum != null)
                if (m_CallbackNum.Length > 0)
                {
                    AppendUInt16((ushort) TlvTagType.CallbackNum);
                    // The length counts the three prefix bytes plus the digits, so a 7-digit
                    // number gives 10.
                    AppendUInt16((ushort) (m_CallbackNum.Length + 3));
                    AppendByte(0x01);
                    // The two bytes after the 0x01 depend only on the number's length. Lengths 7
                    // and 10 each get their own pair; every other length gets two zero bytes.
                    switch (m_CallbackNum.Length)
                    {
                        case 7:
                            AppendByte(0x04);
                            AppendByte(0x08);
                            break;
                        case 10:
                            AppendByte(0x02);
                            AppendByte(0x08);
                            break;
                        default:
                            AppendByte(0x00);
                            AppendByte(0x00);
                            break;
                    }
                    AppendStringNoTerminator(m_CallbackNum);
                }

            // CallbackNumATag
            if (m_CallbackNumATag != null)
                if (m_CallbackNumATag.Length > 0)
                {
                    // CallbackNumATag tag
                    AppendUInt16((ushort) TlvTagType.CallbackNumAtag);
                    // The length is the text plus the leading 0x01 byte; ParseMessage accepts 1 or
                    // 2 for that byte.
                    AppendUInt16((ushort) (m_CallbackNumATag.Length + 1));
                    AppendByte(0x01);
                    AppendStringNoTerminator(m_CallbackNumATag);
                }

            if (m_ShortMessage.Length > 255)
            {
                AppendUInt16((ushort) TlvTagType.MessagePayload);
                // The cast to ushort fits because the ShortMessage setter caps text at 4095
                // characters.
                AppendUInt16((ushort) m_ShortMessage.Length);
                AppendStringNoTerminator(m_ShortMessage);
            }

            // MoreMessagesToSend
            if (m_MoreMessagesToSend.HasValue)
            {
                AppendUInt16((ushort) TlvTagType.MoreMessagesToSend);
                AppendUInt16(1);
                if (m_MoreMessagesToSend.Value)
                    AppendByte(1);
                else
                    AppendByte(0);
            }

            // QosTimeToLive
            if (m_QosTimeToLive.HasValue)
            {
                AppendUInt16((ushort) TlvTagType.QosTimeToLive);
                AppendUInt16(4);
                AppendUInt(m_QosTimeToLive.Value);
            }

            #endregion  

            // BitConverter returns host byte order. Reversing it gives most-significant-byte-first
            // order on a little-endian host, and the result is copied over the four placeholder
            // bytes at the start.
            byte[] temp = BitConverter.GetBytes((uint) m_Message.Length);
            Array.Reverse(temp);
            temp.CopyTo(m_Message, 0);

            return m_Message;
        }
        #endregion
    }
}
