/*
 * Builds and parses the bind response PDU, which holds the header, an optional system id and an
 * optional interface-version TLV. BuildMessage writes the version only when it is non-zero.
 * ParseMessage resets the version to zero unless the TLV is present, so zero means absent in both
 * directions. Parsing throws on any TLV tag other than 0x0210.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgBindTransmitterResp : SmppMsgBase
    {
        #region Message Fields
        private byte m_InterfaceVersion;
        private string m_SystemId = string.Empty;
        #endregion

        #region Constructors
        public SmppMsgBindTransmitterResp()
        {
            this.CommandId = 0x80000002;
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

        public int SmppMessageLength
        {
            get
            {
                if (this.m_Message == null)
                    this.BuildMessage();
                else if (this.m_Message.Length == 0)
                    this.BuildMessage();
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

        public byte InterfaceVersion
        {
            get { return this.m_InterfaceVersion; }
            set { this.m_InterfaceVersion = value; }
        }

        /// <summary>
        /// The system ID assigned to the SMSC. Mandatory.
        /// </summary>
        public string SystemId
        {
            get { return this.m_SystemId; }
            set 
            {
                // Throws System.Exception, not ArgumentException, for more than 16 characters.
                // ParseMessage uses this setter, so a long id in the input throws there as well.
                if (value.Length > 16)
                    throw new System.Exception("Value longer than permiited.");
                this.m_SystemId = value;
            }
        }
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            ushort tlvTag = 0;
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
            // The id is read only when at least two bytes remain. Otherwise SystemId keeps the
            // value it had before this parse, because it is never cleared.
            if(this.m_Index < (this.m_Message.Length -1))
                this.SystemId = this.GetString();
            this.m_InterfaceVersion = 0;
            // Each pass consumes one TLV and the loop stops once fewer than two bytes remain. For
            // tag 0x0210 the 2-byte length is read and ignored and exactly one value byte is
            // taken, so 02 10 00 01 50 sets InterfaceVersion to 0x50.
            while (this.m_Index < (this.m_Message.Length-1))
            {
                tlvTag = this.GetUint16();
                switch (tlvTag)
                {
                    case 0x0210:
                        this.GetUint16();
                        this.m_InterfaceVersion = this.GetByte();
                        break;
                    default:
                        // An unknown tag stops parsing here, and the header fields and SystemId
                        // already read keep their new values.
                        throw new System.ArgumentOutOfRangeException("tlvTag", tlvTag, "Unexpected TLV Type");
                }
            }
        }

        private byte[] BuildMessage()
        {
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            this.AppendString(this.m_SystemId);
            // A version of zero leaves the TLV out entirely, which mirrors the reset to zero in
            // ParseMessage.
            if (this.m_InterfaceVersion != 0)
            {
                this.AppendUInt16(0x0210);
                this.AppendUInt16(1);
                this.AppendByte(this.m_InterfaceVersion);
            }
            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
