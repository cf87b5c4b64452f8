/*
 * Encodes and decodes a transceiver bind response with a system ID and an optional
 * sc_interface_version TLV. Parsing skips the system ID when fewer than two bytes follow the
 * header, resets the interface version to 0, then reads TLVs until fewer than two bytes remain.
 * Building appends the TLV only for a non-zero interface version, then writes the total length at
 * offset 0.
 */
using System;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgBindTransceiverResp : SmppMsgBase
    {
        public SmppMsgBindTransceiverResp()
        {
            // Set command id
            base.CommandId = 0x80000009;
        }

        #region DataMember
        private byte m_InterfaceVersion;

        /// <summary>
        /// An int over a byte, so values above 255 wrap; 0 means no TLV is written.
        /// </summary>
        public int InterfaceVersion
        {
            get { return m_InterfaceVersion;}
            set { m_InterfaceVersion = (byte)value;}
        }

        private string m_SystemId = string.Empty;

        public string SystemId
        {
            get { return m_SystemId; }
            set
            {
                if (value.Length > 16)
                {
                    // Raises System.Exception for system IDs over 16 characters, during parsing as
                    // well as on direct assignment.
                    throw new Exception("Value longer than permiited.");
                }
                else
                {
                    m_SystemId = value;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reading rebuilds from the fields; writing keeps the caller's array and parses it.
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
                // Reads the big-endian length already in the buffer.
                return (int)GetUInt();
            }
        }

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
            m_Index = 4;

            CommandId = GetUInt();
            CommandStatus = (int)GetUInt();
            SequenceNumber = GetUInt();

            // Note: SystemId is OctetString : If no response, $00 are left out
            // If response is mal-formed, m_Index may be outof bounds
            if (m_Index < (m_Message.Length - 1))
            {
                // A 17-byte response whose system ID is just a terminator never reaches this line,
                // so SystemId keeps its previous value.
                SystemId = GetString();
            }

            // For later versions of Smpp
            m_InterfaceVersion = 0x00;

            // Loops while at least two bytes remain, so one stray trailing byte is left unread.
            while (m_Index < m_Message.Length - 1)
            {
                // Get tagged values
                tlvTag = GetUint16();
                switch (tlvTag)
                {
                    // sc_interface_version TLV 
                    case 0x0210:
                        {
                            // Discards the TLV length and reads exactly one value byte; a repeated
                            // tag overwrites the earlier value.
                            GetUint16();    // length skip value
                            InterfaceVersion = GetByte();
                            break;
                        }
                    default:
                        {
                            // Unknown tags stop the parse with an ArgumentOutOfRangeException
                            // naming the tag.
                            throw new ArgumentOutOfRangeException("tlvTag", tlvTag, "Unexpected TLV Type");
                        }
                }
            }
        }

        private byte[] BuildMessage()
        {
            // Build message
            Array.Resize(ref m_Message, 4);

            AppendUInt(CommandId);
            AppendUInt((uint)CommandStatus);
            AppendUInt(SequenceNumber);
            // For example, SystemId "SMSC" with InterfaceVersion 0x34 gives 16 + 5 + 5 = 26 bytes;
            // with InterfaceVersion 0 it gives 21.
            AppendString(m_SystemId);

            // sc_interface_version
            if (m_InterfaceVersion != 0x00)
            {
                AppendUInt16(0x0210);
                AppendUInt16(1);
                AppendByte(m_InterfaceVersion);
            }

            // Set length
            byte[] lengthBytes = BitConverter.GetBytes((uint)m_Message.Length);
            // Reversing the host-order bytes gives the big-endian length word.
            Array.Reverse(lengthBytes);
            lengthBytes.CopyTo(m_Message, 0);

            // Return message
            return m_Message;
        }
        #endregion
    }
}
