/*
 * Encodes and decodes an SMPP submit_multi response: a message id, a list of destinations that
 * could not be reached, each with a four-byte error status, and up to four optional TLVs.
 * Assigning SmppMessage resets the list and the TLV fields, then ParseMessage fills them from the
 * bytes. Reading SmppMessage runs BuildMessage, which writes the fields back in the same order
 * into the shared m_Message buffer and stores the total length in its first four bytes. The two
 * network error properties keep each other consistent, so a code is never emitted without a type.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgSubmitMultiResp : SmppMsgBase
    {
        private string m_MessageID = String.Empty;

        /// <summary>
        /// The nullable fields use null for an absent TLV, and BuildMessage writes only those that
        /// hold a value.
        /// </summary>
        private byte? m_DeliveryPendingFlagResult;
        private DeliveryFailureReason? m_DeliveryFailureReason;
        private NetworkErrorType? m_NetworkErrorType;
        private ushort? m_NetworkErrorCode;

        /// <summary>
        /// ParseMessage appends to this list without clearing it, so it relies on the SmppMessage
        /// setter having replaced the list first.
        /// </summary>
        public List<SmppMultiUnsucessfullDestination> UnsuccessfulDestinations;

        private string m_AdditionalStatusInfoText;

        #region

        public SmppMsgSubmitMultiResp()
        {
            CommandId = (uint) MesssageType.SubmitMultiResp;
            UnsuccessfulDestinations = new List<SmppMultiUnsucessfullDestination>();
        }

        #endregion

        #region Properties

        public byte[] SmppMessage
        {
            get { return BuildMessage(); }
            set
            {
                // These are reset before parsing because ParseMessage adds destinations and sets
                // only the TLVs it finds. Otherwise entries and values from an earlier message
                // would remain.
                UnsuccessfulDestinations = new List<SmppMultiUnsucessfullDestination>();
                m_AdditionalStatusInfoText = null;
                m_DeliveryFailureReason = null;
                m_DeliveryPendingFlagResult = null;
                m_NetworkErrorType = null;
                m_NetworkErrorCode = null;
                m_Message = value;
                ParseMessage();
            }
        }

        public int SmppMessageLength
        {
            get
            {
                // As in the request class, a build happens only when the buffer is missing or
                // empty. Otherwise the stored bytes are read unchanged, and m_Index is left after
                // the length field.
                if (m_Message == null)
                    BuildMessage();
                else if (m_Message.Length == 0)
                    BuildMessage();

                m_Index = 0;
                return (int) GetUInt();
            }
        }

        public string SmppMessageText
        {
            get
            {
                if (m_Message == null)
                    BuildMessage();
                else if (m_Message.Length == 0)
                    BuildMessage();

                return GetMessageText();
            }
        }

        /// <summary>
        /// [SMPP] Unique message identifier in the form of a null-terminated string (maximum 65 characters).
        /// </summary>
        public string MessageID
        {
            get { return m_MessageID; }
            set
            {
                // The limit is checked before assignment, so a rejected value leaves the old id in
                // place. ParseMessage writes the field directly and bypasses this check.
                if (value.Length > 65)
                    throw new Exception("Value longer than permiited.");
                m_MessageID = value;
            }
        }

        /// <summary>
        /// [TLV] Descriptive text about the message status.
        /// </summary>
        public string TlvAdditionalStatusInfoText
        {
            get { return m_AdditionalStatusInfoText; }
            set
            {
                // ParseMessage assigns the field directly and so also bypasses this 255 limit.
                if (value.Length > 255)
                    throw new Exception("Value longer than permiited.");
                m_AdditionalStatusInfoText = value;
            }
        }

        /// <summary>
        /// [TLV] Reason for SMS message delivery failure.
        /// </summary>
        public DeliveryFailureReason? TlvDeliveryFailureReason
        {
            get { return m_DeliveryFailureReason; }
            set { m_DeliveryFailureReason = value; }
        }

        /// <summary>
        /// [TLV]  Delivery Pending Flag Result.
        /// </summary>
        public byte? TlvDeliveryPendingFlagResult
        {
            get { return m_DeliveryPendingFlagResult; }
            set { m_DeliveryPendingFlagResult = value; }
        }

        /// <summary>
        /// [TLV] Network type of the network specific error code.
        /// </summary>
        public NetworkErrorType? TlvNetworkErrorType
        {
            get { return m_NetworkErrorType; }
            set
            {
                // Keeps type and code paired: clearing the type clears the code, and setting a
                // type while no code exists starts the code at 0. BuildMessage emits the TLV only
                // when the code has a value, so it always has a type to write.
                m_NetworkErrorType = value;
                if (!value.HasValue)
                    m_NetworkErrorCode = null;
                else if (!m_NetworkErrorCode.HasValue)
                    m_NetworkErrorCode = 0;
            }
        }

        /// <summary>
        /// [TLV] Network specific error code.
        /// </summary>
        public ushort? TlvNetworkErrorCode
        {
            get { return m_NetworkErrorCode; }
            set
            {
                // Setting a code while no type is present fills the type with
                // NetworkErrorType.Undefined, because BuildMessage reads the type's value whenever
                // a code is present.
                m_NetworkErrorCode = value;
                if (!m_NetworkErrorType.HasValue)
                    m_NetworkErrorType = NetworkErrorType.Undefined;
            }
        }

        #endregion

        #region Privates

        /// <summary>
        /// Reads the header from offset 4 and then the message id. Next come the count byte and
        /// that many entries of TON, NPI, address and a four-byte error status, followed by TLVs
        /// while at least two bytes remain. An unknown tag, or a length outside the accepted range,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void ParseMessage()
        {
            ushort tlvLength = 0;
            ushort tlvTag = 0;

            m_Index = 4;
            CommandId = GetUInt();
            CommandStatus = (int) GetUInt();
            SequenceNumber = GetUInt();

            m_MessageID = GetString();

            int count = GetByte();
            {
                for (int i = 1; i <= count; i++)
                {
                    var ustat = new SmppMultiUnsucessfullDestination
                    {
                        TON = (TypeOfNumber) GetByte(),
                        NPI = (NumberPlanIndicator) GetByte(),
                        Address = GetString(),
                    };

                    ustat.ErrorStatusCode = GetUInt();
                    UnsuccessfulDestinations.Add(ustat);
                }

            }

            #region optional_parameters_remainder

            while (m_Index < m_Message.Length - 1)
            {
                tlvTag = GetUint16();
                switch (tlvTag)
                {
                    case (ushort) TlvTagType.AdditionalStatusInfoText:
                        #region AdditionalStatusInfoText

                        tlvLength = GetUint16();
                        // The length is only checked to be 1 to 256. The text itself is read by
                        // GetString, not by counting tlvLength bytes.
                        if (IsOutOfRange(tlvLength, 1, 256))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", tlvLength,
                                                                  "AdditionalStatusInfoText TLV ");
                        }

                        m_AdditionalStatusInfoText = GetString();

                        #endregion

                        break;

                    case (ushort) TlvTagType.DeliveryFailureReason:
                        #region DeliveryFailureReason

                        tlvLength = GetUint16();
                        if (IsOutOfRange(tlvLength, 1, 1))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", tlvLength, "DeliveryFailureReason TLV ");
                        }

                        m_DeliveryFailureReason = (DeliveryFailureReason) GetByte();

                        #endregion

                        break;

                    case (ushort) TlvTagType.DpfResult:
                        #region DpfResult

                        tlvLength = GetUint16();
                        if (IsOutOfRange(tlvLength, 1, 1))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", tlvLength, "DpfResult TLV ");
                        }

                        m_DeliveryPendingFlagResult = GetByte();

                        #endregion

                        break;

                    case (ushort) TlvTagType.NetworkErrorCode:
                        #region NetworkErrorCode

                        tlvLength = GetUint16();
                        // The value is exactly three bytes: one network type byte followed by a
                        // two-byte code.
                        if (IsOutOfRange(tlvLength, 3, 3))
                        {
                            throw new ArgumentOutOfRangeException("tlvLength", tlvLength, "NetworkErrorCode TLV ");
                        }

                        m_NetworkErrorType = (NetworkErrorType) GetByte();
                        m_NetworkErrorCode = GetUint16();

                        #endregion

                        break;

                    default:
                        throw new ArgumentOutOfRangeException("tlvTag", tlvTag, "Unexpected TLV Type");
                }
            }

            #endregion
        }

        private byte[] BuildMessage()
        {
            // Same scheme as the request: cut back to a four-byte length placeholder, append the
            // fields, then fill in the length.
            Array.Resize(ref m_Message, 4);
            AppendUInt(CommandId);
            AppendUInt((uint) CommandStatus);
            AppendUInt(SequenceNumber);
            AppendString(m_MessageID);
            // The count is cast to a single byte, matching the one count byte that ParseMessage
            // reads.
            AppendByte((byte) UnsuccessfulDestinations.Count);
            foreach (var dest in UnsuccessfulDestinations)
            {
                AppendByte((byte) dest.TON);
                AppendByte((byte) dest.NPI);
                AppendString(dest.Address);
                AppendUInt(dest.ErrorStatusCode);
            }

            #region AdditionalStatusInfoText TLV
            if (m_AdditionalStatusInfoText != null)
                if (m_AdditionalStatusInfoText.Length > 0)
                {
                    AppendUInt16((ushort) TlvTagType.AdditionalStatusInfoText);
                    // The declared length is the character count plus one. ParseMessage accepts up
                    // to 256, which is a 255-character text plus that extra byte, matching the
                    // setter's limit.
                    AppendUInt16((ushort) (m_AdditionalStatusInfoText.Length + 1));
                    AppendString(m_AdditionalStatusInfoText);
                }

            #endregion

            #region DeliveryFailureReason TLV
            if (m_DeliveryFailureReason.HasValue)
            {
                AppendUInt16((ushort) TlvTagType.DeliveryFailureReason);
                AppendUInt16(1);
                AppendByte((byte) m_DeliveryFailureReason.Value);
            }

            #endregion

            #region DpfResult TLV

            if (m_DeliveryPendingFlagResult.HasValue)
            {
                AppendUInt16((ushort) TlvTagType.DpfResult);
                AppendUInt16(1);
                AppendByte(m_DeliveryPendingFlagResult.Value);
            }

            #endregion

            #region NetworkErrorCode TLV

            // Emission depends on the code alone. The property setters make sure the type also has
            // a value here, and ParseMessage sets both together.
            if (m_NetworkErrorCode.HasValue)
            {
                AppendUInt16((ushort) TlvTagType.NetworkErrorCode);
                AppendUInt16(3);
                AppendByte((byte) m_NetworkErrorType.Value);
                AppendUInt16(m_NetworkErrorCode.Value);
            }

            #endregion

            // Length fill-in as in the request class: the host-order bytes are reversed, so on a
            // little-endian host the length is stored most-significant byte first.
            byte[] temp = BitConverter.GetBytes((uint) m_Message.Length);
            Array.Reverse(temp);
            temp.CopyTo(m_Message, 0);

            return m_Message;
        }

        #endregion

    }
}
