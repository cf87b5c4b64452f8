/*
 * Builds and parses the cancel request PDU, which names a message id, a service type, and source
 * and destination addresses, each address with its TON and NPI. Reading SmppMessage writes the
 * fields in a fixed order after a length placeholder and then fills in the length. Assigning
 * SmppMessage stores the bytes and reads them back in that same order. The setters enforce length
 * limits and a short list of service types. ParseMessage writes the backing fields directly, so
 * parsed values are never checked against those rules.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgCancelSm : SmppMsgBase
    {
        #region Message Fields
        /// <summary>
        /// TON and NPI travel as single bytes. Because bytes are cast straight to these enums, any
        /// value from 0 to 255 can be held, including ones with no named member.
        /// </summary>
        NumberPlanIndicator m_DestAddrNpi;
        NumberPlanIndicator m_SourceAddrNpi;
        TypeOfNumber m_DestAddrTon;
        TypeOfNumber m_SourceAddrTon;

        string m_DestAddress = System.String.Empty;

        string m_MessageId = System.String.Empty;

        string m_ServiceType = System.String.Empty;
        string m_SourceAddress = System.String.Empty;
        #endregion

        #region Constructors
        public SmppMsgCancelSm()
        {
            this.CommandId =0x08;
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
        /// Returns the length field of the stored bytes and builds only when nothing is stored, so
        /// edits made after the last build or parse do not change the result.
        /// </summary>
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

        /// <summary>
        /// Destination address of message. Mandatory.
        /// </summary>
        public string DestAddress
        {
            get { return this.m_DestAddress; }
            set 
            {
                // Accepts 0 to 21 characters, including the empty string, and a null value throws
                // on value.Length.
                if (value.Length <= 21)
                    this.m_DestAddress = value;
                else
                    throw new System.ArgumentException("Value longer than permiited.");
            }
        }

        /// <summary>
        /// NumberPlanIndicator for message destination. Mandatory.
        /// </summary>
        public NumberPlanIndicator DestAddrNpi
        {
            get { return this.m_DestAddrNpi; }
            set { this.m_DestAddrNpi = value; }
        }

        /// <summary>
        /// TypeOfNumber for message destination. Mandatory.
        /// </summary>
        public TypeOfNumber DestAddrTon
        {
            get { return this.m_DestAddrTon; }
            set { this.m_DestAddrTon = value; }
        }

        /// <summary>
        /// Originating address of message. Mandatory.
        /// </summary>
        public string SourceAddress
        {
            get { return this.m_SourceAddress; }
            set 
            {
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
        /// Six characters. Identifies the SMS application service associated
        /// with the message. Set to null for default.
        /// </summary>
        public string ServiceType
        {
            get { return this.m_ServiceType; }
            set 
            {
                // There are two checks: the length must be at most six characters, and then the
                // value must be one of four accepted strings. The empty string passes both checks.
                if (value.Length <= 6)
                    switch (value)
                    {
                        case "":
                        case "CMT":
                        case "CPT":
                        case "CBS":
                            this.m_ServiceType = value;
                            break;
                        default:
                            // A short value outside the list, such as "WAP", throws here. Values
                            // over six characters throw the length message instead.
                            throw new System.ArgumentException(string.Format("Unimplemented Service Type {0}.", value));
                    }
                else
                    throw new System.ArgumentException("Value longer than permiited.");
            }
        }

        /// <summary>
        /// Message ID of the message to be cancelled. Mandatory. A null-terminated 
        /// string of 1 to 65 octets. 
        /// </summary>
        public string MessageID
        {
            get { return this.m_MessageId; }
            set 
            {
                // Accepts 0 to 65 characters, and the lower bound is not enforced.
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
            // Writes the backing fields directly, so a service type outside the accepted list or
            // an over-long address in the input is kept without error.
            this.m_ServiceType = this.GetString();
            this.m_MessageId = this.GetString();
            this.m_SourceAddrTon = (TypeOfNumber)this.GetByte();
            this.m_SourceAddrNpi = (NumberPlanIndicator)this.GetByte();
            this.m_SourceAddress = this.GetString();
            this.m_DestAddrTon = (TypeOfNumber)this.GetByte();
            this.m_DestAddrNpi = (NumberPlanIndicator)this.GetByte();
            this.m_DestAddress = this.GetString();
        }

        private byte[] BuildMessage()
        {
            // Resets the array to the 4-byte length placeholder, and everything after it is
            // rewritten from the current fields.
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            // This order must match ParseMessage exactly: service type and message id, then source
            // TON, NPI and address, then destination TON, NPI and address.
            this.AppendString(this.m_ServiceType);
            this.AppendString(this.m_MessageId);
            this.AppendByte((byte)this.m_SourceAddrTon);
            this.AppendByte((byte)this.m_SourceAddrNpi);
            this.AppendString(this.m_SourceAddress);
            this.AppendByte((byte)this.m_DestAddrTon);
            this.AppendByte((byte)this.m_DestAddrNpi);
            this.AppendString(this.m_DestAddress);
            // Writes the final size, header included, with the most significant byte first on
            // little-endian hosts.
            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
