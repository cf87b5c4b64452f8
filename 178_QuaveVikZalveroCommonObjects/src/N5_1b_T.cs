/*
 * Converts one record between a flat string and 36 named string fields. Fields 0 through 34 have
 * fixed widths that fill the first 476 characters back to back, and field 35, VarPortion, holds
 * whatever follows. Reading tRecBuffer walks the fields in index order, pads each fixed field to
 * its width, appends it to a private builder string, and pads the result to at least 476
 * characters. Writing tRecBuffer does the reverse: a moving cursor cuts consecutive slices off the
 * input and passes each one through the matching property setter, which cuts, trims or pads it
 * according to AutoTrimFields. The switch tables for names, offsets, widths and values all use one
 * index numbering, so adding or moving a field means changing every table and the counts together.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field layout rule: for each fixed field n from 1 to 34, the start of n equals the start of
    /// n-1 plus the width of n-1. For example, IncidentNum starts at 7 because DeptFDID starts at 2
    /// and is 5 wide. Filler ends at 318 + 158 = 476, which is both tFixedRecLen and VarPortion's
    /// start.
    /// </summary>
    [Serializable]
    public class N5_1b_T : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Accumulator for the string that the tRecBuffer getter builds. PrepAddToRecord resets it,
        /// AddToRecord appends to it, and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// The record the tRecBuffer setter is parsing; GetField reads slices of it at
        /// _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in _recordToSplit, so GetField subtracts
        /// one before calling Substring. The value -1 means the record is used up, and every later
        /// GetField call then returns "".
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Defaults to false, so the setters store values padded to full width until this is
        /// switched on.
        /// </summary>
        private bool _autoTrimFields;
        private bool _disposed;

        /// <summary>
        /// Sum of the widths of fields 0 through 34 and the offset of VarPortion. GetRecord pads a
        /// built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 476;
        /// <summary>
        /// Must equal the number of cases in every switch table. The build and parse loops run
        /// indexes 0 through _fieldCount - 1, so 0 to 35.
        /// </summary>
        private int _fieldCount = 36;
        /// <summary>
        /// Backing fields start empty, and the getter pads each one to its width, so a new
        /// instance's tRecBuffer is 476 spaces followed by an empty VarPortion.
        /// </summary>
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _personType = string.Empty;
        private string _busName = string.Empty;
        private string _namePre = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _nameSuf = string.Empty;
        private string _homePhone = string.Empty;
        private string _workPhone = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _pOBox = string.Empty;
        private string _jur = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _age = string.Empty;
        private string _sex = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        /// <summary>
        /// Backing store for the 158-character block at offset 318, the widest fixed field.
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// Holds the tail after offset 476. Its setter applies no width limit and no trimming.
        /// </summary>
        private string _varPortion = string.Empty;

        #region Constructor / Destructor

        /// <summary>
        /// No setup is needed beyond the field initializers; every field starts empty and
        /// AutoTrimFields starts off.
        /// </summary>
        public N5_1b_T()
        {
        }

        /// <summary>
        /// Releases nothing besides marking the instance disposed. Calling it again has no further
        /// effect because Dispose(bool) checks the flag first.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not read; the only effect is setting _disposed once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Selects how the setters store short values: trimmed of surrounding whitespace when true,
        /// right-padded to the field width when false.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record from the current values and parses it again, so every stored
                // value passes through its setter under the new mode. For example, LastName
                // "SMITH" stored padded to 20 becomes "SMITH" once trimming is turned on.
                // VarPortion comes back unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// The whole record as one string. The getter builds it from the current field values, and
        /// the setter overwrites every field from a given string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the builder first; without this, each read would append to the text left
                // over from the previous read.
                PrepAddToRecord();

                // Index order is layout order, so appending fields in this loop puts each one at
                // the offset tFieldStartPosition reports.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Restores full width for values stored trimmed; values stored padded
                        // already have full width. The setters cap every fixed field at its width,
                        // so PadRight never makes a field overrun its slot. The -1 tells
                        // AddToRecord not to pad a second time.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no padding or cut, so the
                        // record's length beyond 476 depends only on this field.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // With every fixed field at its width, the builder already holds at least 476
                // characters, and GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The setter fills every field from the given string in layout order; text past
                // offset 476 goes to VarPortion.
                var thisRecord = value;

                string newVal;

                // Points the cursor at the first character. This must run before any GetField
                // call, or parsing would continue from wherever a previous parse stopped.
                PrepGetField(thisRecord);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next slice of this field's width. For example, the first pass
                        // takes characters 0-1 for DeptState, the next takes 2-6 for DeptFDID,
                        // matching the start table.
                        newVal = GetField(tFieldLength(i));
                        // Routing the slice through the property setter applies the current
                        // trim-or-pad rule, so parsed values look the same as values assigned
                        // directly.
                        tSetFieldValue(i, newVal);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Field 35 takes everything from offset 476 to the end. It gets "" when
                        // the input is 476 characters or shorter.
                        newVal = GetField(-1);
                        tSetFieldValue(i, newVal);
                    }
                }
            }
        }

        /// <summary>
        /// Fixed at 36; used as the loop bound when building and parsing the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Minimum length of a built record, 476.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// DeptState shows the rule that every fixed-width setter follows: a value longer than the
        /// width (2 here) is cut to that width, and a shorter one goes to GetAutoTrimmedField. A
        /// null value throws on the Length check.
        /// </summary>
        public string DeptState
        {
            get
            {
                return _deptState;
            }
            set
            {
                if (value.Length > 2)
                {
                    // The cut path does not trim even when AutoTrimFields is on; "A " plus
                    // anything longer keeps its inner space, e.g. "A B" becomes "A ".
                    _deptState = value.Substring(0, 2);
                }
                else
                {
                    _deptState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Five characters at offset 2.
        /// </summary>
        public string DeptFDID
        {
            get
            {
                return _deptFDID;
            }
            set
            {
                if (value.Length > 5)
                {
                    _deptFDID = value.Substring(0, 5);
                }
                else
                {
                    _deptFDID = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Twenty characters at offset 7; a 25-character input keeps its first 20.
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return _incidentNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Three characters at offset 27.
        /// </summary>
        public string Exposure
        {
            get
            {
                return _exposure;
            }
            set
            {
                if (value.Length > 3)
                {
                    _exposure = value.Substring(0, 3);
                }
                else
                {
                    _exposure = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Eight characters at offset 30.
        /// </summary>
        public string SeqDate
        {
            get
            {
                return _seqDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _seqDate = value.Substring(0, 8);
                }
                else
                {
                    _seqDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Six characters at offset 38, which is wider than the four-character CreatedTime and
        /// ModifiedTime fields.
        /// </summary>
        public string SeqTime
        {
            get
            {
                return _seqTime;
            }
            set
            {
                if (value.Length > 6)
                {
                    _seqTime = value.Substring(0, 6);
                }
                else
                {
                    _seqTime = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// A single character at offset 44. With trimming off, "" is stored as one space.
        /// </summary>
        public string PersonType
        {
            get
            {
                return _personType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _personType = value.Substring(0, 1);
                }
                else
                {
                    _personType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// 45 characters at offset 45, the widest named field.
        /// </summary>
        public string BusName
        {
            get
            {
                return _busName;
            }
            set
            {
                if (value.Length > 45)
                {
                    _busName = value.Substring(0, 45);
                }
                else
                {
                    _busName = GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Three characters at offset 90.
        /// </summary>
        public string NamePre
        {
            get
            {
                return _namePre;
            }
            set
            {
                if (value.Length > 3)
                {
                    _namePre = value.Substring(0, 3);
                }
                else
                {
                    _namePre = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Twenty characters at offset 93; with trimming off, "SMITH" is stored with 15 trailing
        /// spaces.
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Fourteen characters at offset 113.
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Fourteen characters at offset 127.
        /// </summary>
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Four characters at offset 141.
        /// </summary>
        public string NameSuf
        {
            get
            {
                return _nameSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _nameSuf = value.Substring(0, 4);
                }
                else
                {
                    _nameSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Fourteen characters at offset 145; the value is stored as text, with no check on its
        /// format.
        /// </summary>
        public string HomePhone
        {
            get
            {
                return _homePhone;
            }
            set
            {
                if (value.Length > 14)
                {
                    _homePhone = value.Substring(0, 14);
                }
                else
                {
                    _homePhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Fourteen characters at offset 159.
        /// </summary>
        public string WorkPhone
        {
            get
            {
                return _workPhone;
            }
            set
            {
                if (value.Length > 14)
                {
                    _workPhone = value.Substring(0, 14);
                }
                else
                {
                    _workPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Six characters at offset 173, held as text, so leading zeros and letters are kept.
        /// </summary>
        public string StreetNum
        {
            get
            {
                return _streetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// 25 characters at offset 179.
        /// </summary>
        public string StreetName
        {
            get
            {
                return _streetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Four characters at offset 204.
        /// </summary>
        public string StreetSuf
        {
            get
            {
                return _streetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Fifteen characters at offset 208.
        /// </summary>
        public string StreetApt
        {
            get
            {
                return _streetApt;
            }
            set
            {
                if (value.Length > 15)
                {
                    _streetApt = value.Substring(0, 15);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Ten characters at offset 223.
        /// </summary>
        public string POBox
        {
            get
            {
                return _pOBox;
            }
            set
            {
                if (value.Length > 10)
                {
                    _pOBox = value.Substring(0, 10);
                }
                else
                {
                    _pOBox = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Three characters at offset 233.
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
        /// 25 characters at offset 236.
        /// </summary>
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Two characters at offset 261. This is separate from DeptState at offset 0, which has the
        /// same width.
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Nine characters at offset 263; a five-character value is padded with four spaces when
        /// trimming is off.
        /// </summary>
        public string Zip
        {
            get
            {
                return _zip;
            }
            set
            {
                if (value.Length > 9)
                {
                    _zip = value.Substring(0, 9);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// Three characters at offset 272, held as text.
        /// </summary>
        public string Age
        {
            get
            {
                return _age;
            }
            set
            {
                if (value.Length > 3)
                {
                    _age = value.Substring(0, 3);
                }
                else
                {
                    _age = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// A single character at offset 275.
        /// </summary>
        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Eight characters at offset 276.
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
        /// Four characters at offset 284.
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
        /// Seven characters at offset 288.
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
        /// Eight characters at offset 295.
        /// </summary>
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

        /// <summary>
        /// Four characters at offset 303.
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
        /// Seven characters at offset 307.
        /// </summary>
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

        /// <summary>
        /// Two characters at offset 314.
        /// </summary>
        public string StreetPreDir
        {
            get
            {
                return _streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Two characters at offset 316.
        /// </summary>
        public string StreetPostDir
        {
            get
            {
                return _streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// 158 characters at offset 318. It ends at 476, which closes the fixed part of the record.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 158)
                {
                    _filler = value.Substring(0, 158);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 158);
                }
            }
        }

        /// <summary>
        /// Stored exactly as given, with no cut, trim or pad, and null is accepted. The tRecBuffer
        /// getter appends it after the fixed part.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }

        #endregion

        #region Methods

        #region Interface implementations

        /// <summary>
        /// Maps an index to the property name it uses. tFieldByName is the inverse, and the two
        /// must be kept in step.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Returned for any index outside 0 through 35, including negative values.
            const string returnString = "";
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "Exposure";
                case 4:
                    return "SeqDate";
                case 5:
                    return "SeqTime";
                case 6:
                    return "PersonType";
                case 7:
                    return "BusName";
                case 8:
                    return "NamePre";
                case 9:
                    return "LastName";
                case 10:
                    return "FirstName";
                case 11:
                    return "MiddleName";
                case 12:
                    return "NameSuf";
                case 13:
                    return "HomePhone";
                case 14:
                    return "WorkPhone";
                case 15:
                    return "StreetNum";
                case 16:
                    return "StreetName";
                case 17:
                    return "StreetSuf";
                case 18:
                    return "StreetApt";
                case 19:
                    return "POBox";
                case 20:
                    return "Jur";
                case 21:
                    return "City";
                case 22:
                    return "State";
                case 23:
                    return "Zip";
                case 24:
                    return "Age";
                case 25:
                    return "Sex";
                case 26:
                    return "CreatedDate";
                case 27:
                    return "CreatedTime";
                case 28:
                    return "CreatedID";
                case 29:
                    return "ModifiedDate";
                case 30:
                    return "ModifiedTime";
                case 31:
                    return "ModifiedID";
                case 32:
                    return "StreetPreDir";
                case 33:
                    return "StreetPostDir";
                case 34:
                    return "Filler";
                case 35:
                    return "VarPortion";
            }
            return returnString;
        }

        /// <summary>
        /// Maps a property name to its index with an exact, case-sensitive match. Any other name,
        /// including a different casing, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "SeqDate":
                    return 4;
                case "SeqTime":
                    return 5;
                case "PersonType":
                    return 6;
                case "BusName":
                    return 7;
                case "NamePre":
                    return 8;
                case "LastName":
                    return 9;
                case "FirstName":
                    return 10;
                case "MiddleName":
                    return 11;
                case "NameSuf":
                    return 12;
                case "HomePhone":
                    return 13;
                case "WorkPhone":
                    return 14;
                case "StreetNum":
                    return 15;
                case "StreetName":
                    return 16;
                case "StreetSuf":
                    return 17;
                case "StreetApt":
                    return 18;
                case "POBox":
                    return 19;
                case "Jur":
                    return 20;
                case "City":
                    return 21;
                case "State":
                    return 22;
                case "Zip":
                    return 23;
                case "Age":
                    return 24;
                case "Sex":
                    return 25;
                case "CreatedDate":
                    return 26;
                case "CreatedTime":
                    return 27;
                case "CreatedID":
                    return 28;
                case "ModifiedDate":
                    return 29;
                case "ModifiedTime":
                    return 30;
                case "ModifiedID":
                    return 31;
                case "StreetPreDir":
                    return 32;
                case "StreetPostDir":
                    return 33;
                case "Filler":
                    return 34;
                case "VarPortion":
                    return 35;
            }
            return -1;
        }

        /// <summary>
        /// Returns each field's 0-based offset in the record. Note that GetField's cursor is
        /// 1-based, so the cursor for field n is this value plus one.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 38;
                case 6:
                    return 44;
                case 7:
                    return 45;
                case 8:
                    return 90;
                case 9:
                    return 93;
                case 10:
                    return 113;
                case 11:
                    return 127;
                case 12:
                    return 141;
                case 13:
                    return 145;
                case 14:
                    return 159;
                case 15:
                    return 173;
                case 16:
                    return 179;
                case 17:
                    return 204;
                case 18:
                    return 208;
                case 19:
                    return 223;
                case 20:
                    return 233;
                case 21:
                    return 236;
                case 22:
                    return 261;
                case 23:
                    return 263;
                case 24:
                    return 272;
                case 25:
                    return 275;
                case 26:
                    return 276;
                case 27:
                    return 284;
                case 28:
                    return 288;
                case 29:
                    return 295;
                case 30:
                    return 303;
                case 31:
                    return 307;
                case 32:
                    return 314;
                case 33:
                    return 316;
                case 34:
                    return 318;
                case 35:
                    // VarPortion starts right after Filler (318 + 158) and equals tFixedRecLen.
                    return 476;
            }
            // An unknown index returns 0, the same value as field 0, so callers must check the
            // index range themselves to tell them apart.
            return 0;
        }

        /// <summary>
        /// The width that the tRecBuffer getter pads to and the setter slices by, for fields 0
        /// through 34; these must match the limits in the property setters.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 8;
                case 5:
                    return 6;
                case 6:
                    return 1;
                case 7:
                    return 45;
                case 8:
                    return 3;
                case 9:
                    return 20;
                case 10:
                    return 14;
                case 11:
                    return 14;
                case 12:
                    return 4;
                case 13:
                    return 14;
                case 14:
                    return 14;
                case 15:
                    return 6;
                case 16:
                    return 25;
                case 17:
                    return 4;
                case 18:
                    return 15;
                case 19:
                    return 10;
                case 20:
                    return 3;
                case 21:
                    return 25;
                case 22:
                    return 2;
                case 23:
                    return 9;
                case 24:
                    return 3;
                case 25:
                    return 1;
                case 26:
                    return 8;
                case 27:
                    return 4;
                case 28:
                    return 7;
                case 29:
                    return 8;
                case 30:
                    return 4;
                case 31:
                    return 7;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 158;
                case 35:
                    // The tRecBuffer getter and setter choose VarPortion's handling by its name,
                    // not by this value, and the VarPortion setter imposes no limit.
                    return 15908;
            }
            // An unknown index returns width 0.
            return 0;
        }

        /// <summary>
        /// Returns the value as stored, so whether it carries padding depends on AutoTrimFields at
        /// the time the value was set. An unknown index returns "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            const string returnString = "";
            switch (fieldNumber)
            {
                case 0:
                    return DeptState;
                case 1:
                    return DeptFDID;
                case 2:
                    return IncidentNum;
                case 3:
                    return Exposure;
                case 4:
                    return SeqDate;
                case 5:
                    return SeqTime;
                case 6:
                    return PersonType;
                case 7:
                    return BusName;
                case 8:
                    return NamePre;
                case 9:
                    return LastName;
                case 10:
                    return FirstName;
                case 11:
                    return MiddleName;
                case 12:
                    return NameSuf;
                case 13:
                    return HomePhone;
                case 14:
                    return WorkPhone;
                case 15:
                    return StreetNum;
                case 16:
                    return StreetName;
                case 17:
                    return StreetSuf;
                case 18:
                    return StreetApt;
                case 19:
                    return POBox;
                case 20:
                    return Jur;
                case 21:
                    return City;
                case 22:
                    return State;
                case 23:
                    return Zip;
                case 24:
                    return Age;
                case 25:
                    return Sex;
                case 26:
                    return CreatedDate;
                case 27:
                    return CreatedTime;
                case 28:
                    return CreatedID;
                case 29:
                    return ModifiedDate;
                case 30:
                    return ModifiedTime;
                case 31:
                    return ModifiedID;
                case 32:
                    return StreetPreDir;
                case 33:
                    return StreetPostDir;
                case 34:
                    return Filler;
                case 35:
                    return VarPortion;
            }
            return returnString;
        }

        /// <summary>
        /// Assigns through the properties, so the cut, trim and pad rules apply here as well. An
        /// unknown index is silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DeptState = fieldValue;
                    break;
                case 1:
                    DeptFDID = fieldValue;
                    break;
                case 2:
                    IncidentNum = fieldValue;
                    break;
                case 3:
                    Exposure = fieldValue;
                    break;
                case 4:
                    SeqDate = fieldValue;
                    break;
                case 5:
                    SeqTime = fieldValue;
                    break;
                case 6:
                    PersonType = fieldValue;
                    break;
                case 7:
                    BusName = fieldValue;
                    break;
                case 8:
                    NamePre = fieldValue;
                    break;
                case 9:
                    LastName = fieldValue;
                    break;
                case 10:
                    FirstName = fieldValue;
                    break;
                case 11:
                    MiddleName = fieldValue;
                    break;
                case 12:
                    NameSuf = fieldValue;
                    break;
                case 13:
                    HomePhone = fieldValue;
                    break;
                case 14:
                    WorkPhone = fieldValue;
                    break;
                case 15:
                    StreetNum = fieldValue;
                    break;
                case 16:
                    StreetName = fieldValue;
                    break;
                case 17:
                    StreetSuf = fieldValue;
                    break;
                case 18:
                    StreetApt = fieldValue;
                    break;
                case 19:
                    POBox = fieldValue;
                    break;
                case 20:
                    Jur = fieldValue;
                    break;
                case 21:
                    City = fieldValue;
                    break;
                case 22:
                    State = fieldValue;
                    break;
                case 23:
                    Zip = fieldValue;
                    break;
                case 24:
                    Age = fieldValue;
                    break;
                case 25:
                    Sex = fieldValue;
                    break;
                case 26:
                    CreatedDate = fieldValue;
                    break;
                case 27:
                    CreatedTime = fieldValue;
                    break;
                case 28:
                    CreatedID = fieldValue;
                    break;
                case 29:
                    ModifiedDate = fieldValue;
                    break;
                case 30:
                    ModifiedTime = fieldValue;
                    break;
                case 31:
                    ModifiedID = fieldValue;
                    break;
                case 32:
                    StreetPreDir = fieldValue;
                    break;
                case 33:
                    StreetPostDir = fieldValue;
                    break;
                case 34:
                    Filler = fieldValue;
                    break;
                case 35:
                    VarPortion = fieldValue;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Sets every field to "". With trimming off, each fixed field becomes spaces of its width
        /// and VarPortion becomes empty. The loop reaches index 36, which matches no case in
        /// tSetFieldValue and changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, "");
            }
        }

        /// <summary>
        /// Copies all field values from another record by reading its tRecBuffer and parsing that
        /// here. A null source, a source of a different type, or any failure clears this record
        /// instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, so namespaces are not considered.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the property declared on this type and invokes it on the source.
                        // If the source is a different type that happens to share the name,
                        // GetValue throws and the catch below clears the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string clears every field. The first GetField fails on
                        // an out-of-range Substring, sets the cursor to -1, and every later field
                        // receives "".
                        tRecBuffer = "";
                    }
                }
                else
                {
                    tRecBuffer = "";
                }
            }
            catch
            {
                // Any exception, whether from reflection, the cast or the parse, leaves the record
                // cleared rather than half copied.
                tRecBuffer = "";
            }
        }

        #region Internal methods

        /// <summary>
        /// When trimming is on, Trim removes whitespace from both ends, so " AB " becomes "AB".
        /// When it is off, the value is padded on the right, so "AB" at width 5 becomes "AB"
        /// followed by three spaces. Callers pass only values no longer than fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must be called before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// A positive fieldLength pads the piece before appending it; zero or less appends it
        /// unchanged. The tRecBuffer getter always passes -1 and pads on its own.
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
        /// The cursor starts at 1 because GetField treats it as a 1-based position.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or returns the rest of
        /// the record when fieldLength is zero or less. Once the cursor is -1, every call returns
        /// "".
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnVal;
            returnVal = "";

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, with the cursor at 8 and width 20, this reads characters
                        // 7-26 (IncidentNum) and moves the cursor to 28.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Marks the record as used up once the cursor passes its end. For a record
                        // of exactly 476 characters, the cursor reaches 477 after Filler, so
                        // VarPortion gets "".
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the remaining text from the cursor on. The cursor becomes -1
                        // because nothing is left after it.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field that would run past the end gets "", not the partial text, and so does
                // every field after it. For example, with a 50-character record, BusName tries
                // Substring(45, 45), which throws, so BusName and all later fields come back
                // empty.
                _nextStartField = -1;
                return "";
            }

            return returnVal;
        }

        /// <summary>
        /// Pads the built record up to smallestLength and leaves a longer one untouched.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var returnVal = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight makes the string exactly smallestLength long, so the Substring
                    // returns the whole padded string.
                    returnVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnVal = _recordToBuild;
                }
            }
            else
            {
                // A record at or above the minimum is returned in full, including any VarPortion
                // text beyond 476.
                returnVal = _recordToBuild;
            }

            return returnVal;
        }
        #endregion

        #endregion
    }
}
