/*
 * Maps a 167-character fixed-width record, plus an open-ended tail, onto ten fixed string
 * properties and a VarPortion property, and back. tRecBuffer drives both directions by walking
 * field indexes 0 to 10 in order, using the index lookups for name, width and value, so those
 * switches and the setters' hard-coded widths must stay in step. Building pads each field to its
 * width and joins them; parsing cuts the input by the same widths through a cursor kept in
 * instance fields, which PrepGetField resets before each pass.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One template record; its fields can be set singly through the properties or all at once
    /// through tRecBuffer, and both routes apply the same width rules.
    /// </summary>
    [Serializable]
    public class Civtempl : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Indexes 0 to 10; tRecBuffer loops up to this count minus one, so it must match the
        /// switch cases.
        /// </summary>
        int _fieldCount = 11;
        /// <summary>
        /// 1+3+8+4+7+8+4+7+100+25 = 167, the width of fields 0 to 9 and the start of VarPortion.
        /// </summary>
        short _fixedRecordLength = 167;
        bool _disposed;
        bool _autoTrimFields;
        /// <summary>
        /// Parse state: the record being cut and a 1-based cursor into it, set to -1 once the
        /// record is used up.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;
        /// <summary>
        /// Values start empty rather than null so the getter of tRecBuffer works on a new instance.
        /// </summary>
        string _tempType = string.Empty;
        string _templateNum = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _desc = string.Empty;
        string _filler = string.Empty;
        string _varPortion = string.Empty;
        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            set
            {
                _autoTrimFields = value;
                // Round-trips the buffer so each fixed field is stored again under the new mode;
                // e.g. Desc 'Form' is read back as 100 characters and stored as 'Form' once
                // trimming is on.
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
                PrepAddToRecord();
                for (short fCntr = 0; fCntr <= (tFieldCount - 1); fCntr++)
                {
                    // Fixed values are padded to their width here, since trimmed storage may be
                    // shorter; VarPortion is appended without width.
                    if (tFieldName(fCntr) != "VarPortion")
                        AddToRecord(tGetFieldValue(fCntr).PadRight(tFieldLength(fCntr)), -1);
                    else if (tFieldName(fCntr) == "VarPortion")
                        AddToRecord(tGetFieldValue(fCntr), -1);
                }

                // Pads a short build to 167; a nonempty VarPortion makes it longer and it is kept
                // whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 so each parse starts at the beginning.
                PrepGetField(value);
                for (short fCntr = 0; fCntr <= (tFieldCount - 1); fCntr++)
                {
                    // Example with a 50-character record: fields 0 to 7 use characters 1 to 42,
                    // Desc would need 43 to 142, the read fails, and Desc, Filler and VarPortion
                    // are set from an empty string, dropping the eight description characters
                    // present.
                    if (tFieldName(fCntr) != "VarPortion")
                        tSetFieldValue(fCntr, GetField(tFieldLength(fCntr)));
                    else if (tFieldName(fCntr) == "VarPortion")
                        tSetFieldValue(fCntr, GetField(-1));
                }
            }
        }

        /// <summary>
        /// C Civilian ; A Case/Accident ; F FI
        /// </summary>
        public string TempType
        {
            get { return _tempType; }
            set
            {
                // A value over 1 character keeps its first character untrimmed; shorter values go
                // through GetAutoTrimmedField, and null throws NullReferenceException at
                // value.Length. Every fixed setter here follows this rule with its own width.
                if (value.Length > 1)
                    _tempType = value.Substring(0, 1);
                else
                    _tempType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Civilian, Applicant, Dept Tapi 0001-0999 for tapi file
        /// </summary>
        public string TemplateNum
        {
            get { return _templateNum; }
            set
            {
                if (value.Length > 3)
                    _templateNum = value.Substring(0, 3);
                else
                    _templateNum = GetAutoTrimmedField(value, 3);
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
        /// hh24mm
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

        public string Desc
        {
            get { return _desc; }
            set
            {
                // Widest fixed field; text past 100 characters is cut, not carried into Filler or
                // VarPortion.
                if (value.Length > 100)
                    _desc = value.Substring(0, 100);
                else
                    _desc = GetAutoTrimmedField(value, 100);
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
        /// No width rule; stored and written exactly as given.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion

        #region Constructor

        public Civtempl()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only marks the instance disposed; nothing else reads _disposed, so the object can still
        /// be used.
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
        /// Index to property name; tRecBuffer uses it only to recognise VarPortion. Out-of-range
        /// indexes give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "TempType";
                case 1:
                    return "TemplateNum";
                case 2:
                    return "ModifiedDate";
                case 3:
                    return "ModifiedTime";
                case 4:
                    return "ModifiedID";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "Desc";
                case 9:
                    return "Filler";
                case 10:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup, case-sensitive; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "TempType":
                    return 0;
                case "TemplateNum":
                    return 1;
                case "ModifiedDate":
                    return 2;
                case "ModifiedTime":
                    return 3;
                case "ModifiedID":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "Desc":
                    return 8;
                case "Filler":
                    return 9;
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based columns, each the previous start plus previous width, e.g. CreatedID 35 + 7 =
        /// 42 for Desc. tRecBuffer does not read them, so they must be kept in step with
        /// tFieldLength by hand. Unknown indexes give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 4;
                case 3:
                    return 12;
                case 4:
                    return 16;
                case 5:
                    return 23;
                case 6:
                    return 31;
                case 7:
                    return 35;
                case 8:
                    return 42;
                case 9:
                    return 142;
                case 10:
                    return 167;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used by tRecBuffer to pad and cut; the setters repeat them, so a change must be
        /// made in both places. Unknown indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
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
                    return 25;
                case 10:
                    // Not used for VarPortion by tRecBuffer, which handles that field with no
                    // length; 167 + 16217 = 16384.
                    return 16217;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value through the property; unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return TempType;
                case 1:
                    return TemplateNum;
                case 2:
                    return ModifiedDate;
                case 3:
                    return ModifiedTime;
                case 4:
                    return ModifiedID;
                case 5:
                    return CreatedDate;
                case 6:
                    return CreatedTime;
                case 7:
                    return CreatedID;
                case 8:
                    return Desc;
                case 9:
                    return Filler;
                case 10:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the setters so truncation and padding apply; unmatched indexes do nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    TempType = fieldValue;
                    break;
                case 1:
                    TemplateNum = fieldValue;
                    break;
                case 2:
                    ModifiedDate = fieldValue;
                    break;
                case 3:
                    ModifiedTime = fieldValue;
                    break;
                case 4:
                    ModifiedID = fieldValue;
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
                    Desc = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties every field: fixed fields become full-width spaces, or empty strings with
        /// trimming on.
        /// </summary>
        public void tClearRec()
        {
            for (short fCntr = 0; fCntr <= tFieldCount; fCntr++)
            {
                tSetFieldValue(fCntr, string.Empty);
            }
        }

        /// <summary>
        /// Copies via the source's buffer string, so the copy is parsed under this instance's trim
        /// mode; null, a type with another name, or a reflection failure clears this record
        /// instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared; a same-named type elsewhere passes and
                    // then fails in GetValue, landing in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer fails on the first read, so all fields are set from
                        // empty strings.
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
        /// Only reached for values no longer than fieldLength; e.g. width 3, '12' becomes '12 ' or,
        /// with trimming, '12'. Trim also removes leading spaces.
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
        /// tRecBuffer always passes -1, so the piece is appended as already padded.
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
        /// Reads the next piece at the 1-based cursor; a positive width takes that many characters,
        /// otherwise the remainder.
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
                        // Throws if fewer than fieldLength characters remain; the catch returns
                        // empty rather than a partial piece.
                        returnFieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 167-character record, the cursor reaches 168 after Filler and
                        // becomes -1, so VarPortion reads empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        returnFieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // The cursor stays at -1 until PrepGetField, so all later fields read empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnFieldValue;
        }

        /// <summary>
        /// Pads up to smallestLength and never shortens; zero or negative returns the build as is.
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
