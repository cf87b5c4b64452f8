/*
 * Represents one 137-character fixed-width record of 17 text fields and converts between the whole
 * record string and the individual field properties. Reading tRecBuffer joins every field in
 * field-number order, each padded to its width. Writing tRecBuffer walks the string from left to
 * right and hands each slice to the matching property setter. The numbered lookups (name, start,
 * length, get, set) all share the same 0-to-16 numbering, so generic callers can loop over fields
 * without knowing the property names. Property setters cut values to the field width and then pad
 * or trim them according to AutoTrimFields, while building and splitting use private cursor fields
 * that are reset at the start of each pass.
 */
#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.Objects
{
    #region Using Directives

    using System;

    #endregion // Using Directives

    /// <summary>
    /// Marked serializable, so every private field below, including the build and split scratch
    /// state, is part of the serialized form.
    /// </summary>
    [Serializable()]
    public class AcFlEnty : IDisposable, IZalveroCommonObject
    {
        #region Member Variables

        /// <summary>
        /// Set on the first Dispose call; every field of this class is a string, bool or number, so
        /// disposing does nothing beyond setting this flag.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed of whitespace instead of right-padded to the
        /// field width; it starts false, so fields are padded by default.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the sum of the 17 widths in tFieldLength (20+3+3+2+2+2+2+2+1+2+8+4+7+8+4+7+60 =
        /// 137); GetRecord pads a shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 137;
        /// <summary>
        /// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because every loop runs field numbers 0 through this count minus one.
        /// </summary>
        private int _fieldCount = 17;
        /// <summary>
        /// Backing fields start empty, so a field that was never assigned contributes only spaces
        /// of its width when the record is built.
        /// </summary>
        private string _caseNumber = string.Empty;
        private string _unitNumber = string.Empty;
        private string _entityNumber = string.Empty;
        private string _location = string.Empty;
        private string _injury = string.Empty;
        private string _safetyEquiptment = string.Empty;
        private string _safetyEquiptment2 = string.Empty;
        private string _ejectCode = string.Empty;
        private string _race = string.Empty;
        private string _passengerNumber = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _fILLER = string.Empty;

        /// <summary>
        /// Split state: the record being parsed and the 1-based position where the next field
        /// starts, set to -1 once the record is used up or a slice fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record built by the tRecBuffer getter; PrepAddToRecord empties it at
        /// the start of each build.
        /// </summary>
        private string _recordToBuild;

        #endregion // Member Variables

        #region Constructor(s)

        public AcFlEnty()
        {
        }

        #endregion // Constructor(s)

        #region Destructor 

        /// <summary>
        /// Sets the disposed flag, and SuppressFinalize skips finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion // Destructor 

        #region IZalveroCommonObject Members

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself builds the record from the current fields and
                // then splits it back, so every value passes through its setter again under the
                // new mode: turning trimming on strips the stored values, and turning it off pads
                // them back to width.
                tRecBuffer = tRecBuffer; // To make sure properties are re-adjusted...
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Getter and setter are inverses over the same field order and widths, and both go through
        /// the numbered accessors rather than through the properties directly.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Prep to build the record...
                //
                PrepAddToRecord();

                // Fields are appended in number order, and each value is right-padded to its width
                // so a trimmed value still fills its whole slot; for example an empty Race becomes
                // one space and a CaseNumber of "12" becomes "12" followed by 18 spaces.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Passing 0 as the length makes AddToRecord append the already-padded text
                        // unchanged.
                        AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), 0);
                    }
                }

                // The result is padded to at least 137 characters; because the setters never store
                // more than a field's width, the built record normally comes out exactly 137 long.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Prep to split the record...
                //
                PrepGetField(value);

                // Each field takes its width from the current cursor position. If the input runs
                // short, the field that overruns and every field after it receive an empty string,
                // which the setters then pad or keep empty. For a 30-character input, fields 0 to
                // 4 take characters 1 to 30 and fields 5 to 16 are empty. A null input makes the
                // first slice throw inside GetField, so all fields are cleared.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(0));
                    }
                }
            }
        }

        #endregion // Properties

        #region Methods...

        /// <summary>
        /// Maps a field number from 0 to 16 to its name; any other number gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "UnitNumber";
                case 2:
                    return "EntityNumber";
                case 3:
                    return "Location";
                case 4:
                    return "Injury";
                case 5:
                    return "SafetyEquiptment";
                case 6:
                    return "SafetyEquiptment2";
                case 7:
                    return "EjectCode";
                case 8:
                    return "Race";
                case 9:
                    return "PassengerNumber";
                case 10:
                    return "CreatedDate";
                case 11:
                    return "CreatedTime";
                case 12:
                    return "CreatedID";
                case 13:
                    return "ModifiedDate";
                case 14:
                    return "ModifiedTime";
                case 15:
                    return "ModifiedID";
                case 16:
                    return "FILLER";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name gives
        /// -1, which the numbered accessors treat as out of range: an empty value, a width of 0,
        /// and a set that is ignored.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "UnitNumber":
                    return 1;
                case "EntityNumber":
                    return 2;
                case "Location":
                    return 3;
                case "Injury":
                    return 4;
                case "SafetyEquiptment":
                    return 5;
                case "SafetyEquiptment2":
                    return 6;
                case "EjectCode":
                    return 7;
                case "Race":
                    return 8;
                case "PassengerNumber":
                    return 9;
                case "CreatedDate":
                    return 10;
                case "CreatedTime":
                    return 11;
                case "CreatedID":
                    return 12;
                case "ModifiedDate":
                    return 13;
                case "ModifiedTime":
                    return 14;
                case "ModifiedID":
                    return 15;
                case "FILLER":
                    return 16;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field within the record, found as the running total of the
        /// widths before it; for example field 3 starts at 20+3+3 = 26. Out-of-range numbers also
        /// return 0, the same as field 0. The build and split passes do not call this and rely on
        /// field order and widths instead.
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
                    return 26;
                case 4:
                    return 28;
                case 5:
                    return 30;
                case 6:
                    return 32;
                case 7:
                    return 34;
                case 8:
                    return 36;
                case 9:
                    return 37;
                case 10:
                    return 39;
                case 11:
                    return 47;
                case 12:
                    return 51;
                case 13:
                    return 58;
                case 14:
                    return 66;
                case 15:
                    return 70;
                case 16:
                    return 77;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used both for padding when building and for slicing when splitting. The property
        /// setters below repeat these same numbers as their limits, so a width change must be made
        /// there too and in the record length.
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
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 2;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 1;
                case 9:
                    return 2;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 60;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is padded or trimmed according to the trim mode in force
        /// when it was set; out-of-range numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CaseNumber;
                case 1:
                    return this.UnitNumber;
                case 2:
                    return this.EntityNumber;
                case 3:
                    return this.Location;
                case 4:
                    return this.Injury;
                case 5:
                    return this.SafetyEquiptment;
                case 6:
                    return this.SafetyEquiptment2;
                case 7:
                    return this.EjectCode;
                case 8:
                    return this.Race;
                case 9:
                    return this.PassengerNumber;
                case 10:
                    return this.CreatedDate;
                case 11:
                    return this.CreatedTime;
                case 12:
                    return this.CreatedID;
                case 13:
                    return this.ModifiedDate;
                case 14:
                    return this.ModifiedTime;
                case 15:
                    return this.ModifiedID;
                case 16:
                    return this.FILLER;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes each value to its property setter so the width cut and trim rule apply; numbers
        /// outside 0 to 16 are ignored without error. A null value throws inside the setter when
        /// its Length is read.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CaseNumber = fieldValue;
                    break;
                case 1:
                    this.UnitNumber = fieldValue;
                    break;
                case 2:
                    this.EntityNumber = fieldValue;
                    break;
                case 3:
                    this.Location = fieldValue;
                    break;
                case 4:
                    this.Injury = fieldValue;
                    break;
                case 5:
                    this.SafetyEquiptment = fieldValue;
                    break;
                case 6:
                    this.SafetyEquiptment2 = fieldValue;
                    break;
                case 7:
                    this.EjectCode = fieldValue;
                    break;
                case 8:
                    this.Race = fieldValue;
                    break;
                case 9:
                    this.PassengerNumber = fieldValue;
                    break;
                case 10:
                    this.CreatedDate = fieldValue;
                    break;
                case 11:
                    this.CreatedTime = fieldValue;
                    break;
                case 12:
                    this.CreatedID = fieldValue;
                    break;
                case 13:
                    this.ModifiedDate = fieldValue;
                    break;
                case 14:
                    this.ModifiedTime = fieldValue;
                    break;
                case 15:
                    this.ModifiedID = fieldValue;
                    break;
                case 16:
                    this.FILLER = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Each setter receives an empty string, so every field becomes spaces of its width when
        /// AutoTrimFields is false, or empty when it is true.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and splitting that
        /// string into this instance's fields; every failure path ends with this record cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace. The property is
                    // looked up on this type and invoked on the source, so a same-named type of
                    // another kind throws and lands in the catch below.
                    if (sourceRecObj.GetType().Name.Equals(this.GetType().Name))
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first slice fail, which empties
                        // every field, so a mismatched or null source clears this record.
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
                // No need to handle error ... object must not have property/method required...
                //
                this.tRecBuffer = string.Empty;

            }
        }

        #endregion // Methods...

        #endregion // IZalveroCommonObject Members

        #region Properties

        /// <summary>
        /// Every field property follows the same rule. A value longer than the width keeps its
        /// first width characters and is stored without trimming or padding, while a shorter or
        /// equal value goes through GetAutoTrimmedField. For CaseNumber, a 25-character value keeps
        /// its first 20 characters, and "AB" is stored as "AB" plus 18 spaces, or as "AB" when
        /// trimming is on. A null value throws at the Length check.
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 3, matching field 1 in tFieldLength; "1234" is stored as "123".
        /// </summary>
        public string UnitNumber
        {
            get { return _unitNumber; }
            set
            {
                if (value.Length > 3)
                {
                    _unitNumber = value.Substring(0, 3);
                }
                else
                {
                    _unitNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string EntityNumber
        {
            get { return _entityNumber; }
            set
            {
                if (value.Length > 3)
                {
                    _entityNumber = value.Substring(0, 3);
                }
                else
                {
                    _entityNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Width 2; this and the other 2-wide setters below keep only the first two characters of a
        /// longer value.
        /// </summary>
        public string Location
        {
            get { return _location; }
            set
            {
                if (value.Length > 2)
                {
                    _location = value.Substring(0, 2);
                }
                else
                {
                    _location = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Injury
        {
            get { return _injury; }
            set
            {
                if (value.Length > 2)
                {
                    _injury = value.Substring(0, 2);
                }
                else
                {
                    _injury = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string SafetyEquiptment
        {
            get { return _safetyEquiptment; }
            set
            {
                if (value.Length > 2)
                {
                    _safetyEquiptment = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquiptment = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string SafetyEquiptment2
        {
            get { return _safetyEquiptment2; }
            set
            {
                if (value.Length > 2)
                {
                    _safetyEquiptment2 = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquiptment2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string EjectCode
        {
            get { return _ejectCode; }
            set
            {
                if (value.Length > 2)
                {
                    _ejectCode = value.Substring(0, 2);
                }
                else
                {
                    _ejectCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 1: "WX" is cut to "W", and an empty value becomes one space unless trimming is on.
        /// </summary>
        public string Race
        {
            get { return _race; }
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                }
                else
                {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PassengerNumber
        {
            get { return _passengerNumber; }
            set
            {
                if (value.Length > 2)
                {
                    _passengerNumber = value.Substring(0, 2);
                }
                else
                {
                    _passengerNumber = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 8, matching field 10 in tFieldLength; a ten-character value keeps only its first
        /// eight characters.
        /// </summary>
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

        /// <summary>
        /// Width 4, matching field 11; CreatedID follows with width 7, and the modified trio
        /// repeats the widths 8, 4 and 7.
        /// </summary>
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

        /// <summary>
        /// Width 60 is the last slot and fills zero-based offsets 77 to 136 of the record, which is
        /// why the total comes to tFixedRecLen.
        /// </summary>
        public string FILLER
        {
            get { return _fILLER; }
            set
            {
                if (value.Length > 60)
                {
                    _fILLER = value.Substring(0, 60);
                }
                else
                {
                    _fILLER = GetAutoTrimmedField(value, 60);
                }
            }
        }


        #endregion // Properties

        #region Actual Work

        /// <summary>
        /// Called only for values no longer than the width. Trim removes leading as well as
        /// trailing whitespace, so with trimming on "  7" is stored as "7"; with trimming off, "7"
        /// at width 2 becomes "7 ".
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
            // Must run before each build, or the getter would append to the text left over from
            // the previous read.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With a positive length the text is padded before it is appended; with 0 it is appended
        /// exactly as given, which is how tRecBuffer calls it after padding each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // There is a field length...
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else // Last of fixed or All of Var...
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// The cursor is 1-based, so GetField subtracts one when slicing; a cursor of 0 or less
        /// means no fields remain.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor forward by its width. On a 137-character
        /// record, the first call with 20 returns indexes 0 to 19 and moves the cursor from 1 to
        /// 21. Once the cursor is -1, later calls return an empty string without touching the
        /// record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0) // Not last or var...
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // A cursor past the end, such as 138 after the 60-wide last field of a
                        // 137-character record, marks the split as finished.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; // All Done...
                        }
                    }
                    else // Get remainder of record...
                    {
                        // A width of 0 takes everything from the cursor to the end of the record.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;  // All Done...
                    }
                }
            }
            catch
            {
                // Any slicing failure, including a record too short for the requested width or a
                // null record, ends the split and gives an empty field rather than a partial one.
                _nextStartField = -1;    // I'm All Done...
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Pads a short built record with spaces up to smallestLength; a record that is already at
        /// least that long is returned whole and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight brings the length to exactly smallestLength, so the Substring
                    // leaves it unchanged; for example a 100-character build becomes 137
                    // characters with 37 trailing spaces.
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

        #endregion // Actual Work
    }
}
