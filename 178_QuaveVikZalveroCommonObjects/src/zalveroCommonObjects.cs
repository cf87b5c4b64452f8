/*
 * Three record classes each map a fixed-width, space-padded text record onto named string
 * properties and back. Every property setter cuts its value to the field's width and then either
 * pads it to that width or trims it, depending on AutoTrimFields. Reading tRecBuffer concatenates
 * every field padded to its width in field-number order; writing tRecBuffer slices the incoming
 * string with a 1-based cursor that advances by each field's width, and each slice is stored
 * through tSetFieldValue. The buffer loops walk fields only through tFieldCount, tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue, so those must agree. Each instance keeps its
 * build string and parse cursor in private fields, which is why the Prep methods run before
 * AddToRecord and GetField.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Record of fifteen fixed-width fields totalling 288 characters; the data lives in the private
    /// string fields, and the buffer text is rebuilt from them on every read of tRecBuffer.
    /// </summary>
    [Serializable]
    public class RelLaw : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set on the first Dispose call; nothing else in the class changes when it flips.
        /// </summary>
        private bool _disposed;

        #region Properties

        /// <summary>
        /// Equals the sum of the fifteen tFieldLength values (25+10+20+...+98 = 288), and GetRecord
        /// pads a built record up to this width if it comes out shorter.
        /// </summary>
        private readonly short _fixedRecordLength = 288;
        /// <summary>
        /// Upper bound for every loop over field numbers, so it must match the number of cases in
        /// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        private readonly int _fieldCount = 15;

        /// <summary>
        /// Read by GetAutoTrimmedField at the moment a property is set, so changing it alters
        /// stored values only through the re-parse in the AutoTrimFields setter.
        /// </summary>
        private bool _autoTrimFields;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself rebuilds the padded record and re-parses it, so every
            // field is stored again under the new mode: with trimming turned on, a CourtCode of
            // "AB" plus 23 spaces becomes "AB"; turned off, it is padded back to 25 characters.
            // The flag must be written first, or the re-parse would apply the old mode.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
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
        /// Getter and setter are inverses only up to padding, because stored values may be trimmed
        /// but are always emitted padded to their widths.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build string; without it each read would append to the
                // previous record.
                PrepAddToRecord();
                // No field in this class is named "VarPortion", so every field takes the first
                // branch and contributes exactly its width: setters never store more than the
                // width, and PadRight fills any shortfall.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                    if (tFieldName(fieldNumber) != "VarPortion")
                        this.AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        this.AddToRecord(tGetFieldValue(fieldNumber), -1);
                // Because each field contributes exactly its width, the built string is already
                // 288 characters here; GetRecord would pad a shorter one but returns a longer one
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the 1-based parse cursor to the start of the input; the loop then
                // consumes widths in field order, so field n starts after the sum of the widths
                // before it.
                PrepGetField(value);
                // Each slice passes through the property setter, so it is trimmed or kept padded
                // according to AutoTrimFields. A short or null input does not throw: the first
                // slice that cannot be taken and every one after it come back empty, and those
                // fields are set to empty (padded to their widths when trimming is off).
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
            }
        }

        /// <summary>
        /// Backing values start as empty strings rather than padded ones, so a fresh record's
        /// properties read as empty even with trimming off; tRecBuffer still emits them padded.
        /// </summary>
        private string _courtCode = string.Empty;
        private string _chapter = string.Empty;
        private string _section = string.Empty;
        private string _seq = string.Empty;
        private string _smartCode = string.Empty;
        private string _codeType = string.Empty;
        private string _codeID = string.Empty;
        private string _defaultYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Values over 25 characters are cut to 25 without trimming, even when AutoTrimFields is
        /// on; shorter ones go through GetAutoTrimmedField. A null value throws on the Length
        /// check, as in every setter here.
        /// </summary>
        public string CourtCode
        {
            get
            {
                return _courtCode;
            }
            set
            {
                if (value.Length > 25)
                    _courtCode = value.Substring(0, 25);
                else
                    _courtCode = GetAutoTrimmedField(value, 25);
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
                    _chapter = value.Substring(0, 10);
                else
                    _chapter = GetAutoTrimmedField(value, 10);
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
                    _section = value.Substring(0, 20);
                else
                    _section = GetAutoTrimmedField(value, 20);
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
                if (value.Length > 3)
                    _seq = value.Substring(0, 3);
                else
                    _seq = GetAutoTrimmedField(value, 3);
            }
        }

        public string SmartCode
        {
            get
            {
                return _smartCode;
            }
            set
            {
                if (value.Length > 32)
                    _smartCode = value.Substring(0, 32);
                else
                    _smartCode = GetAutoTrimmedField(value, 32);
            }
        }

        public string CodeType
        {
            get
            {
                return _codeType;
            }
            set
            {
                if (value.Length > 3)
                    _codeType = value.Substring(0, 3);
                else
                    _codeType = GetAutoTrimmedField(value, 3);
            }
        }

        public string CodeID
        {
            get
            {
                return _codeID;
            }
            set
            {
                // At 58 characters this field occupies positions 93 to 150 of the record, the
                // widest after Filler.
                if (value.Length > 58)
                    _codeID = value.Substring(0, 58);
                else
                    _codeID = GetAutoTrimmedField(value, 58);
            }
        }

        public string DefaultYN
        {
            get
            {
                return _defaultYN;
            }
            set
            {
                if (value.Length > 1)
                    _defaultYN = value.Substring(0, 1);
                else
                    _defaultYN = GetAutoTrimmedField(value, 1);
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
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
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
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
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
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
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
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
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
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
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
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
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
                // Filler's 98 characters run from position 190 to the end of the 288-character
                // record, so the tail of an incoming record is kept in this field.
                if (value.Length > 98)
                    _filler = value.Substring(0, 98);
                else
                    _filler = GetAutoTrimmedField(value, 98);
            }
        }


        #endregion

        /// <summary>
        /// All fields start empty and AutoTrimFields starts false.
        /// </summary>
        public RelLaw()
        { 
        }
        /// <summary>
        /// The class holds only strings, so disposing just marks the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }

        #region Conversion Methods
        
        /// <summary>
        /// Numbers outside 0 to 14 give an empty string; the buffer loops never pass such numbers
        /// because they stop at tFieldCount - 1.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "CourtCode";
            case 1: return "Chapter";
            case 2: return "Section";
            case 3: return "Seq";
            case 4: return "SmartCode";
            case 5: return "CodeType";
            case 6: return "CodeID";
            case 7: return "DefaultYN";
            case 8: return "CreatedDate";
            case 9: return "CreatedTime";
            case 10: return "CreatedID";
            case 11: return "ModifiedDate";
            case 12: return "ModifiedTime";
            case 13: return "ModifiedID";
            case 14: return "Filler";

                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of tFieldName with a case-sensitive match; unknown names return -1, for which
        /// the other lookups fall to their defaults (empty name, length 0, no-op set).
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourtCode": return 0;
            case "Chapter": return 1;
            case "Section": return 2;
            case "Seq": return 3;
            case "SmartCode": return 4;
            case "CodeType": return 5;
            case "CodeID": return 6;
            case "DefaultYN": return 7;
            case "CreatedDate": return 8;
            case "CreatedTime": return 9;
            case "CreatedID": return 10;
            case "ModifiedDate": return 11;
            case "ModifiedTime": return 12;
            case "ModifiedID": return 13;
            case "Filler": return 14;

                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to running sums of tFieldLength, e.g. CodeType at 90 =
        /// 25+10+20+3+32. The tRecBuffer setter tracks its own cursor instead of reading this
        /// table, so a width change must be mirrored here by hand. Unknown numbers return 0, the
        /// same as CourtCode.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
            case 1: return 25;
            case 2: return 35;
            case 3: return 55;
            case 4: return 58;
            case 5: return 90;
            case 6: return 93;
            case 7: return 151;
            case 8: return 152;
            case 9: return 160;
            case 10: return 164;
            case 11: return 171;
            case 12: return 179;
            case 13: return 183;
            case 14: return 190;


                default: return 0;
            }
        }
        
        /// <summary>
        /// These widths drive both the padding in the tRecBuffer getter and the slicing in its
        /// setter. An unknown number yields 0, which GetField would treat as a request for the rest
        /// of the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 25;
            case 1: return 10;
            case 2: return 20;
            case 3: return 3;
            case 4: return 32;
            case 5: return 3;
            case 6: return 58;
            case 7: return 1;
            case 8: return 8;
            case 9: return 4;
            case 10: return 7;
            case 11: return 8;
            case 12: return 4;
            case 13: return 7;
            case 14: return 98;

                default: return 0;
            }
        }
        
        /// <summary>
        /// Returns the stored value, which is shorter than its width when trimming is on; callers
        /// needing fixed width must pad it, as tRecBuffer does.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return CourtCode;
            case 1: return Chapter;
            case 2: return Section;
            case 3: return Seq;
            case 4: return SmartCode;
            case 5: return CodeType;
            case 6: return CodeID;
            case 7: return DefaultYN;
            case 8: return CreatedDate;
            case 9: return CreatedTime;
            case 10: return CreatedID;
            case 11: return ModifiedDate;
            case 12: return ModifiedTime;
            case 13: return ModifiedID;
            case 14: return Filler;

                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Routes through the property setters so width limits and trimming apply; unknown numbers
        /// change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: CourtCode = fieldValue; break;
            case 1: Chapter = fieldValue; break;
            case 2: Section = fieldValue; break;
            case 3: Seq = fieldValue; break;
            case 4: SmartCode = fieldValue; break;
            case 5: CodeType = fieldValue; break;
            case 6: CodeID = fieldValue; break;
            case 7: DefaultYN = fieldValue; break;
            case 8: CreatedDate = fieldValue; break;
            case 9: CreatedTime = fieldValue; break;
            case 10: CreatedID = fieldValue; break;
            case 11: ModifiedDate = fieldValue; break;
            case 12: ModifiedTime = fieldValue; break;
            case 13: ModifiedID = fieldValue; break;
            case 14: Filler = fieldValue; break;

            }
        }

        /// <summary>
        /// Empties each field through its setter, so with trimming off every field ends up as
        /// spaces of its full width, and with it on as an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);

        }

        /// <summary>
        /// Copies a record by reading the source's tRecBuffer through reflection and parsing it
        /// here, so the copy is stored under this instance's AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Types are compared by short Name only; a null or differently named source clears
                // this record rather than leaving it unchanged.
                if(sourceRecObj != null)
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // A failure while reading the source also leaves this record cleared instead of
                // propagating the exception.
                tRecBuffer = string.Empty;
            }
        }
        
        #endregion

        #region conversion helper methods

        /// <summary>
        /// Only reached for values no longer than fieldLength. Trim removes leading as well as
        /// trailing whitespace, so " 12" becomes "12" when trimming is on; otherwise PadRight turns
        /// "12" into "12 " for a width of 3.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Accumulator for the record being built; meaningful only between PrepAddToRecord and
        /// GetRecord within one tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A fieldLength of zero or less appends the text as given; the tRecBuffer getter always
        /// passes -1 because it has already padded each value.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// Input sliced by GetField; set only by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character, or -1 once the input is exhausted or a
        /// slice failed; every GetField call after -1 returns an empty string.
        /// </summary>
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or for a non-positive
        /// length returns everything that remains. On the first two fields, widths 25 then 10, the
        /// calls take Substring(0, 25) and move the cursor to 26, then Substring(25, 10) and move
        /// it to 36.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tmpStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                    if (fieldLength > 0)
                    {
                        tmpStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After Filler on a 288-character record the cursor is 191 + 98 = 289,
                        // past the end, so it becomes -1 and any later call returns empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive length takes the remainder of the input and ends parsing.
                        tmpStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
            }
            catch
            {
                // A slice that runs past the end throws inside Substring, so a record even one
                // character short loses its whole last field rather than keeping a partial value;
                // the stopped cursor leaves all remaining fields empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return tmpStr;
        }

        /// <summary>
        /// Pads a shorter record to smallestLength; a record at or above that length, or a
        /// non-positive smallestLength, is returned untouched, so this never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tmpStr = string.Empty;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    tmpStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tmpStr = _recordToBuild;
            }
            else
                tmpStr = _recordToBuild;
            return tmpStr;
        }
                
        #endregion

    }
}

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Five-field record of 74 characters that uses the same build, parse and trimming rules as
    /// RelLaw; only the field table and widths differ.
    /// </summary>
    [Serializable]
    public class Remind : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        #region Properties

        /// <summary>
        /// Sum of the widths 7+8+3+6+50 = 74.
        /// </summary>
        private readonly short _fixedRecordLength = 74;
        private readonly int _fieldCount = 5;

        private bool _autoTrimFields;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag is set first, then the record is rebuilt and re-parsed so all five fields
            // are stored under the new mode.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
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
        public string tRecBuffer
        {
            get
            {
                // Builds PersonnelID, ForDate, Seq, WarnMinutesBefore and Filler in that order,
                // each padded to its width, giving 74 characters.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                    if (tFieldName(fieldNumber) != "VarPortion")
                        this.AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        this.AddToRecord(tGetFieldValue(fieldNumber), -1);
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Any input shorter than 74 characters leaves Filler empty, since its 50-character
                // slice cannot be taken; one shorter than 24 also loses WarnMinutesBefore.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
            }
        }

        /// <summary>
        /// WarnMinutesBefore is kept as text of up to 6 characters, with no numeric check.
        /// </summary>
        private string _personnelID = string.Empty;
        private string _forDate = string.Empty;
        private string _seq = string.Empty;
        private string _warnMinutesBefore = string.Empty;
        private string _filler = string.Empty;

        public string PersonnelID
        {
            get
            {
                return _personnelID;
            }
            set
            {
                // An 8-character value such as "ABCDEFGH" is stored as "ABCDEFG"; only values of 7
                // or fewer characters are padded or trimmed.
                if (value.Length > 7)
                    _personnelID = value.Substring(0, 7);
                else
                    _personnelID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ForDate
        {
            get
            {
                return _forDate;
            }
            set
            {
                if (value.Length > 8)
                    _forDate = value.Substring(0, 8);
                else
                    _forDate = GetAutoTrimmedField(value, 8);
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
                if (value.Length > 3)
                    _seq = value.Substring(0, 3);
                else
                    _seq = GetAutoTrimmedField(value, 3);
            }
        }

        public string WarnMinutesBefore
        {
            get
            {
                return _warnMinutesBefore;
            }
            set
            {
                if (value.Length > 6)
                    _warnMinutesBefore = value.Substring(0, 6);
                else
                    _warnMinutesBefore = GetAutoTrimmedField(value, 6);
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
                // Filler takes positions 24 to 73, the final 50 characters of the record.
                if (value.Length > 50)
                    _filler = value.Substring(0, 50);
                else
                    _filler = GetAutoTrimmedField(value, 50);
            }
        }


        #endregion

        public Remind()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }

        #region Conversion Methods
        
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "PersonnelID";
            case 1: return "ForDate";
            case 2: return "Seq";
            case 3: return "WarnMinutesBefore";
            case 4: return "Filler";

                default: return string.Empty;
            }
        }
        
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PersonnelID": return 0;
            case "ForDate": return 1;
            case "Seq": return 2;
            case "WarnMinutesBefore": return 3;
            case "Filler": return 4;

                default: return -1;
            }
        }

        /// <summary>
        /// Running sums of the widths: ForDate at 7, Seq at 7+8 = 15, WarnMinutesBefore at 18,
        /// Filler at 24; the buffer parser does not consult these.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
            case 1: return 7;
            case 2: return 15;
            case 3: return 18;
            case 4: return 24;


                default: return 0;
            }
        }
        
        /// <summary>
        /// Changing a width here changes both the build and the parse of tRecBuffer, and needs
        /// matching edits in the property setter, tFieldStartPosition and _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 7;
            case 1: return 8;
            case 2: return 3;
            case 3: return 6;
            case 4: return 50;

                default: return 0;
            }
        }
        
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return PersonnelID;
            case 1: return ForDate;
            case 2: return Seq;
            case 3: return WarnMinutesBefore;
            case 4: return Filler;

                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Unknown field numbers fall through with no effect.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: PersonnelID = fieldValue; break;
            case 1: ForDate = fieldValue; break;
            case 2: Seq = fieldValue; break;
            case 3: WarnMinutesBefore = fieldValue; break;
            case 4: Filler = fieldValue; break;

            }
        }

        /// <summary>
        /// Either way the record then reads back through tRecBuffer as 74 spaces, because the
        /// getter pads empty fields to their widths.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);

        }

        /// <summary>
        /// Takes the source's buffer only when its class Name is Remind; anything else, including
        /// null, clears this record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if(sourceRecObj != null)
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        
        #endregion

        #region conversion helper methods

        /// <summary>
        /// With trimming on, a WarnMinutesBefore of " 15 " is stored as "15"; with it off, as " 15
        /// ", six characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private string _recordToSplit;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// On a 74-character record the cursor goes 1, 8, 16, 19, 25 and finally 75, which exceeds
        /// 74 and sets it to -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tmpStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                    if (fieldLength > 0)
                    {
                        tmpStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        tmpStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
            }
            catch
            {
                // Catches both an out-of-range Substring and a null input, and either one ends the
                // parse.
                _nextStartField = -1;
                return string.Empty;
            }
            return tmpStr;
        }

        private string GetRecord(short smallestLength)
        {
            string tmpStr = string.Empty;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    tmpStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tmpStr = _recordToBuild;
            }
            else
                tmpStr = _recordToBuild;
            return tmpStr;
        }
                
        #endregion

    }
}

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Follows the same conversion rules as RelLaw: a 7-character ZalveroID followed by six
    /// one-character flags.
    /// </summary>
    [Serializable]
    public class RepAdminSettingsString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        #region Properties

        /// <summary>
        /// The total is 7 for ZalveroID plus 6 one-character flags, giving 13.
        /// </summary>
        private readonly short _fixedRecordLength = 13;
        /// <summary>
        /// ZalveroID plus the six flags; must equal the number of cases in the lookup switches.
        /// </summary>
        private readonly int _fieldCount = 7;

        private bool _autoTrimFields;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Toggling re-stores all seven fields, so a blank flag becomes an empty string when
            // trimming is on and a single space when it is off.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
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
        public string tRecBuffer
        {
            get
            {
                // The result is always 13 characters; an unset flag shows as a space at its
                // position.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                    if (tFieldName(fieldNumber) != "VarPortion")
                        this.AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        this.AddToRecord(tGetFieldValue(fieldNumber), -1);
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // A buffer of exactly 13 characters fills every field and characters past 13 are
                // ignored. With 7 to 12 characters, ZalveroID and as many flags as there are extra
                // characters are set (10 characters give three flags), and fewer than 7 leave
                // every field empty.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
            }
        }

        /// <summary>
        /// Each flag holds at most one character; the code does not restrict which character.
        /// </summary>
        private string _zalveroID = string.Empty;
        private string _zalveroGroupYN = string.Empty;
        private string _notifyZalveroMail = string.Empty;
        private string _notifyInetMail = string.Empty;
        private string _recvIBRNotifications = string.Empty;
        private string _recvIBRErrors = string.Empty;
        private string _recvIBRStats = string.Empty;

        public string ZalveroID
        {
            get
            {
                return _zalveroID;
            }
            set
            {
                // A longer ZalveroID keeps its first 7 characters; the flags follow the same rule
                // with width 1, so "YN" is stored as "Y".
                if (value.Length > 7)
                    _zalveroID = value.Substring(0, 7);
                else
                    _zalveroID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ZalveroGroupYN
        {
            get
            {
                return _zalveroGroupYN;
            }
            set
            {
                if (value.Length > 1)
                    _zalveroGroupYN = value.Substring(0, 1);
                else
                    _zalveroGroupYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string NotifyZalveroMail
        {
            get
            {
                return _notifyZalveroMail;
            }
            set
            {
                if (value.Length > 1)
                    _notifyZalveroMail = value.Substring(0, 1);
                else
                    _notifyZalveroMail = GetAutoTrimmedField(value, 1);
            }
        }

        public string NotifyInetMail
        {
            get
            {
                return _notifyInetMail;
            }
            set
            {
                if (value.Length > 1)
                    _notifyInetMail = value.Substring(0, 1);
                else
                    _notifyInetMail = GetAutoTrimmedField(value, 1);
            }
        }

        public string RecvIBRNotifications
        {
            get
            {
                return _recvIBRNotifications;
            }
            set
            {
                if (value.Length > 1)
                    _recvIBRNotifications = value.Substring(0, 1);
                else
                    _recvIBRNotifications = GetAutoTrimmedField(value, 1);
            }
        }

        public string RecvIBRErrors
        {
            get
            {
                return _recvIBRErrors;
            }
            set
            {
                if (value.Length > 1)
                    _recvIBRErrors = value.Substring(0, 1);
                else
                    _recvIBRErrors = GetAutoTrimmedField(value, 1);
            }
        }

        public string RecvIBRStats
        {
            get
            {
                return _recvIBRStats;
            }
            set
            {
                if (value.Length > 1)
                    _recvIBRStats = value.Substring(0, 1);
                else
                    _recvIBRStats = GetAutoTrimmedField(value, 1);
            }
        }


        #endregion

        public RepAdminSettingsString()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }

        #region Conversion Methods
        
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ZalveroID";
            case 1: return "ZalveroGroupYN";
            case 2: return "NotifyZalveroMail";
            case 3: return "NotifyInetMail";
            case 4: return "RecvIBRNotifications";
            case 5: return "RecvIBRErrors";
            case 6: return "RecvIBRStats";

                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Case-sensitive; any other name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ZalveroID": return 0;
            case "ZalveroGroupYN": return 1;
            case "NotifyZalveroMail": return 2;
            case "NotifyInetMail": return 3;
            case "RecvIBRNotifications": return 4;
            case "RecvIBRErrors": return 5;
            case "RecvIBRStats": return 6;

                default: return -1;
            }
        }

        /// <summary>
        /// Each flag sits one character after the previous one. ZalveroGroupYN is at 7, right after the
        /// 7-character ZalveroID, and RecvIBRStats is at 12, the last position of the 13-character
        /// buffer.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
            case 1: return 7;
            case 2: return 8;
            case 3: return 9;
            case 4: return 10;
            case 5: return 11;
            case 6: return 12;


                default: return 0;
            }
        }
        
        /// <summary>
        /// Changing ZalveroID's width here shifts every flag in both the built and the parsed
        /// buffer, because positions follow from these widths in order.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 7;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return 1;
            case 5: return 1;
            case 6: return 1;

                default: return 0;
            }
        }
        
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return ZalveroID;
            case 1: return ZalveroGroupYN;
            case 2: return NotifyZalveroMail;
            case 3: return NotifyInetMail;
            case 4: return RecvIBRNotifications;
            case 5: return RecvIBRErrors;
            case 6: return RecvIBRStats;

                default: return string.Empty;
            }
        }
        
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: ZalveroID = fieldValue; break;
            case 1: ZalveroGroupYN = fieldValue; break;
            case 2: NotifyZalveroMail = fieldValue; break;
            case 3: NotifyInetMail = fieldValue; break;
            case 4: RecvIBRNotifications = fieldValue; break;
            case 5: RecvIBRErrors = fieldValue; break;
            case 6: RecvIBRStats = fieldValue; break;

            }
        }

        /// <summary>
        /// Clears ZalveroID and all six flags through their setters.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);

        }

        /// <summary>
        /// Uses the same Name check as the other classes; a mismatched or null source clears all
        /// seven fields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if(sourceRecObj != null)
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        
        #endregion

        #region conversion helper methods

        /// <summary>
        /// A one-character flag is trimmed too when trimming is on, so a flag read as a space is
        /// stored as an empty string.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private string _recordToSplit;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// For this record ZalveroID moves the cursor from 1 to 8 and each flag adds 1, so after
        /// RecvIBRStats it is 14, past 13, and parsing stops.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tmpStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                    if (fieldLength > 0)
                    {
                        tmpStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        tmpStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return tmpStr;
        }

        /// <summary>
        /// Records built here are already exactly 13 characters, so the padding branch leaves them
        /// as they are.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tmpStr = string.Empty;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    tmpStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tmpStr = _recordToBuild;
            }
            else
                tmpStr = _recordToBuild;
            return tmpStr;
        }
                
        #endregion

    }
}
