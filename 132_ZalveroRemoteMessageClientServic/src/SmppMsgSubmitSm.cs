/*
 * Turns a message-submission PDU into bytes and back. Setting SmppMessage stores the bytes and
 * parses them into the typed fields, and reading SmppMessage rebuilds the bytes from those fields.
 * Both directions use the m_Message buffer and m_Index cursor inherited from SmppMsgBase, so
 * parsing, building and the length and text getters all move the same cursor and must not be
 * interleaved. The fixed body is read and written in one order, followed by optional
 * tag-length-value fields, and a short message over 255 characters moves from the body into a
 * payload field. Schedule time is held either as an absolute DateTime or as a relative TimeSpan,
 * with the other left at its default.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zalvero.RemoteMessage.Client.Service
{
	public class SmppMsgSubmitSm : SmppMsgBase
	{
		public SmppMsgSubmitSm()
		{
			// The command id is fixed here, but parsing replaces it with whatever the received
			// header holds.
			CommandId = (uint)MesssageType.SubmitSm;
		}

		public byte[] SmppMessage
		{
			get
			{
				return BuildMessage();
			}
			set
			{
				// The optional fields are cleared first because parsing only sets the ones present
				// in the new bytes; without this, values from an earlier message would survive.
				m_AlertOnMessageDelivery = null;
				m_CallbackNum = null;
				m_CallbackNumATag = null;
				m_MoreMessagesToSend = null;
				m_QosTimeToLive = null;
				// The buffer must be in place before ParseMessage, which reads from it.
				m_Message = value;
				ParseMessage();
			}
		}

		public Int32 SmppMessageLength
		{
			get
			{
				// Builds only when there is no buffer yet; an existing buffer from a parse or an
				// earlier build is read as it is, so later property changes are not reflected
				// until SmppMessage is read.
				if (m_Message == null)
				{
					BuildMessage();
				}
				else if (m_Message.Length == 0)
				{
					BuildMessage();
				}

				// Rewinds the shared cursor so the four-byte length header at the front of the
				// buffer is read.
				m_Index = 0;
				return (Int32)GetUInt();
			}
		}

		public string SmppMessageText
		{
			get
			{
				// Same lazy build as SmppMessageLength; the text comes from GetMessageText over
				// the current buffer.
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

		public DataCoding DataCoding
		{
			get 
			{
				return m_DataCoding;
			}

			set 
			{
				m_DataCoding = value;
			}
		}

		public NumberPlanIndicator DestAddrNpi
		{
			get 
			{
				return m_DestAddrNpi;
			}
			set 
			{
				m_DestAddrNpi = value;
			}
		}

		public TypeOfNumber DestAddrTon
		{
			get 
			{
				return m_DestAddrTon;
			}
			set 
			{
				m_DestAddrTon = value;
			}
		}

		public byte EsmClass
		{
			get 
			{
				return m_EsmClass;
			}
			set 
			{
				m_EsmClass = value;
			}
		}
		
		public PriorityFlag PriorityFlag
		{
			get 
			{
				return m_PriorityFlag;
			}

			set 
			{
				m_PriorityFlag = value;
			}
		}

		public byte RegisteredDelivery
		{
			get 
			{
				return m_RegisteredDelivery;
			}
			set 
			{
				m_RegisteredDelivery = value;
			}
		}

		public ReplaceIfPresent ReplaceIfPresentFlag
		{
			get 
			{
				return m_ReplaceIfPresentFlag;
			}
			set 
			{
				m_ReplaceIfPresentFlag = value;
			}
		}

		public NumberPlanIndicator SourceAddrNpi
		{
			get 
			{
				return m_SourceAddrNpi;
			}
			set 
			{
				m_SourceAddrNpi = value;
			}
		}

		public TypeOfNumber SourceAddrTon
		{
			get 
			{
				return m_SourceAddrTon;
			}
			set 
			{
				m_SourceAddrTon = value;
			}
		}

		public string DestAddress
		{
			get
			{
				return m_DestAddress;
			}

			set
			{
				// Limit of 21 characters; a null value fails at value.Length. Parsing assigns
				// m_DestAddress directly, so received addresses skip this check.
				if (value.Length <= 21) 
					m_DestAddress = value;
				else 
					throw new System.ArgumentException("Value longer than permiited.");
			}
		}

		public System.DateTime ScheduleDeliveryDateTime
		{
			get 
			{
				return m_ScheduleDeliveryTime;
			}
			set 
			{
				m_ScheduleDeliveryTime = value;
				// Setting an absolute time clears the relative one; BuildMessage checks the
				// absolute time first, so only one form is written.
				m_ScheduleDeliveryReletive = new TimeSpan(0);
			}

		}

		public System.TimeSpan ScheduleDeliveryTimeSpan
		{
			get 
			{
				return m_ScheduleDeliveryReletive;
			}
			set
			{
				// Setting a relative time resets the absolute one to MinValue so that BuildMessage
				// falls through to the TimeSpan.
				m_ScheduleDeliveryTime = System.DateTime.MinValue;
				m_ScheduleDeliveryReletive = value;
			}
		}

		public string ServiceType
		{
			get 
			{
				return m_ServiceType;
			}

			set 
			{
				// Only the listed service types or an empty string pass; any other value of six
				// characters or fewer throws the unimplemented error, and longer values throw the
				// length error.
				if (value.Length <= 6)
				{
					switch (value)
					{
						case "CMT":
						case "CPT":
						case "CBS":
						case "":
						
							m_ServiceType = value;
							break;
						default:
							throw new System.ArgumentException(String.Format("Unimplemented Service Type {0}.", value));
					}
				}
				else
				{
					throw new System.ArgumentException("Value longer than permiited.");
				}
			}
		}

		public string ShortMessage
		{
			get 
			{
				return m_ShortMessage;
			}

			set 
			{
				// Up to 4095 characters are accepted; BuildMessage sends up to 255 in the body and
				// anything longer in the payload field.
				if (value.Length <= 4095)
					m_ShortMessage = value;
				else 
					throw new System.ArgumentException("Value longer than permiited.");
			}
		}

		public string SourceAddress
		{
			get 
			{
				return m_SourceAddress;
			}

			set 
			{
				if (value.Length <= 21) 
					m_SourceAddress = value;
				else 
					throw new System.ArgumentException("Value longer than permiited.");
			}
		}


		public AlertDeliveryNotificationPriority? TlvAlertOnMessageDelivery
		{
			get 
			{
				// Null when the field was never set or was cleared by a parse.
				if (m_AlertOnMessageDelivery.HasValue)
					return new AlertDeliveryNotificationPriority?(m_AlertOnMessageDelivery.Value);
				else
					return null;
			}
			set 
			{
				m_AlertOnMessageDelivery = value;
			}
		}

		public string TlvCallbackNum
		{
			get 
			{
				return m_CallbackNum;
			}
			set 
			{
				m_CallbackNum = value;
			}
		}

		public string TlvCallbackNumATag
		{
			get 
			{
				return m_CallbackNumATag;
			}
			set 
			{
				m_CallbackNumATag = value;
			}
		}

		public bool? TlvMoreMessagesToSend
		{
			get 
			{
				if (m_MoreMessagesToSend.HasValue)
					return new bool?(m_MoreMessagesToSend.Value);
				else
					return null;
			}
			set 
			{
				m_MoreMessagesToSend = value;
			}
		}

		public uint? TlvQosTimeToLive
		{
			get 
			{
				if (m_QosTimeToLive.HasValue)
					return new uint?(m_QosTimeToLive.Value);
				else
					return null;
			}
			set 
			{
				m_QosTimeToLive = value;
			}
		}

		#region Private Methods 

		/// <summary>
		/// Reads the fields in the exact order BuildMessage writes them, with each Get call
		/// advancing m_Index. It then decodes the schedule string and finally loops over the
		/// optional fields until the end of the buffer.
		/// </summary>
		private void ParseMessage()
		{
			ushort		tlvTag;
			ushort		tlvLength;
			uint		tlvValue;
			int			shortMessageLength;
			string		scheduleDeliveryTime; 

			// The short message bytes are decoded as ASCII.
			System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();

			m_Index = 4;	// Skip the length Header - Parse Base Class

			CommandId					= GetUInt();
			CommandStatus				= (int)GetUInt();
			SequenceNumber				= GetUInt();

			// These assignments go straight to the fields, so the length and service-type checks
			// in the setters do not apply to received values.
			m_ServiceType				= GetString();
			m_SourceAddrTon				= (TypeOfNumber)GetByte();
			m_SourceAddrNpi				= (NumberPlanIndicator)GetByte();
			m_SourceAddress				= GetString();
			m_DestAddrTon				= (TypeOfNumber)GetByte();
			m_DestAddrNpi				= (NumberPlanIndicator)GetByte();
			m_DestAddress				= GetString();
			m_EsmClass					= GetByte();
			m_ProtocolID				= GetByte();
			m_PriorityFlag				= (PriorityFlag)GetByte();
			// The schedule string is kept aside and decoded after the short message, since its
			// meaning depends on its length and its last character.
			scheduleDeliveryTime		= GetString();
			m_ValidityPeriod			= GetString();
			m_RegisteredDelivery		= GetByte();
			m_ReplaceIfPresentFlag		= (ReplaceIfPresent)GetByte();
			m_DataCoding				= (DataCoding)GetByte();
			m_SmDefaultMsgID			= GetByte();
			// The short message length is one byte, so at most 255 characters come from the body;
			// zero leaves an empty message that a payload field may fill later.
			shortMessageLength			= GetByte();
 
			if (shortMessageLength == 0)
			{
				m_ShortMessage = string.Empty;
			}
			else
			{
				// Reads exactly shortMessageLength bytes at the cursor, then moves the cursor past
				// them by hand, because the encoding call does not touch m_Index.
				m_ShortMessage = enc.GetString(m_Message, m_Index, shortMessageLength);
				m_Index = m_Index + shortMessageLength;
			}
 
			// An empty string means no scheduled time.
			if (scheduleDeliveryTime.Length == 0)
			{
				m_ScheduleDeliveryTime     = System.DateTime.MinValue;
				m_ScheduleDeliveryReletive = new TimeSpan(0);
			}		
			else if (scheduleDeliveryTime.Length == 16) 
			{
				// A 16-character string is classified by its last character: '+' or '-' marks an
				// absolute time, and 'R' marks a relative period, which leaves the DateTime at
				// MinValue and fills the TimeSpan.
				switch (scheduleDeliveryTime.Substring(15, 1))
				{
					case "+":
					case "-":
						m_ScheduleDeliveryTime     = ProtocolStringToDateTime(scheduleDeliveryTime);
						m_ScheduleDeliveryReletive = new TimeSpan(0);
						break;
					case "R":
						m_ScheduleDeliveryTime     = System.DateTime.MinValue;
						m_ScheduleDeliveryReletive = ProtocolStringToTimeSpan(scheduleDeliveryTime);
						break;
					default:
						// Any other last character falls back to the current UTC time as an
						// absolute schedule, as does any length other than 0 or 16 below.
						m_ScheduleDeliveryTime     = System.DateTime.Now.ToUniversalTime();
						m_ScheduleDeliveryReletive = new TimeSpan(0);
						break;
				}
			} 
			else 
			{
				m_ScheduleDeliveryTime     = System.DateTime.Now.ToUniversalTime();
				m_ScheduleDeliveryReletive = new TimeSpan(0);
			}

			// Loops while at least two bytes remain, so a single trailing byte is left unread.
			while (m_Index < m_Message.Length - 1)
			{
				tlvTag = GetUint16();
				switch ((TlvTagType)tlvTag)
				{
					case TlvTagType.AlertOnMessageDelivery:
						tlvLength = GetUint16();
						// A zero length is allowed here and means the default priority, with no
						// value byte.
						if (IsOutOfRange(tlvLength, 0, 1))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"AlertOnMessageDelivery TLV ");
						}
						if (tlvLength == 0) 
						{
							TlvAlertOnMessageDelivery = AlertDeliveryNotificationPriority.Default;
						} 
						else 
						{
							tlvValue = 0;
							// Any failure while reading or converting the value byte is rethrown
							// as ArgumentOutOfRangeException carrying the value read so far.
							try
							{ 
								tlvValue = GetByte();
								TlvAlertOnMessageDelivery = (AlertDeliveryNotificationPriority)tlvValue;
							} 
							catch 
							{
								throw new System.ArgumentOutOfRangeException("TlvValue", tlvValue, "AlertDeliveryNotification");
							}
						}
						break;

					case TlvTagType.CallbackNum:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 4, 19))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"CallbackNum TLV ");
						}
						// The first three value bytes are consumed and dropped, and the rest is
						// the number; for example tlvLength 13 gives a 10-character number. This
						// matches BuildMessage, which writes three prefix bytes before the digits.
						tlvValue = GetByte();
						tlvValue = GetByte();
						tlvValue = GetByte();
						m_CallbackNum = GetString((tlvLength - 3)); //packed Data
						break;

					case TlvTagType.CallbackNumAtag:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 1, 65))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"CallbackNum TLV ");
						}
						// Only encoding schemes 1 and 2 are read; the text length is the field
						// length minus this scheme byte.
						tlvValue = GetByte();	//Encoding Scheme
						switch (tlvValue)
						{
							case 1:
							case 2:
								m_CallbackNumATag = GetString(tlvLength - 1); //packed Data
								break;
							default:
								throw new System.ArgumentOutOfRangeException("tlvDataCoding", tlvValue, "CallbackNumAtag unimplemented Data Coding Type ");
						}
					break;

					case TlvTagType.MessagePayload:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 1, uint.MaxValue)) 
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength", 
								tlvLength,  
								"MessagePayload TLV ");
						}

						// Goes through the ShortMessage setter, so a payload over 4095 characters
						// throws, and it replaces any text read from the body.
						this.ShortMessage = GetString(tlvLength);

						break;

					case TlvTagType.MoreMessagesToSend:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 1, 1))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength", 
								tlvLength,  
								"MoreMessagesToSend TLV ");
						}
						tlvValue = GetByte();
						// Only 1 means true; 0 and every other byte give false.
						switch (tlvValue)
						{
							case 0x00:
								TlvMoreMessagesToSend = false;
								break;
							case 0x01:
								TlvMoreMessagesToSend = true;
								break;
							default:
								TlvMoreMessagesToSend = false;
								break;
						}
						break;

					case TlvTagType.QosTimeToLive:
						tlvLength = GetUint16();
						if (IsOutOfRange(tlvLength, 4, 4))
						{
							throw new System.ArgumentOutOfRangeException(
								"tlvLength",
								tlvLength,
								"QosTimeToLive TLV ");
						}
						// The four-byte value is read with the same GetUInt used for the header
						// fields.
						TlvQosTimeToLive = GetUInt();

						break;

					default:
						// An unrecognised tag ends parsing with an exception; its bytes are not
						// skipped.
						throw new System.ArgumentOutOfRangeException(
							"tlvTag",
							tlvTag,
							"Unexpected TLV Type");
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole PDU from the fields in the order ParseMessage reads them, fills in
		/// the length header last and returns m_Message itself.
		/// </summary>
		private System.Byte[] BuildMessage()
		{  
			// Keeps a four-byte slot at the front for the length and drops anything after it, so
			// appends start right after the slot.
			Array.Resize(ref m_Message, 4);

			AppendUInt(CommandId);
			AppendUInt((uint)CommandStatus);
			AppendUInt(SequenceNumber);

			AppendString(m_ServiceType);
			AppendByte((byte)m_SourceAddrTon);
			AppendByte((byte)m_SourceAddrNpi);
			AppendString(m_SourceAddress);
			AppendByte((byte)m_DestAddrTon);
			AppendByte((byte)m_DestAddrNpi);
			AppendString(m_DestAddress);
			AppendByte(m_EsmClass);
			AppendByte(m_ProtocolID);
			AppendByte((byte)m_PriorityFlag);
		
			// An absolute time wins over a relative one; with neither set, the field is written as
			// an empty string.
			if (m_ScheduleDeliveryTime > System.DateTime.MinValue)
				AppendString(DateTimeToProtocolString(m_ScheduleDeliveryTime));
			else if (m_ScheduleDeliveryReletive > new TimeSpan(0))
				AppendString(TimeSpanToProtocolString(m_ScheduleDeliveryReletive));
			else
				AppendString(string.Empty);

			AppendString(m_ValidityPeriod);
			AppendByte(m_RegisteredDelivery);
			AppendByte((byte)m_ReplaceIfPresentFlag);
			AppendByte((byte)m_DataCoding);
			AppendByte(m_SmDefaultMsgID);

			// Messages of up to 255 characters go in the body with a one-byte length. Longer ones
			// write length 0 here and are sent in the payload field below; for example 300
			// characters give a body length of 0 and a payload field of length 300.
			if (m_ShortMessage.Length <= 0xff) 
			{
				AppendByte((byte)m_ShortMessage.Length);
				AppendStringNoTerminator(m_ShortMessage);
			} 
			else 
			{
				AppendByte(0);
			}
			
			if (m_AlertOnMessageDelivery.HasValue) 
			{
				AppendUInt16((ushort)TlvTagType.AlertOnMessageDelivery);
				// The length is 1 because exactly one value byte follows.
				AppendUInt16(1); 
				AppendByte((byte)m_AlertOnMessageDelivery.Value);
			}

			if ((m_CallbackNum != null) && (m_CallbackNum.Length > 0))
			{
				AppendUInt16((ushort)TlvTagType.CallbackNum);
				// The declared length covers the three prefix bytes written before the number, so
				// a 7-character number is declared as 10.
				AppendUInt16((ushort)(m_CallbackNum.Length + 3));
				AppendByte(1);
				// The two bytes after the leading 1 depend only on the number's length: 7 and 10
				// characters get fixed pairs, and every other length gets two zero bytes.
				switch (m_CallbackNum.Length)
				{
					case 7:
						AppendByte(0x04);	// 0b00000100
						AppendByte(0x08);	// 0b00001000
						break;
					case 10:
						AppendByte(0x02);	// 0b00000010
						AppendByte(0x08);	// 0b00001000
						break;
					default:
						AppendByte(0x00);	// 0b00000000	
						AppendByte(0x00);	// 0b00000000	
						break;
				}
				AppendStringNoTerminator(m_CallbackNum);
			}

			if ((m_CallbackNumATag != null) && (m_CallbackNumATag.Length > 0))
			{
				AppendUInt16((ushort)TlvTagType.CallbackNumAtag);
				// The extra byte is the encoding scheme byte, which ParseMessage subtracts again.
				AppendUInt16((ushort)(m_CallbackNumATag.Length + 1));
				AppendByte(1);	//encoding scheme
				AppendStringNoTerminator(m_CallbackNumATag);
			}

			// Pairs with the zero body length written above under the same condition.
			if (m_ShortMessage.Length > 0xff) 
			{
				AppendUInt16((ushort)TlvTagType.MessagePayload);
				AppendUInt16((ushort)m_ShortMessage.Length);
				AppendStringNoTerminator(m_ShortMessage);
			}

			if (m_MoreMessagesToSend.HasValue) 
			{
				AppendUInt16((ushort)TlvTagType.MoreMessagesToSend);
				AppendUInt16(1); 
				if (m_MoreMessagesToSend.Value)
					AppendByte(1);
				else
					AppendByte(0);
			}

			if (m_QosTimeToLive.HasValue) 
			{
				AppendUInt16((ushort)TlvTagType.QosTimeToLive);
				AppendUInt16(4); // Length Field Size
				AppendUInt(m_QosTimeToLive.Value);
			}
			// The total length includes the four header bytes. The bytes are reversed so that on a
			// little-endian host the header is written most significant byte first; for example a
			// 40-byte PDU starts 00 00 00 28.
			byte[] tempLength = BitConverter.GetBytes((uint)m_Message.Length);
			System.Array.Reverse(tempLength);
			tempLength.CopyTo(m_Message, 0);

			return m_Message;
		}

		#endregion

		// Member Fields
		private string		m_DestAddress			= string.Empty;
		private byte		m_EsmClass;
		private DataCoding	m_DataCoding;
		private NumberPlanIndicator	m_DestAddrNpi;
		private TypeOfNumber		m_DestAddrTon;
		private PriorityFlag		m_PriorityFlag;
		private ReplaceIfPresent	m_ReplaceIfPresentFlag;
		/// <summary>
		/// Like m_SmDefaultMsgID and m_ValidityPeriod, this has no public property; it is set only
		/// by parsing and is written back by BuildMessage.
		/// </summary>
		private byte				m_ProtocolID;
		private byte				m_RegisteredDelivery;
		/// <summary>
		/// MinValue means no absolute schedule; BuildMessage writes one only when the value is
		/// later than this.
		/// </summary>
		private System.DateTime		m_ScheduleDeliveryTime		= System.DateTime.MinValue;
		/// <summary>
		/// A zero span means no relative schedule.
		/// </summary>
		private System.TimeSpan		m_ScheduleDeliveryReletive	= new TimeSpan(0);
		private string		m_ServiceType			= string.Empty;
		private byte				m_SmDefaultMsgID;
		private string		m_ShortMessage			= string.Empty;
		private NumberPlanIndicator	m_SourceAddrNpi;
		private string		m_SourceAddress			= string.Empty;
		private TypeOfNumber		m_SourceAddrTon;
		private string		m_ValidityPeriod		= string.Empty;

		//  TLV fields
		private System.Nullable<AlertDeliveryNotificationPriority>	m_AlertOnMessageDelivery;
		/// <summary>
		/// Null means absent, and BuildMessage also treats an empty string as absent, so neither is
		/// written.
		/// </summary>
		private string						m_CallbackNum;
		private string						m_CallbackNumATag;
		private System.Nullable<bool>		m_MoreMessagesToSend;
		private System.Nullable<uint>		m_QosTimeToLive;
	
	}
}
