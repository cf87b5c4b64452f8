/*
 * Builds and parses the cancel response PDU, which is header only: length, command id, status and
 * sequence number, with no body. Reading SmppMessage rebuilds the bytes from those three values,
 * and assigning it parses them back.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgCancelSmResp : SmppMsgBase
    {
        #region Constructors
        public SmppMsgCancelSmResp()
        {
            // This is the cancel request id 0x08 with the high bit set, the same pattern the other
            // response classes follow.
            this.CommandId = 0x80000008;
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
                // Rewinds to read the stored length field. The getter does not rebuild, so it
                // reports the last built or parsed bytes.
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
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            // Reading starts at offset 4, and any bytes after the sequence number are ignored.
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
        }

        private byte[] BuildMessage()
        {
            // Only the header is written, so a built PDU is the 16-byte SMPP header and its length
            // field reads 00 00 00 10.
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
