/*
 * Builds and parses a transceiver bind PDU with the same body layout as the receiver bind: three
 * null-terminated strings, then interface version, TON, NPI and the address range. Reading
 * SmppMessage regenerates the shared m_Message buffer from the properties, and writing it replaces
 * the buffer and parses it. Parsing assigns through the property setters, so the length limits on
 * SystemId, Password, SystemType and AddressRange also apply to received PDUs.
 */
using System;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgBindTransceiver : SmppMsgBase
    {
        public SmppMsgBindTransceiver()
        {
            // Set command id
            base.CommandId = 0x00000009;
        }

        #region DataMember
        private byte m_AddrNpi;

        /// <summary>
        /// An int facade over a byte, so assigning 256 stores 0.
        /// </summary>
        public int AddrNpi
        {
            get { return m_AddrNpi; }
            set { m_AddrNpi = (byte)value; }
        }

        private string m_AddressRange = string.Empty;

        public string AddressRange
        {
            get { return m_AddressRange; }
            set
            {
                // More than 41 characters throws ArgumentException, and null fails on
                // value.Length.
                if (value.Length > 41)
                {
                    throw new ArgumentException("Value longer than permiited.");
                }
                else
                {
                    m_AddressRange = value;
                }
            }
        }

        private byte m_AddrTon;

        public int AddrTon
        {
            get { return m_AddrTon; }
            set { m_AddrTon = (byte)value; }
        }

        private byte m_InterfaceVersion = 0x50;

        /// <summary>
        /// Also an int over a byte, so values wrap; the default 0x50 is written unless it is
        /// replaced, and 0x150 would wrap to 0x50.
        /// </summary>
        public int InterfaceVersion
        {
            get { return m_InterfaceVersion; }
            set { m_InterfaceVersion = (byte)value; }
        }

        private string m_Password = string.Empty;

        public string Password
        {
            get { return m_Password; }
            set
            {
                // The 9-character password limit also applies when a PDU is parsed.
                if (value.Length > 9)
                {
                    throw new ArgumentException("Value longer than permiited.");
                }
                else
                {
                    m_Password = value;
                }
            }
        }

        private string m_SystemId = string.Empty;

        public string SystemId
        {
            get { return m_SystemId; }
            set
            {
                if (value.Length > 16)
                {
                    throw new ArgumentException("Value longer than permiited.");
                }
                else
                {
                    m_SystemId = value;
                }
            }
        }

        private string m_SystemType = string.Empty;

        public string SystemType
        {
            get { return m_SystemType; }
            set
            {
                if (value.Length > 13)
                {
                    throw new ArgumentException("Value longer than permiited.");
                }
                else
                {
                    m_SystemType = value;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each read rebuilds the PDU, and the returned array is the object's own buffer.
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

        /// <summary>
        /// The length is taken from bytes 0 to 3 of the existing buffer, which is rebuilt only when
        /// null or empty.
        /// </summary>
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

        /// <summary>
        /// Reads from offset 4 in the same order BuildMessage writes, and a truncated PDU throws
        /// from the read helpers.
        /// </summary>
        private void ParseMessage()
        {
            // Parse message
            m_Index = 4;
            CommandId = GetUInt();
            CommandStatus = (int)GetUInt();
            SequenceNumber = GetUInt();
            SystemId = GetString();
            Password = GetString();
            SystemType = GetString();
            // GetByte returns a byte, which is widened to int and narrowed back by the setter
            // without loss.
            InterfaceVersion = GetByte();
            AddrTon = GetByte();
            AddrNpi = GetByte();
            AddressRange = GetString();
        }

        /// <summary>
        /// With every string empty, the PDU is 23 bytes: 16 for the header, 4 terminators and 3
        /// single bytes.
        /// </summary>
        private byte[] BuildMessage()
        {
            // Build message
            Array.Resize(ref m_Message, 4);
            // The resize to 4 keeps or zero-fills the slot for the length word, and the header
            // words are then appended big-endian.
            AppendUInt(CommandId);
            AppendUInt((uint)CommandStatus);
            AppendUInt(SequenceNumber);
            AppendString(m_SystemId);
            AppendString(m_Password);
            AppendString(m_SystemType);
            AppendByte(m_InterfaceVersion);
            AppendByte(m_AddrTon);
            AppendByte(m_AddrNpi);
            AppendString(m_AddressRange);

            // Set length
            byte[] lengthBytes = BitConverter.GetBytes((uint)m_Message.Length);
            // Puts the length in network order before it overwrites bytes 0 to 3.
            Array.Reverse(lengthBytes);
            lengthBytes.CopyTo(m_Message, 0);

            // Return message
            return m_Message;
        }
        #endregion
    }
}
