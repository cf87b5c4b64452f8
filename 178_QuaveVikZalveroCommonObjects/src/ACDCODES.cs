/*
 * Maps a fixed-width 200-character text record of twelve string fields to and from properties.
 * Each property setter caps its value at the field's width and then, depending on AutoTrimFields,
 * either pads it with spaces to that width or trims it. Reading tRecBuffer walks the fields in
 * index order through the tField lookup switches, pads each to its width and joins them. Writing
 * tRecBuffer cuts the incoming string into consecutive slices of those widths and feeds each slice
 * back through the setters. The build and split helpers keep their progress in instance fields, so
 * each Prep call must come before its run of Add or Get calls.
 */
using System;



namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field order, widths and names live in parallel switch tables below, so adding or resizing a
    /// field means changing tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
    /// tGetFieldValue, tSetFieldValue, _fieldCount and _fixedRecordLength together.
    /// </summary>
    [Serializable()]
    public class ACDCODES : IDisposable, IZalveroCommonObject
    {
        #region Private Members

        /// <summary>
        /// Only Dispose(bool) reads this flag, so a disposed record can still be read and written.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When false, every setter pads a shorter value to the field width; when true, the value
        /// is trimmed instead and may end up shorter than the width.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Equals the sum of all twelve tFieldLength values (25+10+20+3+4+8+4+7+8+4+7+100 = 200),
        /// so a fully built record has exactly this length.
        /// </summary>
        private short _fixedRecordLength = 200;

        /// <summary>
        /// Must match the number of indexes the field switches handle, because the buffer loops and
        /// tClearRec run from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 12;
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read; -1 means the record is used
        /// up or a read failed, and from then on every GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for AddToRecord, reset by PrepAddToRecord and read by GetRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Backing fields start empty rather than padded, yet a new record still reads back as 200
        /// spaces because tRecBuffer pads each value on output.
        /// </summary>
        private string _courtCode = string.Empty;

        private string _chapter = string.Empty;
        private string _section = string.Empty;
        private string _seq = string.Empty;
        private string _aCDcode = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        #endregion
        #region Public Members
        
        public bool AutoTrimFields
        {
            // Target all fields to TRIM themselves whenever assigned a value.
            // Set this property to TRUE (in the constructor for this record) if what you need is what all fields will try to automatically trim themselves when assigned a value.
            // The Default Value for this property is FALSE.
            // Note: If the record is already initialized, simply setting this property has no effect.  You need to Re-assign this record a value to have that value get trimmed. 

            get
            {
                return _autoTrimFields;
            }
            // Round-trips the record: the getter rebuilds the padded 200-character string from the
            // current values, and the setter splits it again, so every field passes through its
            // setter under the new mode. For example, turning trimming on changes a Chapter of
            // "AB" plus eight spaces into "AB", and turning it off pads it back.
            set
            {
                _autoTrimFields = value;
                // Re-assign values so auto-trimming will occur
                tRecBuffer = tRecBuffer;
            }
        }
        #region PUBLIC PROPERTIES
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        #endregion
        public string tRecBuffer
        {
            get
            {
                string sEntireRecord = string.Empty;
                // Clears the shared builder; without it, each read would append to the output of
                // the previous read.
                PrepAddToRecord();
                for (short sIndex = 0; sIndex <= tFieldCount - 1; sIndex++)
                {
                    // No field here is named VarPortion, so every field takes this branch and is
                    // padded to its fixed width.
                    if (tFieldName(sIndex) != "VarPortion")
                    {
                        // The value is padded here and AddToRecord gets -1, so trimmed values
                        // still fill their full width and field boundaries stay aligned when
                        // AutoTrimFields is true.
                        AddToRecord(tGetFieldValue(sIndex).PadRight(tFieldLength(sIndex)), -1);
                    }
                    else if (tFieldName(sIndex) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(sIndex), -1);
                    }
                }

                // Setters cap each value at its width and the loop pads each to its width, so the
                // built string already has 200 characters and GetRecord returns it as is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character; fields are then taken strictly in
                // index order, each starting where the one before it ended.
                PrepGetField(value);
                for (short sIndex = 0; sIndex <= tFieldCount - 1; sIndex++)
                {
                    if (tFieldName(sIndex) != "VarPortion")
                    {
                        // A short input yields empty values from the first slice that does not
                        // fit. For example, a 30-character input fills CourtCode from characters
                        // 1-25, then the 10-character Chapter read at position 26 fails, and
                        // Chapter through Filler all become empty, padded to width unless trimming
                        // is on.
                        tSetFieldValue(sIndex, GetField(tFieldLength(sIndex)));
                    }
                    else if (tFieldName(sIndex) == "VarPortion")
                    {
                        tSetFieldValue(sIndex, GetField(-1));
                    }
                }
            }
        }
        public string CourtCode
        {
            get
            {
                return _courtCode;
            }
            set
            {
                // A value longer than the width is cut and stored untrimmed even when
                // AutoTrimFields is true; shorter or equal values go through GetAutoTrimmedField,
                // so with trimming off "ABC" becomes "ABC" plus 22 spaces. The other setters
                // follow the same pattern with their own widths.
                if (value.Length > 25)
                {
                    _courtCode = value.Substring(0, 25);
                }
                else
                {
                    _courtCode = GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string Chapter
        {
            get
            {
                return _chapter;
            }
            set
            {
                if (value.Length > 10)
                {
                    _chapter = value.Substring(0, 10);
                }
                else
                {
                    _chapter = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string Section
        {
            get
            {
                return _section;
            }
            set
            {
                if (value.Length > 20)
                {
                    _section = value.Substring(0, 20);
                }
                else
                {
                    _section = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                // With trimming on, " 7 " (length 3, not over the limit) is stored as "7", while
                // "12345" is cut to "123".
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string ACDcode
        {
            get
            {
                return _aCDcode;
            }
            set
            {
                if (value.Length > 4)
                {
                    _aCDcode = value.Substring(0, 4);
                }
                else
                {
                    _aCDcode = GetAutoTrimmedField(value, 4);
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
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler occupies the last 100 characters, zero-based positions 100 to 199.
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
        #endregion

        /// <summary>
        /// Class Constructor
        /// </summary>
        public ACDCODES()
        {
        }

        // Standard.  Disposable object.
        public void Dispose()
        {
            // Disposal only sets the flag; no field is released or cleared.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // Calls after the first change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #region tRecord Functions
        /// <summary>
        /// Inverse of tFieldByName; any index outside 0 to 11 yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CourtCode";
                case 1:
                    return "Chapter";
                case 2:
                    return "Section";
                case 3:
                    return "Seq";
                case 4:
                    return "ACDcode";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Names are matched case-sensitively; an unknown name returns -1, which the other lookups
        /// treat as out of range: empty name, length 0, empty value, and a setter call that does
        /// nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourtCode":
                    return 0;
                case "Chapter":
                    return 1;
                case "Section":
                    return 2;
                case "Seq":
                    return 3;
                case "ACDcode":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets, each equal to the running sum of the earlier tFieldLength values;
        /// for example, Section starts at 25+10 = 35. tRecBuffer walks the fields in sequence
        /// without reading these, so they have to be kept in step with the lengths by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 25;
                case 2:
                    return 35;
                case 3:
                    return 55;
                case 4:
                    return 58;
                case 5:
                    return 62;
                case 6:
                    return 70;
                case 7:
                    return 74;
                case 8:
                    return 81;
                case 9:
                    return 89;
                case 10:
                    return 93;
                case 11:
                    return 100;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// The same widths drive padding on output and slicing on input; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 25;
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 4;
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
                    return 100;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, which is already padded to width unless AutoTrimFields was on
        /// when it was assigned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CourtCode;
                case 1:
                    return Chapter;
                case 2:
                    return Section;
                case 3:
                    return Seq;
                case 4:
                    return ACDcode;
                case 5:
                    return CreatedDate;
                case 6:
                    return CreatedTime;
                case 7:
                    return CreatedID;
                case 8:
                    return ModifiedDate;
                case 9:
                    return ModifiedTime;
                case 10:
                    return ModifiedID;
                case 11:
                    return Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Goes through the property setters, so cutting and padding or trimming apply; an unknown
        /// index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CourtCode = fieldValue;
                    break;
                case 1:
                    Chapter = fieldValue;
                    break;
                case 2:
                    Section = fieldValue;
                    break;
                case 3:
                    Seq = fieldValue;
                    break;
                case 4:
                    ACDcode = fieldValue;
                    break;
                case 5:
                    CreatedDate = fieldValue;
                    break;
                case 6:
                    CreatedTime = fieldValue;
                    break;
                case 7:
                    CreatedID = fieldValue;
                    break;
                case 8:
                    ModifiedDate = fieldValue;
                    break;
                case 9:
                    ModifiedTime = fieldValue;
                    break;
                case 10:
                    ModifiedID = fieldValue;
                    break;
                case 11:
                    Filler = fieldValue;
                    break;
            }
        }
        public void tClearRec()
        {
            // Each field becomes all spaces with trimming off, or an empty string with trimming
            // on.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // The source's tRecBuffer is read by reflection and assigned here, so the
                        // copy passes through this record's setters and takes this record's trim
                        // mode. A different class that shares the name makes GetValue throw, and
                        // the catch clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes every GetField read fail, so all fields are
                        // cleared just as tClearRec would clear them.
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
        #endregion
        #region Helper Methods
        /// <summary>
        /// Trimming does not pad, so with trimming on a stored value can be shorter than its width;
        /// with trimming off the value is padded to exactly the width, since the setters only pass
        /// values no longer than it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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
            // This procedure must be called PRIOR to beginning a series of AddToRecord calls.
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field; zero or less appends it unchanged, which is how
        /// tRecBuffer calls it after padding the value itself. Padding never shortens a field.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // This procedure "pads" with SPACES.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are one-based here; GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            // This procedure assumes that the Field has length passed.
            string returnField = string.Empty;
            try
            {
                // Once the cursor is -1, no more reads happen and empty strings are returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Landing one past the end is normal for the last field: a 200-character
                        // record leaves the cursor at 201, which is then marked as used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end of
                        // the record.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
                return returnField;
            }
            catch
            {
                // Substring throws when the requested slice runs past the end or the record is
                // null; the cursor is then marked as used up so every later field also comes back
                // empty.
                _nextStartField = -1;
                return string.Empty;
            }
        }
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
            // Only a shorter record is padded to smallestLength; a longer one is returned whole,
            // not cut. PadRight already yields exactly smallestLength characters, so the Substring
            // keeps all of them.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                returnRecord = _recordToBuild;
            }
            return returnRecord;
        }
        #endregion
    }
}
