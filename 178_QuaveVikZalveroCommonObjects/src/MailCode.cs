/*
 * Holds one mail-code record as twelve fixed-width text fields and converts between those
 * properties and a flat string of 99 characters. Reading tRecBuffer pads each field to its width
 * and joins them in field-number order. Writing tRecBuffer cuts the string left to right by the
 * same widths and passes each piece through the matching property setter. The name, width, getter
 * and setter tables share field numbers and must change together. No field is named VarPortion, so
 * the variable-length branches in tRecBuffer are never taken for this record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class MailCode: IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		/// <summary>
		/// Sum of the widths 1+4+7+40+1+8+4+7+8+4+7+8 = 99. A built record comes out at this length
		/// because each field contributes exactly its width.
		/// </summary>
		private short _fixedRecordLength = 99;
		/// <summary>
		/// Count of field numbers, 0 to 11, that tRecBuffer and tClearRec iterate over.
		/// </summary>
		private int _fieldCount = 12;
		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// Each stored value is at most its field's width, and is padded to that width unless
		/// AutoTrimFields is on.
		/// </summary>
		private string _grouporCategory = string.Empty;
		private string _code = string.Empty;
		private string _iD = string.Empty;
		private string _desc = string.Empty;
		private string _aorI = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// Scratch state for parsing and building; PrepGetField and PrepAddToRecord reset it at the
		/// start of each pass.
		/// </summary>
		private string _recordToSplit;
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
				// Rebuilds and re-parses the record so the stored values are reshaped by the new
				// rule. Turning trimming on changes a Code of "AB  " to "AB"; turning it off pads
				// it back to four characters.
				tRecBuffer = tRecBuffer;
			}
		}
		
		public MailCode()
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
						// Widths are applied here. A Desc of "Main" contributes "Main" plus 36
						// spaces, which keeps AorI at offset 52.
						AddToRecord(tGetFieldValue(ix).PadRight(tFieldLength(ix)), -1);
					}
					else if (tFieldName(ix) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(ix), -1);
					}
				}

				// Every field already has its width, so the build is 99 characters and GetRecord
				// returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);

				for (short ix = 0; ix <= tFieldCount - 1; ++ix)
				{
					if (tFieldName(ix) != "VarPortion")
					{
						// Cuts GrouporCategory from character 1, Code from 2-5, ID from 6-12, and
						// so on. Characters after the 99th are never read. A value that ends
						// before a field's last character blanks that field and every later one.
						tSetFieldValue(ix, GetField(tFieldLength(ix)));
					}
					else if (tFieldName(ix) == "VarPortion")
					{
						tSetFieldValue(ix, GetField(-1));
					}
				}
			}
		}
		
		public string GrouporCategory
		{
			get
			{
				return _grouporCategory;
			}
			set
			{
				// An over-long value is cut to its width as it is, not trimmed. A null value
				// throws NullReferenceException at the Length check.
				if (value.Length > 1)
				{
					_grouporCategory = value.Substring(0, 1);
				}
				else
				{
					_grouporCategory = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string Code
		{
			get
			{
				return _code;
			}
			set
			{
				if (value.Length > 4)
				{
					_code = value.Substring(0, 4);
				}
				else
				{
					_code = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string ID
		{
			get
			{
				return _iD;
			}
			set
			{
				if (value.Length > 7)
				{
					_iD = value.Substring(0, 7);
				}
				else
				{
					_iD = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string Desc
		{
			get
			{
				return _desc;
			}
			set
			{
				if (value.Length > 40)
				{
					_desc = value.Substring(0, 40);
				}
				else
				{
					_desc = GetAutoTrimmedField(value, 40);
				}
			}
		}
		
		public string AorI
		{
			get
			{
				return _aorI;
			}
			set
			{
				if (value.Length > 1)
				{
					_aorI = value.Substring(0, 1);
				}
				else
				{
					_aorI = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 8)
				{
					_filler = value.Substring(0, 8);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// The tRecBuffer loops check this name for "VarPortion", which no case here returns.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "GrouporCategory";
				case 1:
					return "Code";
				case 2:
					return "ID";
				case 3:
					return "Desc";
				case 4:
					return "AorI";
				case 5:
					return "ModifiedDate";
				case 6:
					return "ModifiedTime";
				case 7:
					return "ModifiedID";
				case 8:
					return "CreatedDate";
				case 9:
					return "CreatedTime";
				case 10:
					return "CreatedID";
				case 11:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Case-sensitive inverse of tFieldName; an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "GrouporCategory":
					return 0;
				case "Code":
					return 1;
				case "ID":
					return 2;
				case "Desc":
					return 3;
				case "AorI":
					return 4;
				case "ModifiedDate":
					return 5;
				case "ModifiedTime":
					return 6;
				case "ModifiedID":
					return 7;
				case "CreatedDate":
					return 8;
				case "CreatedTime":
					return 9;
				case "CreatedID":
					return 10;
				case "Filler":
					return 11;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Zero-based offsets, each the previous offset plus its width (Desc at 12, plus 40, puts
		/// AorI at 52). tRecBuffer does not read this table, so it must be kept consistent by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 5;
				case 3:
					return 12;
				case 4:
					return 52;
				case 5:
					return 53;
				case 6:
					return 61;
				case 7:
					return 65;
				case 8:
					return 72;
				case 9:
					return 80;
				case 10:
					return 84;
				case 11:
					return 91;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Drives both padding and cutting. Changing a width moves every later field and changes
		/// the 99-character total.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 4;
				case 2:
					return 7;
				case 3:
					return 40;
				case 4:
					return 1;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 7;
				case 8:
					return 8;
				case 9:
					return 4;
				case 10:
					return 7;
				case 11:
					return 8;
				default:
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return GrouporCategory;
				case 1:
					return Code;
				case 2:
					return ID;
				case 3:
					return Desc;
				case 4:
					return AorI;
				case 5:
					return ModifiedDate;
				case 6:
					return ModifiedTime;
				case 7:
					return ModifiedID;
				case 8:
					return CreatedDate;
				case 9:
					return CreatedTime;
				case 10:
					return CreatedID;
				case 11:
					return Filler;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Unknown numbers are ignored. Assignments go through the property setters, which cut,
		/// trim or pad.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					GrouporCategory = fieldValue;
					break;
				case 1:
					Code = fieldValue;
					break;
				case 2:
					ID = fieldValue;
					break;
				case 3:
					Desc = fieldValue;
					break;
				case 4:
					AorI = fieldValue;
					break;
				case 5:
					ModifiedDate = fieldValue;
					break;
				case 6:
					ModifiedTime = fieldValue;
					break;
				case 7:
					ModifiedID = fieldValue;
					break;
				case 8:
					CreatedDate = fieldValue;
					break;
				case 9:
					CreatedTime = fieldValue;
					break;
				case 10:
					CreatedID = fieldValue;
					break;
				case 11:
					Filler = fieldValue;
					break;
			}
		}
		
		public void tClearRec()
		{
			// Each field is set to an empty string, which the setters turn into spaces of the
			// field's width, or leave empty when AutoTrimFields is on.
			for (var i = 0; i <= tFieldCount - 1; ++i)
			{
				this.tSetFieldValue((short)i, String.Empty);
			}
		}
		
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Only the type's short name is compared. On a match the source's record
					// string is copied and re-parsed under this instance's AutoTrimFields.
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
				// the first cut throw, so every field receives an empty value.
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
				// Trim strips both ends, so leading spaces are lost as well as trailing ones.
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
			// The start is one-based, matching the -1 offset applied in GetField.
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
						// Throws when the string ends before this field does; the catch turns that
						// into an empty field and stops further cutting.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// After Filler the position is 100, which is greater than a 99-character
						// record, so it becomes -1. A longer input keeps a positive position, but
						// no further fields are read.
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
				// The -1 makes every remaining GetField return empty until PrepGetField is called
				// again.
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
					// Pads a short build out to the given length; the Substring then keeps exactly
					// that many characters.
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else // no fixed record length, just return the Rec Buffer as is.
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				// Builds of 99 or more characters are returned as they are.
				returnValue = this._recordToBuild;
			}
			return returnValue;
		}
	}
}
