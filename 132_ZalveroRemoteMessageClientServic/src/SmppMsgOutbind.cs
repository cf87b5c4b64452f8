/*
 * Builds and parses the outbind PDU, which carries a system id and a password after the header.
 * Reading SmppMessage rebuilds the bytes from the two fields. Assigning SmppMessage parses them
 * back through the validating setters, so input strings longer than the limits throw during the
 * parse.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmppMsgOutbind : SmppMsgBase
    {
        #region Message Fields

        private string m_SystemId = string.Empty;
        private string m_Password = string.Empty;

        #endregion

        #region Constructors
        public SmppMsgOutbind()
        {
            // The response classes set the high bit on their request id, but this class has none
            // in view.
            this.CommandId = 0x0B;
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
                // The length comes from the stored bytes rather than a rebuild, and m_Index is
                // left at 4 afterwards.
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
        /// Password may be case sensitive. Mandatory.
        /// </summary>
        public string Password
        {
            get { return this.m_Password; }
            set
            {
                // Up to 9 characters are allowed. The 16-character limit on SystemId is checked
                // the same way, and a null value throws on value.Length.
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
        #endregion

        #region Private Members
        private void ParseMessage()
        {
            this.m_Index = 4;
            this.CommandId = this.GetUInt();
            this.CommandStatus = (int)this.GetUInt();
            this.SequenceNumber = this.GetUInt();
            // These assignments go through the property setters, so an over-long password throws
            // after SystemId has already been replaced.
            this.SystemId = this.GetString();
            this.Password = this.GetString();
        }

        private byte[] BuildMessage()
        {
            // Truncates to the 4-byte placeholder, appends the header and the two strings in the
            // order ParseMessage reads them, then patches in the big-endian total length.
            System.Array.Resize(ref this.m_Message, 4);
            this.AppendUInt(this.CommandId);
            this.AppendUInt((uint)this.CommandStatus);
            this.AppendUInt(this.SequenceNumber);
            this.AppendString(this.m_SystemId);
            this.AppendString(this.m_Password);

            byte[] length = BitConverter.GetBytes((UInt32)this.m_Message.Length);
            System.Array.Reverse(length);
            length.CopyTo(this.m_Message, 0);
            return this.m_Message;
        }
        #endregion
    }
}
