/*
 * Converts between a 236-character TIMEAWRD text record and fifteen string properties. Reading
 * tRecBuffer joins every field in field-number order, each right-padded to its width from
 * tFieldLength. Assigning tRecBuffer walks the same order and cuts consecutive slices using a
 * 1-based cursor kept in _nextStartField, then passes each slice through its property setter. The
 * setters cut values to the field width and then trim or pad them according to AutoTrimFields, so
 * that flag decides how every stored value looks. The numbered accessors let callers loop over the
 * fields without naming the properties.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>The TimeAwrd class is a class that is used to populate the fields of a TIMEAWRD record.</summary>

    [Serializable]
    public class TimeAwrd : IDisposable, IZalveroCommonObject
    {
        #region IDisposable Members

        /// <summary>
        /// Only Dispose(Boolean) touches this flag, and no other member checks it, so an object
        /// keeps working after Dispose.
        /// </summary>
        private Boolean _disposed = false;

        #region IDisposable Support

        /// <summary>Dispose of the object.</summary>

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support

        /// <summary>
        /// The disposing argument is ignored. The first call sets the flag and later calls do
        /// nothing.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion IDisposable Members

        /// <summary>
        /// When true, property setters store trimmed values. When false, they store values
        /// right-padded to the field width.
        /// </summary>
        private Boolean _autoTrimFields;
        /// <summary>
        /// Record being parsed by the tRecBuffer setter. GetField slices it starting at
        /// _nextStartField.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character. It becomes -1 once the record is used up
        /// or a slice fails, and after that GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter runs. PrepAddToRecord empties it at
        /// the start of each read.
        /// </summary>
        private String _recordToBuild;

        /// <summary>
        /// Equals the sum of the fifteen widths in tFieldLength (4+50+7+1+3+2+8+4+7+1+100+8+4+7+30
        /// = 236). GetRecord pads the built record to at least this length.
        /// </summary>
        private Int16 _fixedRecordLength = 236;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec. It must match the fifteen cases in tFieldName,
        /// tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        private Int32 _fieldCount = 15;

        public Boolean AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value; //set the value

                // The getter pads every field to its width and the setter re-parses it, so each
                // value passes through its property setter again under the new mode. For example,
                // AwardCode "AB" becomes "AB  " when the flag is turned off and "AB" again when it
                // is turned on.
                tRecBuffer = tRecBuffer; //reconstruct WITH the new trim fields instruction
            }
        }

        public Int32 tFieldCount => _fieldCount;
        public Int16 tFixedRecLen => _fixedRecordLength;

        /// <summary>Get or set the string that makes up the entire TIMEAWRD record.</summary>
        public String tRecBuffer
        {
            get
            {
                // Resets the build buffer so that a second read does not append to the first.
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // No TimeAwrd field is named VarPortion, so every field takes this padded
                    // branch.
                    if (tFieldName(i) != "VarPortion") //always pad to the length of all fields...
                    {
                        // Setters never store more than the field width, so PadRight makes each
                        // piece exactly tFieldLength characters long. AddToRecord is given -1 so
                        // it appends the piece unchanged.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") //variable field should NOT be padded...
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

            // With all fifteen fields at full width the buffer is already 236 characters, so
            // GetRecord returns it unchanged.
            return GetRecord(tFixedRecLen);
            }

            set
            {
                // Stores the input and sets the cursor to 1. This must run before any GetField
                // call.
                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each call consumes tFieldLength(i) characters: AwardCode takes positions
                        // 1-4, Desc takes 5-54, and Filler ends at 236. If the input ends before a
                        // field does, or is null, that field and every later one receive an empty
                        // string, which the setter stores as empty text or as spaces depending on
                        // AutoTrimFields.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1)); //get the "rest of the record"...
                    }
                }
            }
        }
        #region Fields

        private String _awardCode = String.Empty;
        private String _desc = String.Empty;
        private String _numHours = String.Empty;
        private String _awardEveryMDY = String.Empty;
        private String _awardEveryNum = String.Empty;
        private String _timeCode = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _aorI = String.Empty;
        private String _comments = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _filler = String.Empty;

        #endregion Fields

        #region Properties

        public String AwardCode
        {
            get
            {
                return _awardCode;
            }
            set
            {
                // A value longer than 4 is cut to 4 without trimming. A shorter one goes through
                // GetAutoTrimmedField: with AutoTrimFields off "AB" is stored as "AB  ", and with
                // it on " AB" is stored as "AB". The value must not be null.
                if (value.Length > 4) { _awardCode = value.Substring(0, 4); } else { _awardCode = GetAutoTrimmedField(value, 4); }
            }
        }

        public String Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                if (value.Length > 50) { _desc = value.Substring(0, 50); } else { _desc = GetAutoTrimmedField(value, 50); }
            }
        }

        public String NumHours
        {
            get
            {
                return _numHours;
            }
            set
            {
                if (value.Length > 7) { _numHours = value.Substring(0, 7); } else { _numHours = GetAutoTrimmedField(value, 7); }
            }
        }

        public String AwardEveryMDY
        {
            get
            {
                return _awardEveryMDY;
            }
            set
            {
                if (value.Length > 1) { _awardEveryMDY = value.Substring(0, 1); } else { _awardEveryMDY = GetAutoTrimmedField(value, 1); }
            }
        }

        public String AwardEveryNum
        {
            get
            {
                return _awardEveryNum;
            }
            set
            {
                if (value.Length > 3) { _awardEveryNum = value.Substring(0, 3); } else { _awardEveryNum = GetAutoTrimmedField(value, 3); }
            }
        }

        public String TimeCode
        {
            get
            {
                return _timeCode;
            }
            set
            {
                if (value.Length > 2) { _timeCode = value.Substring(0, 2); } else { _timeCode = GetAutoTrimmedField(value, 2); }
            }
        }

        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); }
            }
        }

        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); }
            }
        }

        public String AorI
        {
            get
            {
                return _aorI;
            }
            set
            {
                if (value.Length > 1) { _aorI = value.Substring(0, 1); } else { _aorI = GetAutoTrimmedField(value, 1); }
            }
        }

        public String Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                // Comments is the widest field; at 100 characters it occupies positions 88-187 of
                // the record.
                if (value.Length > 100) { _comments = value.Substring(0, 100); } else { _comments = GetAutoTrimmedField(value, 100); }
            }
        }

        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); }
            }
        }

        public String CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); }
            }
        }

        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler is the last field and ends the record exactly at character 236.
                if (value.Length > 30) { _filler = value.Substring(0, 30); } else { _filler = GetAutoTrimmedField(value, 30); }
            }
        }

        #endregion Properties

        /// <summary>
        /// Maps a field number to its property name. Numbers outside 0-14 give an empty string.
        /// tRecBuffer compares this name with "VarPortion" to choose padded or unpadded handling.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return "AwardCode";
                case 1: return "Desc";
                case 2: return "NumHours";
                case 3: return "AwardEveryMDY";
                case 4: return "AwardEveryNum";
                case 5: return "TimeCode";
                case 6: return "ModifiedDate";
                case 7: return "ModifiedTime";
                case 8: return "ModifiedID";
                case 9: return "AorI";
                case 10: return "Comments";
                case 11: return "CreatedDate";
                case 12: return "CreatedTime";
                case 13: return "CreatedID";
                case 14: return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. Names are matched case-sensitively, and an unknown name gives
        /// -1.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "AwardCode": return 0;
                case "Desc": return 1;
                case "NumHours": return 2;
                case "AwardEveryMDY": return 3;
                case "AwardEveryNum": return 4;
                case "TimeCode": return 5;
                case "ModifiedDate": return 6;
                case "ModifiedTime": return 7;
                case "ModifiedID": return 8;
                case "AorI": return 9;
                case "Comments": return 10;
                case "CreatedDate": return 11;
                case "CreatedTime": return 12;
                case "CreatedID": return 13;
                case "Filler": return 14;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets, each equal to the previous offset plus the previous width (Desc at 0+4
        /// = 4, NumHours at 4+50 = 54). tRecBuffer does not read these offsets; it derives
        /// positions from tFieldLength taken in order, so the two tables must change together.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 54;
                case 3: return 61;
                case 4: return 62;
                case 5: return 65;
                case 6: return 67;
                case 7: return 75;
                case 8: return 79;
                case 9: return 86;
                case 10: return 87;
                case 11: return 187;
                case 12: return 195;
                case 13: return 199;
                case 14: return 206;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used by tRecBuffer for both building and parsing. Numbers outside 0-14 return 0.
        /// The property setters repeat these widths as literals, so a width change must be made in
        /// both places.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 50;
                case 2: return 7;
                case 3: return 1;
                case 4: return 3;
                case 5: return 2;
                case 6: return 8;
                case 7: return 4;
                case 8: return 7;
                case 9: return 1;
                case 10: return 100;
                case 11: return 8;
                case 12: return 4;
                case 13: return 7;
                case 14: return 30;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which includes padding if AutoTrimFields was off when the
        /// value was assigned. Unknown numbers give an empty string.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return AwardCode;
                case 1: return Desc;
                case 2: return NumHours;
                case 3: return AwardEveryMDY;
                case 4: return AwardEveryNum;
                case 5: return TimeCode;
                case 6: return ModifiedDate;
                case 7: return ModifiedTime;
                case 8: return ModifiedID;
                case 9: return AorI;
                case 10: return Comments;
                case 11: return CreatedDate;
                case 12: return CreatedTime;
                case 13: return CreatedID;
                case 14: return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters, so truncation and the trim rule apply. A number
        /// outside 0-14 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        AwardCode = fieldValue;
                    }
                    break;
                case 1:
                    {
                        Desc = fieldValue;
                    }
                    break;
                case 2:
                    {
                        NumHours = fieldValue;
                    }
                    break;
                case 3:
                    {
                        AwardEveryMDY = fieldValue;
                    }
                    break;
                case 4:
                    {
                        AwardEveryNum = fieldValue;
                    }
                    break;
                case 5:
                    {
                        TimeCode = fieldValue;
                    }
                    break;
                case 6:
                    {
                        ModifiedDate = fieldValue;
                    }
                    break;
                case 7:
                    {
                        ModifiedTime = fieldValue;
                    }
                    break;
                case 8:
                    {
                        ModifiedID = fieldValue;
                    }
                    break;
                case 9:
                    {
                        AorI = fieldValue;
                    }
                    break;
                case 10:
                    {
                        Comments = fieldValue;
                    }
                    break;
                case 11:
                    {
                        CreatedDate = fieldValue;
                    }
                    break;
                case 12:
                    {
                        CreatedTime = fieldValue;
                    }
                    break;
                case 13:
                    {
                        CreatedID = fieldValue;
                    }
                    break;
                case 14:
                    {
                        Filler = fieldValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field. With AutoTrimFields off, every field becomes
        /// spaces of its width, so tRecBuffer then yields 236 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this object. Types
        /// are compared by simple name only. A null source, a different type name, or any exception
        /// during the copy all end in tRecBuffer = String.Empty, which leaves every field empty or
        /// blank-padded.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this object's type and is applied to the
                        // source. If the source shares the name but is a different type, GetValue
                        // throws and the catch clears the record.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        #region Private Methods and Functions

        #region String Manipulate Methods and Functions

        /// <summary>
        /// Only reached for values no longer than fieldLength. Trim removes leading and trailing
        /// whitespace, so "  7 " becomes "7". PadRight never shortens, so the untrimmed result is
        /// exactly fieldLength characters.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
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

        #endregion #String Manipulate Methods and Functions

        #region Building Record Methods and Functions

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field before appending it. tRecBuffer always passes -1
        /// because it pads the field itself.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        #endregion #Building Record Methods and Functions

        #region Getting Fields Methods and Functions

        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;

            // The cursor is 1-based to match the subtraction in GetField.
            _nextStartField = 1; //set the "get the next field" position to 1 (will be called in a loop)...
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. A positive length takes exactly that
        /// many characters, while zero or a negative length takes the rest of the record.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String returnValue = String.Empty; //initialize a variable to hold the field to be returned...

            try
            {
                if (_nextStartField > 0) //if not end of line...
                {
                    if (fieldLength > 0)
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength); //get the field value, from the start to the number of characters we need to get the field...

                        _nextStartField += fieldLength; //set the next start position...

                        // Landing one past the end ends the parse; for example, 207 + 30 = 237
                        // after Filler on a 236-character input. A longer input leaves the cursor
                        // positive with characters still unread.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; //signal that there is no more...
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1); //get the field value, from the start to the end of the record...
                        _nextStartField = -1; //signal that there is no more...
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the record is null. Setting
                // -1 here makes every later field come back empty rather than misaligned.
                _nextStartField = -1; //signal that there is no more...

                return String.Empty; //return an empty string...
            }

            return returnValue; //return the computed value...
        }

        #endregion #Getting Fields Methods and Functions

        /// <summary>
        /// Pads the built record on the right to at least smallestLength. A longer record is
        /// returned whole and never cut. After PadRight, the Substring call leaves exactly
        /// smallestLength characters.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String returnValue = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }

        #endregion #Private Methods and Functions
    }
}
