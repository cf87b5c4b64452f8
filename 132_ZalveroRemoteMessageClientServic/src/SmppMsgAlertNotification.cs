/*
 * Encodes and decodes one SMPP PDU that carries a source address, an ESME address and an optional
 * ms_availability_status TLV. Writing SmppMessage hands a raw PDU to ParseMessage, which fills the
 * fields. Reading SmppMessage calls BuildMessage, which rewrites the m_Message buffer from the
 * fields and returns it. Both paths move the shared m_Index cursor of SmppMsgBase, so each build
 * or parse overwrites the state the previous one left.
 */
using System;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgAlertNotification : SmppMsgBase
    {
        /// <summary>
        /// Sets the inherited CommandId that BuildMessage writes as the second header word; parsing
        /// a PDU overwrites it with whatever the PDU carries.
        /// </summary>
        public SmppMsgAlertNotification()
        {
            // Set command id
            base.CommandId = 0x00000102;
        }

        #region DataMember
        private byte m_EsmeAddrNpi;

        public byte EsmeAddrNpi
        {
            get { return m_EsmeAddrNpi; }
            set { m_EsmeAddrNpi = value; }
        }

        private byte m_EsmeAddrTon;

        public byte EsmeAddrTon
        {
            get { return m_EsmeAddrTon; }
            set { m_EsmeAddrTon = value; }
        }

        private string m_EsmeAddress = string.Empty;

        public string EsmeAddress
        {
            get { return m_EsmeAddress; }

            set
            {
                // Addresses over 65 characters are rejected, and a null value throws
                // NullReferenceException from value.Length. ParseMessage writes the field directly
                // and so skips this check.
                if (value.Length > 65)
                {
                    throw new ArgumentException("Value longer than permiited.");
                }

                else
                {
                    m_EsmeAddress = value;
                }
            }
        }

        /// <summary>
        /// Null means the TLV is left out when building.
        /// </summary>
        private MSAvailabilityStatus? m_MsAvailabilityStatus;

        public MSAvailabilityStatus? TlvMsAvailabilityStatus
        {
            get { return m_MsAvailabilityStatus; }
            set { m_MsAvailabilityStatus = value; }
        }

        private byte m_SourceAddrNpi;

        public byte SourceAddrNpi
        {
            get { return m_SourceAddrNpi; }
            set { m_SourceAddrNpi = value; }
        }

        private byte m_SourceAddrTon;

        public byte SourceAddrTon
        {
            get { return m_SourceAddrTon; }
            set { m_SourceAddrTon = value; }
        }

        private string m_SourceAddress = string.Empty;

        public string SourceAddress
        {
            get { return m_SourceAddress; }
            set
            {
                if (value.Length > 65)
                {
                    throw new ArgumentException("Value longer than permiited.");
                }
                else
                {
                    m_SourceAddress = value;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each read rebuilds the PDU from the current fields and returns the object's own buffer,
        /// not a copy. Each write stores the given array as the buffer and parses it at once.
        /// </summary>
        public byte[] SmppMessage
        {
            get { return BuildMessage(); }

            set
            {
                m_Message = value;
                ParseMessage();
            }
        }

        public Int32 SmppMessageLength
        {
            get
            {
                // If message is null have to build message
                if (m_Message == null)
                {
                    BuildMessage();
                }

                // If Length = 0 have to rebuild message
                else if (m_Message.Length == 0)
                {
                    BuildMessage();
                }

                // Read Length
                m_Index = 0;
                // Reads whatever length word the buffer holds, big-endian at offset 0. A buffer
                // that already has bytes is not rebuilt, so the value reflects the last build or
                // parse.
                return (int)GetUInt();
            }
        }

        /// <summary>
        /// Renders each byte of the buffer as a decimal number joined by "|"; for example, bytes
        /// 0,0,0,22 give "0|0|0|22".
        /// </summary>
        public string SmppMessageText
        {
            get
            {
                // If message is null have to build message
                if (m_Message == null)
                {
                    BuildMessage();
                }

                // If Length = 0 have to rebuild message
                else if (m_Message.Length == 0)
                {
                    BuildMessage();
                }

                // Return message text
                return GetMessageText();
            }
        }

        #endregion Public Methods

        #region Private

        private void ParseMessage()
        {
            // Parse message
            ushort tlvTag = 0;

            // Parsing starts at offset 4, past the length word, and the length word is not
            // compared with the array's actual size.
            m_Index = 4;
            CommandId = GetUInt();
            CommandStatus = (int)GetUInt();
            SequenceNumber = GetUInt();
            m_SourceAddrTon = GetByte();
            m_SourceAddrNpi = GetByte();
            m_SourceAddress = GetString();
            m_EsmeAddrTon = GetByte();
            m_EsmeAddrNpi = GetByte();
            m_EsmeAddress = GetString();

            // Extract Tagged values
            // Start with default values
            m_MsAvailabilityStatus = MSAvailabilityStatus.Available;

            // Check for additional optinoal parameteras
            while (m_Index < m_Message.Length - 1)
            {
                // Get tagged values
                tlvTag = GetUint16();
                // The enclosing loop runs while at least two bytes remain, so a single trailing
                // byte is ignored. Just before the loop, the status is reset to Available, so a
                // parsed PDU always rebuilds with the TLV.
                switch (tlvTag)
                {
                    // ms_availability_status
                    case 0x0422:
                        {
                            // The TLV length is read and discarded, and exactly one value byte is
                            // consumed whatever the length says.
                            GetUint16();    // skip length value
                            m_MsAvailabilityStatus = (MSAvailabilityStatus)GetByte();
                            break;
                        }
                    default:
                        {
                            // Any other tag aborts the parse, with the fields read before it
                            // already overwritten.
                            throw new ArgumentOutOfRangeException("tlvTag", tlvTag, "Unexpected TLV Type");
                        }
                }
            }
        }

        /// <summary>
        /// Resizing to 4 either creates a zeroed 4-byte buffer or cuts an existing one back to its
        /// first 4 bytes, leaving room for the length written last. With empty addresses and no
        /// TLV, the PDU is 16 header bytes plus 6 for the address fields, 22 in all; the TLV adds
        /// 5, making 27.
        /// </summary>
        private byte[] BuildMessage()
        {
            // Build message
            Array.Resize(ref m_Message, 4);

            AppendUInt(CommandId);
            AppendUInt((uint)CommandStatus);
            AppendUInt(SequenceNumber);
            AppendByte(m_SourceAddrTon);
            AppendByte(m_SourceAddrNpi);
            AppendString(m_SourceAddress);
            AppendByte(m_EsmeAddrTon);
            AppendByte(m_EsmeAddrNpi);
            AppendString(m_EsmeAddress);

            // Write additional Optional parameters
            if (TlvMsAvailabilityStatus != null)
            {
                AppendUInt16(0x0422);
                AppendUInt16(1);
                AppendByte((byte)TlvMsAvailabilityStatus);     // TlvMsAvailabilityStatus
            }

            // Set length
            byte[] lengthBytes = BitConverter.GetBytes((uint)m_Message.Length);
            // BitConverter gives the length in host order, and reversing it yields the big-endian
            // word on a little-endian host before it is written over bytes 0 to 3.
            Array.Reverse(lengthBytes);
            lengthBytes.CopyTo(m_Message, 0);

            // Return message
            return m_Message;
        }
        #endregion
    }
}
