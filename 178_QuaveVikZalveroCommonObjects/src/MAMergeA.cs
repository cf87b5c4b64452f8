/*
 * Holds one fixed-width 524-character text record as twelve string fields and converts between the
 * two forms. Every property setter limits its value to the field's width, then either pads it with
 * spaces to that width or, when AutoTrimFields is on, trims it. Reading tRecBuffer joins the
 * fields in index order, each right-padded to tFieldLength. Writing it walks the string from the
 * start and feeds slices of those same lengths back through the setters. The index-based members
 * tFieldName, tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue share one numbering
 * from 0 to 11, and the buffer code and tClearRec depend on it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MAMergeA : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store trimmed values instead of space-padded ones. tRecBuffer pads
        /// them again on output, so the record width stays the same in either mode.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// String being parsed by GetField, set by PrepGetField from the value written to
        /// tRecBuffer.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit of the next character GetField will read. A value of
        /// -1 means the input ran out or a slice failed, and every later GetField returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator that AddToRecord appends to while tRecBuffer is read. PrepAddToRecord
        /// empties it before each read.
        /// </summary>
        private string _recordToBuild;

        //fields
        private short _fixedRecordLength = 524;
        /// <summary>
        /// Must equal the number of cases in the index-based switches, because tClearRec and both
        /// tRecBuffer loops run indices 0 to _fieldCount - 1. The 524-character fixed length above
        /// is the sum of the twelve tFieldLength values.
        /// </summary>
        private int _fieldCount = 12;

        /// <summary>
        /// Backing fields start as empty strings. Once a value passes through a property setter, it
        /// is held either padded to its width or trimmed, depending on AutoTrimFields.
        /// </summary>
        private String _groupName = string.Empty;
        private String _tableName = string.Empty;
        private String _subTableName = string.Empty;
        private String _code = string.Empty;
        private String _codeTranslated = string.Empty;
        private String _desc = string.Empty;
        private String _reverseTranslation = string.Empty;
        private String _sourceSystem = string.Empty;
        private String _createdDate = string.Empty;
        private String _createdTime = string.Empty;
        private String _modifiedDate = string.Empty;
        private String _modifiedTime = string.Empty;

        public bool AutoTrimFields
        {
            get 
            {
                return _autoTrimFields;
            }
            set 
            {
                // The flag has to be set before the tRecBuffer round trip below, because that
                // re-assignment runs every property setter again and each one reads
                // _autoTrimFields to choose between trimming and padding. Example: Code holding
                // "AB" with trimming on becomes "AB" followed by 98 spaces when trimming is turned
                // off.
                _autoTrimFields = value;

                //update existing fields per the new setting value
                tRecBuffer = tRecBuffer;
            }
        }

        public MAMergeA()
        {
        }

        /// <summary>
        /// Releases no resources; disposal only records that it happened.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        } 
        private void Dispose(Boolean disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps a 0-based field index to its property name, the inverse of tFieldByName. Indices
        /// outside 0 to 11 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "GroupName";
                case 1:
                    return "TableName";
                case 2:
                    return "SubTableName";
                case 3:
                    return "Code";
                case 4:
                    return "CodeTranslated";
                case 5:
                    return "Desc";
                case 6:
                    return "ReverseTranslation";
                case 7:
                    return "SourceSystem";
                case 8:
                    return "CreatedDate";
                case 9:
                    return "CreatedTime";
                case 10:
                    return "ModifiedDate";
                case 11:
                    return "ModifiedTime";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Matching is exact and case-sensitive, as with any C# string switch. An unknown or null
        /// name falls to the default and returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "GroupName":
                    return 0;
                case "TableName":
                    return 1;
                case "SubTableName":
                    return 2;
                case "Code":
                    return 3;
                case "CodeTranslated":
                    return 4;
                case "Desc":
                    return 5;
                case "ReverseTranslation":
                    return 6;
                case "SourceSystem":
                    return 7;
                case "CreatedDate":
                    return 8;
                case "CreatedTime":
                    return 9;
                case "ModifiedDate":
                    return 10;
                case "ModifiedTime":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the field's 0-based character offset within tRecBuffer. Each offset is the
        /// previous offset plus the previous field's length; for example, Code starts at 40 = 20 +
        /// 10 + 10. Out-of-range indices return 0, the same as field 0. The buffer code does not
        /// use these offsets; it reads and writes the fields back to back in index order.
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
                    return 30;
                
                case 3:
                    return 40;
                
                case 4:
                    return 140;
                
                case 5:
                    return 240;
                
                case 6:
                    return 496;
                
                case 7:
                    return 497;
                
                case 8:
                    return 500;
                
                case 9:
                    return 508;
                
                case 10:
                    return 512;
                
                case 11:
                    return 520;
                
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Width in characters of each field. These widths set both the padding in the tRecBuffer
        /// getter and the slice sizes in its setter, and they must match the limits in the property
        /// setters. Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                
                case 1:
                    return 10;
                
                case 2:
                    return 10;
                
                case 3:
                    return 100;
                
                case 4:
                    return 100;
                
                case 5:
                    return 256;
                
                case 6:
                    return 1;
                
                case 7:
                    return 3;
                
                case 8:
                    return 8;
                
                case 9:
                    return 4;
                
                case 10:
                    return 8;
                
                case 11:
                    return 4;
                
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as currently stored, so padded or trimmed according to AutoTrimFields.
        /// Unknown indices give an empty string.
        /// </summary>
        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return GroupName;
                case 1:
                    return TableName;
                case 2:
                    return SubTableName;
                case 3:
                    return Code;
                case 4:
                    return CodeTranslated;
                case 5:
                    return Desc;
                case 6:
                    return ReverseTranslation;
                case 7:
                    return SourceSystem;
                case 8:
                    return CreatedDate;
                case 9:
                    return CreatedTime;
                case 10:
                    return ModifiedDate;
                case 11:
                    return ModifiedTime;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the matching property setter, so the same cutting and padding
        /// or trimming apply. An index outside 0 to 11 is ignored. A null value throws from the
        /// setter when it reads Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    GroupName = fieldValue;
                    break;
                case 1:
                    TableName = fieldValue;
                    break;
                case 2:
                    SubTableName = fieldValue;
                    break;
                case 3:
                    Code = fieldValue;
                    break;
                case 4:
                    CodeTranslated = fieldValue;
                    break;
                case 5:
                    Desc = fieldValue;
                    break;
                case 6:
                    ReverseTranslation = fieldValue;
                    break;
                case 7:
                    SourceSystem = fieldValue;
                    break;
                case 8:
                    CreatedDate = fieldValue;
                    break;
                case 9:
                    CreatedTime = fieldValue;
                    break;
                case 10:
                    ModifiedDate = fieldValue;
                    break;
                case 11:
                    ModifiedTime = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks every field through tSetFieldValue. With AutoTrimFields off, each field ends up
        /// as spaces of its full width (GroupName becomes 20 spaces, Desc 256); with it on, each
        /// becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount -1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        public int tFieldCount
        {
            get 
            {
                return this._fieldCount;
            }
        }
        
        /// <summary>
        /// Copies another record by transferring its tRecBuffer string. The copy therefore goes
        /// through this instance's parsing and setters and follows this instance's AutoTrimFields
        /// setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            //used to clone other items of the same type (sourceRecObj)
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. A null source, a
                    // differently named type, or any exception during the reflective read leaves
                    // this record blank through an empty buffer.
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
        /// Minimum length of the text returned by tRecBuffer; GetRecord pads shorter results up to
        /// it.
        /// </summary>
        public short tFixedRecLen
        {
            get 
            {
                return this._fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get 
            {
                // The builder must be emptied first, because AddToRecord only appends and would
                // otherwise extend the text left by the previous read.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field of this class is named VarPortion, so every field takes this branch
                    // and is padded to its width before being appended. Passing -1 makes
                    // AddToRecord append the padded text unchanged.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With all twelve fields padded, the built text is already 524 characters, so
                // GetRecord returns it as is.
                return GetRecord(tFixedRecLen);

            }
            set 
            {
                // Resets the read position to 1 so slicing starts at the first character of the
                // new value.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    // Each field takes the next tFieldLength characters. If the input is too short
                    // for a field, that field and every later one come out empty. With a
                    // 25-character input, GroupName gets characters 1 to 20, TableName's
                    // 10-character slice at position 21 fails and returns empty, and later fields
                    // read nothing. Empty results still pass through the setters, so with trimming
                    // off they are stored as spaces.
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Verious data types labels. User to group the data elements for easy idenification.
        /// </summary>
        public String GroupName
        {
            get 
            {
                return _groupName;
            }
            set 
            {
                // Values over 20 characters are cut to 20 without passing through
                // GetAutoTrimmedField, so they are not trimmed even when AutoTrimFields is on.
                // Shorter values are padded to 20 or trimmed. The value must not be null, since
                // its Length is read first.
                if (value.Length > 20)
                {
                    _groupName = value.Substring(0, 20);
                }
                else
                {
                    _groupName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Table Name
        /// </summary>
        public String TableName
        {
            get 
            {
                return _tableName;
            }
            set 
            {
                // Same rule as GroupName with a width of 10, matching tFieldLength(1) and the
                // 10-character gap between offsets 20 and 30.
                if (value.Length > 10)
                {
                    _tableName = value.Substring(0, 10);
                }
                else
                {
                    _tableName = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// SubTableName
        /// </summary>
        public String SubTableName
        {
            get 
            {
                return _subTableName;
            }
            set 
            {
                if (value.Length > 10)
                {
                    _subTableName = value.Substring(0, 10);
                }
                else
                {
                    _subTableName = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Code
        /// </summary>
        public String Code
        {
            get 
            {
                return _code;
            }
            set 
            {
                // Width 100 here must stay equal to tFieldLength(3), or the parsed slice and the
                // stored value would disagree in size.
                if (value.Length > 100)
                {
                    _code = value.Substring(0, 100);
                }
                else
                {
                    _code = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// CodeTranslated
        /// </summary>
        public String CodeTranslated
        {
            get 
            {
                return _codeTranslated;
            }
            set 
            {
                if (value.Length > 100)
                {
                    _codeTranslated = value.Substring(0, 100);
                }
                else
                {
                    _codeTranslated = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public String Desc
        {
            get 
            {
                return _desc;
            }
            set 
            {
                // The widest field: values are cut to 256 characters, and the next field starts at
                // offset 496 = 240 + 256.
                if (value.Length > 256)
                {
                    _desc = value.Substring(0, 256);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 256);
                }
            }
        }

        /// <summary>
        /// Reverse Translation
        /// </summary>
        public String ReverseTranslation
        {
            get 
            {
                return _reverseTranslation;
            }
            set 
            {
                // A one-character field. A longer value keeps only its first character, and an
                // empty value becomes a single space unless trimming is on.
                if (value.Length > 1)
                {
                    _reverseTranslation = value.Substring(0, 1);
                }
                else
                {
                    _reverseTranslation = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Source System
        /// </summary>
        public String SourceSystem
        {
            get 
            {
                return _sourceSystem;
            }
            set 
            {
                if (value.Length > 3)
                {
                    _sourceSystem = value.Substring(0, 3);
                }
                else
                {
                    _sourceSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Created Date
        /// </summary>
        public String CreatedDate
        {
            get 
            {
                return _createdDate;
            }
            set 
            {
                // Date text is kept as given, limited to 8 characters; no date format is checked
                // here.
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

        /// <summary>
        /// Created Time(Windows time)
        /// </summary>
        public String CreatedTime
        {
            get 
            {
                return _createdTime;
            }
            set 
            {
                // Time text is limited to 4 characters and otherwise handled like any other fixed
                // field.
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

        /// <summary>
        /// Modified Date
        /// </summary>
        public String ModifiedDate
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

        /// <summary>
        /// Modified Time
        /// </summary>
        public String ModifiedTime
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


        #region helper routines     

        /// <summary>
        /// Trim removes both leading and trailing whitespace, so leading spaces are lost too.
        /// PadRight only adds trailing spaces and never shortens, so callers must cut values to
        /// fieldLength before calling this.
        /// </summary>
        private String GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends field, padded to fieldLength when that is positive. A zero or negative length
        /// appends it unchanged, which is how the tRecBuffer getter calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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

        /// <summary>
        /// Starts a new parse of entireRecord. GetField positions are 1-based, hence the start at 1
        /// rather than 0.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the position, or returns everything
        /// left when the length is not positive. Example with a 524-character record: after
        /// TableName the position is 31; reading the last field at 521 moves it to 525, which
        /// exceeds the length and sets it to -1. Any exception, such as a slice running past the
        /// end or a null record, sets the position to -1 and yields an empty string.
        /// </summary>
        private String GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Once the position passes the end, later calls skip slicing and return an
                        // empty string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //variable length - grab the rest of the passed
                        //string
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Pads the built record on the right to at least smallestLength characters. A longer
        /// record is returned whole and is never cut.
        /// </summary>
        private String GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
        #endregion  

    }
}
