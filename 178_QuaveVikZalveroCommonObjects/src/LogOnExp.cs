/*
 * Maps one 119-character fixed-width record onto eleven string fields and back. Each field setter
 * cuts its value to the field's width and then either pads it to that width or trims it, depending
 * on AutoTrimFields. The tRecBuffer getter walks fields 0 to tFieldCount-1, pads each to
 * tFieldLength and joins them in _recordToBuild. The setter walks the same order, cutting
 * consecutive slices from _recordToSplit with a one-based cursor and passing each through the
 * matching setter. The numbered switch methods must stay in step with each other and with the
 * widths, because the loops address fields only by number.
 */
#region Using Directives

using System;

using QuaveVik.Zalvero.Common.Enumerations;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization writes every instance field, so the parse and build state travels with
    /// the field values.
    /// </summary>
    [Serializable]
    public class LogOnExp : IDisposable, IZalveroCommonObject
    {
        bool _disposed = false;
        /// <summary>
        /// Record being parsed by the tRecBuffer setter; GetField reads consecutive slices from it.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 marks the
        /// record as used up, and every later field then comes back empty.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter; PrepAddToRecord resets it before each build.
        /// </summary>
        string _recordToBuild;

        /// <summary>
        /// Off by default, so stored values are padded to full width rather than trimmed.
        /// </summary>
        bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself builds the record from the current fields and
                // parses it back, so every stored value runs through its setter again under the
                // new mode. That is why the flag is set first. For example, turning trimming on
                // changes a LogOnId of "AB" plus eight spaces into "AB", and turning it off pads
                // it back to ten characters.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Sum of the widths in tFieldLength: 10+1+8+4+2+25+8+4+7+23+27 = 119. GetRecord pads a
        /// built record up to this length.
        /// </summary>
        short _fixedRecordLength = 119;
        /// <summary>
        /// Bound for every per-field loop; it must equal the number of numbered cases in the
        /// switches below.
        /// </summary>
        int _fieldCount = 11;
        
        /// <summary>
        /// Until a setter runs, each backing value is an empty string rather than a padded blank.
        /// After a setter runs, it never holds more than its field width.
        /// </summary>
        string _logOnId = string.Empty;
        string _logOnType = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdSec = string.Empty;
        string _password = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedId = string.Empty;
        string _logonUID = string.Empty;
        string _filler = string.Empty;

        public LogOnExp()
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
                // Clears the accumulator; without this each read would append to the previous
                // record.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++)
                {
                    // Fixed fields are padded to their width here, and AddToRecord gets -1 so it
                    // appends them as given. Because the setters cap values at the width, each
                    // segment comes out exactly that long.
                    if (tFieldName(fieldNumber) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    else
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                }
                // A new instance, whose fields are all empty, still yields 119 spaces.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character so parsing starts from the beginning of
                // value.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++)
                {
                    // Fields must be read strictly in index order because GetField advances one
                    // shared cursor. Each slice goes through its property setter, which pads or
                    // trims it.
                    if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
                    else
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                }
            }
        }

        public string LogOnId
        {
            get { return _logOnId; }
            // Input longer than 10 characters is cut to 10 and not trimmed, even with
            // AutoTrimFields on. Shorter input is trimmed or padded to 10. For example,
            // "ABCDEFGHIJKL" becomes "ABCDEFGHIJ", and " AB " becomes "AB" with trimming or " AB "
            // plus six spaces without it. A null value throws on value.Length.
            set { _logOnId = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        public string LogOnType
        {
            get { return _logOnType; }
            set { _logOnType = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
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

        public string CreatedSec
        {
            get { return _createdSec; }
            set { _createdSec = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value.Length > 25 ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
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

        public string ModifiedId
        {
            get { return _modifiedId; }
            set { _modifiedId = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        public string LogonUID
        {
            get { return _logonUID; }
            set { _logonUID = value.Length > 23 ? value.Substring(0, 23) : GetAutoTrimmedField(value, 23); }
        }

        public string Filler
        {
            get { return _filler; }
            set { _filler = value.Length > 27 ? value.Substring(0, 27) : GetAutoTrimmedField(value, 27); }
        }

        public void Dispose()
        {
            // Only sets the flag; there is nothing to release, and a second call finds the flag
            // already set.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
                _disposed = true;
        }

        /// <summary>
        /// Index-to-name map matching the field order; an index outside 0-10 returns an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "LogOnId";
                case 1: return "LogOnType";
                case 2: return "CreatedDate";
                case 3: return "CreatedTime";
                case 4: return "CreatedSec";
                case 5: return "Password";
                case 6: return "ModifiedDate";
                case 7: return "ModifiedTime";
                case 8: return "ModifiedId";
                case 9: return "LogonUID";
                case 10: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "LogOnId": return 0;
                case "LogOnType": return 1;
                case "CreatedDate": return 2;
                case "CreatedTime": return 3;
                case "CreatedSec": return 4;
                case "Password": return 5;
                case "ModifiedDate": return 6;
                case "ModifiedTime": return 7;
                case "ModifiedId": return 8;
                case "LogonUID": return 9;
                case "Filler": return 10;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the running sum of the earlier widths; for
        /// example, CreatedDate starts at 10+1 = 11. An unknown index returns 0, the same as field
        /// 0. Parsing and building work from field order and tFieldLength, so these offsets must be
        /// kept consistent with them by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 11;
                case 3: return 19;
                case 4: return 23;
                case 5: return 25;
                case 6: return 50;
                case 7: return 58;
                case 8: return 62;
                case 9: return 69;
                case 10: return 92;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths must match the cut lengths in the property setters and add up to
        /// _fixedRecordLength. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 1;
                case 2: return 8;
                case 3: return 4;
                case 4: return 2;
                case 5: return 25;
                case 6: return 8;
                case 7: return 4;
                case 8: return 7;
                case 9: return 23;
                case 10: return 27;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return LogOnId;
                case 1: return LogOnType;
                case 2: return CreatedDate;
                case 3: return CreatedTime;
                case 4: return CreatedSec;
                case 5: return Password;
                case 6: return ModifiedDate;
                case 7: return ModifiedTime;
                case 8: return ModifiedId;
                case 9: return LogonUID;
                case 10: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the properties, so values are cut and then padded or trimmed; an unknown
        /// index changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: LogOnId = fieldValue; break;
                case 1: LogOnType = fieldValue; break;
                case 2: CreatedDate = fieldValue; break;
                case 3: CreatedTime = fieldValue; break;
                case 4: CreatedSec = fieldValue; break;
                case 5: Password = fieldValue; break;
                case 6: ModifiedDate = fieldValue; break;
                case 7: ModifiedTime = fieldValue; break;
                case 8: ModifiedId = fieldValue; break;
                case 9: LogonUID = fieldValue; break;
                case 10: Filler = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Each field ends up as a full-width blank, or as an empty string when AutoTrimFields
            // is on.
            for (short fieldNumber = 0; fieldNumber < tFieldCount; fieldNumber++)
                tSetFieldValue(fieldNumber, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only the simple type names are compared. The source's record is then read with
                // this type's property, so a same-named class from another namespace fails the
                // reflected read and lands in the catch. Copying through the record string re-runs
                // the values through this instance's setters and trim mode.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Parsing an empty string blanks every field: the first GetField throws inside its
                // own try, sets the cursor to -1, and the rest come back empty, which gives the
                // same result as tClearRec.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Setters call this only for values no longer than fieldLength, so padding brings them to
        /// exactly that width.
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
        /// A fieldLength of zero or less appends the text unchanged. The tRecBuffer getter passes
        /// -1 because it has already padded the field.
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
        /// Returns the next fieldLength characters and advances the cursor. With fieldLength of
        /// zero or less, it returns the rest of the record instead.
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
                        // Substring throws when the slice runs past the end, so a partial trailing
                        // field is dropped whole. For a 15-character record, LogOnId takes
                        // characters 1-10 and LogOnType takes 11. CreatedDate then needs 12-19, so
                        // it and every later field come back empty.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With a full 119-character record, the last field moves the cursor to
                        // 93+27 = 120, which marks parsing as done.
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
                // A null record also ends here, because Substring on null throws, so it parses
                // like an empty one.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            // Only lengthens the record. A record already at or above smallestLength is returned
            // unchanged, and a smallestLength of zero or less turns padding off.
            if (_recordToBuild.Length < smallestLength && smallestLength > 0)
                return _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            return _recordToBuild;
        }
    }
}
