/*
 * Builds and parses the query request PDU, which identifies a message by its id and source address
 * with TON and NPI. Reading SmppMessage serialises these fields in a fixed order after a length
 * placeholder, and assigning it reads them back in the same order. The property setters enforce
 * length limits. ParseMessage writes the backing fields directly, so values taken from input
 * bypass those limits.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgQuerySm : SmppMsgBase
    {
        #region Message Fields
        NumberPlanIndicator m_SourceAddrNpi;
        TypeOfNumber m_SourceAddrTon;

        string m_MessageId = System.String.Empty;
        string m_SourceAddress = System.String.Empty;
        #endregion

        #region Constructors
        public SmppMsgQuerySm()
        {
            // The matching response class uses 0x80000003, which is this id with the high bit set.
            this.CommandId =0x03;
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
                // Builds only when nothing is stored. Otherwise the length of the last built or
                // parsed bytes is returned.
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

        /// <summary>
        /// Originating address of message. Mandatory.
        /// </summary>
        public string SourceAddress
        {
            get { return this.m_SourceAddress; }
            set 
            {
                // Allows 0 to 21 characters, so the empty string is accepted and a null value
                // throws on value.Length.
                if (value.Length <= 21)
                    this.m_SourceAddress = value;
                else
                    throw new System.ArgumentException("Value longer than permiited.");
            }
        }

        /// <summary>
        /// NumberPlanIndicator for message source. Mandatory.
        /// </summary>
        public NumberPlanIndicator SourceAddrNpi
        {
            get { return this.m_SourceAddrNpi; }
            set { this.m_SourceAddrNpi = value; }
        }

        /// <summary>
        /// TypeOfNumber for message source. Mandatory.
        /// </summary>
        public TypeOfNumber SourceAddrTon
        {
            get { return this.m_SourceAddrTon; }
            set { this.m_SourceAddrTon = value; }
        }

        /// <summary>
        /// Message ID of the message whose state is to be queried. 
        /// Must be the SMSCs Message ID of the message, as returned 
        /// in the SmppMsgSubmitSmResp. Mandatory. A null-terminated 
        /// string of 1 to 65 octets. 
        /// </summary>
        public string MessageID
        {
            get { return this.m_MessageId; }
            set 
            {
                // Allows 0 to 65 characters, even though the summary asks for at least one octet.
                if (value.Length <= 65)
                    this.m_MessageId = value;
                else
                    throw new System.ArgumentException("Value longer than permiited.");
            }
        }
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
            // The backing fields are set directly, so an id longer than 65 characters or an
            // address longer than 21 characters in the input is kept.
            this.m_MessageId = this.GetString();
            // Each byte is cast to its enum without checking that a named member exists for it.
            this.m_SourceAddrTon = (TypeOfNumber)this.GetByte();
            this.m_SourceAddrNpi = (NumberPlanIndicator)this.GetByte();
            this.m_SourceAddress = this.GetString();
        }

        private byte[] BuildMessage()
        {
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            // This order must stay in step with ParseMessage: message id, then source TON, NPI and
            // address.
            this.AppendString(this.m_MessageId);
            this.AppendByte((byte)this.m_SourceAddrTon);
            this.AppendByte((byte)this.m_SourceAddrNpi);
            this.AppendString(this.m_SourceAddress);
            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
