/*
 * Maps one 300-character fixed-width text record onto 17 string properties and back. Each property
 * setter cuts a value to its column width and then trims it or right-pads it, depending on
 * AutoTrimFields. Reading tRecBuffer walks the fields in index order, pads each to its
 * tFieldLength width and joins them. Writing tRecBuffer slices the incoming text into the same
 * widths with a one-based cursor and passes each slice through tSetFieldValue. The index tables
 * for names, widths, getting and setting must all follow the same 0 to 16 order, because the
 * record loops use them together.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The build buffer and the split cursor are instance state shared by every tRecBuffer read and
	/// write, so two conversions interleaved on one instance would overwrite each other's progress.
	/// </summary>
	[Serializable()]
	public class PriorNms : IDisposable, IZalveroCommonObject
	{
		// Public Members (interface/overrides)
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			// The flag is stored before the round trip below, so the re-parse already uses the new
			// mode.
			set
			{
				_autoTrimFields = value;
				// Builds the record from the current values and parses it straight back, so each
				// value goes through its setter again under the new mode. Turning trimming on
				// strips the padding. Turning it off pads each value back to full width, e.g. an
				// empty PriorSex becomes " ".
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// 300 is the sum of all 17 widths, so a fully padded record exactly fills it.
		/// </summary>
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
                // The builder is cleared first, so each read produces a fresh record and never
                // appends to an earlier one.
                PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Padding happens here rather than in AddToRecord, which gets -1. This
						// restores the width of values that AutoTrimFields left trimmed. Setters
						// cap each value at its width, so each piece is exactly that width.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// The pieces already total 300 characters. GetRecord only pads, and would return a
				// longer string unchanged.
				return GetRecord(tFixedRecLen);
				}
			set
			{
				// Resets the cursor to the start of the new text; every field is then re-read, so
				// no value from the previous record survives.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// If the text is too short for a slice, GetField returns empty and stops
						// the cursor, so that field and all later ones become empty (or spaces
						// when not trimming). Example with 50 characters: fields 0-2 take
						// characters 0-47. Field 3 needs 48-67 and fails, so the two leftover
						// characters are dropped along with everything after. A null record clears
						// every field the same way, through the catch in GetField.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}
		// Public Fields
        public string PriorNmsGuid
		{
		    get
		    {
                return _priorNmsGuid;
		    }
            set
            {
                // A null value throws NullReferenceException here. A value longer than 32
                // characters is cut and stored without going through GetAutoTrimmedField, so
                // trailing spaces within the first 32 survive even with AutoTrimFields on. Shorter
                // values are trimmed or padded to 32.
                if (value.Length > 32)
                {
                    _priorNmsGuid = value.Substring(0, 32);
                }
                else
                {
                    _priorNmsGuid = GetAutoTrimmedField(value, 32);
                }
            }
		}
        public string PriorSSN
		{
		    get {
                return _priorSSN;
		    }
            set
            {
                if (value.Length > 11)
                {
                    _priorSSN = value.Substring(0, 11);
                }
                else
                {
                    _priorSSN = GetAutoTrimmedField(value, 11);
                }
            }
		}
        public string SoundExKey
		{
		    get {
                return _soundExKey;
		    }
            set
            {
                if (value.Length > 5)
                {
                    _soundExKey = value.Substring(0, 5);
                }
                else
                {
                    _soundExKey = GetAutoTrimmedField(value, 5);
                }
            }
		}
        public string PriorLastname
		{
		    get {
                return _priorLastname;
		    }
            set
            {
                if (value.Length > 20)
                {
                    _priorLastname = value.Substring(0, 20);
                }
                else
                {
                    _priorLastname = GetAutoTrimmedField(value, 20);
                }
            }
		}
        public string PriorFirstname
		{
		    get {
                return _priorFirstname;
		    }
            set
            {
                if (value.Length > 14)
                {
                    _priorFirstname = value.Substring(0, 14);
                }
                else
                {
                    _priorFirstname = GetAutoTrimmedField(value, 14);
                }
            }
		}
        public string PriorMiddleName
		{
		    get {
                return _priorMiddleName;
		    }
            set
            {
                if (value.Length > 14)
                {
                    _priorMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _priorMiddleName = GetAutoTrimmedField(value, 14);
                }
            }
		}
        public string PriorNameQual
		{
		    get {
                return _priorNameQual;
		    }
            set
            {
                if (value.Length > 4)
                {
                    _priorNameQual = value.Substring(0, 4);
                }
                else
                {
                    _priorNameQual = GetAutoTrimmedField(value, 4);
                }
            }
		}
        public string PriorAliasSSN
		{
		    get {
                return _priorAliasSSN;
		    }
            set
            {
                if (value.Length > 11)
                {
                    _priorAliasSSN = value.Substring(0, 11);
                }
                else
                {
                    _priorAliasSSN = GetAutoTrimmedField(value, 11);
                }
            }
		}
        public string PriorDOB
		{
		    get {
                return _priorDOB;
		    }
            set
            {
                if (value.Length > 8)
                {
                    _priorDOB = value.Substring(0, 8);
                }
                else
                {
                    _priorDOB = GetAutoTrimmedField(value, 8);
                }
            }
		}
        public string PriorSex
		{
		    get {
                return _priorSex;
		    }
            set
            {
                // Width 1: "MF" is stored as "M", and an empty value becomes a single space unless
                // trimming is on.
                if (value.Length > 1)
                {
                    _priorSex = value.Substring(0, 1);
                }
                else
                {
                    _priorSex = GetAutoTrimmedField(value, 1);
                }
            }
		}
        public string PriorRace
		{
		    get {
                return _priorRace;
		    }
            set
            {
                if (value.Length > 1)
                {
                    _priorRace = value.Substring(0, 1);
                }
                else
                {
                    _priorRace = GetAutoTrimmedField(value, 1);
                }
            }
		}
        public string PriorEthnicity
		{
		    get {
                return _priorEthnicity;
		    }
            set
            {
                if (value.Length > 1)
                {
                    _priorEthnicity = value.Substring(0, 1);
                }
                else
                {
                    _priorEthnicity = GetAutoTrimmedField(value, 1);
                }
            }
		}
        public string PriorResident
		{
		    get {
                return _priorResident;
		    }
            set
            {
                if (value.Length > 1)
                {
                    _priorResident = value.Substring(0, 1);
                }
                else
                {
                    _priorResident = GetAutoTrimmedField(value, 1);
                }
            }
		}
        public string CreatedDate
		{
		    get {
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
		    get {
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
		    get {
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
		    get {
                return _filler;
		    }
            set
            {
                // Filler is the widest column; it starts at offset 142 and ends the record at
                // character 299.
                if (value.Length > 158)
                {
                    _filler = value.Substring(0, 158);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 158);
                }
            }
		}
		// Private Members
		private bool _disposed;
		private bool _autoTrimFields;
		private short _fixedRecordLength = 300;
		/// <summary>
		/// Must equal the 17 cases in each switch table; a field present in the tables but not
		/// counted here is never read or written by the record loops.
		/// </summary>
		private int _fieldCount = 17;
		// Private Fields
        private string _priorNmsGuid = string.Empty;
        /// <summary>
        /// Like every backing field, it starts empty rather than padded; a new instance still
        /// builds a record of 300 spaces, because the record builder pads each field.
        /// </summary>
        private string _priorSSN = string.Empty;
        private string _soundExKey = string.Empty;
        private string _priorLastname = string.Empty;
        private string _priorFirstname = string.Empty;
        private string _priorMiddleName = string.Empty;
        private string _priorNameQual = string.Empty;
        private string _priorAliasSSN = string.Empty;
        private string _priorDOB = string.Empty;
        private string _priorSex = string.Empty;
        private string _priorRace = string.Empty;
        private string _priorEthnicity = string.Empty;
        private string _priorResident = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;
		// Privates used for getting and building the record
		private string _recordToSplit = null;
		/// <summary>
		/// One-based position of the next slice in _recordToSplit; -1 means the text is used up,
		/// and GetField then returns empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild = null;
		// Public Methods
		public PriorNms()
		{
		}
        /// <summary>
        /// Marks the instance disposed and suppresses finalization; no resources are released.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        private void Dispose(bool disposing) 
		{
			_disposed = true;
		}
        /// <summary>
        /// Index-to-name table in record order, the inverse of tFieldByName; indexes outside 0-16
        /// give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return "PriorNmsGuid";
                case 1:
                    return "PriorSSN";
                case 2:
                    return "SoundExKey";
                case 3:
                    return "PriorLastname";
                case 4:
                    return "PriorFirstname";
                case 5:
                    return "PriorMiddleName";
                case 6:
                    return "PriorNameQual";
                case 7:
                    return "PriorAliasSSN";
                case 8:
                    return "PriorDOB";
                case 9:
                    return "PriorSex";
                case 10:
                    return "PriorRace";
                case 11:
                    return "PriorEthnicity";
                case 12:
                    return "PriorResident";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Exact, case-sensitive match. An unknown name gives -1, which the other tables answer
		/// with their defaults: empty, 0 or a no-op.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
            switch (fieldName)
            {
                case "PriorNmsGuid":
                    return 0;
                case "PriorSSN":
                    return 1;
                case "SoundExKey":
                    return 2;
                case "PriorLastname":
                    return 3;
                case "PriorFirstname":
                    return 4;
                case "PriorMiddleName":
                    return 5;
                case "PriorNameQual":
                    return 6;
                case "PriorAliasSSN":
                    return 7;
                case "PriorDOB":
                    return 8;
                case "PriorSex":
                    return 9;
                case "PriorRace":
                    return 10;
                case "PriorEthnicity":
                    return 11;
                case "PriorResident":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "Filler":
                    return 16;
                default:
                    return -1;
            }
		}
		/// <summary>
		/// Zero-based offsets, each the sum of the widths before it, e.g. field 3 starts at 32+11+5
		/// = 48. Parsing cuts in sequence with the cursor and does not read this table. An unknown
		/// index returns 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 43;
                case 3:
                    return 48;
                case 4:
                    return 68;
                case 5:
                    return 82;
                case 6:
                    return 96;
                case 7:
                    return 100;
                case 8:
                    return 111;
                case 9:
                    return 119;
                case 10:
                    return 120;
                case 11:
                    return 121;
                case 12:
                    return 122;
                case 13:
                    return 123;
                case 14:
                    return 131;
                case 15:
                    return 135;
                case 16:
                    return 142;
				default:
					return 0;
			}
		}
		/// <summary>
		/// These widths drive both building and slicing, and must match the truncation limits in
		/// the property setters; unknown indexes return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 32;
                case 1:
                    return 11;
                case 2:
                    return 5;
                case 3:
                    return 20;
                case 4:
                    return 14;
                case 5:
                    return 14;
                case 6:
                    return 4;
                case 7:
                    return 11;
                case 8:
                    return 8;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 158;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return PriorNmsGuid;
                case 1:
                    return PriorSSN;
                case 2:
                    return SoundExKey;
                case 3:
                    return PriorLastname;
                case 4:
                    return PriorFirstname;
                case 5:
                    return PriorMiddleName;
                case 6:
                    return PriorNameQual;
                case 7:
                    return PriorAliasSSN;
                case 8:
                    return PriorDOB;
                case 9:
                    return PriorSex;
                case 10:
                    return PriorRace;
                case 11:
                    return PriorEthnicity;
                case 12:
                    return PriorResident;
                case 13:
                    return CreatedDate;
                case 14:
                    return CreatedTime;
                case 15:
                    return CreatedID;
                case 16:
                    return Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Writes go through the property setters, so each value is cut to width and trimmed or
		/// padded. An unknown index is ignored, and a null value throws.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
                case 0:
                    PriorNmsGuid = fieldValue;
                    break;
                case 1:
                    PriorSSN = fieldValue;
                    break;
                case 2:
                    SoundExKey = fieldValue;
                    break;
                case 3:
                    PriorLastname = fieldValue;
                    break;
                case 4:
                    PriorFirstname = fieldValue;
                    break;
                case 5:
                    PriorMiddleName = fieldValue;
                    break;
                case 6:
                    PriorNameQual = fieldValue;
                    break;
                case 7:
                    PriorAliasSSN = fieldValue;
                    break;
                case 8:
                    PriorDOB = fieldValue;
                    break;
                case 9:
                    PriorSex = fieldValue;
                    break;
                case 10:
                    PriorRace = fieldValue;
                    break;
                case 11:
                    PriorEthnicity = fieldValue;
                    break;
                case 12:
                    PriorResident = fieldValue;
                    break;
                case 13:
                    CreatedDate = fieldValue;
                    break;
                case 14:
                    CreatedTime = fieldValue;
                    break;
                case 15:
                    CreatedID = fieldValue;
                    break;
                case 16:
                    Filler = fieldValue;
                    break;
				default:
					break;
			}
		}
		/// <summary>
		/// Leaves empty strings when trimming is on, and full-width runs of spaces when it is off.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}
		/// <summary>
		/// Copies through the source's record text, so the copy's values are re-parsed under this
		/// instance's AutoTrimFields and not the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace. A same-named type
					// from another namespace makes the reflective GetValue throw, and the catch
					// below clears the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
					    tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A null source, a different type or any exception all end in an empty
						// buffer, which clears every field.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}
		// Private Methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes leading as well as trailing whitespace. Without trimming the value is
			// right-padded, e.g. "Smith" at width 20 gains 15 spaces.
			if (_autoTrimFields)
			{
                return fieldValue.Trim();
			}
			else
			{
                return fieldValue.PadRight(fieldLength);
			}
		}
		// Private Methods for Record Processing
		private void PrepAddToRecord()
		{
			// Just clear it out.
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// tRecBuffer passes -1 and pads each piece itself, so the piece is appended exactly as
		/// given.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// If no field length is provided, they intend to add the entire $field value
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		/// <summary>
		/// Must run before the first GetField of a record, since GetField never rewinds the cursor.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// Used with the subsequent GetField processing to make a split
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;
			
			try
			{
				// A cursor of -1 means an earlier read reached the end or failed, so empty is
				// returned without reading the text.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// Moves past the slice, e.g. from 1 to 33 after the 32-character first
						// field.
						_nextStartField = (short)(_nextStartField + fieldLength);
						
						// A cursor past the end means the slice ended on the last character. In a
						// 300-character record the cursor is 301 after field 16.
						if (_nextStartField > _recordToSplit.Length)
						{
							//There's no next field
							_nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes the rest of the text and ends the split.
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						//There's no next field
						_nextStartField = -1;
					}
				}
			}
			catch
			{
			    // Substring throws when a slice runs past the end or the text is null. The cursor
			    // is stopped so later fields come back empty too, and the partial slice is
			    // discarded.
			    _nextStartField = -1;
				return string.Empty;
			}
			
			return returnValue;
		}
		/// <summary>
		/// Pads a short record with spaces up to smallestLength; a record already that long or
		/// longer is returned whole, not cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string entireRecord = string.Empty;
			
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					entireRecord = _recordToBuild;
				}
			}
			else
			{
				entireRecord = _recordToBuild;
			}
			
			return entireRecord;
		}
	}
}
