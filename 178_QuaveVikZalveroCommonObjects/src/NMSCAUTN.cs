/*
 * Represents one caution record as a 274-character fixed-width text line made of 13 fields, and
 * converts between that line and individual string properties. Reading tRecBuffer pads each field
 * to its width and joins the fields in index order. Writing tRecBuffer walks the line left to
 * right with the cursor kept in _recordToSplit and _nextStartField, and passes each slice to the
 * matching property setter. The index-keyed tables (tFieldName, tFieldLength, tGetFieldValue,
 * tSetFieldValue and the rest) drive both loops, so a field's index must mean the same field in
 * every table. AutoTrimFields chooses whether setters store trimmed or width-padded text, and
 * changing it re-parses the current record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every fixed-field setter caps its value at the field width, so building the record yields
    /// exactly tFixedRecLen characters.
    /// </summary>
    [Serializable]
    public class NmsCautn : IDisposable, IZalveroCommonObject
    {
        #region Private/Protected Members
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the 13 widths in tFieldLength: 11+3+100+8+8+8+4+7+8+4+7+32+74 = 274.
        /// GetRecord pads to this length but never cuts a longer string.
        /// </summary>
        private short _fixedRecordLength = 274;
        /// <summary>
        /// Upper bound for the index loops; it must match the number of cases in the switch tables.
        /// </summary>
        private int _fieldCount = 13;
        /// <summary>
        /// Backing fields hold either trimmed or width-padded text, depending on _autoTrimFields at
        /// the moment each one was set.
        /// </summary>
        private string _sSN = string.Empty;
        private string _cautionType = string.Empty;
        private string _comment = string.Empty;
        private string _cautionStartDate = string.Empty;
        private string _cautionEndDate = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _cautionGUID = string.Empty;
        private string _filler = string.Empty;
        #endregion Private/Protected Members

        #region Constants
        #endregion Constants

        #region Properties
        /// <summary>
        /// Controls whether setters trim input or pad it to the field width; the setter immediately
        /// re-applies the new mode to the data already held.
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
                // Round-trips the record: the getter pads every field to its width, and the setter
                // re-slices it, so every field passes through its setter again under the new mode.
                // Example: SSN stored as "123" plus eight spaces becomes "123" after switching to
                // true, and switching back pads it to 11 characters again.
                tRecBuffer = tRecBuffer;
            }
        }
        private bool _autoTrimFields;
        /// <summary>
        /// _recordToSplit and _nextStartField form the parse cursor shared by PrepGetField and
        /// GetField; _nextStartField is 1-based, and -1 means the end was reached or a slice
        /// failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulates output between PrepAddToRecord and GetRecord; each read of tRecBuffer
        /// rebuilds it from scratch.
        /// </summary>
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

                // No field in this class is named VarPortion, so every field takes the padded
                // branch and occupies exactly its width.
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
                // The joined text is already 274 characters because the setters cap each field;
                // GetRecord would only pad a shorter result.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1. A null value makes the first Substring throw
                // inside GetField, so every field is then set from an empty string.
                PrepGetField(value);

                // Fields are sliced strictly in index order using the tFieldLength widths. With a
                // 20-character input, SSN takes characters 0–10 and CautionType takes 11–13. The
                // 100-character Comment slice starting at 14 runs past the end, so Comment and all
                // later fields are set from empty strings.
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
        /// Setter pattern shared by every fixed field: input longer than the width is cut to the
        /// width without trimming. Shorter or equal input is trimmed when AutoTrimFields is on, and
        /// otherwise right-padded with spaces to the width. A null value throws
        /// NullReferenceException at value.Length.
        /// </summary>
        public string SSN
        {
            get
            {
                return _sSN;
            }
            set
            {
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string CautionType
        {
            get
            {
                return _cautionType;
            }
            set
            {
                if (value.Length > 3)
                {
                    _cautionType = value.Substring(0, 3);
                }
                else
                {
                    _cautionType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Example with AutoTrimFields off: "late" is stored as "late" followed by 96 spaces, and a
        /// 120-character value keeps only its first 100 characters.
        /// </summary>
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                if (value.Length > 100)
                {
                    _comment = value.Substring(0, 100);
                }
                else
                {
                    _comment = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string CautionStartDate
        {
            get
            {
                return _cautionStartDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _cautionStartDate = value.Substring(0, 8);
                }
                else
                {
                    _cautionStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CautionEndDate
        {
            get
            {
                return _cautionEndDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _cautionEndDate = value.Substring(0, 8);
                }
                else
                {
                    _cautionEndDate = GetAutoTrimmedField(value, 8);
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

        public string CautionGUID
        {
            get
            {
                return _cautionGUID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _cautionGUID = value.Substring(0, 32);
                }
                else
                {
                    _cautionGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Covers the last 74 characters, offsets 200–273, closing the 274-character layout.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 74)
                {
                    _filler = value.Substring(0, 74);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 74);
                }
            }
        }
        #endregion Properties

        #region Methods
        #region Constructors / Destructors
        public NmsCautn()
        {

        }
        #endregion Constructors / Destructors

        #region Methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets _disposed; the class holds nothing but strings and scalars, so a repeated
        /// Dispose call has no further effect.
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
        /// Indexes 0–12 follow record order, and any other number yields an empty string. The
        /// tRecBuffer loops compare these names with "VarPortion" to decide padding.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "SSN";
                case 1: return "CautionType";
                case 2: return "Comment";
                case 3: return "CautionStartDate";
                case 4: return "CautionEndDate";
                case 5: return "ModifiedDate";
                case 6: return "ModifiedTime";
                case 7: return "ModifiedID";
                case 8: return "CreatedDate";
                case 9: return "CreatedTime";
                case 10: return "CreatedID";
                case 11: return "CautionGUID";
                case 12: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName using exact, case-sensitive matching; an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SSN": return 0;
                case "CautionType": return 1;
                case "Comment": return 2;
                case "CautionStartDate": return 3;
                case "CautionEndDate": return 4;
                case "ModifiedDate": return 5;
                case "ModifiedTime": return 6;
                case "ModifiedID": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "CautionGUID": return 11;
                case "Filler": return 12;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it: CautionType starts at 11, the
        /// SSN width, and Comment at 14 = 11+3. An unknown number returns 0, the same value as
        /// SSN's offset.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 11;
                case 2: return 14;
                case 3: return 114;
                case 4: return 122;
                case 5: return 130;
                case 6: return 138;
                case 7: return 142;
                case 8: return 149;
                case 9: return 157;
                case 10: return 161;
                case 11: return 168;
                case 12: return 200;
                default: return 0;
            }
        }

        /// <summary>
        /// Widths that both tRecBuffer loops use to pad and slice. Changing one shifts every later
        /// field and must be matched by the property's cap, tFieldStartPosition and
        /// _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 11;
                case 1: return 3;
                case 2: return 100;
                case 3: return 8;
                case 4: return 8;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 32;
                case 12: return 74;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which may be trimmed; the tRecBuffer getter pads it back to
        /// width. An unknown number yields an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return SSN;
                case 1: return CautionType;
                case 2: return Comment;
                case 3: return CautionStartDate;
                case 4: return CautionEndDate;
                case 5: return ModifiedDate;
                case 6: return ModifiedTime;
                case 7: return ModifiedID;
                case 8: return CreatedDate;
                case 9: return CreatedTime;
                case 10: return CreatedID;
                case 11: return CautionGUID;
                case 12: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so values are capped and trimmed or padded just as
        /// direct assignment would do; an unknown number is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: SSN = fieldValue; break;
                case 1: CautionType = fieldValue; break;
                case 2: Comment = fieldValue; break;
                case 3: CautionStartDate = fieldValue; break;
                case 4: CautionEndDate = fieldValue; break;
                case 5: ModifiedDate = fieldValue; break;
                case 6: ModifiedTime = fieldValue; break;
                case 7: ModifiedID = fieldValue; break;
                case 8: CreatedDate = fieldValue; break;
                case 9: CreatedTime = fieldValue; break;
                case 10: CreatedID = fieldValue; break;
                case 11: CautionGUID = fieldValue; break;
                case 12: Filler = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field through its setter. With AutoTrimFields off, each
        /// field becomes spaces of its width; with it on, each field is empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing it
        /// here. The copy is trimmed or padded according to this instance's AutoTrimFields, not the
        /// source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name. An object with the same name from
                    // another namespace reaches GetValue, which throws for a non-matching target
                    // and lands in the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source with a different name, like a null source, clears this record
                        // by parsing an empty buffer.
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
        #endregion Methods

        #region Private/Protected Methods
        /// <summary>
        /// Callers pass only values no longer than fieldLength, so padding never shortens. Trim
        /// removes leading as well as trailing whitespace, so "  12" becomes "12".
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
        /// A positive fieldLength pads the piece; tRecBuffer passes -1 because it has already
        /// padded the piece.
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
            // The position is 1-based; GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the whole remainder when fieldLength is zero
        /// or negative, and advances the cursor. Once the cursor is -1, every later call returns an
        /// empty string.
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
                        // Passing the end marks the cursor spent: with a 274-character input, the
                        // cursor moves to 275 after Filler and becomes -1.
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
                // A slice that runs past the end, or a null record, makes Substring throw; the
                // partial text is dropped, and this field and every later one come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Pads a shorter record to smallestLength. A record at or above that length, or a
        /// non-positive smallestLength, is returned unchanged, so this never truncates.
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
