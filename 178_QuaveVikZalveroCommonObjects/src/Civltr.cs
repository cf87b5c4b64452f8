/*
 * Maps one fixed-width text record, 110 characters of fixed fields followed by an open-ended tail,
 * onto string properties and back. Each field has an index, and the index lookups for name, width,
 * value and setter must agree on one order, because tRecBuffer walks indexes 0 to tFieldCount-1 to
 * join the fields into one string or to cut a string into them. Property setters cut or pad each
 * value to its field width, so building and parsing keep every field in its column. The build and
 * parse helpers keep their progress in instance fields, so each pass begins with its Prep call.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one record; fields may be set one by one through the properties or all at once through
    /// tRecBuffer, and both routes pass each value through the same width rules.
    /// </summary>
    [Serializable]
    public class Civltr : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Number of indexed fields, 0 to 15; tRecBuffer loops over 0 to this value minus one, so
        /// it must match the cases in the index switches below.
        /// </summary>
        int _fieldCount = 16;
        /// <summary>
        /// Width of the fixed part: fields 0 to 14 sum to 20+3+1+3+8+4+7+8+4+7+8+4+7+1+25 = 110,
        /// which is also the start of VarPortion; tRecBuffer pads any built record shorter than
        /// this.
        /// </summary>
        short _fixedRecordLength = 110;
        bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed instead of right-padded to field width; the
        /// built record is unaffected in layout, since tRecBuffer pads fixed values again.
        /// </summary>
        bool _autoTrimFields;
        /// <summary>
        /// Parse state shared with the next field: the record being cut and a 1-based cursor into
        /// it, where -1 means nothing more can be read and every later GetField returns an empty
        /// string.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        /// <summary>
        /// Accumulator for the record being built, reset by PrepAddToRecord.
        /// </summary>
        string _recordToBuild;
        /// <summary>
        /// Values start empty rather than null, so the getter of tRecBuffer can pad them before any
        /// setter has run.
        /// </summary>
        string _civilNum = string.Empty;
        string _serveToNum = string.Empty;
        string _recType = string.Empty;
        string _letterNum = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _printedDate = string.Empty;
        string _printedTime = string.Empty;
        string _printedID = string.Empty;
        string _needsToPrintY = string.Empty;
        string _filler = string.Empty;
        string _varPortion = string.Empty;

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself builds the record from current values and parses
                // it back, so every fixed field passes through its setter under the new mode.
                // Example: CivilNum 'AB' padded to 20 is read back as 20 characters and, with
                // trimming now on, stored as 'AB'; switching off pads it back to 20.
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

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
                // Clears the accumulator so a previous build does not prefix this one.
                PrepAddToRecord();
                for (short fCntr = 0; fCntr <= (tFieldCount - 1); fCntr++)
                {
                    // Each fixed value is padded to its width here; setters keep it no longer than
                    // that width, so the field ends exactly at the next start position even when
                    // trimming stored it short. VarPortion is appended as it is, with no width.
                    if (tFieldName(fCntr) != "VarPortion")
                        AddToRecord(tGetFieldValue(fCntr).PadRight(tFieldLength(fCntr)), -1);
                    else if (tFieldName(fCntr) == "VarPortion")
                        AddToRecord(tGetFieldValue(fCntr), -1);
                }

                // Pads to 110 only if shorter; a nonempty VarPortion makes the result longer and
                // it is kept whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character; without it a second parse would resume
                // where the previous one stopped.
                PrepGetField(value);
                for (short fCntr = 0; fCntr <= (tFieldCount - 1); fCntr++)
                {
                    // Fields are read in index order, each taking exactly its width. Example with
                    // a 50-character record: fields up to ModifiedID consume characters 1 to 46,
                    // CreatedDate would need 47 to 54, the read fails, and CreatedDate and every
                    // later field are set from an empty string, so the four characters present are
                    // dropped. A record of exactly 110 leaves VarPortion empty.
                    if (tFieldName(fCntr) != "VarPortion")
                        tSetFieldValue(fCntr, GetField(tFieldLength(fCntr)));
                    else if (tFieldName(fCntr) == "VarPortion")
                        tSetFieldValue(fCntr, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Civil# assigned by Letters tapi 3000-3999
        /// </summary>
        public string CivilNum
        {
            get { return _civilNum; }
            set
            {
                // Values longer than the width are cut to the first 20 characters and kept
                // untrimmed even when trimming is on; shorter ones go through GetAutoTrimmedField.
                // A null value fails at value.Length with NullReferenceException. The other
                // fixed-field setters follow the same rule with their own widths.
                if (value.Length > 20)
                    _civilNum = value.Substring(0, 20);
                else
                    _civilNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Civil it, Letter was served to (Civilian #, Civap, etc.)
        /// </summary>
        public string ServeToNum
        {
            get { return _serveToNum; }
            set
            {
                // Trimming removes leading spaces too: with it on, ' 12' is stored as '12' and
                // written by tRecBuffer as '12 '.
                if (value.Length > 3)
                    _serveToNum = value.Substring(0, 3);
                else
                    _serveToNum = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// ValidVal = C Civilian ; A Case/Accdnt ; F FI ; null
        /// </summary>
        public string RecType
        {
            get { return _recType; }
            set
            {
                if (value.Length > 1)
                    _recType = value.Substring(0, 1);
                else
                    _recType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Civilian, Applicant, Dept Tapi 0001-0999 for tapi file
        /// </summary>
        public string LetterNum
        {
            get { return _letterNum; }
            set
            {
                if (value.Length > 3)
                    _letterNum = value.Substring(0, 3);
                else
                    _letterNum = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// yyyymmdd
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// hh24mm  24 hour time?
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Blank for Batch ?Op logon id
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// yyyymmdd
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// hh24mm
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Blank for Batch ?Op logon id
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// yyyymmdd
        /// </summary>
        public string PrintedDate
        {
            get { return _printedDate; }
            set
            {
                if (value.Length > 8)
                    _printedDate = value.Substring(0, 8);
                else
                    _printedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// hh24mm
        /// </summary>
        public string PrintedTime
        {
            get { return _printedTime; }
            set
            {
                if (value.Length > 4)
                    _printedTime = value.Substring(0, 4);
                else
                    _printedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Blank for Batch ?Op logon id
        /// </summary>
        public string PrintedID
        {
            get { return _printedID; }
            set
            {
                if (value.Length > 7)
                    _printedID = value.Substring(0, 7);
                else
                    _printedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Y/null?
        /// </summary>
        public string NeedsToPrintY
        {
            get { return _needsToPrintY; }
            set
            {
                if (value.Length > 1)
                    _needsToPrintY = value.Substring(0, 1);
                else
                    _needsToPrintY = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Filler for last 25 bytes
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 25)
                    _filler = value.Substring(0, 25);
                else
                    _filler = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Unlike the fixed fields, no width limit or padding applies; the value is stored and
        /// written as given.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion

        #region Constructor

        public Civltr()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Disposing only sets _disposed; no member reads that flag afterwards, so the object can
        /// still be used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Take this object off the finalization queue and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            // somewhat of a "standard" dispose pattern
            if (!_disposed)
            {
                // Indicate that the instance has been disposed.
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name; tRecBuffer uses the name only to single out
        /// VarPortion. Indexes outside 0 to 15 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CivilNum";
                case 1:
                    return "ServeToNum";
                case 2:
                    return "RecType";
                case 3:
                    return "LetterNum";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "CreatedDate";
                case 8:
                    return "CreatedTime";
                case 9:
                    return "CreatedID";
                case 10:
                    return "PrintedDate";
                case 11:
                    return "PrintedTime";
                case 12:
                    return "PrintedID";
                case 13:
                    return "NeedsToPrintY";
                case 14:
                    return "Filler";
                case 15:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName; the match is case-sensitive and unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CivilNum":
                    return 0;
                case "ServeToNum":
                    return 1;
                case "RecType":
                    return 2;
                case "LetterNum":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "CreatedDate":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "CreatedID":
                    return 9;
                case "PrintedDate":
                    return 10;
                case "PrintedTime":
                    return 11;
                case "PrintedID":
                    return 12;
                case "NeedsToPrintY":
                    return 13;
                case "Filler":
                    return 14;
                case "VarPortion":
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based column of each field, each being the previous start plus the previous width
        /// (CivilNum 0 + 20 = 20 for ServeToNum). tRecBuffer does not read these; it relies on
        /// index order and widths, so a width change must be matched here by hand. Unknown indexes
        /// give 0, the same as field 0.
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
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 27;
                case 5:
                    return 35;
                case 6:
                    return 39;
                case 7:
                    return 46;
                case 8:
                    return 54;
                case 9:
                    return 58;
                case 10:
                    return 65;
                case 11:
                    return 73;
                case 12:
                    return 77;
                case 13:
                    return 84;
                case 14:
                    return 85;
                case 15:
                    return 110;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths that tRecBuffer pads to and cuts by; the setters hard-code the same numbers, so
        /// both must change together. Unknown indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 3;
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
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 1;
                case 14:
                    return 25;
                case 15:
                    // VarPortion's width is not used by tRecBuffer, which reads and writes that
                    // field with no length; 110 + 16274 = 16384.
                    return 16274;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so values come back as stored: padded, or trimmed when
        /// AutoTrimFields is on. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CivilNum;
                case 1:
                    return ServeToNum;
                case 2:
                    return RecType;
                case 3:
                    return LetterNum;
                case 4:
                    return ModifiedDate;
                case 5:
                    return ModifiedTime;
                case 6:
                    return ModifiedID;
                case 7:
                    return CreatedDate;
                case 8:
                    return CreatedTime;
                case 9:
                    return CreatedID;
                case 10:
                    return PrintedDate;
                case 11:
                    return PrintedTime;
                case 12:
                    return PrintedID;
                case 13:
                    return NeedsToPrintY;
                case 14:
                    return Filler;
                case 15:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so width limits and padding apply; an index with no
        /// case is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CivilNum = fieldValue;
                    break;
                case 1:
                    ServeToNum = fieldValue;
                    break;
                case 2:
                    RecType = fieldValue;
                    break;
                case 3:
                    LetterNum = fieldValue;
                    break;
                case 4:
                    ModifiedDate = fieldValue;
                    break;
                case 5:
                    ModifiedTime = fieldValue;
                    break;
                case 6:
                    ModifiedID = fieldValue;
                    break;
                case 7:
                    CreatedDate = fieldValue;
                    break;
                case 8:
                    CreatedTime = fieldValue;
                    break;
                case 9:
                    CreatedID = fieldValue;
                    break;
                case 10:
                    PrintedDate = fieldValue;
                    break;
                case 11:
                    PrintedTime = fieldValue;
                    break;
                case 12:
                    PrintedID = fieldValue;
                    break;
                case 13:
                    NeedsToPrintY = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
                case 15:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field from an empty string, which stores full-width spaces for fixed fields
        /// unless trimming is on, and an empty VarPortion.
        /// </summary>
        public void tClearRec()
        {
            for (short fCntr = 0; fCntr <= tFieldCount; fCntr++)
            {
                tSetFieldValue(fCntr, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by moving its whole buffer string, so the copy is reparsed under
        /// this instance's AutoTrimFields. Null, a different type, or any failure while reading
        /// leaves this record cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares short type names only, so a same-named type from another namespace
                    // passes this check.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The PropertyInfo comes from this type; if the source is a same-named but
                        // different type, GetValue throws and the catch clears the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string fails on the first field, so every field is set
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

        #region Helpers

        /// <summary>
        /// Called only with values no longer than fieldLength. Example for width 3: '7' becomes '7
        /// ' without trimming or '7' with it; trimming also strips leading spaces.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }

        #endregion

        #region Read/Build Record

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece; the getter of tRecBuffer passes -1 and pads beforehand,
        /// so here the piece is appended unchanged.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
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

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next piece at the cursor; a positive width takes exactly that many characters,
        /// any other width takes the rest of the record.
        /// </summary>
        string GetField(short fieldLength)
        {
            var returnFieldValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // record is null; the catch then stops the cursor, so a partial field is
                        // never returned.
                        returnFieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor past the end, e.g. 111 after reading all of a 110-character
                        // record, marks the record as used up so the tail reads empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Takes everything from the cursor on, e.g. characters 111 onward for
                        // VarPortion.
                        returnFieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Once set to -1 the cursor stays there until the next PrepGetField, so every
                // remaining field reads empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnFieldValue;
        }

        /// <summary>
        /// Pads a short record up to smallestLength and returns longer ones unchanged; a length of
        /// 0 or less returns the record as built.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            var returnRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnRecord =
                        _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else returnRecord = _recordToBuild;
            }
            else returnRecord = _recordToBuild;

            return returnRecord;
        }
        #endregion

        #endregion
    }
}
