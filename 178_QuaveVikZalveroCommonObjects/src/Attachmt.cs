/*
 * Maps a 15-field record to and from a 729-character fixed-width string, with one string property
 * per field and each property cut to its own width when assigned. The tRecBuffer getter pads each
 * field to its width in field-number order and joins them. The setter slices the incoming string
 * with a one-based cursor and sends each slice through the matching property setter. The
 * switch-based accessors (name, number, start, width, get, set) share the field numbers 0–14, so
 * adding, removing or resizing a field means updating every switch together with tFieldCount and
 * the fixed length. AutoTrimFields controls whether stored values keep their blank padding, and
 * changing it re-parses the record.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The widths 32+200+100+255+8+4+7+8+4+7+1+1+1+2+99 add up to 729. Each start position is the
	/// running sum of the widths before it, e.g. OriginalFilePath starts at 32+200+100 = 332.
	/// </summary>
	[Serializable]
	public class Attachmt : IDisposable, IZalveroCommonObject
	{
                /// <summary>
                /// This is the minimum length passed to GetRecord. Each field is padded to exactly
                /// its width, so every tRecBuffer read returns exactly this many characters.
                /// </summary>
                private short _fixedRecordLength = 729;
		/// <summary>
		/// This bounds the loops over the fields and must match the fifteen cases (0–14) in each
		/// field switch.
		/// </summary>
		private int _fieldCount = 15;
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _attachmentGUID = string.Empty;
		private string _fileDescription = string.Empty;
		private string _originalFileName = string.Empty;
		private string _originalFilePath = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _sensitiveYN = string.Empty;
		private string _filedWithExtensionYN = string.Empty;
		private string _includeOnComplaint = string.Empty;
		private string _attachmentType = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// This is working state for one tRecBuffer get or set. Each one resets it first
		/// (PrepAddToRecord or PrepGetField), so it holds nothing meaningful between calls.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// This is a one-based read position in _recordToSplit, and -1 means no input is left.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		public Attachmt()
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
				this._autoTrimFields = value;
				// The flag is set first, and then the record is built and parsed back so that the
				// new mode reaches every stored value. For example, turning it on changes a
				// FileDescription of "Scan" plus 196 blanks to "Scan", and turning it off pads it
				// back to 200.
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
				// Each value is padded to its width here, so AddToRecord gets -1 and appends it
				// unchanged, which puts every field at its listed start position.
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
				// Take a 240-character input: AttachmentGUID reads 0–31 and FileDescription reads
				// 32–231, leaving the cursor at 233. OriginalFileName then needs 100 characters
				// from 232 but only 8 remain, so GetField returns empty and stops the cursor, and
				// every field from there on is set to an empty string. Input beyond 729 characters
				// is ignored. A null input leaves every field empty.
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
		public string AttachmentGUID
		{
			get
			{
				return this._attachmentGUID;
			}
			set
			{
				// A value longer than 32 keeps only its first 32 characters, untrimmed and
				// unpadded in both trim modes. A shorter value is trimmed or padded by
				// GetAutoTrimmedField. A null value throws, because Length is read first. Every
				// property setter below works the same way with its own width.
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
		public string FileDescription
		{
			get
			{
				return this._fileDescription;
			}
			set
			{
				if (value.Length > 200)
				{
					this._fileDescription = value.Substring(0, 200);
				}
				else
				{
					this._fileDescription = this.GetAutoTrimmedField(value, 200);
				}
			}
		}
		public string OriginalFileName
		{
			get
			{
				return this._originalFileName;
			}
			set
			{
				if (value.Length > 100)
				{
					this._originalFileName = value.Substring(0, 100);
				}
				else
				{
					this._originalFileName = this.GetAutoTrimmedField(value, 100);
				}
			}
		}
		public string OriginalFilePath
		{
			get
			{
				return this._originalFilePath;
			}
			set
			{
				if (value.Length > 255)
				{
					this._originalFilePath = value.Substring(0, 255);
				}
				else
				{
					this._originalFilePath = this.GetAutoTrimmedField(value, 255);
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
		public string SensitiveYN
		{
			get
			{
				return this._sensitiveYN;
			}
			set
			{
				// This is a one-character field, so "Yes" is stored as "Y". An empty or blank
				// value becomes "" with trimming on, and a single space with it off.
				if (value.Length > 1)
				{
					this._sensitiveYN = value.Substring(0, 1);
				}
				else
				{
					this._sensitiveYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string FiledWithExtensionYN
		{
			get
			{
				return this._filedWithExtensionYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._filedWithExtensionYN = value.Substring(0, 1);
				}
				else
				{
					this._filedWithExtensionYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string IncludeOnComplaint
		{
			get
			{
				return this._includeOnComplaint;
			}
			set
			{
				if (value.Length > 1)
				{
					this._includeOnComplaint = value.Substring(0, 1);
				}
				else
				{
					this._includeOnComplaint = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string AttachmentType
		{
			get
			{
				return this._attachmentType;
			}
			set
			{
				if (value.Length > 2)
				{
					this._attachmentType = value.Substring(0, 2);
				}
				else
				{
					this._attachmentType = this.GetAutoTrimmedField(value, 2);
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
				// Filler starts at 630, after AttachmentType (628 + 2), and its 99 characters end
				// the record at 729.
				if (value.Length > 99)
				{
					this._filler = value.Substring(0, 99);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 99);
				}
			}
		}

		public void Dispose()
		{
			// This only records that the instance is disposed; every field is a string, a number
			// or a flag. Calling it again does nothing more.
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
			// A number outside 0–14 returns an empty string.
			switch(fieldNumber)
			{
			case 0:
				{
					return "AttachmentGUID";
				}
			case 1:
				{
					return "FileDescription";
				}
			case 2:
				{
					return "OriginalFileName";
				}
			case 3:
				{
					return "OriginalFilePath";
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
					return "SensitiveYN";
				}
			case 11:
				{
					return "FiledWithExtensionYN";
				}
			case 12:
				{
					return "IncludeOnComplaint";
				}
			case 13:
				{
					return "AttachmentType";
				}
			case 14:
				{
					return "Filler";
				}
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			// Matching is case-sensitive, and a name that matches no field returns -1.
			switch(fieldName)
			{
			case "AttachmentGUID":
				{
					return 0;
				}
			case "FileDescription":
				{
					return 1;
				}
			case "OriginalFileName":
				{
					return 2;
				}
			case "OriginalFilePath":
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
			case "SensitiveYN":
				{
					return 10;
				}
			case "FiledWithExtensionYN":
				{
					return 11;
				}
			case "IncludeOnComplaint":
				{
					return 12;
				}
			case "AttachmentType":
				{
					return 13;
				}
			case "Filler":
				{
					return 14;
				}
			}
			return -1;
		}

		/// <summary>
		/// The starting position of each field.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// An unknown number returns 0, which cannot be told apart from the start of field 0.
			switch(fieldNumber)
			{
			case 0:
				{
					return 0; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 1:
				{
					return 32; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 2:
				{
					return 232; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 3:
				{
					return 332; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 4:
				{
					return 587; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 5:
				{
					return 595; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 6:
				{
					return 599; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 7:
				{
					return 606; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 8:
				{
					return 614; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 9:
				{
					return 618; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 10:
			{
					return 625; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 11:
				{
					return 626; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 12:
				{
					return 627; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 13:
				{
					return 628; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			case 14:
				{
					return 630; // Byte positions are zero relative (e.g. "0", "32", "232", "332", "587", "595", "599", "606", "614", "618", "625", "626", "627", "628", "630")
				}
			}
			return 0;
		}

		/// <summary>
		/// The length of each field.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number returns a width of 0.
			switch(fieldNumber)
			{
			case 0:
				{
					return 32; 
				}
			case 1:
				{
					return 200; 
				}
			case 2:
				{
					return 100; 
				}
			case 3:
				{
					return 255; 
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
					return 1; 
				}
			case 11:
				{
					return 1; 
				}
			case 12:
				{
					return 1; 
				}
			case 13:
				{
					return 2; 
				}
			case 14:
				{
					return 99; 
				}
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// This returns the stored value, which can be shorter than the field's width when
			// trimming is on; tRecBuffer pads it when the record is built.
			switch(fieldNumber)
			{
			case 0:
				{
					return this.AttachmentGUID;
				}
			case 1:
				{
					return this.FileDescription;
				}
			case 2:
				{
					return this.OriginalFileName;
				}
			case 3:
				{
					return this.OriginalFilePath;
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
					return this.SensitiveYN;
				}
			case 11:
				{
					return this.FiledWithExtensionYN;
				}
			case 12:
				{
					return this.IncludeOnComplaint;
				}
			case 13:
				{
					return this.AttachmentType;
				}
			case 14:
				{
					return this.Filler;
				}
			}
			return string.Empty;
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{	
			// This assigns through the property setter, so the value is cut, trimmed or padded by
			// that setter's rule. Numbers outside 0–14 are ignored.
			switch (fieldNumber)
			{
			case 0:
				{
					this.AttachmentGUID = fieldValue;
					break;
				}
			case 1:
				{
					this.FileDescription = fieldValue;
					break;
				}
			case 2:
				{
					this.OriginalFileName = fieldValue;
					break;
				}
			case 3:
				{
					this.OriginalFilePath = fieldValue;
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
					this.SensitiveYN = fieldValue;
					break;
				}
			case 11:
				{
					this.FiledWithExtensionYN = fieldValue;
					break;
				}
			case 12:
				{
					this.IncludeOnComplaint = fieldValue;
					break;
				}
			case 13:
				{
					this.AttachmentType = fieldValue;
					break;
				}
			case 14:
				{
					this.Filler = fieldValue;
					break;
				}
			}
		}

		public void tClearRec()
		{
			// This sets each field to empty through its setter. With trimming off, the result is
			// blanks of each field's width, and the record reads back as 729 spaces.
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
			// Types are compared by simple Name only, and the source record is read through
			// reflection on tRecBuffer and then parsed under this instance's trim mode. A null
			// source, a different name, or an exception during the read all end with this record
			// parsed from an empty string, which clears it.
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
			// With trimming off, PadRight only lengthens the value and never shortens it; the
			// setters have already cut any value that is too long.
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
			// A positive length pads before appending; zero or a negative length appends the text
			// as it is.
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
		/// This takes the next slice and advances the cursor. For example, with the cursor at 626
		/// and a length of 1, it reads the character at index 625 (SensitiveYN) and moves the
		/// cursor to 627. A length of zero or less returns the remainder and ends the input.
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
						// For an exact 729-character input, reading Filler leaves the cursor at
						// 631 + 99 = 730, which passes the end and becomes -1.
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
				// A slice past the end throws, and the throw lands here. The cursor is set to -1
				// so that later fields come back empty rather than misaligned.
				this._nextStartField = -1;
				return string.Empty;
			}

			return gotField;
		}

		/// <summary>
		/// A shorter build is padded with spaces up to smallestLength, and a build of equal or
		/// greater length is returned as it is. For example, 700 characters become 729, with 29
		/// trailing spaces.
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
