using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width fire management code record of 31 fields laid end to end in 355 characters. Each
    /// field is reached by property, by number and by name, so these must all agree: the name
    /// table, the number table, the start and width tables, and the width literal in each property
    /// setter.
    /// </summary>
    [Serializable]
    public class CodesFMS : IDisposable, IZalveroCommonObject
    {
        // Instance fields holding the record layout and the field values.
        short _fixedRecordLength = 355;
        /// <summary>
        /// Must equal LAST_FIELD + 1 in the lookup methods, because the buffer and clear loops walk
        /// field numbers 0 to _fieldCount - 1. The 355 above is the sum of all 31 tFieldLength
        /// values, so changing a width means changing it too.
        /// </summary>
        int _fieldCount = 31;
        string _agencyCode = string.Empty;
        string _table = string.Empty;
        string _keyCode = string.Empty;
        string _desc = string.Empty;
        string _aorI = string.Empty;
        string _jur = string.Empty;
        string _longDesc = string.Empty;
        string _faxNum = string.Empty;
        string _a1 = string.Empty;
        string _b1 = string.Empty;
        string _c1 = string.Empty;
        string _d1 = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _modifiedInSystem = string.Empty;
        string _attendCat = string.Empty;
        string _effectTime = string.Empty;
        string _setTimeYN = string.Empty;
        string _timeCode = string.Empty;
        string _timeValue = string.Empty;
        string _startTime = string.Empty;
        string _endTime = string.Empty;
        string _division = string.Empty;
        string _rankSort = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _createdInSystem = string.Empty;
        string _fireStationAlertingStationNum = string.Empty;
        string _filler = string.Empty;

        // Will be set by invoking class. When false, all fixed length fields that are set will be padded or
        // truncated to their defined lengths. When true, setting a fixed length field will remove any whitespace 
        // padding that may be added. Get values are unaffected by AutoTrimFields.
        bool _autoTrimFields;
        // The record as a whole. PrepGetField and GetField operate on this.
        string _recordToSplit;
        // An offset used by GetField to keep track of its place in _recordToSplit.
        short _nextStartField;

        // The record as a whole. AddToRecord, PrepAddToRecord and GetRecord operate on this.
        string _recordToBuild;

        public CodesFMS()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); //nag FXCop
        }

        bool _disposed;

        /// <summary>
        /// Disposing only sets _disposed; field values and buffers stay as they are.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Set to "true" - any fixed length string field that gets <i>Set</i> will have its leading and trailing whitespace trimmed.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to change before the buffer round trip below, because the setters
                // read it while storing each field again. Turning it off pads stored values back
                // to their width ("AB" in Table becomes "AB   "). Turning it on trims them.
                _autoTrimFields = value;
                // Note that the record buffer MUST be refreshed in case any fields have leading or trailing blanks.
                // Setting the buffer this way causes anything previously stored as a field to be checked for leading
                // or trailing blanks.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// The number of fields within the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// The expected length of the record for fixed length records.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// The entire record, concatenating all fields together. Setting the record buffer will force each sub-field value
        /// to be updated to the corresponding portion of the record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // tGetFieldValue will be called for each field within the record
                // and the return concatenated into a string, representing the record.
                PrepAddToRecord();
                // Stored values never exceed their width, because every setter cuts longer input.
                // Padding each one here therefore gives exactly 355 characters. Values shortened
                // by AutoTrimFields are padded back, so the buffer comes out the same in either
                // trim mode.
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // The value is already padded, so -1 tells AddToRecord to append it
                        // without padding again.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }
                }
                // With every field at full width the build is already 355 characters, and
                // GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The buffer passed in will be broken up via a call to PrepGetField and GetField. Each field length is known by this object,
                // so it will give GetField its length, and GetField will break off that number of characters and return it.
                PrepGetField(value);
                // Fields are read in number order, each taking the next tFieldLength characters.
                // Parsing depends only on that order and those widths; tFieldStartPosition is not
                // used. Characters past position 355 are not read into any field.
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each piece is exactly the field width, so the setter trims or pads it.
                        // With AutoTrimFields on, "AB   " for Table is stored as "AB".
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// (Format: Char10)
        /// </summary>
        public string AgencyCode
        {
            get
            {
                return _agencyCode;
            }
            set
            {
                // Input longer than 10 is cut to its first 10 characters and is not trimmed, even
                // with AutoTrimFields on. Shorter input is trimmed or padded to 10. A null value
                // throws on value.Length. Every setter below follows this rule with its own width,
                // and that width must match tFieldLength.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// (Format: Char5)
        /// </summary>
        public string Table
        {
            get
            {
                return _table;
            }
            set
            {
                if (value.Length > 5)
                {
                    _table = value.Substring(0, 5);
                }
                else
                {
                    _table = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// (Format: Char10)
        /// </summary>
        public string KeyCode
        {
            get
            {
                return _keyCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _keyCode = value.Substring(0, 10);
                }
                else
                {
                    _keyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// (Format: Char75)
        /// </summary>
        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                if (value.Length > 75)
                {
                    _desc = value.Substring(0, 75);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string AorI
        {
            get
            {
                return _aorI;
            }
            set
            {
                if (value.Length > 1)
                {
                    _aorI = value.Substring(0, 1);
                }
                else
                {
                    _aorI = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: Char3)
        /// </summary>
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// (Format: Char132)
        /// </summary>
        public string LongDesc
        {
            get
            {
                return _longDesc;
            }
            set
            {
                if (value.Length > 132)
                {
                    _longDesc = value.Substring(0, 132);
                }
                else
                {
                    _longDesc = GetAutoTrimmedField(value, 132);
                }
            }
        }
        /// <summary>
        /// (Format: Char14)
        /// </summary>
        public string FaxNum
        {
            get
            {
                return _faxNum;
            }
            set
            {
                if (value.Length > 14)
                {
                    _faxNum = value.Substring(0, 14);
                }
                else
                {
                    _faxNum = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string A1
        {
            get
            {
                return _a1;
            }
            set
            {
                if (value.Length > 1)
                {
                    _a1 = value.Substring(0, 1);
                }
                else
                {
                    _a1 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string B1
        {
            get
            {
                return _b1;
            }
            set
            {
                if (value.Length > 1)
                {
                    _b1 = value.Substring(0, 1);
                }
                else
                {
                    _b1 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string C1
        {
            get
            {
                return _c1;
            }
            set
            {
                if (value.Length > 1)
                {
                    _c1 = value.Substring(0, 1);
                }
                else
                {
                    _c1 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string D1
        {
            get
            {
                return _d1;
            }
            set
            {
                if (value.Length > 1)
                {
                    _d1 = value.Substring(0, 1);
                }
                else
                {
                    _d1 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: CCYYMMDD)
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // No date check is made; any eight characters are stored as given.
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
        /// (Format: HHmm)
        /// </summary>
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
        /// <summary>
        /// (Format: CharID)
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                // CharID is seven characters wide here, matching tFieldLength(14) and the span
                // from 266 to 273.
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
        /// <summary>
        /// (Format: CharSYS3)
        /// </summary>
        public string ModifiedInSystem
        {
            get
            {
                return _modifiedInSystem;
            }
            set
            {
                if (value.Length > 3)
                {
                    _modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    _modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// (Format: Char2)
        /// </summary>
        public string AttendCat
        {
            get
            {
                return _attendCat;
            }
            set
            {
                if (value.Length > 2)
                {
                    _attendCat = value.Substring(0, 2);
                }
                else
                {
                    _attendCat = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string EffectTime
        {
            get
            {
                return _effectTime;
            }
            set
            {
                if (value.Length > 1)
                {
                    _effectTime = value.Substring(0, 1);
                }
                else
                {
                    _effectTime = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: Char1)
        /// </summary>
        public string SetTimeYN
        {
            get
            {
                return _setTimeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _setTimeYN = value.Substring(0, 1);
                }
                else
                {
                    _setTimeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// (Format: Char2)
        /// </summary>
        public string TimeCode
        {
            get
            {
                return _timeCode;
            }
            set
            {
                if (value.Length > 2)
                {
                    _timeCode = value.Substring(0, 2);
                }
                else
                {
                    _timeCode = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// (Format: UInt10)
        /// </summary>
        public string TimeValue
        {
            get
            {
                return _timeValue;
            }
            set
            {
                // Held as text with no digit check, so any ten characters are accepted.
                if (value.Length > 10)
                {
                    _timeValue = value.Substring(0, 10);
                }
                else
                {
                    _timeValue = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// (Format: HHmm)
        /// </summary>
        public string StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _startTime = value.Substring(0, 4);
                }
                else
                {
                    _startTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// (Format: HHmm)
        /// </summary>
        public string EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _endTime = value.Substring(0, 4);
                }
                else
                {
                    _endTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// (Format: Char2)
        /// </summary>
        public string Division
        {
            get
            {
                return _division;
            }
            set
            {
                if (value.Length > 2)
                {
                    _division = value.Substring(0, 2);
                }
                else
                {
                    _division = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// (Format: Char2)
        /// </summary>
        public string RankSort
        {
            get
            {
                return _rankSort;
            }
            set
            {
                if (value.Length > 2)
                {
                    _rankSort = value.Substring(0, 2);
                }
                else
                {
                    _rankSort = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// (Format: CCYYMMDD)
        /// </summary>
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
        /// <summary>
        /// (Format: HHmm)
        /// </summary>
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
        /// <summary>
        /// (Format: CharID)
        /// </summary>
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
        /// <summary>
        /// (Format: CharSYS3)
        /// </summary>
        public string CreatedInSystem
        {
            get
            {
                return _createdInSystem;
            }
            set
            {
                if (value.Length > 3)
                {
                    _createdInSystem = value.Substring(0, 3);
                }
                else
                {
                    _createdInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// (Format: Char4)
        /// </summary>
        public string FireStationAlertingStationNum
        {
            get
            {
                return _fireStationAlertingStationNum;
            }
            set
            {
                if (value.Length > 4)
                {
                    _fireStationAlertingStationNum = value.Substring(0, 4);
                }
                else
                {
                    _fireStationAlertingStationNum = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// (Format: Char25)
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 25)
                {
                    _filler = value.Substring(0, 25);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Gets the field name for a field number. If the field number is not valid, an empty string will be returned.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // LAST_FIELD must stay equal to _fieldCount - 1. The same bounds are repeated in
            // tGetFieldValue and tSetFieldValue.
            const short FIRST_FIELD = 0;
            const short LAST_FIELD = 30;

            if (fieldNumber < FIRST_FIELD || fieldNumber > LAST_FIELD)
            {
                return string.Empty;
            }
            else
            {
                switch (fieldNumber)
                {
                    case 0: return "AgencyCode";
                    case 1: return "Table";
                    case 2: return "KeyCode";
                    case 3: return "Desc";
                    case 4: return "AorI";
                    case 5: return "Jur";
                    case 6: return "LongDesc";
                    case 7: return "FaxNum";
                    case 8: return "A1";
                    case 9: return "B1";
                    case 10: return "C1";
                    case 11: return "D1";
                    case 12: return "ModifiedDate";
                    case 13: return "ModifiedTime";
                    case 14: return "ModifiedID";
                    case 15: return "ModifiedInSystem";
                    case 16: return "AttendCat";
                    case 17: return "EffectTime";
                    case 18: return "SetTimeYN";
                    case 19: return "TimeCode";
                    case 20: return "TimeValue";
                    case 21: return "StartTime";
                    case 22: return "EndTime";
                    case 23: return "Division";
                    case 24: return "RankSort";
                    case 25: return "CreatedDate";
                    case 26: return "CreatedTime";
                    case 27: return "CreatedID";
                    case 28: return "CreatedInSystem";
                    case 29: return "FireStationAlertingStationNum";
                    case 30: return "Filler";
                    default: return string.Empty;
                }
            }
        }
        /// <summary>
        /// Gets the field number for a field name. If the field name is not valid, -1 will be returned.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive. A null or unknown name falls to default, and the -1 it
            // returns is out of range for the number-based methods: no name, an empty value, and a
            // set that is ignored.
            switch (fieldName)
            {
                case "AgencyCode": return 0;
                case "Table": return 1;
                case "KeyCode": return 2;
                case "Desc": return 3;
                case "AorI": return 4;
                case "Jur": return 5;
                case "LongDesc": return 6;
                case "FaxNum": return 7;
                case "A1": return 8;
                case "B1": return 9;
                case "C1": return 10;
                case "D1": return 11;
                case "ModifiedDate": return 12;
                case "ModifiedTime": return 13;
                case "ModifiedID": return 14;
                case "ModifiedInSystem": return 15;
                case "AttendCat": return 16;
                case "EffectTime": return 17;
                case "SetTimeYN": return 18;
                case "TimeCode": return 19;
                case "TimeValue": return 20;
                case "StartTime": return 21;
                case "EndTime": return 22;
                case "Division": return 23;
                case "RankSort": return 24;
                case "CreatedDate": return 25;
                case "CreatedTime": return 26;
                case "CreatedID": return 27;
                case "CreatedInSystem": return 28;
                case "FireStationAlertingStationNum": return 29;
                case "Filler": return 30;
                default: return -1;
            }
        }
        /// <summary>
        /// This will return the starting position of this field within the record.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // The order of these fields are hard coded to the order within the record.
            switch (fieldNumber)
            {
                // Zero-based offsets. Each start is the previous start plus the previous width;
                // for example, Desc at 25 = KeyCode at 15 + 10. A changed width shifts every later
                // start. Unknown numbers return 0, the same as the first field.
                case 0: return 0;
                case 1: return 10;
                case 2: return 15;
                case 3: return 25;
                case 4: return 100;
                case 5: return 101;
                case 6: return 104;
                case 7: return 236;
                case 8: return 250;
                case 9: return 251;
                case 10: return 252;
                case 11: return 253;
                case 12: return 254;
                case 13: return 262;
                case 14: return 266;
                case 15: return 273;
                case 16: return 276;
                case 17: return 278;
                case 18: return 279;
                case 19: return 280;
                case 20: return 282;
                case 21: return 292;
                case 22: return 296;
                case 23: return 300;
                case 24: return 302;
                case 25: return 304;
                case 26: return 312;
                case 27: return 316;
                case 28: return 323;
                case 29: return 326;
                case 30: return 330;
                default: return 0;
            }
        }
        /// <summary>
        /// This will return the expected length of this field within the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // The order of these fields are hard coded to the order within the record.
            switch (fieldNumber)
            {
                // tRecBuffer relies on every field from 0 to 30 having a positive width here. A 0
                // would make GetField hand the rest of the record to that field. The widths sum to
                // 355.
                case 0: return 10;
                case 1: return 5;
                case 2: return 10;
                case 3: return 75;
                case 4: return 1;
                case 5: return 3;
                case 6: return 132;
                case 7: return 14;
                case 8: return 1;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 8;
                case 13: return 4;
                case 14: return 7;
                case 15: return 3;
                case 16: return 2;
                case 17: return 1;
                case 18: return 1;
                case 19: return 2;
                case 20: return 10;
                case 21: return 4;
                case 22: return 4;
                case 23: return 2;
                case 24: return 2;
                case 25: return 8;
                case 26: return 4;
                case 27: return 7;
                case 28: return 3;
                case 29: return 4;
                case 30: return 25;
                default: return 0;
            }
        }
        /// <summary>
        /// Gets a field by the field number. If the field number is not valid, an empty string will be returned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            const short FIRST_FIELD = 0;
            const short LAST_FIELD = 30;

            if (fieldNumber < FIRST_FIELD || fieldNumber > LAST_FIELD)
            {
                return string.Empty;
            }
            else
            {
                switch (fieldNumber)
                {
                    case 0: return AgencyCode;
                    case 1: return Table;
                    case 2: return KeyCode;
                    case 3: return Desc;
                    case 4: return AorI;
                    case 5: return Jur;
                    case 6: return LongDesc;
                    case 7: return FaxNum;
                    case 8: return A1;
                    case 9: return B1;
                    case 10: return C1;
                    case 11: return D1;
                    case 12: return ModifiedDate;
                    case 13: return ModifiedTime;
                    case 14: return ModifiedID;
                    case 15: return ModifiedInSystem;
                    case 16: return AttendCat;
                    case 17: return EffectTime;
                    case 18: return SetTimeYN;
                    case 19: return TimeCode;
                    case 20: return TimeValue;
                    case 21: return StartTime;
                    case 22: return EndTime;
                    case 23: return Division;
                    case 24: return RankSort;
                    case 25: return CreatedDate;
                    case 26: return CreatedTime;
                    case 27: return CreatedID;
                    case 28: return CreatedInSystem;
                    case 29: return FireStationAlertingStationNum;
                    case 30: return Filler;
                    default: return string.Empty;
                }
            }
        }
        /// <summary>
        /// Sets a field by the field number. If the field number is not valid, the call is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            const short FIRST_FIELD = 0;
            const short LAST_FIELD = 30;

            if (fieldNumber < FIRST_FIELD || fieldNumber > LAST_FIELD)
            {
                return;
            }
            else
            {
                switch (fieldNumber)
                {
                    case 0: AgencyCode = fieldValue; return;
                    case 1: Table = fieldValue; return;
                    case 2: KeyCode = fieldValue; return;
                    case 3: Desc = fieldValue; return;
                    case 4: AorI = fieldValue; return;
                    case 5: Jur = fieldValue; return;
                    case 6: LongDesc = fieldValue; return;
                    case 7: FaxNum = fieldValue; return;
                    case 8: A1 = fieldValue; return;
                    case 9: B1 = fieldValue; return;
                    case 10: C1 = fieldValue; return;
                    case 11: D1 = fieldValue; return;
                    case 12: ModifiedDate = fieldValue; return;
                    case 13: ModifiedTime = fieldValue; return;
                    case 14: ModifiedID = fieldValue; return;
                    case 15: ModifiedInSystem = fieldValue; return;
                    case 16: AttendCat = fieldValue; return;
                    case 17: EffectTime = fieldValue; return;
                    case 18: SetTimeYN = fieldValue; return;
                    case 19: TimeCode = fieldValue; return;
                    case 20: TimeValue = fieldValue; return;
                    case 21: StartTime = fieldValue; return;
                    case 22: EndTime = fieldValue; return;
                    case 23: Division = fieldValue; return;
                    case 24: RankSort = fieldValue; return;
                    case 25: CreatedDate = fieldValue; return;
                    case 26: CreatedTime = fieldValue; return;
                    case 27: CreatedID = fieldValue; return;
                    case 28: CreatedInSystem = fieldValue; return;
                    case 29: FireStationAlertingStationNum = fieldValue; return;
                    case 30: Filler = fieldValue; return;
                    default: return;
                }
            }
        }
        /// <summary>
        /// Deletes the object contents for all fields. Note that this function does not delete the record from the data store.
        /// </summary>
        public void tClearRec()
        {
            // Empty input still goes through each setter. With AutoTrimFields off, every field
            // becomes blanks of its width rather than an empty string. Either way the buffer then
            // reads as 355 spaces.
            for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
            {
                tSetFieldValue(fieldCounter, string.Empty);
            }
        }
        /// <summary>
        /// Copies the contents of another instance of this class into this instance.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            // If the passed in type is the same as this object's type, represent the object as a record buffer, then fill in the
            // fields. If the passed in object reference is null or of a different type, just blank out the fields of the current object.
            try
            {
                // The source is read through its own tRecBuffer getter and parsed by this one, so
                // the copy follows this instance's AutoTrimFields, not the source's.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace passes this test, then GetValue throws on it and the catch below
                    // blanks this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,
                            null);
                    }
                    else
                    {
                        // An empty buffer clears every field: the first GetField call fails on the
                        // empty string, and every later field reads as empty.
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
                // Any exception during the copy ends with this record cleared.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values no longer than fieldLength. PadRight never shortens, so the
        /// stored value is at most fieldLength in either mode.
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

        /// <summary>
        /// Prepare a memory buffer for concatenating discrete string fields (for multiple calls to AddToRecord).
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Concatenate a discrete, to an ongoing composite record value.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field before appending. Zero or negative appends it as
            // given.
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
        /// Prepare a whole record for breaking out discrete fields (via calls to GetField).
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // _nextStartField is a 1-based cursor into _recordToSplit, hence the - 1 in GetField;
            // -1 marks the record as used up.
            _nextStartField = 1;
        }

        /// <summary>
        /// Get a discrete, from an ongoing composite record value.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                // Once the cursor is -1, every further call returns an empty string without
                // reading the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the record is
                        // null. The catch then ends the split, so a partly present field is
                        // dropped rather than returned short. For example, a 298-character record
                        // ends inside EndTime (start 296, width 4), so EndTime and all later
                        // fields come back empty.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reaching the exact end also ends the split: after a 355-character record
                        // the cursor is 356, which is greater than 355, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything that is left.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Return the composite discrete values that have been previously concatenated, and pad the entire value to at least the given length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
            // Records already at or beyond smallestLength come back unchanged; nothing is cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces up to smallestLength; for example, a 300-character build
                    // becomes 355.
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
    }
}
