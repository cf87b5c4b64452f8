using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width inventory code record of 12 fields laid end to end in 140 characters. The name,
    /// number, start and width tables and each setter's width literal must all agree.
    /// </summary>
    [Serializable]
    public class CodesINV : IDisposable, IZalveroCommonObject
    {
        // Instance fields holding the record layout and the field values.
        short _fixedRecordLength = 140;
        /// <summary>
        /// Must equal LAST_FIELD + 1 in the lookup methods. The 140 above is the sum of the 12
        /// tFieldLength values.
        /// </summary>
        int _fieldCount = 12;
        string _agencyCode = string.Empty;
        string _table = string.Empty;
        string _keyCode = string.Empty;
        string _desc = string.Empty;
        string _aorI = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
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

        public CodesINV()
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
                // The flag changes before the buffer round trip below so that the setters store
                // every field under the new mode: padded back to width when off, trimmed when on.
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
                // Setters cap each value at its width, so padding each field here gives exactly
                // 140 characters whatever AutoTrimFields is.
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The buffer passed in will be broken up via a call to PrepGetField and GetField. Each field length is known by this object,
                // so it will give GetField its length, and GetField will break off that number of characters and return it.
                PrepGetField(value);
                // Fields are cut in number order by width alone. A buffer shorter than 140
                // characters leaves empty values from the first field that does not fully fit
                // onward.
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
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
                // Input longer than the width is cut without trimming. Shorter input is trimmed or
                // padded. Null throws on value.Length. The same rule holds in every setter below,
                // and each width must match tFieldLength.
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
        /// (Format: Char30)
        /// </summary>
        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                // Desc is 30 wide in this type, so AorI starts at 55 = 25 + 30.
                if (value.Length > 30)
                {
                    _desc = value.Substring(0, 30);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 30);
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
                // CharID is seven characters wide here, matching tFieldLength(7).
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
        /// (Format: Char46)
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler is 46 wide, taking the record from 94 up to 140.
                if (value.Length > 46)
                {
                    _filler = value.Substring(0, 46);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 46);
                }
            }
        }

        /// <summary>
        /// Gets the field name for a field number. If the field number is not valid, an empty string will be returned.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            const short FIRST_FIELD = 0;
            // LAST_FIELD must stay equal to _fieldCount - 1, and the same bounds are repeated in
            // tGetFieldValue and tSetFieldValue.
            const short LAST_FIELD = 11;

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
                    case 5: return "ModifiedDate";
                    case 6: return "ModifiedTime";
                    case 7: return "ModifiedID";
                    case 8: return "CreatedDate";
                    case 9: return "CreatedTime";
                    case 10: return "CreatedID";
                    case 11: return "Filler";
                    default: return string.Empty;
                }
            }
        }
        /// <summary>
        /// Gets the field number for a field name. If the field name is not valid, -1 will be returned.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Case-sensitive. A null or unknown name returns -1, which the number-based methods
            // treat as out of range.
            switch (fieldName)
            {
                case "AgencyCode": return 0;
                case "Table": return 1;
                case "KeyCode": return 2;
                case "Desc": return 3;
                case "AorI": return 4;
                case "ModifiedDate": return 5;
                case "ModifiedTime": return 6;
                case "ModifiedID": return 7;
                case "CreatedDate": return 8;
                case "CreatedTime": return 9;
                case "CreatedID": return 10;
                case "Filler": return 11;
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
                // Zero-based offsets, each the previous start plus the previous width. A changed
                // width shifts every later start. Unknown numbers return 0.
                case 0: return 0;
                case 1: return 10;
                case 2: return 15;
                case 3: return 25;
                case 4: return 55;
                case 5: return 56;
                case 6: return 64;
                case 7: return 68;
                case 8: return 75;
                case 9: return 83;
                case 10: return 87;
                case 11: return 94;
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
                // Every field from 0 to 11 needs a positive width; a 0 would make GetField take
                // the rest of the record. The widths sum to 140.
                case 0: return 10;
                case 1: return 5;
                case 2: return 10;
                case 3: return 30;
                case 4: return 1;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 46;
                default: return 0;
            }
        }
        /// <summary>
        /// Gets a field by the field number. If the field number is not valid, an empty string will be returned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            const short FIRST_FIELD = 0;
            const short LAST_FIELD = 11;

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
                    case 5: return ModifiedDate;
                    case 6: return ModifiedTime;
                    case 7: return ModifiedID;
                    case 8: return CreatedDate;
                    case 9: return CreatedTime;
                    case 10: return CreatedID;
                    case 11: return Filler;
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
            const short LAST_FIELD = 11;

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
                    case 5: ModifiedDate = fieldValue; return;
                    case 6: ModifiedTime = fieldValue; return;
                    case 7: ModifiedID = fieldValue; return;
                    case 8: CreatedDate = fieldValue; return;
                    case 9: CreatedTime = fieldValue; return;
                    case 10: CreatedID = fieldValue; return;
                    case 11: Filler = fieldValue; return;
                    default: return;
                }
            }
        }
        /// <summary>
        /// Deletes the object contents for all fields. Note that this function does not delete the record from the data store.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, clearing leaves each field as blanks of its width, and the
            // buffer reads as 140 spaces.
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
                // The copy goes through the text buffer, so it follows this instance's
                // AutoTrimFields.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from elsewhere
                    // fails in GetValue, and the catch blanks this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,
                            null);
                    }
                    else
                    {
                        // An empty buffer fails on the first GetField call, so every field is set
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
                // Any exception during the copy ends with this record cleared.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values no longer than fieldLength, so the result never exceeds it.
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
            // 1-based cursor; -1 marks the record as used up.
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
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when too few characters remain or the record is null, which
                        // empties this and every later field. For example, a 60-character record
                        // ends inside ModifiedDate (start 56, width 8), so ModifiedDate onward
                        // come back empty.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After a full 140-character record the cursor is 141, so it becomes -1.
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
            // Records at or beyond smallestLength come back unchanged; nothing is cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces up to smallestLength, so a short build still yields 140
                    // characters.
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
