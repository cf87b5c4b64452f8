/*
 * Builds and parses the enquire link response, which carries only the SMPP header. Reading
 * SmppMessage serialises the command id, status and sequence number behind a length field, and
 * assigning it parses those values back.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgEnquireLinkResp : SmppMsgBase
    {
        #region Constructors
        public SmppMsgEnquireLinkResp()
        {
            // This is request id 0x15 with the high bit set, marking the PDU as a response.
            this.CommandId = 0x80000015;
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
                // Rewinds to offset zero to read the stored length. Nothing is rebuilt when bytes
                // already exist, so property changes made since then are not shown.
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
            // The length field at offset 0 is skipped, not checked, and bytes after the sequence
            // number are ignored.
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
        }

        private byte[] BuildMessage()
        {
            // The body is empty, so the length field patched in at the end is always 16.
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
