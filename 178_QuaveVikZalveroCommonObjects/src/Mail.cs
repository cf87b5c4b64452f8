/*
 * Holds one mail record as thirteen fixed-width text fields followed by a free-length VarPortion,
 * and converts between those properties and one flat string. Reading tRecBuffer pads each fixed
 * field to its width, joins them in field-number order and appends VarPortion. Writing tRecBuffer
 * cuts the string from the left by the same widths and gives VarPortion whatever remains. Both
 * directions go through the field tables by number, so tFieldName, tFieldLength, tGetFieldValue
 * and tSetFieldValue must change together.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class Mail: IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		/// <summary>
		/// Sum of the thirteen fixed widths (8+6+7+7+1+25+8+4+8+4+1+1+1 = 81), which is also the
		/// offset where VarPortion begins.
		/// </summary>
		private short _fixedRecordLength = 81;
		/// <summary>
		/// Number of field indexes, 0 to 13, that the tRecBuffer loops walk; it must match the
		/// cases in the field tables.
		/// </summary>
		private int _fieldCount = 14;
		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// A fixed-width value is never longer than its field's width, and is padded to exactly
		/// that width unless AutoTrimFields is on.
		/// </summary>
		private string _sentDate = string.Empty;
		private string _sentTime = string.Empty;
		private string _fromID = string.Empty;
		private string _toID = string.Empty;
		private string _status = string.Empty;
		private string _subject = string.Empty;
		private string _readDate = string.Empty;
		private string _readTime = string.Empty;
		private string _repliedDate = string.Empty;
		private string _repliedTime = string.Empty;
		private string _replyYN = string.Empty;
		private string _deliveryType = string.Empty;
		private string _folderCode = string.Empty;
		/// <summary>
		/// Free-length tail; its setter stores the value as given, with no cutting, padding or
		/// trimming.
		/// </summary>
		private string _varPortion = string.Empty;
		private string _recordToSplit;
		/// <summary>
		/// One-based read position into _recordToSplit; -1 means the record is used up, and every
		/// later GetField call then returns an empty string.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Round-trips the record through the getter and setter so each stored field passes
				// through its setter again under the new rule. With trimming switched on, a
				// Subject of "Hello" plus 20 spaces becomes "Hello"; switched off, it is padded
				// back to 25.
				tRecBuffer = tRecBuffer;
			}
		}
		
		public Mail()
		{
		}
		
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(Boolean disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		public string tRecBuffer
		{
			get
			{
				string returnValue = string.Empty;

				PrepAddToRecord();

				for (short ix = 0; ix <= tFieldCount - 1; ++ix)
				{
					if (tFieldName(ix) != "VarPortion")
					{
						// Padding is done here, and AddToRecord gets -1 and appends as is. Because
						// the setters cap each value at its width, every fixed field adds exactly
						// tFieldLength characters.
						AddToRecord(tGetFieldValue(ix).PadRight(tFieldLength(ix)), -1);
					}
					else if (tFieldName(ix) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(ix), -1);
					}
				}

				// With an empty VarPortion the result is exactly 81 characters; any VarPortion
				// text makes it longer, and GetRecord returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);

				for (short ix = 0; ix <= tFieldCount - 1; ++ix)
				{
					if (tFieldName(ix) != "VarPortion")
					{
						// Each call takes tFieldLength characters in field order: SentDate takes
						// characters 1-8, SentTime 9-14, FromID 15-21. If the value is too short
						// for a field, that field and every later one get an empty string, which
						// the setter stores as blanks.
						tSetFieldValue(ix, GetField(tFieldLength(ix)));
					}
					else if (tFieldName(ix) == "VarPortion")
					{
						// VarPortion receives everything after character 81. For a record of
						// exactly 81 characters the read position is already -1, so VarPortion
						// becomes empty.
						tSetFieldValue(ix, GetField(-1));
					}
				}
			}
		}
		
		public string SentDate
		{
			get
			{
				return _sentDate;
			}
			set
			{
				// Setter pattern shared by the fixed fields: a longer value is cut to the width
				// without trimming, and anything else goes through GetAutoTrimmedField. A null
				// value throws NullReferenceException at the Length check.
				if (value.Length > 8)
				{
					_sentDate = value.Substring(0, 8);
				}
				else
				{
					_sentDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string SentTime
		{
			get
			{
				return _sentTime;
			}
			set
			{
				if (value.Length > 6)
				{
					_sentTime = value.Substring(0, 6);
				}
				else
				{
					_sentTime = GetAutoTrimmedField(value, 6);
				}
			}
		}
		
		public string FromID
		{
			get
			{
				return _fromID;
			}
			set
			{
				if (value.Length > 7)
				{
					_fromID = value.Substring(0, 7);
				}
				else
				{
					_fromID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string ToID
		{
			get
			{
				return _toID;
			}
			set
			{
				if (value.Length > 7)
				{
					_toID = value.Substring(0, 7);
				}
				else
				{
					_toID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string Status
		{
			get
			{
				return _status;
			}
			set
			{
				if (value.Length > 1)
				{
					_status = value.Substring(0, 1);
				}
				else
				{
					_status = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string Subject
		{
			get
			{
				return _subject;
			}
			set
			{
				if (value.Length > 25)
				{
					_subject = value.Substring(0, 25);
				}
				else
				{
					_subject = GetAutoTrimmedField(value, 25);
				}
			}
		}
		
		public string ReadDate
		{
			get
			{
				return _readDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_readDate = value.Substring(0, 8);
				}
				else
				{
					_readDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string ReadTime
		{
			get
			{
				return _readTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_readTime = value.Substring(0, 4);
				}
				else
				{
					_readTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string RepliedDate
		{
			get
			{
				return _repliedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_repliedDate = value.Substring(0, 8);
				}
				else
				{
					_repliedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string RepliedTime
		{
			get
			{
				return _repliedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_repliedTime = value.Substring(0, 4);
				}
				else
				{
					_repliedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string ReplyYN
		{
			get
			{
				return _replyYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_replyYN = value.Substring(0, 1);
				}
				else
				{
					_replyYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string DeliveryType
		{
			get
			{
				return _deliveryType;
			}
			set
			{
				if (value.Length > 1)
				{
					_deliveryType = value.Substring(0, 1);
				}
				else
				{
					_deliveryType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string FolderCode
		{
			get
			{
				return _folderCode;
			}
			set
			{
				if (value.Length > 1)
				{
					_folderCode = value.Substring(0, 1);
				}
				else
				{
					_folderCode = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion = value;
			}
		}

		/// <summary>
		/// The tRecBuffer loops compare this name against "VarPortion" to choose how to cut or
		/// append, so renaming case 13 changes parsing. Numbers out of range give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "SentDate";
				case 1:
					return "SentTime";
				case 2:
					return "FromID";
				case 3:
					return "ToID";
				case 4:
					return "Status";
				case 5:
					return "Subject";
				case 6:
					return "ReadDate";
				case 7:
					return "ReadTime";
				case 8:
					return "RepliedDate";
				case 9:
					return "RepliedTime";
				case 10:
					return "ReplyYN";
				case 11:
					return "DeliveryType";
				case 12:
					return "FolderCode";
				case 13:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "SentDate":
					return 0;
				case "SentTime":
					return 1;
				case "FromID":
					return 2;
				case "ToID":
					return 3;
				case "Status":
					return 4;
				case "Subject":
					return 5;
				case "ReadDate":
					return 6;
				case "ReadTime":
					return 7;
				case "RepliedDate":
					return 8;
				case "RepliedTime":
					return 9;
				case "ReplyYN":
					return 10;
				case "DeliveryType":
					return 11;
				case "FolderCode":
					return 12;
				case "VarPortion":
					return 13;
				default:
					return -1;
			}
		}
		
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 14;
				case 3:
					return 21;
				case 4:
					return 28;
				case 5:
					return 29;
				case 6:
					return 54;
				case 7:
					return 62;
				case 8:
					return 66;
				case 9:
					return 74;
				case 10:
					return 78;
				case 11:
					return 79;
				case 12:
					return 80;
				case 13:
					return 81;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Widths used both for padding when building and for cutting when parsing. Changing one
		/// shifts every later field, and _fixedRecordLength and tFieldStartPosition must be kept in
		/// step by hand.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 6;
				case 2:
					return 7;
				case 3:
					return 7;
				case 4:
					return 1;
				case 5:
					return 25;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 8;
				case 9:
					return 4;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					// tRecBuffer does not use this width: it appends VarPortion unpadded and reads
					// it as the rest of the record.
					return 16303;
				default:
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return SentDate;
				case 1:
					return SentTime;
				case 2:
					return FromID;
				case 3:
					return ToID;
				case 4:
					return Status;
				case 5:
					return Subject;
				case 6:
					return ReadDate;
				case 7:
					return ReadTime;
				case 8:
					return RepliedDate;
				case 9:
					return RepliedTime;
				case 10:
					return ReplyYN;
				case 11:
					return DeliveryType;
				case 12:
					return FolderCode;
				case 13:
					return VarPortion;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Numbers out of range are ignored. Values pass through the property setters, so they are
		/// cut, trimmed or padded exactly as a direct assignment would be.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					SentDate = fieldValue;
					break;
				case 1:
					SentTime = fieldValue;
					break;
				case 2:
					FromID = fieldValue;
					break;
				case 3:
					ToID = fieldValue;
					break;
				case 4:
					Status = fieldValue;
					break;
				case 5:
					Subject = fieldValue;
					break;
				case 6:
					ReadDate = fieldValue;
					break;
				case 7:
					ReadTime = fieldValue;
					break;
				case 8:
					RepliedDate = fieldValue;
					break;
				case 9:
					RepliedTime = fieldValue;
					break;
				case 10:
					ReplyYN = fieldValue;
					break;
				case 11:
					DeliveryType = fieldValue;
					break;
				case 12:
					FolderCode = fieldValue;
					break;
				case 13:
					VarPortion = fieldValue;
					break;
			}
		}
		
		public void tClearRec()
		{
			// An empty string leaves each fixed field as spaces of its width, or empty when
			// AutoTrimFields is on; VarPortion becomes empty.
			for (var i = 0; i <= tFieldCount; ++i)
			{
				this.tSetFieldValue((short)i, String.Empty);
			}
		}
		
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Types are compared by short name only. On a match the source's flat record
					// is copied and re-parsed under this instance's AutoTrimFields setting, rather
					// than field values being copied.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch {
				// Any exception in the copy blanks this record. Assigning an empty buffer makes
				// the first cut throw, so GetField hands every field an empty string.
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// Returns the trimmed field if this.AutoTrimFields is true. Otherwise returns a field padded to the specified length.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		/// <summary>
		/// Clears the record to build. Dependent on AddToRecord.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends a field onto our record buffer.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else // variable length field: append it directly
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		/// <summary>
		/// Sets up our instance variables before pulling fields off the rec buffer. Dependent on GetField.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// Positions are one-based, which is why GetField subtracts 1 before each Substring.
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next string off of entireRecord based on specified start position and field length. Bumps _nextStartField up for the next call.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0) // fixed length, we know exactly where the next one starts.
					{
						// Substring throws when fewer than fieldLength characters remain; the
						// catch below turns that into an empty field and ends parsing.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Running past the last character also ends parsing. In an 81-character
						// record the position after FolderCode is 82, which is greater than 81, so
						// it becomes -1.
						if (this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else // variable length field: just get the rest of the record
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1; // this is our last field, so we're done.
					}
				}
			}
			catch
			{
				// Catches an out-of-range cut and a null record alike. Once the position is -1, it
				// stays there until the next PrepGetField.
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

		/// <summary>
		/// Returns the buffer filled with spaces to the specified smallestLength.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else // no fixed record length, just return the Rec Buffer as is.
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				// A build at or above the minimum length is never truncated, so VarPortion text is
				// kept in full.
				returnValue = this._recordToBuild;
			}
			return returnValue;
		}
	}
}
