/*
 * Converts one record between a 1500-character fixed-width string and eleven string properties,
 * each cut to its own width when assigned. Reading tRecBuffer pads every property to its width in
 * field-number order and joins the results. Writing tRecBuffer walks the string with a one-based
 * cursor and passes each slice to the matching property setter. The numbered accessors tFieldName,
 * tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue all key on the same numbers
 * 0–10, so the field order, the widths, the offsets and tFieldCount have to be changed together.
 * AutoTrimFields chooses whether stored values are trimmed or blank-padded, and changing it
 * re-parses the current record.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The layout figures must agree: the widths 20+2+32+1000+8+4+7+8+4+7+408 add up to 1500, and
	/// each start position is the sum of the widths before it, e.g. Comment starts at 20+2+32 = 54.
	/// </summary>
	[Serializable]
	public class AttachEx : IDisposable, IZalveroCommonObject
	{
                /// <summary>
                /// GetRecord uses this as the minimum output length. Every field is padded to its
                /// width and no stored value is longer than its width, so it is also the exact
                /// length that tRecBuffer returns.
                /// </summary>
                private short _fixedRecordLength = 1500;
		/// <summary>
		/// This is the loop bound in tRecBuffer and tClearRec. It must equal the number of cases in
		/// the field-number switches, or fields are skipped or read back as empty.
		/// </summary>
		private int _fieldCount = 11;
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _caseNumber = string.Empty;
		private string _caseType = string.Empty;
		private string _attachmentGUID = string.Empty;
		private string _comment = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// This is scratch state for parsing (PrepGetField/GetField) and building
		/// (PrepAddToRecord/AddToRecord). Every tRecBuffer get or set resets it before use, so it
		/// carries nothing from one call to the next.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// This is a one-based position in _recordToSplit, and -1 means the input is used up.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		public AttachEx()
		{
		}

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The order matters: the flag is set first, then the record is built and parsed
				// back so that every property setter applies the new mode to the stored values.
				// For example, turning it on turns "AB" plus 18 blanks in CaseNumber into "AB".
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer;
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
				// Each value is padded to its width before it is appended, so AddToRecord gets -1
				// and appends the text as it is. Because no value exceeds its width, each field
				// lands at the offset that tFieldStartPosition gives.
				this.PrepAddToRecord();
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; ++fieldCounter)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), -1);
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
					}
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Take a 30-character input: CaseNumber takes characters 0–19 and CaseType takes
				// 20–21. The 32-character AttachmentGUID slice then runs past the end, GetField
				// returns empty and marks the cursor spent, and every later field also gets an
				// empty string. Characters past the 1500th are ignored. A null value gives the
				// same all-empty result, because the first Substring throws inside GetField's
				// catch.
				this.PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; ++fieldCounter)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						this.tSetFieldValue(fieldCounter, this.GetField(this.tFieldLength(fieldCounter)));
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.tSetFieldValue(fieldCounter, this.GetField(-1)); // length = all remaining bytes
					}
				}
			}
		}
		public string CaseNumber
		{
			get
			{
				return this._caseNumber;
			}
			// A value longer than 20 keeps only its first 20 characters and is neither trimmed nor
			// padded, whatever AutoTrimFields is set to. A shorter value goes through
			// GetAutoTrimmedField. A null value throws because Length is read first. The other
			// setters follow the same rule with their own widths.
			set
			{
				if (value.Length > 20)
				{
					this._caseNumber = value.Substring(0, 20);
				}
				else
				{
					this._caseNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string CaseType
		{
			get
			{
				return this._caseType;
			}
			set
			{
				if (value.Length > 2)
				{
					this._caseType = value.Substring(0, 2);
				}
				else
				{
					this._caseType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string AttachmentGUID
		{
			get
			{
				return this._attachmentGUID;
			}
			set
			{
				if (value.Length > 32)
				{
					this._attachmentGUID = value.Substring(0, 32);
				}
				else
				{
					this._attachmentGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}
		public string Comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if (value.Length > 1000)
				{
					this._comment = value.Substring(0, 1000);
				}
				else
				{
					this._comment = this.GetAutoTrimmedField(value, 1000);
				}
			}
		}
		public string CreatedDate
		{
			get
			{
				return this._createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get
			{
				return this._createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get
			{
				return this._createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				// Filler starts at 1092, straight after ModifiedID (1085 + 7), and its 408
				// characters bring the record to 1500.
				if (value.Length > 408)
				{
					this._filler = value.Substring(0, 408);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 408);
				}
			}
		}

		public void Dispose()
		{
			// This only marks the instance as disposed, since every field is a string, a number or
			// a flag. Calling it again changes nothing.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			// A number outside 0–10 returns an empty string.
			switch(fieldNumber)
			{
			case 0:
				{
					return "CaseNumber";
				}
			case 1:
				{
					return "CaseType";
				}
			case 2:
				{
					return "AttachmentGUID";
				}
			case 3:
				{
					return "Comment";
				}
			case 4:
				{
					return "CreatedDate";
				}
			case 5:
				{
					return "CreatedTime";
				}
			case 6:
				{
					return "CreatedID";
				}
			case 7:
				{
					return "ModifiedDate";
				}
			case 8:
				{
					return "ModifiedTime";
				}
			case 9:
				{
					return "ModifiedID";
				}
			case 10:
				{
					return "Filler";
				}
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, and a name that matches no field returns -1.
			switch(fieldName)
			{
			case "CaseNumber":
				{
					return 0;
				}
			case "CaseType":
				{
					return 1;
				}
			case "AttachmentGUID":
				{
					return 2;
				}
			case "Comment":
				{
					return 3;
				}
			case "CreatedDate":
				{
					return 4;
				}
			case "CreatedTime":
				{
					return 5;
				}
			case "CreatedID":
				{
					return 6;
				}
			case "ModifiedDate":
				{
					return 7;
				}
			case "ModifiedTime":
				{
					return 8;
				}
			case "ModifiedID":
				{
					return 9;
				}
			case "Filler":
				{
					return 10;
				}
			}
			return -1;
		}

		/// <summary>
		/// The starting position of each field.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// An unknown field number returns 0, the same value as field 0, so a caller must check
			// the range first.
			switch(fieldNumber)
			{
			case 0:
				{
					return 0; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 1:
				{
					return 20; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 2:
				{
					return 22; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 3:
				{
					return 54; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 4:
				{
					return 1054; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 5:
				{
					return 1062; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 6:
				{
					return 1066; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 7:
				{
					return 1073; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 8:
				{
					return 1081; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 9:
				{
					return 1085; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			case 10:
				{
					return 1092; // Byte positions are zero relative (e.g. "0", "20", "22", "54", "1054", "1062", "1066", "1073", "1081", "1085", "1092")
				}
			}
			return 0;
		}

		/// <summary>
		/// The length of each field.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown field number returns a width of 0.
			switch(fieldNumber)
			{
			case 0:
				{
					return 20; 
				}
			case 1:
				{
					return 2; 
				}
			case 2:
				{
					return 32; 
				}
			case 3:
				{
					return 1000; 
				}
			case 4:
				{
					return 8; 
				}
			case 5:
				{
					return 4; 
				}
			case 6:
				{
					return 7; 
				}
			case 7:
				{
					return 8; 
				}
			case 8:
				{
					return 4; 
				}
			case 9:
				{
					return 7; 
				}
			case 10:
				{
					return 408; 
				}
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
			case 0:
				{
					return this.CaseNumber;
				}
			case 1:
				{
					return this.CaseType;
				}
			case 2:
				{
					return this.AttachmentGUID;
				}
			case 3:
				{
					return this.Comment; 
				}
			case 4:
				{
					return this.CreatedDate;
				}
			case 5:
				{
					return this.CreatedTime;
				}
			case 6:
				{
					return this.CreatedID;
				}
			case 7:
				{
					return this.ModifiedDate;
				}
			case 8:
				{
					return this.ModifiedTime;
				}
			case 9:
				{
					return this.ModifiedID;
				}
			case 10:
				{
					return this.Filler;
				}
			}
			return string.Empty;
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{	
			// The value goes through the property setter, so it is truncated, trimmed or padded as
			// that setter decides. Numbers outside 0–10 are ignored.
			switch (fieldNumber)
			{
			case 0:
				{
					this.CaseNumber = fieldValue;
					break;
				}
			case 1:
				{
					this.CaseType = fieldValue;
					break;
				}
			case 2:
				{
					this.AttachmentGUID = fieldValue;
					break;
				}
			case 3:
				{
					this.Comment = fieldValue;
					break;
				}
			case 4:
				{
					this.CreatedDate = fieldValue;
					break;
				}
			case 5:
				{
					this.CreatedTime = fieldValue;
					break;
				}
			case 6:
				{
					this.CreatedID = fieldValue;
					break;
				}
			case 7:
				{
					this.ModifiedDate = fieldValue;
					break;
				}
			case 8:
				{
					this.ModifiedTime = fieldValue;
					break;
				}
			case 9:
				{
					this.ModifiedID = fieldValue;
					break;
				}
			case 10:
				{
					this.Filler = fieldValue;
					break;
				}
			}
		}

		public void tClearRec()
		{
			// Each field is set to empty through its setter. With AutoTrimFields off, every field
			// becomes blanks of its full width and tRecBuffer returns 1500 spaces; with it on,
			// every field holds "".
			for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; ++fieldCounter)
			{
				this.tSetFieldValue(fieldCounter, string.Empty);
			}
		}

		/// <summary>
		/// Copies the given object to the tRecBuffer of this object.
		/// The given object MUST be of the same type (e.g. the same class)!!
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			// Types are matched by their simple Name only. The source's tRecBuffer is read by
			// reflection and parsed under this instance's AutoTrimFields. A null source, a
			// different name, or any exception during the read leaves this record parsed from an
			// empty string, which means cleared.
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Returns the fieldValue trimmed (if AutoTrimFields = True), or blank-filled to 
		/// the length of fieldLength (if AutoTrimFields = False).
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes whitespace at both ends. PadRight lengthens the value to the width with
			// spaces but never shortens it, so the callers cut over-long values before calling
			// here.
			if (this._autoTrimFields == true)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the field before appending; zero or a negative length appends
			// it unchanged.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// This returns the next slice and moves the cursor forward. For example, with the cursor
		/// at 1 and a length of 20 it returns characters 0–19 and moves the cursor to 21. A length
		/// of zero or less takes everything that remains. Once the cursor is -1, every later call
		/// returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string gotField = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						gotField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Landing exactly one past the end, such as 1501 for a 1500-character
						// input, also marks the input as spent.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						gotField = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice that runs past the end throws, and the throw is caught here. Setting -1
				// makes every later field empty, instead of reading from a shifted position.
				this._nextStartField = -1;
				return string.Empty;
			}

			return gotField;
		}

		/// <summary>
		/// A record shorter than smallestLength is padded up to it, while a record of equal or
		/// greater length is returned unchanged and never cut. For example, 1200 built characters
		/// come back as 1500, with 300 trailing spaces.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = this._recordToBuild;
				}
			}
			else
			{
				recordToReturn = this._recordToBuild;
			}

			return recordToReturn;
		}

	}
}
