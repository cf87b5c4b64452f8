/*
 * Encodes and decodes the reply to a message submission, which holds a header, a message id and up
 * to four optional tag-length-value fields. Setting SmppMessage clears the optional fields and
 * parses the bytes, and reading it rebuilds them from the fields, using the buffer and cursor from
 * SmppMsgBase. A reply with a non-zero status carries only the header when parsed.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
	public class SmppMsgSubmitSmResp : SmppMsgBase
	{
		public SmppMsgSubmitSmResp()
		{
			CommandId = (uint)MesssageType.SubmitSmResp;
		}

		public byte[] SmppMessage
		{
			get
			{
				return BuildMessage();
			}
			set
			{
				// The optional fields are cleared so that ones missing from the new bytes do not
				// linger; m_MessageID is not cleared and keeps its old value when the reply has a
				// non-zero status.
				m_AdditionalStatusInfoText = null;
				m_DeliveryFailureReason = null;
				m_DeliveryPendingFlagResult = null;
				m_NetworkErrorType = null;
				m_NetworkErrorCode = null;
				m_Message = value;
				ParseMessage();
			}
		}

		public Int32 SmppMessageLength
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

		public string MessageID
		{
			get
			{
				return m_MessageID;
			}
			set
			{
				// Limit of 65 characters; a longer value throws a plain Exception, not
				// ArgumentException.
				if (value.Length <= 65)
					m_MessageID = value;
				else
					throw new System.Exception("Value longer than permiited.");
			}
		}

		public string TlvAdditionalStatusInfoText
		{
			get 
			{
				return m_AdditionalStatusInfoText;
			}
			set 
			{
				if (value.Length <= 255)
					m_AdditionalStatusInfoText = value;
				else
					throw new System.Exception("Value longer than permiited.");
			}
		}

		public DeliveryFailureReason? TlvDeliveryFailureReason
		{
			get 
			{
				return m_DeliveryFailureReason;
			}
			set 
			{
				m_DeliveryFailureReason = value;
			}
		}

		public byte? TlvDeliveryPendingFlagResult
		{
			get 
			{
				return m_DeliveryPendingFlagResult;
			}
			set 
			{
				m_DeliveryPendingFlagResult = value;
			}
		}

		public NetworkErrorType? TlvNetworkErrorType
		{
			get 
			{
				return m_NetworkErrorType;
			}
			set 
			{
				m_NetworkErrorType = value;
				// Keeps type and code together: clearing the type clears the code, and setting a
				// type with no code gives code 0, so BuildMessage can read the type whenever a
				// code exists.
				if (!value.HasValue) m_NetworkErrorCode = null;
				else if (!m_NetworkErrorCode.HasValue) m_NetworkErrorCode = 0;
			}
		}
		
		public System.UInt16? TlvNetworkErrorCode
		{
			get 
			{
				return m_NetworkErrorCode;
			}
			set 
			{
				m_NetworkErrorCode = value;
				// Setting a code while no type is set makes the type Undefined, so the network
				// error field always has both parts.
				if (!m_NetworkErrorType.HasValue) m_NetworkErrorType = NetworkErrorType.Undefined;
			}
		}

		#region Private Methods 

		private void ParseMessage()
		{

			ushort		tlvLength			= 0;
			ushort		tlvTag				= 0;

			m_Index = 4;	// Skip the length Header - Parse Base Class

			CommandId		= GetUInt();
			CommandStatus	= (int)GetUInt();
			SequenceNumber = GetUInt();
		
			// A failed reply stops after the header, so the message id and the optional fields are
			// not read.
			if (CommandStatus != 0) 
				return;

			m_MessageID = GetString();

			while (m_Index < (m_Message.Length - 1))
			{
				tlvTag = GetUint16();
				switch ((TlvTagType)tlvTag)
				{
					case TlvTagType.AdditionalStatusInfoText:
						tlvLength = GetUint16();
						// The length is checked, but the text is read with GetString() rather than
						// by this length; the declared length counts one byte more than the text,
						// matching what BuildMessage writes.
						if (IsOutOfRange(tlvLength, 1, 256))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"AdditionalStatusInfoText TLV ");
						}
						m_AdditionalStatusInfoText = GetString();
						break;
					
					case TlvTagType.DeliveryFailureReason:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 1, 1))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"DeliveryFailureReason TLV ");
						}
						m_DeliveryFailureReason = (DeliveryFailureReason)GetByte();
						
						break;
					
					case TlvTagType.DpfResult:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 1, 1))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"DpfResult TLV ");
						}
						m_DeliveryPendingFlagResult = GetByte();					
						break;
					
					case TlvTagType.NetworkErrorCode:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 3, 3))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"NetworkErrorCode TLV ");
						}
						// The three value bytes are one type byte followed by a two-byte code.
						m_NetworkErrorType = (NetworkErrorType)GetByte();
						m_NetworkErrorCode = GetUint16();

						break;

					default:
						throw new System.ArgumentOutOfRangeException(
							"tlvTag",
							tlvTag,
							"Unexpected TLV Type");
				}
			}
		}

		private System.Byte[] BuildMessage()
		{  
			Array.Resize(ref m_Message, 4);


			AppendUInt(CommandId);
			AppendUInt((uint)CommandStatus);
			AppendUInt(SequenceNumber);
			AppendString(m_MessageID);
			if ((m_AdditionalStatusInfoText != null) &&	(m_AdditionalStatusInfoText.Length > 0))
			{
				AppendUInt16((ushort)TlvTagType.AdditionalStatusInfoText);
				// The declared length is one more than the text length; for example "busy" is
				// declared as 5.
				AppendUInt16((ushort)(m_AdditionalStatusInfoText.Length + 1));
				AppendString(m_AdditionalStatusInfoText);
			}

			if (m_DeliveryFailureReason.HasValue) 
			{
				AppendUInt16((ushort)TlvTagType.DeliveryFailureReason);
				AppendUInt16(1); 
				AppendByte((byte)m_DeliveryFailureReason.Value);
			}

			if (m_DeliveryPendingFlagResult.HasValue) 
			{
				AppendUInt16((ushort)TlvTagType.DpfResult);
				AppendUInt16(1); 
				AppendByte(m_DeliveryPendingFlagResult.Value);
			}

			// Written only when a code is set; the property setters make sure a type exists at
			// that point.
			if (m_NetworkErrorCode.HasValue) 
			{
				AppendUInt16((ushort)TlvTagType.NetworkErrorCode);
				AppendUInt16(3); //2 + 1 bytes typically {ErrorType 1, ErrorCode 2} 
				AppendByte((byte)m_NetworkErrorType.Value);
				AppendUInt16(m_NetworkErrorCode.Value);
			}

			// The length header covers the whole buffer and is reversed to most significant byte
			// first on a little-endian host.
			byte[] tempLength = BitConverter.GetBytes((uint)m_Message.Length);
			System.Array.Reverse(tempLength);
			tempLength.CopyTo(m_Message, 0);

			return m_Message;
		}

		#endregion

		// Member Fields
		private string					m_MessageID					= string.Empty;

		//  TLV fields
		private System.Nullable<byte>					m_DeliveryPendingFlagResult;
		private System.Nullable<DeliveryFailureReason>	m_DeliveryFailureReason;
		private System.Nullable<NetworkErrorType>		m_NetworkErrorType;
		private System.Nullable<System.UInt16>			m_NetworkErrorCode;
		private string					m_AdditionalStatusInfoText;
	}
}
