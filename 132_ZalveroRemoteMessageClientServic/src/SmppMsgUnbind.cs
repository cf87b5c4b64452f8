/*
 * Builds and reads an unbind PDU, which is only the 16-byte header of length, command id, status
 * and sequence number, with no body. Setting SmppMessage parses the header into the base class
 * fields, and reading it rebuilds the bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
	public class SmppMsgUnbind : SmppMsgBase
	{
		public SmppMsgUnbind()
		{
			CommandId = (uint)MesssageType.Unbind;
		}
		
		public byte[] SmppMessage
		{
			get
			{
				return BuildMessage();
			}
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
				// Builds only when there is no buffer yet, then reads the length back from the
				// first four bytes.
				if (m_Message == null)
				{
					BuildMessage();
				}
				else if (m_Message.Length == 0)
				{
					BuildMessage();
				}

				m_Index = 0;
				return (Int32)GetUInt();
			}
		}

		public string SmppMessageText
		{
			get
			{
				if (m_Message == null)
				{
					BuildMessage();
				}
				else if (m_Message.Length == 0)
				{
					BuildMessage();
				}

				return GetMessageText();
			}
		}

		private void ParseMessage()
		{

			m_Index = 4;	// Skip the length Header - Parse Base Class
			CommandId		= GetUInt();
			CommandStatus	= (int)GetUInt();
			SequenceNumber = GetUInt();
		}

		private System.Byte[] BuildMessage()
		{  
			Array.Resize(ref m_Message, 4);
			AppendUInt(CommandId);
			AppendUInt((uint)CommandStatus);
			AppendUInt(SequenceNumber);
		
			// The buffer is 16 bytes here, so the header reads 00 00 00 10 on a little-endian
			// host.
			byte[] tempLength = BitConverter.GetBytes((uint)m_Message.Length);
			System.Array.Reverse(tempLength);
			tempLength.CopyTo(m_Message, 0);

			return m_Message;
		}
	}
}
