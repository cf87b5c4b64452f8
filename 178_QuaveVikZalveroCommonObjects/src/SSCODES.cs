/*
 * Holds one 200-character fixed-width record of fourteen text fields and converts between that
 * record and separate string properties. The setters cut each value to its width and then pad it
 * with spaces, or trim it when AutoTrimFields is set. Getting tRecBuffer joins the fields in index
 * order at full width; setting it reads them back in the same order through a shared one-based
 * cursor and routes each slice to its setter. The switch tables keyed by field index and
 * _fieldCount must be kept in step, since all loops run from 0 to _fieldCount - 1 and parsing
 * depends only on the widths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SSCODES : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// The widths total exactly this length (32+4+50+1+8+4+7+8+4+7+3+3+3+66 = 200), so a built
        /// record never needs the padding in GetRecord.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// Must equal the number of cases in every field switch; a larger count would produce empty
        /// fields with width 0, and a smaller one would drop the last fields from the record.
        /// </summary>
        private int _fieldCount = 14;
        /// <summary>
        /// Defaults to false, which makes every setter pad to the field width.
        /// </summary>
        private bool _autoTrimFields;

        private string _codeID = string.Empty;
        private string _studyCode = string.Empty;
        private string _description = string.Empty;
        private string _activeYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _system = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _filler = string.Empty;

        #region IDisposable Members

        /// <summary>
        /// Only sets _disposed; no other member reads that flag, so calls after disposal behave as
        /// before.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private bool _disposed = false;

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Storing the flag and then assigning the buffer to itself serialises the current values
        /// and parses them back, running every field through its setter under the new mode. The
        /// flag has to be set first for the round trip to use it.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Example: a Description of "Widget" stored with 44 trailing spaces becomes
                // "Widget" when trimming is turned on, and is padded back to 50 characters when it
                // is turned off.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Maps an index to its field name; anything outside 0 to 13 yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CodeID";
                case 1:
                    return "StudyCode";
                case 2:
                    return "Description";
                case 3:
                    return "ActiveYN";
                case 4:
                    return "CreatedDate";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "CreatedID";
                case 7:
                    return "ModifiedDate";
                case 8:
                    return "ModifiedTime";
                case 9:
                    return "ModifiedID";
                case 10:
                    return "System";
                case 11:
                    return "Troop";
                case 12:
                    return "Barracks";
                case 13:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup with exact, case-sensitive matching; a null or unknown name yields -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CodeID":
                    return 0;
                case "StudyCode":
                    return 1;
                case "Description":
                    return 2;
                case "ActiveYN":
                    return 3;
                case "CreatedDate":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "CreatedID":
                    return 6;
                case "ModifiedDate":
                    return 7;
                case "ModifiedTime":
                    return 8;
                case "ModifiedID":
                    return 9;
                case "System":
                    return 10;
                case "Troop":
                    return 11;
                case "Barracks":
                    return 12;
                case "Filler":
                    return 13;
                default:
                    return -1; // indicates does not exist
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the earlier widths; for example ActiveYN
        /// sits at 32+4+50 = 86. Parsing does not consult this table, so a change to a width must
        /// be matched here by hand. Index 0 and unknown indexes both give 0.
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
                    return 36;
                case 3:
                    return 86;
                case 4:
                    return 87;
                case 5:
                    return 95;
                case 6:
                    return 99;
                case 7:
                    return 106;
                case 8:
                    return 114;
                case 9:
                    return 118;
                case 10:
                    return 125;
                case 11:
                    return 128;
                case 12:
                    return 131;
                case 13:
                    return 134;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths drive both padding in the getter and slicing in the setter of tRecBuffer; an
        /// unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 32;
                case 1:
                    return 4;
                case 2:
                    return 50;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 3;
                case 11:
                    return 3;
                case 12:
                    return 3;
                case 13:
                    return 66;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns a property as stored: full width normally, or trimmed if it was set while
        /// AutoTrimFields was on.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CodeID;
                case 1:
                    return StudyCode;
                case 2:
                    return Description;
                case 3:
                    return ActiveYN;
                case 4:
                    return CreatedDate;
                case 5:
                    return CreatedTime;
                case 6:
                    return CreatedID;
                case 7:
                    return ModifiedDate;
                case 8:
                    return ModifiedTime;
                case 9:
                    return ModifiedID;
                case 10:
                    return System;
                case 11:
                    return Troop;
                case 12:
                    return Barracks;
                case 13:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the property setters so that width limits and padding apply; an unknown index does
        /// nothing, and a null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CodeID = fieldValue;
                    break;
                case 1:
                    StudyCode = fieldValue;
                    break;
                case 2:
                    Description = fieldValue;
                    break;
                case 3:
                    ActiveYN = fieldValue;
                    break;
                case 4:
                    CreatedDate = fieldValue;
                    break;
                case 5:
                    CreatedTime = fieldValue;
                    break;
                case 6:
                    CreatedID = fieldValue;
                    break;
                case 7:
                    ModifiedDate = fieldValue;
                    break;
                case 8:
                    ModifiedTime = fieldValue;
                    break;
                case 9:
                    ModifiedID = fieldValue;
                    break;
                case 10:
                    System = fieldValue;
                    break;
                case 11:
                    Troop = fieldValue;
                    break;
                case 12:
                    Barracks = fieldValue;
                    break;
                case 13:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Resets the shared build buffer before appending.
                PrepAddToRecord();
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    // A field named VarPortion would go in unpadded; all others are padded to
                    // their width.
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Padding here keeps each trimmed value at its full width in the output.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }
                // The joined fields already total 200 characters, so the result has fixed length;
                // longer text would be returned uncut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the start of the input; each later GetField call takes the
                // next slice, which is why fields are read strictly in index order.
                PrepGetField(value);
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Example: a 90-character input fills CodeID (0-31), StudyCode (32-35),
                        // Description (36-85) and ActiveYN (86). CreatedDate would need offsets 87
                        // to 94, so it fails, and every field from there on is set from an empty
                        // string. Text beyond 200 characters is ignored.
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Leaves every field as blanks of its width, or as empty strings in trim mode.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Reads the source's tRecBuffer through reflection and parses it into this object, so the
        /// copy follows this object's trim mode. Only the simple type names are compared. A
        /// different name, a null source or a thrown exception all leave this record cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // if clone is null that is okay, that will be handled below
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // GetProperty is called on this object's type, so a source whose type has
                        // the same name but is in another namespace makes GetValue throw, and the
                        // catch clears the record.
                        tRecBuffer =
                            (string)
                                GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string fails at the first field, which sets every field
                        // from an empty string.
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
        /// Values longer than 32 characters are cut to 32 with no trimming; shorter ones are padded
        /// or trimmed by GetAutoTrimmedField. The same rule with each field's own width applies to
        /// every property below.
        /// </summary>
        public string CodeID
        {
            get { return _codeID; }
            set
            {
                if (value.Length > 32)
                {
                    _codeID = value.Substring(0, 32);
                }
                else
                {
                    _codeID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string StudyCode
        {
            get { return _studyCode; }
            set
            {
                if (value.Length > 4)
                {
                    _studyCode = value.Substring(0, 4);
                }
                else
                {
                    _studyCode = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (value.Length > 50)
                {
                    _description = value.Substring(0, 50);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Width 1: "Yes" is stored as "Y", and an empty string becomes one space, or stays empty
        /// in trim mode.
        /// </summary>
        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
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

        public string System
        {
            get { return _system; }
            set
            {
                if (value.Length > 3)
                {
                    _system = value.Substring(0, 3);
                }
                else
                {
                    _system = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Troop
        {
            get { return _troop; }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Width 66 fills offsets 134 to 199, the end of the record.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 66)
                {
                    _filler = value.Substring(0, 66);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 66);
                }
            }
        }

        #region "Private Methods and Member variables"

        /// <summary>
        /// Called only when the value fits the width. In trim mode both ends are stripped, so
        /// leading spaces are lost; otherwise spaces are added on the right only.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Input being parsed; set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position; -1 means no more input, and later GetField calls return empty
        /// strings.
        /// </summary>
        private short _nextStartField;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private string _recordToBuild;
        /// <summary>
        /// With -1, as tRecBuffer passes it, the field is appended unchanged, because the caller
        /// has already padded it.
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
            // Initialize variable.
            _recordToSplit = entireRecord;
            // One-based, because GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Takes the next fieldLength characters and advances, or takes the remainder when
        /// fieldLength is not positive. A slice that would pass the end throws, and the catch
        /// returns an empty string and stops the cursor, so a truncated field is lost whole. For an
        /// 87-character input, ActiveYN is read and the cursor becomes 88; every later field then
        /// comes back empty without an exception. A null input is handled by the same catch.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Moving past the last character stops further reads; after Filler in a
                        // full record the cursor is 201.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Pads short output on the right to smallestLength; output of that length or longer is
        /// returned as built.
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

        #endregion
    }
}
