/*
 * Two record classes, N5_1c and N5_1c_T, map a 254-character fixed-width text record onto fifteen
 * string fields, and their layouts and code are identical. Each field has a fixed width and
 * offset. The index-based lookups (name, index, start, length, get and set) let callers walk the
 * fields in order without naming them. Reading tRecBuffer joins every field padded to its width;
 * assigning it moves a 1-based cursor along the incoming string and hands each slice to the
 * matching property setter. Each setter cuts longer values to the field width and otherwise trims
 * or pads according to AutoTrimFields, so stored values never exceed their widths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    ///      Incident Master Header Long MemIRec.
    /// <para />
    /// <para />
    ///      Memory Record Usage Type: Internal Use
    /// </summary>
    [Serializable]
    public class N5_1c : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Set by Dispose; once true it stays true.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Chooses between trimming and right-padding in GetAutoTrimmedField; it changes only
        /// through AutoTrimFields, which re-normalizes the stored values.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being split by the tRecBuffer setter; PrepGetField sets it before GetField
        /// reads slices of it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next field starts; -1 once the string is
        /// used up or a slice failed, after which GetField returns an empty string for every
        /// remaining field.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter; PrepAddToRecord empties it and AddToRecord
        /// appends to it.
        /// </summary>
        private string _recordToBuild;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Fields start as empty strings and AutoTrimFields starts false, so a new record's
        /// tRecBuffer is 254 spaces.
        /// </summary>
        public N5_1c()
        {
            
            
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Assigning tRecBuffer to itself rebuilds the padded record and splits it again, which
        /// passes every field back through its setter under the new mode: turning trimming on
        /// strips padding spaces (and any leading spaces), and turning it off leaves each value
        /// padded to its width.
        /// </summary>
        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }
        /// <summary>
        /// Fixed at 15; loops over field indexes run from 0 through tFieldCount - 1.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// 254 is the sum of all fifteen widths (2+5+20+3+8+6+5+5+8+4+7+8+4+7+162); the tRecBuffer
        /// getter pads its result to at least this length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        ///      This field contains the entire record as a single string 
        ///      with an entry for each named field throughout the record.
        ///      When this record is read into the process, the separate
        ///      fields within the record are broken out and made
        ///      accessible to the programmer for direct manipulation. 
        ///      If any fields within the record are changed, the programmer should access this attribute for proper record formatting before writing this record
        ///      
        ///      <para />This property is formatted with .PadRight for each field's length
        /// </summary>
        /// <seealso cref="DeptState"/>
        /// <seealso cref="DeptFDID"/>
        /// <seealso cref="IncidentNum"/>
        /// <seealso cref="Exposure"/>
        /// <seealso cref="SeqDate"/>
        /// <seealso cref="SeqTime"/>
        /// <seealso cref="StudyID"/>
        /// <seealso cref="StudyCode"/>
        /// <seealso cref="CreatedDate"/>
        /// <seealso cref="CreatedTime"/>
        /// <seealso cref="CreatedID"/>
        /// <seealso cref="ModifiedDate"/>
        /// <seealso cref="ModifiedTime"/>
        /// <seealso cref="ModifiedID"/>
        /// <seealso cref="Filler"/>
        public String tRecBuffer
        {
            // Builds the record in field order, padding each value to its width so that each field
            // lands at its tFieldStartPosition offset; for example, an IncidentNum of "A1" becomes
            // "A1" plus 18 spaces, starting at offset 7.
            get
            {                
                // Resets the accumulator so that text from a previous read does not carry into
                // this one.
                PrepAddToRecord();
                for (Int16 idx = 0; idx <= tFieldCount - 1; idx++)
                {
                    if (tFieldName(idx) != "VarPortion")
                    {
                        // The length argument -1 tells AddToRecord not to pad again, because the
                        // value was already padded here.
                        AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)), -1);
                    }
                    else if (tFieldName(idx) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(idx), -1);
                    }

                }


                // Each stored value is at most its width and is padded to it, so the built string
                // is already 254 characters and GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);

            }
            // Splits the incoming string left to right into the fields by width and assigns each
            // piece through its property setter, so trimming or padding follows AutoTrimFields;
            // characters past offset 253 are ignored.
            set
            {                
                // Puts the cursor at position 1 of the new string; the loop relies on fields being
                // read in index order.
                PrepGetField(value);
                for (Int16 idx = 0; idx <= tFieldCount - 1; idx++)
                {
                    if (tFieldName(idx) != "VarPortion")
                    {
                        // For a 10-character input, DeptState takes characters 0–1 and DeptFDID
                        // takes 2–6; the 20-character IncidentNum slice then fails, so it and
                        // every later field get an empty string.
                        tSetFieldValue(idx, GetField(tFieldLength(idx)));
                    }
                    else if (tFieldName(idx) == "VarPortion")
                    {
                        tSetFieldValue(idx, GetField(-1));
                    }

                }                
            }
        }
        /// <summary>
        /// Every field setter follows this pattern with its own width: a longer value is cut to the
        /// width and stored as cut, without trimming or padding; a shorter or equal value goes
        /// through GetAutoTrimmedField. A null value throws at the Length check.
        /// </summary>
        public String DeptState
        {
            get
            {
                return _deptState;
            }
            set
            {
                // "CAX" is stored as "CA"; "C" becomes "C " with trimming off, or stays "C" with
                // trimming on.
                if (value.Length > 2)
                {
                    _deptState = value.Substring(0, 2);
                    return;
                }
                _deptState = GetAutoTrimmedField(value, 2);

            }
        }
        public String DeptFDID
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
                    return;
                }
                _deptFDID = GetAutoTrimmedField(value, 5);

            }
        }
        /// <summary>
        /// Width 20, the widest after Filler; it occupies offsets 7 to 26 of the record.
        /// </summary>
        public String IncidentNum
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
                    return;
                }
                _incidentNum = GetAutoTrimmedField(value, 20);

            }
        }
        public String Exposure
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
                    return;
                }
                _exposure = GetAutoTrimmedField(value, 3);

            }
        }
        /// <summary>
        /// The two date fields and SeqDate are 8 wide, while SeqTime is 6 and the created and
        /// modified times are 4.
        /// </summary>
        public String SeqDate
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
                    return;
                }
                _seqDate = GetAutoTrimmedField(value, 8);

            }
        }
        public String SeqTime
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
                    return;
                }
                _seqTime = GetAutoTrimmedField(value, 6);

            }
        }
        public String StudyID
        {
            get
            {
                return _studyID;
            }
            set
            {
                if (value.Length > 5)
                {
                    _studyID = value.Substring(0, 5);
                    return;
                }
                _studyID = GetAutoTrimmedField(value, 5);

            }
        }
        public String StudyCode
        {
            get
            {
                return _studyCode;
            }
            set
            {
                if (value.Length > 5)
                {
                    _studyCode = value.Substring(0, 5);
                    return;
                }
                _studyCode = GetAutoTrimmedField(value, 5);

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
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                _createdDate = GetAutoTrimmedField(value, 8);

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
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                _createdTime = GetAutoTrimmedField(value, 4);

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
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }
                _createdID = GetAutoTrimmedField(value, 7);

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
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                _modifiedDate = GetAutoTrimmedField(value, 8);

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
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }
                _modifiedTime = GetAutoTrimmedField(value, 4);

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
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }
                _modifiedID = GetAutoTrimmedField(value, 7);

            }
        }
        /// <summary>
        /// The last and widest field, at 162 characters, covers offsets 92 to 253 and completes the
        /// 254-character record.
        /// </summary>
        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 162)
                {
                    _filler = value.Substring(0, 162);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 162);

            }
        }

        #region Fields (Private)


        /// <summary>
        /// Must equal the end of the last field (92 + 162); changing any width means updating this
        /// value, the start positions, tFieldLength and the matching property setter together.
        /// </summary>
        private Int16 _fixedRecordLength = 254;
        /// <summary>
        /// Must match the number of cases in the index-based switches below.
        /// </summary>
        private Int32 _fieldCount = 15;

        /// <summary>
        /// Each backing value holds what its setter produced, which is either trimmed or padded
        /// depending on AutoTrimFields at the time of assignment.
        /// </summary>
        private string _deptState = String.Empty;
        private string _deptFDID = String.Empty;
        private string _incidentNum = String.Empty;
        private string _exposure = String.Empty;
        private string _seqDate = String.Empty;
        private string _seqTime = String.Empty;
        private string _studyID = String.Empty;
        private string _studyCode = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;
        #endregion

        #endregion Properties

        #region Methods
        /// <summary>
        /// Marks the instance as disposed and suppresses finalization; field values are left as
        /// they are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The flag is set once, so repeated Dispose calls change nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// Maps a field index to its property name; indexes outside 0–14 return an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            string retVal = String.Empty;
            switch (fieldNumber)
            {
                case 0: return "DeptState";
                case 1: return "DeptFDID";
                case 2: return "IncidentNum";
                case 3: return "Exposure";
                case 4: return "SeqDate";
                case 5: return "SeqTime";
                case 6: return "StudyID";
                case 7: return "StudyCode";
                case 8: return "CreatedDate";
                case 9: return "CreatedTime";
                case 10: return "CreatedID";
                case 11: return "ModifiedDate";
                case 12: return "ModifiedTime";
                case 13: return "ModifiedID";
                case 14: return "Filler";
            }
            return retVal;
        }
        
        /// <summary>
        /// The inverse of tFieldName; the match is exact and case-sensitive, and an unknown name
        /// returns -1, which the other index-based methods treat as out of range.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState": return 0;
                case "DeptFDID": return 1;
                case "IncidentNum": return 2;
                case "Exposure": return 3;
                case "SeqDate": return 4;
                case "SeqTime": return 5;
                case "StudyID": return 6;
                case "StudyCode": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "ModifiedDate": return 11;
                case "ModifiedTime": return 12;
                case "ModifiedID": return 13;
                case "Filler": return 14;
            }
            return -1;
        }
        /// <summary>
        /// Returns a field's 0-based offset in the record; each start is the previous start plus
        /// the previous width, for example Exposure at 7 + 20 = 27. An index outside 0–14 returns
        /// 0, the same as DeptState, so this result alone cannot tell the two apart.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            Int16 retVal = 0;
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return 0;
                case 1:     // DeptFDID
                    return 2;
                case 2:     // IncidentNum
                    return 7;
                case 3:     // Exposure
                    return 27;
                case 4:     // SeqDate
                    return 30;
                case 5:     // SeqTime
                    return 38;
                case 6:     // StudyID
                    return 44;
                case 7:     // StudyCode
                    return 49;
                case 8:     // CreatedDate
                    return 54;
                case 9:     // CreatedTime
                    return 62;
                case 10:     // CreatedID
                    return 66;
                case 11:     // ModifiedDate
                    return 73;
                case 12:     // ModifiedTime
                    return 81;
                case 13:     // ModifiedID
                    return 85;
                case 14:     // Filler
                    return 92;
            }
            return retVal;
        }
        /// <summary>
        /// These widths are used both to pad when building and to slice when splitting; an index
        /// outside 0–14 returns 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            Int16 retVal = 0;
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return 2;
                case 1:     // DeptFDID
                    return 5;
                case 2:     // IncidentNum
                    return 20;
                case 3:     // Exposure
                    return 3;
                case 4:     // SeqDate
                    return 8;
                case 5:     // SeqTime
                    return 6;
                case 6:     // StudyID
                    return 5;
                case 7:     // StudyCode
                    return 5;
                case 8:     // CreatedDate
                    return 8;
                case 9:     // CreatedTime
                    return 4;
                case 10:     // CreatedID
                    return 7;
                case 11:     // ModifiedDate
                    return 8;
                case 12:     // ModifiedTime
                    return 4;
                case 13:     // ModifiedID
                    return 7;
                case 14:     // Filler
                    return 162;
            }
            return retVal;
        }
        /// <summary>
        /// Returns the stored value through its property getter, so the result is unpadded when
        /// trimming was on at assignment; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return DeptState;
                case 1: return DeptFDID;
                case 2: return IncidentNum;
                case 3: return Exposure;
                case 4: return SeqDate;
                case 5: return SeqTime;
                case 6: return StudyID;
                case 7: return StudyCode;
                case 8: return CreatedDate;
                case 9: return CreatedTime;
                case 10: return CreatedID;
                case 11: return ModifiedDate;
                case 12: return ModifiedTime;
                case 13: return ModifiedID;
                case 14: return Filler;
            }
            return String.Empty;
        }
        /// <summary>
        /// Assigns through the property setters so that truncation and trimming apply; an unknown
        /// index is ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: DeptState = fieldValue; break;
                case 1: DeptFDID = fieldValue; break;
                case 2: IncidentNum = fieldValue; break;
                case 3: Exposure = fieldValue; break;
                case 4: SeqDate = fieldValue; break;
                case 5: SeqTime = fieldValue; break;
                case 6: StudyID = fieldValue; break;
                case 7: StudyCode = fieldValue; break;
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
        /// Sets every field to an empty string through the setters, so with AutoTrimFields off
        /// every field becomes spaces of its width, and with it on every field is empty.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 idx = 0; idx <= tFieldCount - 1; idx++)
            {
                tSetFieldValue(idx, String.Empty);
            }            
        }
        /// <summary>
        /// This method is used to copy one instance of this type of record into this one.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            // The source is copied through its tRecBuffer string, not field by field, so its
            // values are re-split and pass through this instance's setters and AutoTrimFields
            // mode.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so an N5_1c_T source does not match
                    // here; a different type that shares the name makes the reflective GetValue
                    // throw, and the catch turns that into a cleared record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (System.String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first slice fail in GetField, so
                        // every field is reset to empty, or to spaces when AutoTrimFields is off.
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
                // Any exception during the copy ends with this record cleared the same way.
                tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Called only with values no longer than fieldLength. Trim removes leading and trailing
        /// whitespace, so "  7 " is stored as "7"; without trimming, PadRight fills to the width,
        /// so "7" in a 3-wide field becomes "7  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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
        /// Must run before each sequence of AddToRecord calls.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the piece to that width before appending; zero or a negative
        /// value appends it unchanged, which is how the tRecBuffer getter calls it after padding
        /// the value itself.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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
        /// The cursor is 1-based, so GetField subtracts one when calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or, with a non-positive
        /// length, returns the whole remainder; once the cursor is -1, every call returns an empty
        /// string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string retVal = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain,
                        // including when _recordToSplit is null; the catch turns that into an
                        // empty field.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // When a 92-character record is split, the cursor reaches 93 after
                        // ModifiedID and is set to -1, so Filler reads as empty without an
                        // exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and closes the split.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch // Substring throws exceptions
            {
                // Leaves the cursor at -1 so that every remaining field in this split reads as
                // empty.
                _nextStartField = -1;
                return String.Empty;
            }

            return retVal;
        }
        /// <summary>
        /// Pads the built string on the right to smallestLength when it is shorter, and the
        /// Substring keeps exactly that length; a string already at least that long, or a
        /// non-positive minimum, is returned as is, so longer strings are never cut.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string retVal = String.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = this._recordToBuild;
                }
            }
            else
            {
                retVal = this._recordToBuild;
            }

            return retVal;
        }

        #endregion
    }

    /// <summary>
    ///     Timestamped Incident Master Header Long MemIRec.
    /// <para />
    /// <para />
    ///     Memory Record Usage Type: Internal Use.
    /// </summary>
    [Serializable]
    public class N5_1c_T : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Same disposal flag as in N5_1c; Dispose sets it and nothing resets it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Selects trimming or padding in GetAutoTrimmedField for this instance only.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Source string for the current split, replaced on every tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position, or -1 after the end or after a failed slice.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Output accumulator for the tRecBuffer getter.
        /// </summary>
        private string _recordToBuild;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Starts with every field empty and trimming off, with the same layout as N5_1c; tClone
        /// between the two classes does not copy, because their type names differ.
        /// </summary>
        public N5_1c_T()
        {
            
            
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// The self-assignment of tRecBuffer round-trips all fields, so existing values take on the
        /// new trim or pad mode immediately.
        /// </summary>
        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// 254 characters, matching the end of Filler: offset 92 plus width 162.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        ///      This field contains the entire record as a single string 
        ///      with an entry for each named field throughout the record.
        ///      When this record is read into the process, the separate
        ///      fields within the record are broken out and made
        ///      accessible to the programmer for direct manipulation. 
        ///      If any fields within the record are changed, the programmer should access this attribute for proper record formatting before writing this record
        ///      
        ///      <para />This property is formatted with .PadRight for each field's length
        /// </summary>
        /// <seealso cref="DeptState"/>
        /// <seealso cref="DeptFDID"/>
        /// <seealso cref="IncidentNum"/>
        /// <seealso cref="Exposure"/>
        /// <seealso cref="SeqDate"/>
        /// <seealso cref="SeqTime"/>
        /// <seealso cref="StudyID"/>
        /// <seealso cref="StudyCode"/>
        /// <seealso cref="CreatedDate"/>
        /// <seealso cref="CreatedTime"/>
        /// <seealso cref="CreatedID"/>
        /// <seealso cref="ModifiedDate"/>
        /// <seealso cref="ModifiedTime"/>
        /// <seealso cref="ModifiedID"/>
        /// <seealso cref="Filler"/>
        public String tRecBuffer
        {
            // Joins each field padded to its tFieldLength in index order, giving a 254-character
            // string.
            get
            {                
                PrepAddToRecord();
                for (Int16 idx = 0; idx <= tFieldCount - 1; idx++)
                {
                    if (tFieldName(idx) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)), -1);
                    }
                    else if (tFieldName(idx) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(idx), -1);
                    }

                }


                // The minimum length passed here is already met, so the built string comes back
                // unchanged.
                return GetRecord(tFixedRecLen);

            }
            // Slices the input by field widths starting from position 1 and stores each piece
            // through its setter; input beyond 254 characters is dropped.
            set
            {                
                PrepGetField(value);
                for (Int16 idx = 0; idx <= tFieldCount - 1; idx++)
                {
                    if (tFieldName(idx) != "VarPortion")
                    {
                        // If the input ends partway through this field, GetField returns an empty
                        // string, and every following field is empty as well.
                        tSetFieldValue(idx, GetField(tFieldLength(idx)));
                    }
                    else if (tFieldName(idx) == "VarPortion")
                    {
                        tSetFieldValue(idx, GetField(-1));
                    }

                }                
            }
        }
        public String DeptState
        {
            get
            {
                return _deptState;
            }
            set
            {
                // A value longer than 2 keeps its first two characters as they are; otherwise
                // trimming or padding applies.
                if (value.Length > 2)
                {
                    _deptState = value.Substring(0, 2);
                    return;
                }
                _deptState = GetAutoTrimmedField(value, 2);

            }
        }
        public String DeptFDID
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
                    return;
                }
                _deptFDID = GetAutoTrimmedField(value, 5);

            }
        }
        public String IncidentNum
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
                    return;
                }
                _incidentNum = GetAutoTrimmedField(value, 20);

            }
        }
        public String Exposure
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
                    return;
                }
                _exposure = GetAutoTrimmedField(value, 3);

            }
        }
        public String SeqDate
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
                    return;
                }
                _seqDate = GetAutoTrimmedField(value, 8);

            }
        }
        public String SeqTime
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
                    return;
                }
                _seqTime = GetAutoTrimmedField(value, 6);

            }
        }
        public String StudyID
        {
            get
            {
                return _studyID;
            }
            set
            {
                if (value.Length > 5)
                {
                    _studyID = value.Substring(0, 5);
                    return;
                }
                _studyID = GetAutoTrimmedField(value, 5);

            }
        }
        public String StudyCode
        {
            get
            {
                return _studyCode;
            }
            set
            {
                if (value.Length > 5)
                {
                    _studyCode = value.Substring(0, 5);
                    return;
                }
                _studyCode = GetAutoTrimmedField(value, 5);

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
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                _createdDate = GetAutoTrimmedField(value, 8);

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
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                _createdTime = GetAutoTrimmedField(value, 4);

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
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }
                _createdID = GetAutoTrimmedField(value, 7);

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
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                _modifiedDate = GetAutoTrimmedField(value, 8);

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
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }
                _modifiedTime = GetAutoTrimmedField(value, 4);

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
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }
                _modifiedID = GetAutoTrimmedField(value, 7);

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
                // A value over 162 characters is cut; a shorter one is trimmed or padded to 162.
                if (value.Length > 162)
                {
                    _filler = value.Substring(0, 162);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 162);

            }
        }

        #region Fields (Private)


        /// <summary>
        /// Tied to tFieldStartPosition and tFieldLength: the last start plus the last width equals
        /// this value.
        /// </summary>
        private Int16 _fixedRecordLength = 254;
        /// <summary>
        /// Equals the count of cases in the index-based lookups.
        /// </summary>
        private Int32 _fieldCount = 15;

        private string _deptState = String.Empty;
        private string _deptFDID = String.Empty;
        private string _incidentNum = String.Empty;
        private string _exposure = String.Empty;
        private string _seqDate = String.Empty;
        private string _seqTime = String.Empty;
        private string _studyID = String.Empty;
        private string _studyCode = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;
        #endregion

        #endregion Properties

        #region Methods
        /// <summary>
        /// Marks disposal and suppresses finalization; field data is untouched.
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
        /// <summary>
        /// Maps indexes 0–14 to property names; any other index gives an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            string retVal = String.Empty;
            switch (fieldNumber)
            {
                case 0: return "DeptState";
                case 1: return "DeptFDID";
                case 2: return "IncidentNum";
                case 3: return "Exposure";
                case 4: return "SeqDate";
                case 5: return "SeqTime";
                case 6: return "StudyID";
                case 7: return "StudyCode";
                case 8: return "CreatedDate";
                case 9: return "CreatedTime";
                case 10: return "CreatedID";
                case 11: return "ModifiedDate";
                case 12: return "ModifiedTime";
                case 13: return "ModifiedID";
                case 14: return "Filler";
            }
            return retVal;
        }
        
        /// <summary>
        /// Maps a name to its index, case-sensitively; an unknown name gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState": return 0;
                case "DeptFDID": return 1;
                case "IncidentNum": return 2;
                case "Exposure": return 3;
                case "SeqDate": return 4;
                case "SeqTime": return 5;
                case "StudyID": return 6;
                case "StudyCode": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "ModifiedDate": return 11;
                case "ModifiedTime": return 12;
                case "ModifiedID": return 13;
                case "Filler": return 14;
            }
            return -1;
        }
        /// <summary>
        /// These offsets are 0-based while GetField counts from 1, so field n is read at cursor
        /// tFieldStartPosition(n) + 1; for example, DeptFDID starts at 2 and is read at cursor 3.
        /// Out-of-range indexes return 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            Int16 retVal = 0;
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return 0;
                case 1:     // DeptFDID
                    return 2;
                case 2:     // IncidentNum
                    return 7;
                case 3:     // Exposure
                    return 27;
                case 4:     // SeqDate
                    return 30;
                case 5:     // SeqTime
                    return 38;
                case 6:     // StudyID
                    return 44;
                case 7:     // StudyCode
                    return 49;
                case 8:     // CreatedDate
                    return 54;
                case 9:     // CreatedTime
                    return 62;
                case 10:     // CreatedID
                    return 66;
                case 11:     // ModifiedDate
                    return 73;
                case 12:     // ModifiedTime
                    return 81;
                case 13:     // ModifiedID
                    return 85;
                case 14:     // Filler
                    return 92;
            }
            return retVal;
        }
        /// <summary>
        /// Widths used for both padding and slicing; an unknown index gives 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            Int16 retVal = 0;
            switch (fieldNumber)
            {
                case 0:     // DeptState
                    return 2;
                case 1:     // DeptFDID
                    return 5;
                case 2:     // IncidentNum
                    return 20;
                case 3:     // Exposure
                    return 3;
                case 4:     // SeqDate
                    return 8;
                case 5:     // SeqTime
                    return 6;
                case 6:     // StudyID
                    return 5;
                case 7:     // StudyCode
                    return 5;
                case 8:     // CreatedDate
                    return 8;
                case 9:     // CreatedTime
                    return 4;
                case 10:     // CreatedID
                    return 7;
                case 11:     // ModifiedDate
                    return 8;
                case 12:     // ModifiedTime
                    return 4;
                case 13:     // ModifiedID
                    return 7;
                case 14:     // Filler
                    return 162;
            }
            return retVal;
        }
        /// <summary>
        /// Reads through the property getters; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return DeptState;
                case 1: return DeptFDID;
                case 2: return IncidentNum;
                case 3: return Exposure;
                case 4: return SeqDate;
                case 5: return SeqTime;
                case 6: return StudyID;
                case 7: return StudyCode;
                case 8: return CreatedDate;
                case 9: return CreatedTime;
                case 10: return CreatedID;
                case 11: return ModifiedDate;
                case 12: return ModifiedTime;
                case 13: return ModifiedID;
                case 14: return Filler;
            }
            return String.Empty;
        }
        /// <summary>
        /// Writes through the property setters so width limits apply; an unknown index does
        /// nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: DeptState = fieldValue; break;
                case 1: DeptFDID = fieldValue; break;
                case 2: IncidentNum = fieldValue; break;
                case 3: Exposure = fieldValue; break;
                case 4: SeqDate = fieldValue; break;
                case 5: SeqTime = fieldValue; break;
                case 6: StudyID = fieldValue; break;
                case 7: StudyCode = fieldValue; break;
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
        /// Resets all fifteen fields; the result is spaces or empty strings depending on
        /// AutoTrimFields.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 idx = 0; idx <= tFieldCount - 1; idx++)
            {
                tSetFieldValue(idx, String.Empty);
            }            
        }
        /// <summary>
        /// This method is used to copy one instance of this type of record into this one.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The source must have the same simple type name, so an N5_1c source clears
                    // this record instead of copying it.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (System.String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Exceptions from reflection or the setters end with an emptied record.
                tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Trim affects both ends, and PadRight only lengthens and never cuts, which is why the
        /// callers cut long values first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A non-positive length appends the piece as given.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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
        /// Rewinds the cursor to the first character of the new record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        private string GetField(Int16 fieldLength)
        {
            string retVal = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or when the record
                        // is null; the catch below handles it.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // A cursor beyond Length means nothing is left, so later fields read as
                        // empty without raising an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch // Substring throws exceptions
            {
                // Stops further reads for this split.
                _nextStartField = -1;
                return String.Empty;
            }

            return retVal;
        }
        /// <summary>
        /// Right-pads a short build to smallestLength and otherwise returns it unchanged, never
        /// truncating.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string retVal = String.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = this._recordToBuild;
                }
            }
            else
            {
                retVal = this._recordToBuild;
            }

            return retVal;
        }

        #endregion
    }
}
