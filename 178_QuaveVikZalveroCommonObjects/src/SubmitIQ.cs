/*
 * Holds one record as thirteen fixed-width text fields and converts between them and one
 * 195-character string through tRecBuffer. Reading tRecBuffer resets _recordToBuild, appends each
 * field in index order padded to its width, and passes the result through GetRecord. Writing
 * tRecBuffer hands the string to PrepGetField and slices it back in the same order with GetField,
 * feeding each slice through the property setters. tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue share the numbering 0 to 12. That numbering must match the widths the setters
 * enforce, or parsing shifts every later field.
 */
using System;

// ReSharper disable CheckNamespace

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SubmitIQ : IDisposable, IZalveroCommonObject
    {
		private bool _disposed;
   
        private bool _autoTrimFields;
        /// <summary>
        /// Record that GetField slices; PrepGetField sets it at the start of each tRecBuffer write.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit for the next GetField call. -1 means the
        /// record is used up or a slice failed, and every later GetField call returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator that AddToRecord fills during a tRecBuffer read; PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so each field passes through its setter again under the
                // new mode. Switching on turns a padded Casenumber such as "A1" plus 18 spaces
                // into "A1". Switching off pads it back to 20 characters.
                tRecBuffer = tRecBuffer;
            }
        }
            
        /// <summary>
        /// Width of the whole record: 20+2+1+32+1+1+8+4+7+8+4+7+100 = 195.
        /// </summary>
        private short _fixedRecordLength = 195;

        /// <summary>
        /// Number of indexes, 0 to 12, that the tRecBuffer loops and tClearRec walk.
        /// </summary>
        private int _fieldCount = 13;

        private string _casenumber = string.Empty;

        private string _caseType = string.Empty;

        private string _itemType = string.Empty;

        private string _itemID = string.Empty;

        private string _sentYN = string.Empty;

        private string _deletedYN = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field here is named "VarPortion", so every index takes this branch and is
                    // padded to its width. With AutoTrimFields on this restores the width of
                    // trimmed values.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The padded fields already total 195 because each setter caps its field at its
                // width, so the result is exactly 195 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                // Fields are sliced one after another by width, not by tFieldStartPosition. A
                // 30-character value fills Casenumber, CaseType and ItemType (ending at 23), but
                // ItemID needs characters 23 to 54, so it and every later field get an empty
                // string. A null value fails inside GetField in the same way.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Characters past position 195 are never read, so a longer input loses its
                        // tail, and the next read of tRecBuffer returns only 195 characters.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string Casenumber
        {
            get { return _casenumber; }
            set
            {
                // Longer values are cut to 20 characters without trimming, even with
                // AutoTrimFields on. Shorter values are trimmed or right-padded to 20 by
                // GetAutoTrimmedField. A null value throws NullReferenceException at value.Length.
                if (value.Length > 20)
                {
                    _casenumber = value.Substring(0, 20);
                }
                else
                {
                    _casenumber = GetAutoTrimmedField(value, 20);
                }
            }
         }
        public string CaseType
        {
            get { return _caseType; }
            set
            {
                // Same rule with width 2: "ABC" stores "AB", and "A" stores "A" plus one space
                // when trimming is off.
                if (value.Length > 2)
                {
                    _caseType = value.Substring(0, 2);
                }
                else
                {
                    _caseType = GetAutoTrimmedField(value, 2);
                }
            }
         }
        public string ItemType
        {
            get { return _itemType; }
            set
            {
                // Width 1: any longer value keeps only its first character, and an empty value
                // becomes a single space when trimming is off.
                if (value.Length > 1)
                {
                    _itemType = value.Substring(0, 1);
                }
                else
                {
                    _itemType = GetAutoTrimmedField(value, 1);
                }
            }
         }
        public string ItemID
        {
            get { return _itemID; }
            set
            {
                // Width 32, stored at positions 23 to 54 of the buffer.
                if (value.Length > 32)
                {
                    _itemID = value.Substring(0, 32);
                }
                else
                {
                    _itemID = GetAutoTrimmedField(value, 32);
                }
            }
         }
        public string SentYN
        {
            get { return _sentYN; }
            set
            {
                // Width 1, same handling as ItemType.
                if (value.Length > 1)
                {
                    _sentYN = value.Substring(0, 1);
                }
                else
                {
                    _sentYN = GetAutoTrimmedField(value, 1);
                }
            }
         }
        public string DeletedYN
        {
            get { return _deletedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _deletedYN = value.Substring(0, 1);
                }
                else
                {
                    _deletedYN = GetAutoTrimmedField(value, 1);
                }
            }
         }
        public string CreatedDate
        {
            get { return _createdDate; }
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
            get { return _createdTime; }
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
            get { return _createdID; }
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
        public string ModifiedDate
        {
            get { return _modifiedDate; }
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
            get { return _modifiedTime; }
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
            get { return _modifiedID; }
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
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Width 100; it fills positions 95 to 194 and ends the record.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
         }
        
		public SubmitIQ()
        {
            
        }

		/// <summary>
		/// Only sets _disposed; the early return in Dispose(bool) lets repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
   
		private void Dispose(bool disposing)
		{
			if(_disposed) 
			{
				return;
			}
			_disposed = true;
		}

        /// <summary>
        /// Out-of-range indexes give an empty string. The buffer loops use these names to tell
        /// padded fields from a "VarPortion" entry, which this numbering does not contain.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
	                return "Casenumber";
                case 1:
	                return "CaseType";
                case 2:
	                return "ItemType";
                case 3:
	                return "ItemID";
                case 4:
	                return "SentYN";
                case 5:
	                return "DeletedYN";
                case 6:
	                return "CreatedDate";
                case 7:
	                return "CreatedTime";
                case 8:
	                return "CreatedID";
                case 9:
	                return "ModifiedDate";
                case 10:
	                return "ModifiedTime";
                case 11:
	                return "ModifiedID";
	            case 12:
	                return "Filler";
	            default:
	                return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName; matching is case-sensitive, and unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Casenumber":
	                return 0;
                case "CaseType":
	                return 1;
                case "ItemType":
	                return 2;
                case "ItemID":
	                return 3;
                case "SentYN":
	                return 4;
                case "DeletedYN":
	                return 5;
                case "CreatedDate":
	                return 6;
                case "CreatedTime":
	                return 7;
                case "CreatedID":
	                return 8;
                case "ModifiedDate":
	                return 9;
                case "ModifiedTime":
	                return 10;
                case "ModifiedID":
	                return 11;
	            case "Filler":
	                return 12;
	            default:
	                return -1;
            }
        }

		/// <summary>
		/// Zero-based offsets into tRecBuffer. Each is the previous start plus the previous width,
		/// e.g. ItemID at 22+1=23 and SentYN at 23+32=55. Unknown indexes return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 22;
				case 3:
					return 23;
				case 4:
					return 55;
				case 5:
					return 56;
				case 6:
					return 57;
				case 7:
					return 65;
				case 8:
					return 69;
				case 9:
					return 76;
				case 10:
					return 84;
				case 11:
					return 88;
				case 12:
					return 95;
				default:
					return 0;
			}

		}

		/// <summary>
		/// Widths used both to pad when building and to slice when parsing. Each must equal the
		/// limit in the matching property setter, or parsing misaligns every later field.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 2;
				case 2:
					return 1;
				case 3:
					return 32;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 7;
				case 12:
					return 100;
				default:
					return 0;
			}
		}

        /// <summary>
        /// Unknown indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
				case 0:
					return Casenumber;
				case 1:
					return CaseType;
				case 2:
					return ItemType;
				case 3:
					return ItemID;
				case 4:
					return SentYN;
				case 5:
					return DeletedYN;
				case 6:
					return CreatedDate;
				case 7:
					return CreatedTime;
				case 8:
					return CreatedID;
				case 9:
					return ModifiedDate;
				case 10:
					return ModifiedTime;
				case 11:
					return ModifiedID;
				case 12:
					return Filler;
	            default:
	                return string.Empty;
            }
        }
        
        /// <summary>
        /// Writes go through the property setters, so truncation, padding and trimming apply.
        /// Unknown indexes change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    Casenumber = fieldValue;
	                break;
                case 1:
                    CaseType = fieldValue;
	                break;
                case 2:
                    ItemType = fieldValue;
	                break;
                case 3:
                    ItemID = fieldValue;
	                break;
                case 4:
                    SentYN = fieldValue;
	                break;
                case 5:
                    DeletedYN = fieldValue;
	                break;
                case 6:
                    CreatedDate = fieldValue;
	                break;
                case 7:
                    CreatedTime = fieldValue;
	                break;
                case 8:
                    CreatedID = fieldValue;
	                break;
                case 9:
                    ModifiedDate = fieldValue;
	                break;
                case 10:
                    ModifiedTime = fieldValue;
	                break;
                case 11:
                    ModifiedID = fieldValue;
	                break;
                case 12:
                    Filler = fieldValue;
	                break;
	        }
		}

		/// <summary>
		/// Empty strings pass through the setters. With AutoTrimFields off, each field becomes
		/// spaces of its full width, e.g. 20 spaces for Casenumber; with it on, each becomes empty.
		/// </summary>
		public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

	    /// <summary>
	    /// Copies another record by reading its tRecBuffer through reflection and parsing it here.
	    /// Types are matched by simple name only.
	    /// </summary>
	    public void tClone(object sourceRecObj)
	    {
	        try
	        {
	            if (sourceRecObj != null)
	            {
	                // A null source, a different type name, or any exception thrown while reading
	                // or parsing falls through to an empty buffer. An empty buffer empties every
	                // field because the first slice already fails.
	                if (sourceRecObj.GetType().Name == GetType().Name)
	                {
	                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
	                }
	                else
	                {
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

		/// <summary>
		/// With trimming on, leading and trailing whitespace is removed and the result may be
		/// shorter than fieldLength. Otherwise the value is right-padded to fieldLength. Callers
		/// pass only values no longer than fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

        private void PrepAddToRecord()
        {

            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field first; the tRecBuffer getter passes -1 because it
        /// pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {

            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {

            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before each Substring call.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the rest of the record when fieldLength is 0
        /// or less, then moves the cursor forward.
        /// </summary>
        private string GetField(short fieldLength)
        {

            var result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain. The catch then
                        // returns an empty field and ends the record, so a partial slice is never
                        // returned.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After Filler the cursor is 96+100=196. For a 195-character record that
                        // is past the end, so the cursor becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength. An equal or longer build, or a smallestLength of
        /// 0 or less, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }
    }
}
