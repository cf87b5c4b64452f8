/*
 * Builds and parses the generic negative acknowledgement, a header-only PDU. Unlike the other
 * header-only classes here, it exposes no SmppMessageText.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgGenericNack : SmppMsgBase
    {
        #region Constructors
        public SmppMsgGenericNack()
        {
            // Only the high bit is set, with no request id combined into it.
            this.CommandId = 0x80000000;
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
                // Reads the stored length from offset zero and rebuilds only when no bytes are
                // held.
                this.m_Index = 0;
                return (int)this.GetUInt();
            }
        }
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            // Skips the length field and reads the three 4-byte header values in order.
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            // The sequence number is read from the input, so a rebuild writes it back.
            this.SequenceNumber = this.GetUInt();
        }

        private byte[] BuildMessage()
        {
            // Writes the header only, so the length field comes out as 16.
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
