/*
 * Reads and writes a 809-character fixed-width record as ten string fields. Each setter cuts the
 * value to its width and then pads or trims it according to AutoTrimFields. The tRecBuffer getter
 * pads the fields in index order and concatenates them through _recordToBuild. Its setter slices
 * the incoming string in that same order with a one-based cursor and feeds each slice to its
 * setter. Field numbers are the only link between the parallel switch methods, so they must all
 * agree on count, order and width.
 */
#region Using Directives

using System;

using QuaveVik.Zalvero.Common.Enumerations;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serialization includes the private cursor and buffer fields along with the values.
    /// </summary>
    [Serializable]
    public class LogonQst : IDisposable, IZalveroCommonObject
    {
        bool _disposed = false;
        /// <summary>
        /// String being split by the tRecBuffer setter.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice; -1 stops parsing, so remaining fields are read as
        /// empty.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Working buffer for the tRecBuffer getter, emptied at the start of each build.
        /// </summary>
        string _recordToBuild;

        /// <summary>
        /// Padding mode is the default, so values are stored at their full width.
        /// </summary>
        bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record and parses it back so every field is stored again under the
                // new setting; the flag has to change first. With trimming turned on, an Index of
                // "7  " becomes "7".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Sum of the widths: 3+256+7+8+4+7+8+4+1+511 = 809.
        /// </summary>
        short _fixedRecordLength = 809;
        /// <summary>
        /// Must equal the ten numbered cases in each switch, because every loop stops here.
        /// </summary>
        int _fieldCount = 10;
        
        /// <summary>
        /// These begin as empty strings; after any setter call they are no wider than their field.
        /// </summary>
        string _index = string.Empty;
        string _question = string.Empty;
        string _createdID = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _modifiedID = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _activeYN = string.Empty;
        string _filler = string.Empty;

        public LogonQst()
        {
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
                // Resets the build buffer so repeated reads do not accumulate.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++)
                {
                    // Padding here makes every segment exactly its width, since setters never
                    // store more than that.
                    if (tFieldName(fieldNumber) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    else
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                }
                // A shorter result is padded to 809; an instance with nothing set yields 809
                // spaces.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the string to split and sets the cursor to its first character.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++)
                {
                    // Index order is required because each GetField call resumes at the shared
                    // cursor.
                    if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
                    else
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                }
            }
        }

        public string Index
        {
            get { return _index; }
            // Input longer than 3 characters is cut to 3 without trimming. Shorter input is
            // trimmed when AutoTrimFields is on, or padded to 3 otherwise. A null value throws on
            // value.Length.
            set { _index = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        public string Question
        {
            get { return _question; }
            // A 300-character question keeps its first 256 characters.
            set { _question = value.Length > 256 ? value.Substring(0, 256) : GetAutoTrimmedField(value, 256); }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set { _createdID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set { _createdTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set { _modifiedID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { _modifiedTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set { _activeYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string Filler
        {
            get { return _filler; }
            set { _filler = value.Length > 511 ? value.Substring(0, 511) : GetAutoTrimmedField(value, 511); }
        }

        public void Dispose()
        {
            // Marks the instance disposed and does nothing else; a repeated call finds the flag
            // set.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
                _disposed = true;
        }

        /// <summary>
        /// Field order used by every loop; an index outside 0-9 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Index";
                case 1: return "Question";
                case 2: return "CreatedID";
                case 3: return "CreatedDate";
                case 4: return "CreatedTime";
                case 5: return "ModifiedID";
                case 6: return "ModifiedDate";
                case 7: return "ModifiedTime";
                case 8: return "ActiveYN";
                case 9: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup; an unrecognised name yields -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Index": return 0;
                case "Question": return 1;
                case "CreatedID": return 2;
                case "CreatedDate": return 3;
                case "CreatedTime": return 4;
                case "ModifiedID": return 5;
                case "ModifiedDate": return 6;
                case "ModifiedTime": return 7;
                case "ActiveYN": return 8;
                case "Filler": return 9;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it; for example, CreatedID begins
        /// at 3+256 = 259. An unknown index returns 0, the same as Index. These must be kept
        /// consistent with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 3;
                case 2: return 259;
                case 3: return 266;
                case 4: return 274;
                case 5: return 278;
                case 6: return 285;
                case 7: return 293;
                case 8: return 297;
                case 9: return 298;
                default: return 0;
            }
        }

        /// <summary>
        /// Widths shared by the setters and both tRecBuffer directions; together they make 809. An
        /// unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;
                case 1: return 256;
                case 2: return 7;
                case 3: return 8;
                case 4: return 4;
                case 5: return 7;
                case 6: return 8;
                case 7: return 4;
                case 8: return 1;
                case 9: return 511;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return Index;
                case 1: return Question;
                case 2: return CreatedID;
                case 3: return CreatedDate;
                case 4: return CreatedTime;
                case 5: return ModifiedID;
                case 6: return ModifiedDate;
                case 7: return ModifiedTime;
                case 8: return ActiveYN;
                case 9: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the properties so each value is cut and padded or trimmed; an index outside
        /// 0-9 does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: Index = fieldValue; break;
                case 1: Question = fieldValue; break;
                case 2: CreatedID = fieldValue; break;
                case 3: CreatedDate = fieldValue; break;
                case 4: CreatedTime = fieldValue; break;
                case 5: ModifiedID = fieldValue; break;
                case 6: ModifiedDate = fieldValue; break;
                case 7: ModifiedTime = fieldValue; break;
                case 8: ActiveYN = fieldValue; break;
                case 9: Filler = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Every field becomes full-width spaces, or empty strings when trimming is on.
            for (short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++)
                tSetFieldValue(fieldNumber, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only simple type names are compared. The record is fetched through this type's
                // property by reflection and parsed into this instance, so this instance's trim
                // mode applies.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // If the reflected read throws, the fields are blanked just as for a non-matching
                // source.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values within fieldLength, so the padded result is exactly that long.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads before appending only for a positive fieldLength; the getter passes -1 after
        /// padding itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Hands back the next fieldLength characters and advances the cursor. For a length of zero
        /// or less, it returns the remainder of the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Overrunning the string throws, so a partial field is lost rather than
                        // shortened. For a 200-character record, Index takes 1-3, but Question
                        // needs 4-259, so it and every later field come back empty.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A complete 809-character record leaves the cursor at 299+511 = 810 after
                        // the last field, which ends parsing.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record also lands here, which makes it parse the same as an empty one.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            // Only short records are padded. A record at or above smallestLength is returned
            // unchanged, and a smallestLength of zero or less skips padding.
            if (_recordToBuild.Length < smallestLength && smallestLength > 0)
                return _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            return _recordToBuild;
        }
    }
}
