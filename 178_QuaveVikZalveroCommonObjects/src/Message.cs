/*
 * Maps a mail message onto a fixed-layout record of 18 numbered fields held in a byte buffer. Each
 * field number has a name, a start offset, a byte length, a BtrDataType and, for four flag fields,
 * a bit index, all given by parallel switch tables. Property setters truncate the text, keep it in
 * a backing string and encode it into the buffer at the field's offset. Assigning RecordByteArray
 * works the other way: it decodes every field and feeds each value through tSetFieldValue to those
 * same setters. tClearRec and tClone drive the whole record through these two paths.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field numbers 0 to 17 are the key shared by tFieldName, tFieldByName, tFieldStartPosition,
	/// tFieldLength, tGetFieldValue, tSetFieldValue, GetFieldType and GetBitFieldIndex, so adding
	/// or moving a field means editing every one of these switches and _fieldCount together.
	/// </summary>
	[Serializable]
	public class Message : _BaseMailObject, IDisposable, IZalveroCommonObject
	{
		#region Fields

		private bool _disposed;
		private bool _autoTrimFields;
		private short _fixedRecordLength;
		/// <summary>
		/// The encoded record; every property setter writes into it by ref, so replacing it through
		/// RecordByteArray changes where later writes land.
		/// </summary>
		private byte[] _recordByteArray;

		#endregion

		#region Constructors

		public Message( )
		{
			// The fixed part of the record ends at offset 222 (field 17 starts at 218 and is 4
			// bytes long), well inside these 16384 bytes; BodyText and BodyPlainText pass that 222
			// to the writer.
			_recordByteArray = new byte[16384];
		}

		#endregion

		#region Properties

		public bool AutoTrimFields { get; set; }

		/// <summary>
		/// _fieldCount gets 18 from its field initializer before any constructor body runs, so this
		/// is 18 from the start.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer { get; set; }

		public byte[] RecordByteArray
		{
			get { return _recordByteArray; }
			set
			{
				// The array is stored before the loop so that each setter reached through
				// tSetFieldValue encodes into the new buffer rather than the old one.
				_recordByteArray = value;
				// Each field is decoded with its offset, length, type and bit index, then passed
				// through its property setter, which refreshes and truncates the backing string
				// and writes the value back in place; for example, field 5 is read from offset 58
				// for 101 bytes as StringFixed with bit index -1.
				for ( short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++ )
				{
					tSetFieldValue( fieldNumber, GetStringFromByteArray( _recordByteArray, tFieldStartPosition( fieldNumber ), tFieldLength( fieldNumber ), GetFieldType( fieldNumber ), GetBitFieldIndex( fieldNumber ) ) );
				}
			}
		}

		#region Custom Properties

		#region MessageId

		private string _messageId = string.Empty;

		public string MessageId
		{
			get { return _messageId; }
			// A value longer than 36 characters keeps only its first 36, and a null value throws
			// NullReferenceException at value.Length; the last two arguments are -1, as for every
			// field that is neither a flag nor a body field.
			set
			{
				//This value cannot exceed the BTR field length.
				_messageId = ( value.Length > 36 )
					? value.Substring( 0, 36 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _messageId, tFieldStartPosition( 0 ), GetFieldType( 0 ), -1, -1 );
			}
		}

		#endregion

		#region MessageId_Parent

		private string _messageId_Parent = string.Empty;

		public string MessageId_Parent
		{
			get { return _messageId_Parent; }
			set
			{
				//This value cannot exceed the BTR field length.
				_messageId_Parent = ( value.Length > 36 )
					? value.Substring( 0, 36 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _messageId_Parent, tFieldStartPosition( 1 ), GetFieldType( 1 ), -1, -1 );
			}
		}

		#endregion

		#region AddressUrlId_Sender

		private string _addressUrlId_Sender = string.Empty;

		public string AddressUrlId_Sender
		{
			get { return _addressUrlId_Sender; }
			set
			{
				//This value cannot exceed the BTR field length.
				_addressUrlId_Sender = ( value.Length > 36 )
					? value.Substring( 0, 36 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _addressUrlId_Sender, tFieldStartPosition( 2 ), GetFieldType( 2 ), -1, -1 );
			}
		}

		#endregion

		#region MessageType

		private string _messageType = string.Empty;

		public string MessageType
		{
			get { return _messageType; }
			// Cut to one character; GetFieldType gives this field the type Short, and it is 4
			// bytes wide at offset 49.
			set
			{
				//This value cannot exceed the BTR field length.
				_messageType = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _messageType, tFieldStartPosition( 3 ), GetFieldType( 3 ), -1, -1 );
			}
		}

		#endregion

		#region PriorityType

		private string _priorityType = string.Empty;

		public string PriorityType
		{
			get { return _priorityType; }
			set
			{
				//This value cannot exceed the BTR field length.
				_priorityType = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _priorityType, tFieldStartPosition( 4 ), GetFieldType( 4 ), -1, -1 );
			}
		}

		#endregion

		#region SubjectText

		private string _subjectText = string.Empty;

		public string SubjectText
		{
			get { return _subjectText; }
			// Truncated to 100 characters, for a StringFixed field that is 101 bytes long and
			// starts at offset 58.
			set
			{
				//This value cannot exceed the BTR field length.
				_subjectText = ( value.Length > 100 )
					? value.Substring( 0, 100 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _subjectText, tFieldStartPosition( 5 ), GetFieldType( 5 ), -1, -1 );
			}
		}

		#endregion

		#region BodyText

		private string _bodyText = string.Empty;

		public string BodyText
		{
			get { return _bodyText; }
			// No truncation is done here, and since Length is not read, a null value is stored as
			// given; the fifth argument is 0, and the sixth is the end of the fixed part, 218 + 4
			// = 222, computed from field 17.
			set
			{
				_bodyText = value;

				SetByteArrayFromString( ref _recordByteArray, _bodyText, tFieldStartPosition( 6 ), GetFieldType( 6 ), 0, (short) ( tFieldStartPosition( 17 ) + tFieldLength( 17 ) ) );
			}
		}

		#endregion

		#region BodyPlainText

		private string _bodyPlainText = string.Empty;

		public string BodyPlainText
		{
			get { return _bodyPlainText; }
			set
			{
				_bodyPlainText = value;

				// Works like BodyText but passes 1 as the fifth argument; the two fields use
				// 8-byte Longword slots at offsets 159 and 168.
				SetByteArrayFromString( ref _recordByteArray, _bodyPlainText, tFieldStartPosition( 7 ), GetFieldType( 7 ), 1, (short) ( tFieldStartPosition( 17 ) + tFieldLength( 17 ) ) );
			}
		}

		#endregion

		#region BodyFormatType

		private string _bodyFormatType = string.Empty;

		public string BodyFormatType
		{
			get { return _bodyFormatType; }
			set
			{
				//This value cannot exceed the BTR field length.
				_bodyFormatType = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _bodyFormatType, tFieldStartPosition( 8 ), GetFieldType( 8 ), -1, -1 );
			}
		}

		#endregion

		#region CanBeLinked

		private string _canBeLinked = string.Empty;

		public string CanBeLinked
		{
			get { return _canBeLinked; }
			set
			{
				//This value cannot exceed the BTR field length.
				_canBeLinked = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				// Fields 9 to 12 all start at offset 181 with length 1, so they share one byte;
				// the fifth argument, 0 to 3, selects the bit and matches GetBitFieldIndex, which
				// the RecordByteArray setter uses when reading.
				SetByteArrayFromString( ref _recordByteArray, _canBeLinked, tFieldStartPosition( 9 ), GetFieldType( 9 ), 0, -1 );
			}
		}

		#endregion

		#region CanBePrinted

		private string _canBePrinted = string.Empty;

		public string CanBePrinted
		{
			get { return _canBePrinted; }
			set
			{
				//This value cannot exceed the BTR field length.
				_canBePrinted = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				// Bit 1 of the shared byte at offset 181.
				SetByteArrayFromString( ref _recordByteArray, _canBePrinted, tFieldStartPosition( 10 ), GetFieldType( 10 ), 1, -1 );
			}
		}

		#endregion

		#region CanBeForwarded

		private string _canBeForwarded = string.Empty;

		public string CanBeForwarded
		{
			get { return _canBeForwarded; }
			set
			{
				//This value cannot exceed the BTR field length.
				_canBeForwarded = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				// Bit 2 of the shared byte at offset 181.
				SetByteArrayFromString( ref _recordByteArray, _canBeForwarded, tFieldStartPosition( 11 ), GetFieldType( 11 ), 2, -1 );
			}
		}

		#endregion

		#region CanBeRepliedTo

		private string _canBeRepliedTo = string.Empty;

		public string CanBeRepliedTo
		{
			get { return _canBeRepliedTo; }
			set
			{
				//This value cannot exceed the BTR field length.
				_canBeRepliedTo = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				// Bit 3 of the shared byte at offset 181.
				SetByteArrayFromString( ref _recordByteArray, _canBeRepliedTo, tFieldStartPosition( 12 ), GetFieldType( 12 ), 3, -1 );
			}
		}

		#endregion

		#region SendTimeUtc

		private string _sendTimeUtc = string.Empty;

		public string SendTimeUtc
		{
			get { return _sendTimeUtc; }
			// The text is cut to 17 characters and encoded as DoubleFloat into 8 bytes at offset
			// 182.
			set
			{
				//This value cannot exceed the BTR field length.
				_sendTimeUtc = ( value.Length > 17 )
					? value.Substring( 0, 17 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _sendTimeUtc, tFieldStartPosition( 13 ), GetFieldType( 13 ), -1, -1 );
			}
		}

		#endregion

		#region Status

		private string _status = string.Empty;

		public string Status
		{
			get { return _status; }
			set
			{
				//This value cannot exceed the BTR field length.
				_status = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _status, tFieldStartPosition( 14 ), GetFieldType( 14 ), -1, -1 );
			}
		}

		#endregion

		#region ModifiedTimeUtc

		private string _modifiedTimeUtc = string.Empty;

		public string ModifiedTimeUtc
		{
			get { return _modifiedTimeUtc; }
			set
			{
				//This value cannot exceed the BTR field length.
				_modifiedTimeUtc = ( value.Length > 17 )
					? value.Substring( 0, 17 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _modifiedTimeUtc, tFieldStartPosition( 15 ), GetFieldType( 15 ), -1, -1 );
			}
		}

		#endregion

		#region ModifiedUserId

		private string _modifiedUserId = string.Empty;

		public string ModifiedUserId
		{
			get { return _modifiedUserId; }
			set
			{
				//This value cannot exceed the BTR field length.
				_modifiedUserId = ( value.Length > 36 )
					? value.Substring( 0, 36 )
					: value;

				SetByteArrayFromString( ref _recordByteArray, _modifiedUserId, tFieldStartPosition( 16 ), GetFieldType( 16 ), -1, -1 );
			}
		}

		#endregion

		#region SentAction

		private string _sentAction = string.Empty;

		public string SentAction
		{
			get { return _sentAction; }
			set
			{
				//This value cannot exceed the BTR field length.
				_sentAction = ( value.Length > 1 )
					? value.Substring( 0, 1 )
					: value;

				// Field 17 is the last fixed field; its start and length also set the 222 end
				// offset used by the body setters, so moving it shifts that value.
				SetByteArrayFromString( ref _recordByteArray, _sentAction, tFieldStartPosition( 17 ), GetFieldType( 17 ), -1, -1 );
			}
		}

		#endregion

		#endregion

		#endregion Properties

		#region Public Methods

		#region IDisposable Members

		/// <summary>
		/// Only sets the disposed flag through Dispose(bool); the record buffer is not released.
		/// </summary>
		public void Dispose( )
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		#region Private Methods

		private void Dispose( bool disposing )
		{
			// The guard means repeated Dispose calls set the flag only once.
			if ( !_disposed )
			{
				_disposed = true;
			}
		}

		#endregion Private Methods

		#endregion

		#region IZalveroCommonObject Members

		/// <summary>
		/// These names use upper-case ID, URL and UTC spellings that differ from the property
		/// names; for example, field 0 is "MessageID" while the property is MessageId. Unknown
		/// numbers give an empty string.
		/// </summary>
		public string tFieldName( short fieldNumber )
		{
			switch ( fieldNumber )
			{
				case 0: { return "MessageID"; }
				case 1: { return "MessageID_Parent"; }
				case 2: { return "AddressURLID_Sender"; }
				case 3: { return "MessageType"; }
				case 4: { return "PriorityType"; }
				case 5: { return "SubjectText"; }
				case 6: { return "BodyText"; }
				case 7: { return "BodyPlainText"; }
				case 8: { return "BodyFormatType"; }
				case 9: { return "CanBeLinked"; }
				case 10: { return "CanBePrinted"; }
				case 11: { return "CanBeForwarded"; }
				case 12: { return "CanBeRepliedTo"; }
				case 13: { return "SendTimeUTC"; }
				case 14: { return "Status"; }
				case 15: { return "ModifiedTimeUTC"; }
				case 16: { return "ModifiedUserID"; }
				case 17: { return "SentAction"; }
				default: { return string.Empty; }
			}
		}

		/// <summary>
		/// Inverse of tFieldName; the string switch compares exactly and is case-sensitive, so
		/// "MessageId" returns -1 while "MessageID" returns 0.
		/// </summary>
		public short tFieldByName( string fieldName )
		{
			switch ( fieldName )
			{
				case "MessageID": { return 0; }
				case "MessageID_Parent": { return 1; }
				case "AddressURLID_Sender": { return 2; }
				case "MessageType": { return 3; }
				case "PriorityType": { return 4; }
				case "SubjectText": { return 5; }
				case "BodyText": { return 6; }
				case "BodyPlainText": { return 7; }
				case "BodyFormatType": { return 8; }
				case "CanBeLinked": { return 9; }
				case "CanBePrinted": { return 10; }
				case "CanBeForwarded": { return 11; }
				case "CanBeRepliedTo": { return 12; }
				case "SendTimeUTC": { return 13; }
				case "Status": { return 14; }
				case "ModifiedTimeUTC": { return 15; }
				case "ModifiedUserID": { return 16; }
				case "SentAction": { return 17; }
				default: { return -1; }
			}
		}

		/// <summary>
		/// Offsets are bytes into the record, and consecutive fields do not always touch: field 0
		/// covers bytes 0 to 15 and field 1 starts at 17, which leaves one byte between them.
		/// Unknown numbers return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition( short fieldNumber )
		{
			switch ( fieldNumber )
			{
				case 0: { return 0; }
				case 1: { return 17; }
				case 2: { return 33; }
				case 3: { return 49; }
				case 4: { return 53; }
				case 5: { return 58; }
				case 6: { return 159; }
				case 7: { return 168; }
				case 8: { return 177; }
				case 9: { return 181; }
				case 10: { return 181; }
				case 11: { return 181; }
				case 12: { return 181; }
				case 13: { return 182; }
				case 14: { return 190; }
				case 15: { return 194; }
				case 16: { return 202; }
				case 17: { return 218; }
				default: { return 0; }
			}
		}

		/// <summary>
		/// Byte widths paired with tFieldStartPosition; unknown numbers return 0.
		/// </summary>
		public short tFieldLength( short fieldNumber )
		{
			switch ( fieldNumber )
			{
				case 0: { return 16; }
				case 1: { return 16; }
				case 2: { return 16; }
				case 3: { return 4; }
				case 4: { return 4; }
				case 5: { return 101; }
				case 6: { return 8; }
				case 7: { return 8; }
				case 8: { return 4; }
				case 9: { return 1; }
				case 10: { return 1; }
				case 11: { return 1; }
				case 12: { return 1; }
				case 13: { return 8; }
				case 14: { return 4; }
				case 15: { return 8; }
				case 16: { return 16; }
				case 17: { return 4; }
				default: { return 0; }
			}
		}

		/// <summary>
		/// Returns the backing strings, which reflect the last setter call or the last decode of
		/// RecordByteArray; it does not read the buffer.
		/// </summary>
		public string tGetFieldValue( short fieldNumber )
		{
			switch ( fieldNumber )
			{
				case 0: { return MessageId; }
				case 1: { return MessageId_Parent; }
				case 2: { return AddressUrlId_Sender; }
				case 3: { return MessageType; }
				case 4: { return PriorityType; }
				case 5: { return SubjectText; }
				case 6: { return BodyText; }
				case 7: { return BodyPlainText; }
				case 8: { return BodyFormatType; }
				case 9: { return CanBeLinked; }
				case 10: { return CanBePrinted; }
				case 11: { return CanBeForwarded; }
				case 12: { return CanBeRepliedTo; }
				case 13: { return SendTimeUtc; }
				case 14: { return Status; }
				case 15: { return ModifiedTimeUtc; }
				case 16: { return ModifiedUserId; }
				case 17: { return SentAction; }
				default: { return string.Empty; }
			}
		}

		/// <summary>
		/// Routes through the property setters, so truncation and buffer encoding both apply;
		/// numbers outside 0 to 17 match no case and change nothing.
		/// </summary>
		public void tSetFieldValue( short fieldNumber, string fieldValue )
		{
			switch ( fieldNumber )
			{
				case 0:
				{
					MessageId = fieldValue;
					break;
				}
				case 1:
				{
					MessageId_Parent = fieldValue;
					break;
				}
				case 2:
				{
					AddressUrlId_Sender = fieldValue;
					break;
				}
				case 3:
				{
					MessageType = fieldValue;
					break;
				}
				case 4:
				{
					PriorityType = fieldValue;
					break;
				}
				case 5:
				{
					SubjectText = fieldValue;
					break;
				}
				case 6:
				{
					BodyText = fieldValue;
					break;
				}
				case 7:
				{
					BodyPlainText = fieldValue;
					break;
				}
				case 8:
				{
					BodyFormatType = fieldValue;
					break;
				}
				case 9:
				{
					CanBeLinked = fieldValue;
					break;
				}
				case 10:
				{
					CanBePrinted = fieldValue;
					break;
				}
				case 11:
				{
					CanBeForwarded = fieldValue;
					break;
				}
				case 12:
				{
					CanBeRepliedTo = fieldValue;
					break;
				}
				case 13:
				{
					SendTimeUtc = fieldValue;
					break;
				}
				case 14:
				{
					Status = fieldValue;
					break;
				}
				case 15:
				{
					ModifiedTimeUtc = fieldValue;
					break;
				}
				case 16:
				{
					ModifiedUserId = fieldValue;
					break;
				}
				case 17:
				{
					SentAction = fieldValue;
					break;
				}
			}
		}

		/// <summary>
		/// Writes an empty string into every field, which resets the backing strings and also
		/// re-encodes each field in the buffer through its setter.
		/// </summary>
		public void tClearRec( )
		{
			for ( short fieldNumber = 0; fieldNumber <= ( tFieldCount - 1 ); fieldNumber++ )
			{
				tSetFieldValue( fieldNumber, string.Empty );
			}
		}

		/// <summary>
		/// A type mismatch, a null source or any exception leaves this object holding an empty
		/// array, which is decoded through the RecordByteArray setter like any other array.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try
			{
				// A null source goes straight to an empty buffer. Otherwise types are compared by
				// simple Name only, and the property is then looked up on this type and read from
				// the source by reflection.
				if ( sourceRecObj != null )
				{
					//Make sure the incoming object type is a match
					if ( sourceRecObj.GetType( ).Name == GetType( ).Name )
					{
						// The getter returns the source's own array, so it is copied before use
						// and the two objects keep separate buffers.
						RecordByteArray = (byte[]) ( (byte[]) GetType( ).GetProperty( "RecordByteArray" ).GetValue( sourceRecObj, null ) ).Clone( );
					}
					else
					{
						RecordByteArray = new byte[0];
					}
				}
				else
				{
					RecordByteArray = new byte[0];
				}
			}
			catch
			{
				// Any failure while reading or copying the source, including reflection errors,
				// ends here.
				RecordByteArray = new byte[0];
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Unknown numbers give BtrDataType.Null; the type chosen here is passed both to the
		/// decoder in RecordByteArray and to the encoder in each setter.
		/// </summary>
		private BtrDataType GetFieldType( short fieldNumber )
		{
			switch ( fieldNumber )
			{
				case 0: { return BtrDataType.String; }
				case 1: { return BtrDataType.String; }
				case 2: { return BtrDataType.String; }
				case 3: { return BtrDataType.Short; }
				case 4: { return BtrDataType.Short; }
				case 5: { return BtrDataType.StringFixed; }
				case 6: { return BtrDataType.Longword; }
				case 7: { return BtrDataType.Longword; }
				case 8: { return BtrDataType.Short; }
				case 9: { return BtrDataType.Bit; }
				case 10: { return BtrDataType.Bit; }
				case 11: { return BtrDataType.Bit; }
				case 12: { return BtrDataType.Bit; }
				case 13: { return BtrDataType.DoubleFloat; }
				case 14: { return BtrDataType.Short; }
				case 15: { return BtrDataType.DoubleFloat; }
				case 16: { return BtrDataType.String; }
				case 17: { return BtrDataType.Short; }
				default: { return BtrDataType.Null; }
			}
		}

		/// <summary>
		/// Only the four flag fields 9 to 12 have a bit position, 0 to 3 within the byte at offset
		/// 181; every other number, including unknown ones, returns -1.
		/// </summary>
		private short GetBitFieldIndex( short fieldNumber )
		{
			switch ( fieldNumber )
			{
				case 0: { return -1; }
				case 1: { return -1; }
				case 2: { return -1; }
				case 3: { return -1; }
				case 4: { return -1; }
				case 5: { return -1; }
				case 6: { return -1; }
				case 7: { return -1; }
				case 8: { return -1; }
				case 9: { return 0; }
				case 10: { return 1; }
				case 11: { return 2; }
				case 12: { return 3; }
				case 13: { return -1; }
				case 14: { return -1; }
				case 15: { return -1; }
				case 16: { return -1; }
				case 17: { return -1; }
				default: { return -1; }
			}
		}
		#endregion Private Methods

		#endregion Public Methods

		#region Local Fields

		/// <summary>
		/// Bounds both the decode loop in RecordByteArray and the loop in tClearRec, so it has to
		/// equal the number of field cases in the switches: 18, for numbers 0 to 17.
		/// </summary>
		private int _fieldCount = 18;

		#endregion Local Fields
	}
}
