/*
 * Builds and parses the query response PDU, which carries a message id, a final date sent as a
 * protocol string, a message status byte and an error code byte. BuildMessage converts the date
 * with DateTimeToProtocolString, and ParseMessage converts it back with ProtocolStringToDateTime.
 * Both walk the same field order after the 4-byte length. The FinalDate setter limits dates to the
 * years 2000 through 2099, but parsing assigns the field directly and skips that check.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgQuerySmResp : SmppMsgBase
    {
        #region Message Fields

        /// <summary>
        /// This default is what BuildMessage writes when MessageStatus is never set, and it is sent
        /// as its underlying byte.
        /// </summary>
        SmppMessageStatusType m_MessageStatus = SmppMessageStatusType.Unknown;

        byte m_ErrorCode = 0x00;

        string m_MessageId = System.String.Empty;
        /// <summary>
        /// MinValue is outside the range the FinalDate setter allows, but BuildMessage still passes
        /// it to DateTimeToProtocolString when no date has been set.
        /// </summary>
        DateTime m_FinalDate= System.DateTime.MinValue;

        #endregion

        #region Constructors
        public SmppMsgQuerySmResp()
        {
            this.CommandId = 0x80000003;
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

        public byte ErrorCode
        {
            get { return this.m_ErrorCode; }
            set { this.m_ErrorCode = value; }
        }

        public DateTime FinalDate
        {
            get { return this.m_FinalDate; }
            set 
            {
                // Both bounds are compared as full DateTime values, so 2000-01-01 00:00 is
                // accepted. The upper bound is midnight at the start of 2099-12-31, so 2099-12-31
                // 12:00 is rejected.
                if (value < new DateTime(2000, 1, 1))
                    throw new System.ArgumentException("Value must be on or after Jan 1, 2000.");
                if (value > new DateTime(2099, 12, 31))
                    throw new System.ArgumentException("Value must be on or before Dec 31, 2099.");
                this.m_FinalDate = value;
            }
        }

        /// <summary>
        /// Message ID of the message whose state is requested. Transaction mode mandatory.
        /// </summary>
        public string MessageId
        {
            get { return this.m_MessageId; }
            set 
            {
                if (value.Length <= 65)
                    this.m_MessageId = value;
                else
                    throw new System.ArgumentException("Value longer than permiited.");
            }
        }

        public SmppMessageStatusType MessageStatus
        {
            get { return this.m_MessageStatus; }
            set { this.m_MessageStatus= value; }
        }
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
            this.m_MessageId = this.GetString();
            // The converted date goes straight into the field, so a parsed date outside the
            // setter's range is kept.
            this.m_FinalDate = ProtocolStringToDateTime((this.GetString()));
            // The status byte is cast to the enum without a range check, and ErrorCode is kept as
            // a raw byte.
            this.m_MessageStatus = (SmppMessageStatusType)this.GetByte();
            this.m_ErrorCode = this.GetByte();
        }

        private byte[] BuildMessage()
        {
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            this.AppendString(this.m_MessageId);
            // The date is serialised as a string so it sits between the message id and the two
            // trailing bytes, in the same place ParseMessage expects it.
            this.AppendString(DateTimeToProtocolString(this.m_FinalDate));
            this.AppendByte((byte)this.m_MessageStatus);
            this.AppendByte(this.m_ErrorCode);
            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
