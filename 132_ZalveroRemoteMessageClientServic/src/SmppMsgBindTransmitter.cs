/*
 * Builds and parses the bind request PDU, which carries a system id, password, system type,
 * interface version, address TON and NPI, and an address range. Reading SmppMessage rebuilds the
 * byte array from the current fields. Assigning SmppMessage stores the bytes and parses them back
 * into the fields through the validating property setters. BuildMessage and ParseMessage handle
 * the fields in the same order after the 4-byte length, so a change to one must be made in the
 * other. The length and text properties work on whatever bytes are stored and build only when none
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgBindTransmitter : SmppMsgBase
    {
        #region Message Fields
        private byte m_AddrNpi;
        private byte m_AddrTon;
        /// <summary>
        /// BuildMessage writes this default interface version unless InterfaceVersion is set or a
        /// parsed message supplies another value.
        /// </summary>
        private byte m_InterfaceVersion = 0x50;
        private string m_AddressRange = string.Empty;
        private string m_SystemId = string.Empty;
        private string m_Password = string.Empty;
        private string m_SystemType = string.Empty;
        #endregion

        #region Constructors
        public SmppMsgBindTransmitter()
        {
            // The matching response class uses this request id with the high bit set, giving
            // 0x80000002.
            this.CommandId =0x02;
        }
        #endregion

        #region Public Properties
        public byte[] SmppMessage
        {
            get { return this.BuildMessage(); }
            set 
            {
                this.m_Message = value;
                this.ParseMessage();
            }
        }

        /// <summary>
        /// Reports the length field of the stored bytes rather than rebuilding, so property changes
        /// made since the last build or parse are not reflected here.
        /// </summary>
        public int SmppMessageLength
        {
            get
            {
                if (this.m_Message == null)
                    this.BuildMessage();
                else if (this.m_Message.Length == 0)
                    this.BuildMessage();
                // The length sits in the first four bytes, so reading it means rewinding to zero,
                // and afterwards m_Index is left at 4.
                this.m_Index = 0;
                return (int)this.GetUInt();
            }
        }

        public string SmppMessageText
        {
            get
            {
                if (this.m_Message == null)
                    this.BuildMessage();
                else if (this.m_Message.Length == 0)
                    this.BuildMessage();
                return this.GetMessageText();
            }
        }

        public string AddressRange
        {
            get { return this.m_AddressRange; }
            set 
            {
                // Limits are counted in characters, and a null value throws on value.Length before
                // anything is assigned.
                if (value.Length > 41)
                    throw new System.ArgumentException("Value longer than permiited.");
                this.m_AddressRange = value;
            }
        }

        public int AddrNpi
        {
            get { return this.m_AddrNpi; }
            // The int is narrowed to a byte without a check, so a value such as 0x105 is stored as
            // 0x05; AddrTon and InterfaceVersion behave the same way.
            set { this.m_AddrNpi = (byte)value; }
        }

        /// <summary>
        /// Type of Number for message source. Mandatory.
        /// </summary>
        public int AddrTon
        {
            get { return this.m_AddrTon; }
            set { this.m_AddrTon = (byte)value; }
        }

        public int InterfaceVersion
        {
            get { return this.m_InterfaceVersion; }
            set {this.m_InterfaceVersion = (byte)value;}
        }

        /// <summary>
        /// Password may be case sensitive. Mandatory.
        /// </summary>
        public string Password
        {
            get { return this.m_Password; }
            set 
            {
                if (value.Length > 9)
                    throw new System.ArgumentException("Value longer than permiited.");
                this.m_Password = value;
            }
        }

        /// <summary>
        /// The system ID assigned to the SMSC. Mandatory.
        /// </summary>
        public string SystemId
        {
            get { return this.m_SystemId; }
            set 
            {
                if (value.Length > 16)
                    throw new System.ArgumentException("Value longer than permiited.");
                this.m_SystemId = value;
            }
        }

        public string SystemType
        {
            get { return this.m_SystemType; }
            set 
            {
                if (value.Length > 13)
                    throw new System.ArgumentException("Value longer than permiited.");
                this.m_SystemType = value;
            }
        }
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            // Parsing starts after the 4-byte length field, which is not compared with the array
            // size. Strings go through the property setters, so an over-long value in the input
            // throws ArgumentException partway through, and fields read before it keep their new
            // values.
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
            this.SystemId = this.GetString();
            this.Password = this.GetString();
            this.SystemType = this.GetString();
            this.InterfaceVersion = this.GetByte();
            this.AddrTon = this.GetByte();
            this.AddrNpi = this.GetByte();
            this.AddressRange = this.GetString();
        }

        private byte[] BuildMessage()
        {
            // Truncates the array to four bytes, or creates one if none exists. This drops any
            // earlier body and leaves a placeholder for the length written at the end.
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            this.AppendString(this.m_SystemId);
            this.AppendString(this.m_Password);
            this.AppendString(this.m_SystemType);
            this.AppendByte(this.m_InterfaceVersion);
            this.AppendByte(this.m_AddrTon);
            this.AppendByte(this.m_AddrNpi);
            this.AppendString(this.m_AddressRange);
            // The total counts the length field and header too. BitConverter gives host byte
            // order, and reversing it puts the most significant byte first on little-endian hosts,
            // so a 40-byte PDU gets 00 00 00 28.
            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
