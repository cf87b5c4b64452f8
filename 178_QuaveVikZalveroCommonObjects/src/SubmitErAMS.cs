/*
 * Holds one record as nine fixed-width text fields followed by a free-length VarPortion, and
 * converts between those fields and one flat string through tRecBuffer. Reading tRecBuffer clears
 * _recordToBuild, appends each field in index order padded to its width, and pads the result with
 * GetRecord. Writing tRecBuffer hands the string to PrepGetField and slices it back in the same
 * order with GetField, passing each slice through the property setters. tFieldName, tFieldLength,
 * tGetFieldValue and tSetFieldValue share one numbering from 0 to 9, and that numbering must stay
 * in step with the widths the setters enforce.
 */
using System;

// ReSharper disable CheckNamespace

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SubmitErAMS : IDisposable, IZalveroCommonObject
    {
		private bool _disposed;
   
        private bool _autoTrimFields;
        /// <summary>
        /// Record that GetField slices; PrepGetField sets it at the start of each tRecBuffer write.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit for the next GetField call. -1 means the
        /// record is used up or a slice failed, and from then on every GetField call returns an
        /// empty string.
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
                // Round-trips the record so each stored field passes through its setter again
                // under the new mode. Switching on trims a padded value such as "AB " to "AB".
                // Switching off pads it back to full width. VarPortion comes back unchanged.
                tRecBuffer = tRecBuffer;
            }
        }
            
        /// <summary>
        /// Width of the fixed part: the widths 32+3+8+4+7+8+4+7+100 sum to 173, which is also where
        /// VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 173;

        /// <summary>
        /// Number of indexes, 0 to 9, that the tRecBuffer loops walk.
        /// </summary>
        private int _fieldCount = 10;

        private string _submissionId = string.Empty;

        private string _errorType = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        private string _varPortion = string.Empty;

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
                // Fixed fields are padded here because, with AutoTrimFields on, stored values may
                // be shorter than their width. VarPortion is appended unpadded, so the result is
                // 173 characters plus the VarPortion length.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Setters cap each fixed field at its width, so the padded fields always total 173
                // and GetRecord returns the build unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                // Fields are sliced one after another by width, not by tFieldStartPosition. A
                // 50-character value fills fields 0 to 3 (ending at 47), but CreatedID needs
                // characters 47 to 53, so it and every later field receive an empty string. A null
                // value fails inside GetField in the same way.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything after position 173. For a record of exactly
                        // 173 characters the cursor is already -1, so VarPortion gets an empty
                        // string.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string SubmissionId
        {
            get { return _submissionId; }
            set
            {
                // Longer values are cut to 32 characters without trimming, even with
                // AutoTrimFields on. Values of 32 characters or fewer are trimmed or right-padded
                // to 32 by GetAutoTrimmedField. A null value throws NullReferenceException at
                // value.Length.
                if (value.Length > 32)
                {
                    _submissionId = value.Substring(0, 32);
                }
                else
                {
                    _submissionId = GetAutoTrimmedField(value, 32);
                }
            }
         }
        public string ErrorType
        {
            get { return _errorType; }
            set
            {
                // Same rule with width 3: "ABCD" stores "ABC", and "A" stores "A" padded to 3
                // characters when trimming is off.
                if (value.Length > 3)
                {
                    _errorType = value.Substring(0, 3);
                }
                else
                {
                    _errorType = GetAutoTrimmedField(value, 3);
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
                // Width 100, the widest fixed field; it fills positions 73 to 172.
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
        public string VarPortion
        {
            get { return _varPortion; }
            // No width limit or trimming. A null value is stored and adds nothing when tRecBuffer
            // is built.
            set { _varPortion = value; }
         }
        
		public SubmitErAMS()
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
        /// Out-of-range indexes give an empty string. The buffer loops compare these names with
        /// "VarPortion" to pick the one index that is left unpadded and read to the end.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
	                return "SubmissionId";
                case 1:
	                return "ErrorType";
                case 2:
	                return "CreatedDate";
                case 3:
	                return "CreatedTime";
                case 4:
	                return "CreatedID";
                case 5:
	                return "ModifiedDate";
                case 6:
	                return "ModifiedTime";
                case 7:
	                return "ModifiedID";
                case 8:
	                return "Filler";
	            case 9:
	                return "VarPortion";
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
                case "SubmissionId":
	                return 0;
                case "ErrorType":
	                return 1;
                case "CreatedDate":
	                return 2;
                case "CreatedTime":
	                return 3;
                case "CreatedID":
	                return 4;
                case "ModifiedDate":
	                return 5;
                case "ModifiedTime":
	                return 6;
                case "ModifiedID":
	                return 7;
                case "Filler":
	                return 8;
	            case "VarPortion":
	                return 9;
	            default:
	                return -1;
            }
        }

		/// <summary>
		/// Zero-based offsets into tRecBuffer. Each is the previous start plus the previous width,
		/// e.g. ErrorType at 0+32=32 and CreatedDate at 32+3=35. Unknown indexes return 0.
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
					return 35;
				case 3:
					return 43;
				case 4:
					return 47;
				case 5:
					return 54;
				case 6:
					return 62;
				case 7:
					return 66;
				case 8:
					return 73;
				case 9:
					return 173;
				default:
					return 0;
			}

		}

		/// <summary>
		/// Widths used to pad and slice tRecBuffer; each must equal the limit in the matching
		/// property setter. Neither buffer loop applies the VarPortion width.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 32;
				case 1:
					return 3;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 7;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 7;
				case 8:
					return 100;
				case 9:
					return 16211;
				default:
					return 0;
			}
		}

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
				case 0:
					return SubmissionId;
				case 1:
					return ErrorType;
				case 2:
					return CreatedDate;
				case 3:
					return CreatedTime;
				case 4:
					return CreatedID;
				case 5:
					return ModifiedDate;
				case 6:
					return ModifiedTime;
				case 7:
					return ModifiedID;
				case 8:
					return Filler;
	            case 9:
	                return VarPortion;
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
                    SubmissionId = fieldValue;
	                break;
                case 1:
                    ErrorType = fieldValue;
	                break;
                case 2:
                    CreatedDate = fieldValue;
	                break;
                case 3:
                    CreatedTime = fieldValue;
	                break;
                case 4:
                    CreatedID = fieldValue;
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
                    Filler = fieldValue;
	                break;
	            case 9:
	                VarPortion = fieldValue;
	                break;
	        }
		}

		/// <summary>
		/// Empty strings pass through the setters. With AutoTrimFields off, each fixed field
		/// becomes spaces of its full width; with it on, each becomes empty. VarPortion becomes
		/// empty either way.
		/// </summary>
		public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

	    /// <summary>
	    /// Copies another record by reading its tRecBuffer through reflection and parsing it here.
	    /// Types are matched by simple name only. A null source, a different name or any exception
	    /// sets an empty buffer instead, which empties every field.
	    /// </summary>
	    public void tClone(object sourceRecObj)
	    {
	        try
	        {
	            if (sourceRecObj != null)
	            {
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
                        // After Filler the cursor is 74+100=174. For a 173-character record that
                        // is past the end, so the record is marked used up.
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
