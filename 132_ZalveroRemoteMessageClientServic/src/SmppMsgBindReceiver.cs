/*
 * Encodes and decodes a bind PDU carrying system ID, password, system type, interface version,
 * TON, NPI and an address range. Setting SmppMessage parses a raw PDU into the properties, and
 * reading it rebuilds the PDU from them into the shared m_Message buffer. The string properties
 * enforce maximum lengths in their setters. Parsing goes through those setters, so an over-long
 * field in a received PDU throws partway through.
 */
using System;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgBindReceiver : SmppMsgBase
    {
        public SmppMsgBindReceiver()
        {
            // Set command id
            base.CommandId = 0x00000001;
        }

        #region DataMember

        private byte m_AddrNpi;

        /// <summary>
        /// Exposed as int but stored as a byte, so values wrap; for example, 300 is stored as 44.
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
                // Address ranges over 41 characters are rejected with ArgumentException, and a
                // null value fails at value.Length.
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

        /// <summary>
        /// The interface version written by default, unless a caller or a parsed PDU replaces it.
        /// </summary>
        private byte m_InterfaceVersion = 0x50;

        public byte InterfaceVersion
        {
            get { return m_InterfaceVersion; }
            set { m_InterfaceVersion = value; }
        }

        private string m_Password = string.Empty;

        public string Password
        {
            get { return m_Password; }
            set
            {
                // The password limit is 9 characters; the limits for SystemId and SystemType below
                // are 16 and 13.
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
        /// Reading rebuilds from the current properties; writing stores the array as the buffer and
        /// parses it immediately.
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
                // Returns the length word at offset 0 of whatever the buffer holds, so a buffer
                // left by an earlier build or parse is reported without rebuilding.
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

                // If length = 0 have to rebuild message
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
        /// Fields are read in fixed order from offset 4, and a PDU shorter than its fields makes
        /// the read helpers throw.
        /// </summary>
        private void ParseMessage()
        {
            // Parse message
            m_Index = 4;
            CommandId = GetUInt();
            CommandStatus = (int)GetUInt();
            SequenceNumber = GetUInt();
            // Each assignment runs the property setter, so the length limits apply here too, and a
            // violation stops the parse with the earlier fields already set.
            SystemId = GetString();
            Password = GetString();
            SystemType = GetString();
            InterfaceVersion = GetByte();
            AddrTon = GetByte();
            AddrNpi = GetByte();
            AddressRange = GetString();
        }

        /// <summary>
        /// With all strings empty, the PDU is 16 header bytes, plus 1 terminator for each of the
        /// four strings, plus 3 single bytes, giving 23; that total goes into the length word.
        /// </summary>
        private byte[] BuildMessage()
        {
            // Reset message
            Array.Resize(ref m_Message, 4);

            // Build message
            AppendUInt(CommandId);
            AppendUInt((uint)CommandStatus);
            AppendUInt(SequenceNumber);
            // AppendString writes the ASCII bytes followed by a zero terminator, which matches how
            // GetString reads them on the parse side.
            AppendString(m_SystemId);
            AppendString(m_Password);
            AppendString(m_SystemType);
            AppendByte(m_InterfaceVersion);
            AppendByte(m_AddrTon);
            AppendByte(m_AddrNpi);
            AppendString(m_AddressRange);

            // Set length
            byte[] lengthBytes = BitConverter.GetBytes((uint)m_Message.Length);
            // Reversal turns the host's little-endian bytes into the big-endian length at offset
            // 0.
            Array.Reverse(lengthBytes);
            lengthBytes.CopyTo(m_Message, 0);

            // Return message
            return m_Message;
        }
        #endregion
    }
}
