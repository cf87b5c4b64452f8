/*
 * Converts between a TIMEENRL text record and twelve string properties: eleven fixed-width fields
 * that fill the first 88 characters, followed by VarPortion, which holds whatever comes after
 * them. Reading tRecBuffer pads each fixed field to its tFieldLength width and then appends
 * VarPortion unpadded. Assigning tRecBuffer slices the fixed fields in order with the 1-based
 * cursor _nextStartField and hands the remainder to VarPortion. Fixed-field setters truncate to
 * the field width and then trim or pad according to AutoTrimFields, while VarPortion stores its
 * value as given.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>The TimeEnrl class is a class that is used to populate the fields of a TIMEENRL record.</summary>

    [Serializable]
    public class TimeEnrl : IDisposable, IZalveroCommonObject
    {
        #region IDisposable Members

        /// <summary>
        /// Only Dispose(Boolean) touches this flag, and no other member checks it, so a disposed
        /// object keeps working.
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
        /// The disposing argument is ignored. Repeated calls leave the flag set and do nothing
        /// more.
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
        /// Controls GetAutoTrimmedField for the eleven fixed fields. The VarPortion setter does not
        /// consult it.
        /// </summary>
        private Boolean _autoTrimFields;
        private String _recordToSplit;
        /// <summary>
        /// 1-based read position during parsing. The value -1 marks the end of the record or a
        /// failed slice.
        /// </summary>
        private Int16 _nextStartField;
        private String _recordToBuild;

        /// <summary>
        /// Sum of the fixed widths (7+4+8+8+4+7+8+8+4+7+23 = 88). VarPortion is not included, so a
        /// built record is 88 characters plus the VarPortion text.
        /// </summary>
        private Int16 _fixedRecordLength = 88;

        /// <summary>
        /// Counts VarPortion as the twelfth field, at index 11.
        /// </summary>
        private Int32 _fieldCount = 12;


        public Boolean AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value; //set the value

                // Rebuilding and re-parsing runs every fixed field through its setter again.
                // VarPortion is read back from position 89 and comes back unchanged.
                tRecBuffer = tRecBuffer; //reconstruct WITH the new trim fields instruction
            }
        }

        public Int32 tFieldCount => _fieldCount;
        public Int16 tFixedRecLen => _fixedRecordLength;

        /// <summary>Get or set the string that makes up the entire TIMEENRL record.</summary>
        public String tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fields 0-10 take this branch; only index 11 is named VarPortion.
                    if (tFieldName(i) != "VarPortion") //always pad to the length of all fields...
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") //variable field should NOT be padded...
                    {
                        // VarPortion is appended at its own length, so tFieldLength(11) is not
                        // consulted here.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

            // The fixed fields already fill 88 characters, so GetRecord returns the buffer
            // unchanged, including any VarPortion text after position 88.
            return GetRecord(tFixedRecLen);
            }

            set
            {
                // Must run first so that the cursor starts at 1 for ID.
                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Consumes ID at positions 1-7, AwardCode at 8-11, and so on up to Filler
                        // at 66-88. A shorter or null input leaves the field that fails, and all
                        // later ones, empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // An input of exactly 88 characters has already set the cursor to -1 after
                        // Filler, so VarPortion becomes empty. A 100-character input gives
                        // VarPortion its last 12 characters.
                        tSetFieldValue(i, GetField(-1)); //get the "rest of the record"...
                    }
                }
            }
        }

        #region Fields

        private String _iD = String.Empty;
        private String _awardCode = String.Empty;
        private String _nextAwardDate = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _lastAwardDate = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _filler = String.Empty;
        private String _varPortion = String.Empty;

        #endregion Fields

        #region Properties

        public String ID
        {
            get
            {
                return _iD;
            }
            set
            {
                // An ID longer than 7 characters is cut to 7. A shorter one is trimmed or padded
                // to 7 by GetAutoTrimmedField. The value must not be null.
                if (value.Length > 7) { _iD = value.Substring(0, 7); } else { _iD = GetAutoTrimmedField(value, 7); }
            }
        }

        public String AwardCode
        {
            get
            {
                return _awardCode;
            }
            set
            {
                if (value.Length > 4) { _awardCode = value.Substring(0, 4); } else { _awardCode = GetAutoTrimmedField(value, 4); }
            }
        }

        public String NextAwardDate
        {
            get
            {
                return _nextAwardDate;
            }
            set
            {
                if (value.Length > 8) { _nextAwardDate = value.Substring(0, 8); } else { _nextAwardDate = GetAutoTrimmedField(value, 8); }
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

        public String LastAwardDate
        {
            get
            {
                return _lastAwardDate;
            }
            set
            {
                if (value.Length > 8) { _lastAwardDate = value.Substring(0, 8); } else { _lastAwardDate = GetAutoTrimmedField(value, 8); }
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
                // A width of 23 ends the fixed part exactly at character 88.
                if (value.Length > 23) { _filler = value.Substring(0, 23); } else { _filler = GetAutoTrimmedField(value, 23); }
            }
        }

        public String VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored as given, with no truncation, trimming or padding; a null value is also
                // accepted.
                _varPortion = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Index 11, "VarPortion", is the name tRecBuffer checks for when it switches to unpadded,
        /// rest-of-record handling.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return "ID";
                case 1: return "AwardCode";
                case 2: return "NextAwardDate";
                case 3: return "ModifiedDate";
                case 4: return "ModifiedTime";
                case 5: return "ModifiedID";
                case 6: return "LastAwardDate";
                case 7: return "CreatedDate";
                case 8: return "CreatedTime";
                case 9: return "CreatedID";
                case 10: return "Filler";
                case 11: return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. Matching is case-sensitive, and an unknown name gives -1.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "ID": return 0;
                case "AwardCode": return 1;
                case "NextAwardDate": return 2;
                case "ModifiedDate": return 3;
                case "ModifiedTime": return 4;
                case "ModifiedID": return 5;
                case "LastAwardDate": return 6;
                case "CreatedDate": return 7;
                case "CreatedTime": return 8;
                case "CreatedID": return 9;
                case "Filler": return 10;
                case "VarPortion": return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets; VarPortion starts at 88, right after the fixed part. tRecBuffer derives
        /// positions from tFieldLength taken in order instead, so the two tables must agree.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 11;
                case 3: return 19;
                case 4: return 27;
                case 5: return 31;
                case 6: return 38;
                case 7: return 46;
                case 8: return 54;
                case 9: return 58;
                case 10: return 65;
                case 11: return 88;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths 0-10 sum to 88. The property setters repeat these values as literals, so a change
        /// must be made in both places.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 4;
                case 2: return 8;
                case 3: return 8;
                case 4: return 4;
                case 5: return 7;
                case 6: return 8;
                case 7: return 8;
                case 8: return 4;
                case 9: return 7;
                case 10: return 23;
                case 11: return 16296;
                default:
                    return 0;
            }
        }

        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return ID;
                case 1: return AwardCode;
                case 2: return NextAwardDate;
                case 3: return ModifiedDate;
                case 4: return ModifiedTime;
                case 5: return ModifiedID;
                case 6: return LastAwardDate;
                case 7: return CreatedDate;
                case 8: return CreatedTime;
                case 9: return CreatedID;
                case 10: return Filler;
                case 11: return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters, so each fixed field's width and trim rule apply. A
        /// number outside 0-11 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        ID = fieldValue;
                    }
                    break;
                case 1:
                    {
                        AwardCode = fieldValue;
                    }
                    break;
                case 2:
                    {
                        NextAwardDate = fieldValue;
                    }
                    break;
                case 3:
                    {
                        ModifiedDate = fieldValue;
                    }
                    break;
                case 4:
                    {
                        ModifiedTime = fieldValue;
                    }
                    break;
                case 5:
                    {
                        ModifiedID = fieldValue;
                    }
                    break;
                case 6:
                    {
                        LastAwardDate = fieldValue;
                    }
                    break;
                case 7:
                    {
                        CreatedDate = fieldValue;
                    }
                    break;
                case 8:
                    {
                        CreatedTime = fieldValue;
                    }
                    break;
                case 9:
                    {
                        CreatedID = fieldValue;
                    }
                    break;
                case 10:
                    {
                        Filler = fieldValue;
                    }
                    break;
                case 11:
                    {
                        VarPortion = fieldValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off, the fixed fields become spaces and VarPortion becomes empty, so
        /// tRecBuffer then yields 88 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies a same-named record by parsing its tRecBuffer, including its VarPortion tail. A
        /// null source, a different type name, or any exception clears every field instead.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this type and is applied to the source. If
                        // the source is another type with the same name, GetValue throws and the
                        // catch clears the record.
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
        /// Only reached for values no longer than fieldLength, so the padded result is exactly
        /// fieldLength characters long. Trim strips whitespace at both ends.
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
        /// tRecBuffer always passes -1, so each field is appended exactly as the caller prepared
        /// it.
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

            _nextStartField = 1; //set the "get the next field" position to 1 (will be called in a loop)...
        }

        /// <summary>
        /// A positive length takes that many characters; zero or a negative length takes the rest
        /// of the record, which is how VarPortion is read. Once the cursor is -1, every call
        /// returns an empty string.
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

                        // After Filler the cursor reaches 89. This ends the parse only when the
                        // input is exactly 88 characters long.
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
                // Reached when a slice runs past the end or the record is null. Every later field,
                // VarPortion included, then comes back empty.
                _nextStartField = -1; //signal that there is no more...

                return String.Empty; //return an empty string...
            }

            return returnValue; //return the computed value...
        }

        #endregion #Getting Fields Methods and Functions

        /// <summary>
        /// Records shorter than smallestLength are padded with spaces. Records with VarPortion text
        /// exceed 88 characters and are returned in full.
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
