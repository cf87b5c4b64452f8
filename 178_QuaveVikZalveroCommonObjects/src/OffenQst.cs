/*
 * Represents one offense question record: a 264-character fixed-width head of 12 fields followed
 * by VarPortion, an unbounded tail with no padding, converted to and from a single string through
 * tRecBuffer. Building pads each head field to its width and appends VarPortion as it is. Parsing
 * slices the head left to right with the cursor in _recordToSplit and _nextStartField, and gives
 * whatever remains to VarPortion. The index-keyed tables drive both directions and must list the
 * fields in the same order. AutoTrimFields chooses trimmed or padded storage for the head fields
 * and re-parses the record when it changes.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The built record is 264 characters plus the current VarPortion length, because only the head
    /// fields are capped.
    /// </summary>
    [Serializable]
    public class OffenQst : IDisposable, IZalveroCommonObject
    {
        #region Private/Protected Members
        private bool _disposed;
        /// <summary>
        /// Sum of the head widths: 20+3+2+1+100+8+4+7+8+4+7+100 = 264, which is also VarPortion's
        /// start offset. VarPortion's 16120 in tFieldLength is not part of this sum.
        /// </summary>
        private short _fixedRecordLength = 264;
        private int _fieldCount = 13;
        private string _casenumber = string.Empty;
        private string _offenseSeq = string.Empty;
        private string _token = string.Empty;
        private string _promptType = string.Empty;
        private string _question = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Stored exactly as given, with no width cap, trimming or padding.
        /// </summary>
        private string _varPortion = string.Empty;
        #endregion Private/Protected Members

        #region Constants
        #endregion Constants

        #region Properties
        /// <summary>
        /// Rebuilding and re-parsing the buffer re-applies trimming or padding to the 12 head
        /// fields. VarPortion passes through unchanged because its setter stores the text as given.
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
                tRecBuffer = tRecBuffer;
            }
        }
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// The 1-based parse cursor shared by PrepGetField and GetField; -1 means exhausted, and
        /// every later slice is then empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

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
                string builtRecord = string.Empty;

                PrepAddToRecord();

                // Index 12 is VarPortion, so it takes the unpadded branch. The head always comes
                // out at exactly 264 characters, with the tail appended after it.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // GetRecord pads only a result shorter than 264, which the capped head prevents,
                // and never shortens a long tail.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);

                // Example: a 300-character input gives Casenumber characters 0–19, OffenseSeq
                // 20–22, and so on through Filler at 164–263. The cursor then sits at 265, so
                // GetField(-1) hands the last 36 characters to VarPortion. With exactly 264
                // characters, the cursor passes the end after Filler and turns to -1, so
                // VarPortion is set to an empty string.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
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
        /// Same setter rule as the other head fields: overlong input is cut to 20 characters
        /// untrimmed. Otherwise the value is trimmed or space-padded to 20 according to
        /// AutoTrimFields, and a null value throws at value.Length.
        /// </summary>
        public string Casenumber
        {
            get
            {
                return _casenumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    _casenumber = value.Substring(0, 20);
                }
                else
                {
                    _casenumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string OffenseSeq
        {
            get
            {
                return _offenseSeq;
            }
            set
            {
                if (value.Length > 3)
                {
                    _offenseSeq = value.Substring(0, 3);
                }
                else
                {
                    _offenseSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Token
        {
            get
            {
                return _token;
            }
            set
            {
                if (value.Length > 2)
                {
                    _token = value.Substring(0, 2);
                }
                else
                {
                    _token = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// One-character field: "AB" keeps "A", and an empty value becomes a single space when
        /// AutoTrimFields is off.
        /// </summary>
        public string PromptType
        {
            get
            {
                return _promptType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _promptType = value.Substring(0, 1);
                }
                else
                {
                    _promptType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Question
        {
            get
            {
                return _question;
            }
            set
            {
                if (value.Length > 100)
                {
                    _question = value.Substring(0, 100);
                }
                else
                {
                    _question = GetAutoTrimmedField(value, 100);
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

        /// <summary>
        /// In this layout Filler is 100 wide and ends the head at offset 263.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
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

        /// <summary>
        /// Accepts any length, including null; a null tail adds nothing when the record is built,
        /// because string concatenation treats null as empty.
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
        #endregion Properties

        #region Methods
        #region Constructors / Destructors
        public OffenQst()
        {

        }
        #endregion Constructors / Destructors

        #region Public Methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets _disposed; nothing else is held, so a repeated call does nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
            return;
        }

        /// <summary>
        /// The tRecBuffer loops test these names against "VarPortion". If index 12 were named
        /// otherwise, the builder would pad the tail to 16120 characters, and the parser would
        /// slice exactly that many or get an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Casenumber";
                case 1: return "OffenseSeq";
                case 2: return "Token";
                case 3: return "PromptType";
                case 4: return "Question";
                case 5: return "ModifiedDate";
                case 6: return "ModifiedTime";
                case 7: return "ModifiedID";
                case 8: return "CreatedDate";
                case 9: return "CreatedTime";
                case 10: return "CreatedID";
                case 11: return "Filler";
                case 12: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive inverse of tFieldName; an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Casenumber": return 0;
                case "OffenseSeq": return 1;
                case "Token": return 2;
                case "PromptType": return 3;
                case "Question": return 4;
                case "ModifiedDate": return 5;
                case "ModifiedTime": return 6;
                case "ModifiedID": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "Filler": return 11;
                case "VarPortion": return 12;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it: Token at 23 = 20+3, and
        /// VarPortion at 264, the full head width. An unknown number returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 25;
                case 4: return 26;
                case 5: return 126;
                case 6: return 134;
                case 7: return 138;
                case 8: return 145;
                case 9: return 153;
                case 10: return 157;
                case 11: return 164;
                case 12: return 264;
                default: return 0;
            }
        }

        /// <summary>
        /// Head widths drive slicing and padding in tRecBuffer. The 16120 for index 12 does not
        /// take effect while tFieldName still reports that index as VarPortion.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 2;
                case 3: return 1;
                case 4: return 100;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 100;
                case 12: return 16120;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored text, trimmed or padded as it was set; VarPortion may be null. An
        /// unknown number yields an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return Casenumber;
                case 1: return OffenseSeq;
                case 2: return Token;
                case 3: return PromptType;
                case 4: return Question;
                case 5: return ModifiedDate;
                case 6: return ModifiedTime;
                case 7: return ModifiedID;
                case 8: return CreatedDate;
                case 9: return CreatedTime;
                case 10: return CreatedID;
                case 11: return Filler;
                case 12: return VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so head values are capped and trimmed or padded while
        /// VarPortion is stored as given; an unknown number does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: Casenumber = fieldValue; break;
                case 1: OffenseSeq = fieldValue; break;
                case 2: Token = fieldValue; break;
                case 3: PromptType = fieldValue; break;
                case 4: Question = fieldValue; break;
                case 5: ModifiedDate = fieldValue; break;
                case 6: ModifiedTime = fieldValue; break;
                case 7: ModifiedID = fieldValue; break;
                case 8: CreatedDate = fieldValue; break;
                case 9: CreatedTime = fieldValue; break;
                case 10: CreatedID = fieldValue; break;
                case 11: Filler = fieldValue; break;
                case 12: VarPortion = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Head fields become spaces of their width or empty strings depending on AutoTrimFields,
        /// and VarPortion becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's whole record, tail included, by reading its tRecBuffer through
        /// reflection and parsing it into this object under this object's AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            if (sourceRecObj != null)
            {
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // Only the reflective read and the parse are guarded. A different type whose
                    // simple name matches makes GetValue throw, which clears this record.
                    try
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    catch
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source or one with a different type name clears this record by
                    // parsing an empty buffer.
                    tRecBuffer = string.Empty;
                }
            }
            else
            {
                tRecBuffer = string.Empty;
            }
        }
        #endregion Public Methods

        #region Private/Protected Methods
        /// <summary>
        /// Reached only with values no longer than fieldLength, so PadRight never shortens. Trim
        /// strips both ends, so " 7" becomes "7".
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
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// tRecBuffer passes -1 and pads beforehand, so this simply appends the piece.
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
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Called with a width for head fields and with -1 for VarPortion, which takes everything
        /// from the cursor to the end of the input.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the last character marks the cursor spent; a later
                        // VarPortion request then returns an empty string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice past the end of a short input, or a null input, throws in Substring.
                // That field and every later field, VarPortion included, are set from empty
                // strings.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Pads only when the built text is shorter than smallestLength, and otherwise returns it
        /// unchanged, so a long VarPortion is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string builtRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    builtRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    builtRecord = _recordToBuild;
                }
            }
            else
            {
                builtRecord = _recordToBuild;
            }
            return builtRecord;
        }
        #endregion Private/Protected Methods
        #endregion Methods
    }
}
