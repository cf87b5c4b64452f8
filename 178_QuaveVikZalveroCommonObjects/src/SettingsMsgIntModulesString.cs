/*
 * Maps a fixed-width 24-character settings record onto twelve string properties and back. The
 * record holds five one-character flags, six three-character values and a final one-character
 * flag. Reading tRecBuffer walks fields 0 to 11 through tGetFieldValue, pads each to tFieldLength
 * and joins them. Writing tRecBuffer slices the incoming string with a moving cursor and hands
 * each slice to tSetFieldValue. The property setters cut over-long input and then trim or pad it
 * according to AutoTrimFields. The build buffer and parse cursor are instance fields shared
 * between calls, so each build or parse runs from its Prep call to its end on one instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
    // ReSharper disable once InconsistentNaming
    [Serializable]
    public class SettingsMsgIntModulesString : IDisposable, IZalveroCommonObject {
        #region Interface Implementations

        /// <summary>
        ///     This method releases all of the resources that are used by this component. It also ensures that this object will be
        ///     ignored when it comes time for garbage collection.
        /// </summary>
        public void Dispose() {
            // Dispose(true) only records the disposed flag, and no other member reads that flag,
            // so the object keeps working after disposal.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            // A second Dispose call returns here; the disposing argument changes nothing.
            if (_disposed) {
                return;
            }

            _disposed = true;
        }

        #endregion Interface Implementations

        #region Public Properties

        /// <summary>
        ///     Returns the fixed record length
        /// </summary>
        public short tFixedRecLen {
            get {
                // Always 24, the sum of the twelve widths in tFieldLength (5 × 1 + 6 × 3 + 1);
                // GetRecord pads a shorter built record up to this length.
                return _fixedRecordLength;
            }
        }

        /// <summary>
        ///     Returns the number of fields in the object
        /// </summary>
        public int tFieldCount {
            get {
                // Field loops run from 0 to this count minus one, so it must equal the number of
                // cases in each field switch below.
                return _fieldCount;
            }
        }

        #region Object Properties

        /// <summary>
        ///     How to treat the fields
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                // The flag must change before the self-assignment below, because the re-parse
                // applies whichever mode is current. Assigning tRecBuffer to itself builds the
                // record from the current values and parses it straight back, re-running every
                // field setter. Example: with trimming off, MailPollerInt "5" is stored as "5  ";
                // switching trimming on re-reads "5  " and stores "5", and switching it off again
                // pads it back to "5  ".
                _autoTrimFields = value;
                //Refreshing properties
                tRecBuffer = tRecBuffer;
            }
        }

        public string tRecBuffer {
            get {
                string result = string.Empty;
                // Resets the shared build buffer so text from an earlier read does not carry over.
                PrepAddToRecord();
                for(short i = 0; i <= tFieldCount - 1; i++) {
                    if(tFieldName(i) != "VarPortion") {
                        // Each value is padded to its width here and AddToRecord gets -1, so it
                        // appends without padding again. Because setters never store more than the
                        // width, every field lands at its tFieldStartPosition. Example: a trimmed
                        // CaseMgmtPollerInt "7" becomes "7  " at positions 8 to 10.
                        AddToRecord(tGetFieldValue(i)
                                    .PadRight(tFieldLength(i)),
                            -1);
                    } else if("VarPortion".Equals(tFieldName(i))) {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With every field at full width the built string is already 24 characters, so
                // GetRecord returns it unchanged.
                result = GetRecord(tFixedRecLen);
                return result;
            }
            set {
                // Starts a 1-based cursor at the first character; GetField advances it by each
                // width in field order. Example: "YNNYY005010015020025030Y" gives UseMailPollerYN
                // "Y", MailPollerInt "005", CallPollerInt "025" and SyncCmnTablesYN "Y".
                // Characters past the 24th are ignored.
                PrepGetField(value);
                for(short i = 0; i <= tFieldCount - 1; i++) {
                    if(tFieldName(i) != "VarPortion") {
                        // Any field the input cannot fully supply, and each field after it,
                        // receives an empty string, which the setter pads to blanks or leaves
                        // empty depending on AutoTrimFields. A null record throws inside GetField
                        // and is caught, so every field ends up empty the same way.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    } else if("VarPortion".Equals(tFieldName(i))) {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        ///     Field: UseMailPollerYN
        ///     Type:  c
        ///     Len:   1
        /// </summary>
        public string UseMailPollerYN
        {
            get {
                return _useMailPollerYN;
            }
            set {
                // Input wider than the one-character field keeps only its first character,
                // untrimmed. Shorter input goes through GetAutoTrimmedField, so " " becomes ""
                // with trimming on. A null value throws NullReferenceException on Length.
                if(value.Length > 1) {
                    _useMailPollerYN = value.Substring(0, 1);
                } else {
                    _useMailPollerYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///     Field: UseCaseMgmtPollerYN
        ///     Type:  c
        ///     Len:   1
        /// </summary>
        public string UseCaseMgmtPollerYN
        {
            get {
                return _useCaseMgmtPollerYN;
            }
            set {
                if(value.Length > 1) {
                    _useCaseMgmtPollerYN = value.Substring(0, 1);
                } else {
                    _useCaseMgmtPollerYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///     Field: UseRespondersPollerYN
        ///     Type:  c
        ///     Len:   1
        /// </summary>
        public string UseRespondersPollerYN
        {
            get {
                return _useRespondersPollerYN;
            }
            set {
                if(value.Length > 1) {
                    _useRespondersPollerYN = value.Substring(0, 1);
                } else {
                    _useRespondersPollerYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///     Field: UseNewCallPollerYN
        ///     Type:  c
        ///     Len:   1
        /// </summary>
        public string UseNewCallPollerYN
        {
            get {
                return _useNewCallPollerYN;
            }
            set {
                if(value.Length > 1) {
                    _useNewCallPollerYN = value.Substring(0, 1);
                } else {
                    _useNewCallPollerYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///     Field: UseCallPollerYN
        ///     Type:  c
        ///     Len:   1
        /// </summary>
        public string UseCallPollerYN
        {
            get {
                return _useCallPollerYN;
            }
            set {
                if(value.Length > 1) {
                    _useCallPollerYN = value.Substring(0, 1);
                } else {
                    _useCallPollerYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///     Field: MailPollerInt
        ///     Type:  C
        ///     Len:   3
        /// </summary>
        public string MailPollerInt
        {
            get {
                return _mailPollerInt;
            }
            set {
                // Trimming applies only to the shorter branch. With AutoTrimFields on, " 12 "
                // (four characters) is cut to " 12" and keeps its leading space, while " 12"
                // (three characters) is trimmed to "12".
                if(value.Length > 3) {
                    _mailPollerInt = value.Substring(0, 3);
                } else {
                    _mailPollerInt = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///     Field: CaseMgmtPollerInt
        ///     Type:  C
        ///     Len:   3
        /// </summary>
        public string CaseMgmtPollerInt
        {
            get {
                return _caseMgmtPollerInt;
            }
            set {
                if(value.Length > 3) {
                    _caseMgmtPollerInt = value.Substring(0, 3);
                } else {
                    _caseMgmtPollerInt = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///     Field: ResponderPollerInt
        ///     Type:  C
        ///     Len:   3
        /// </summary>
        public string ResponderPollerInt
        {
            get {
                return _responderPollerInt;
            }
            set {
                if(value.Length > 3) {
                    _responderPollerInt = value.Substring(0, 3);
                } else {
                    _responderPollerInt = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///     Field: NewCallPollerInt
        ///     Type:  C
        ///     Len:   3
        /// </summary>
        public string NewCallPollerInt
        {
            get {
                return _newCallPollerInt;
            }
            set {
                if(value.Length > 3) {
                    _newCallPollerInt = value.Substring(0, 3);
                } else {
                    _newCallPollerInt = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///     Field: CallPollerInt
        ///     Type:  C
        ///     Len:   3
        /// </summary>
        public string CallPollerInt
        {
            get {
                return _callPollerInt;
            }
            set {
                if(value.Length > 3) {
                    _callPollerInt = value.Substring(0, 3);
                } else {
                    _callPollerInt = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///     Field: NewCallPollerExpireInt
        ///     Type:  C
        ///     Len:   3
        /// </summary>
        public string NewCallPollerExpireInt
        {
            get {
                return _newCallPollerExpireInt;
            }
            set {
                if(value.Length > 3) {
                    _newCallPollerExpireInt = value.Substring(0, 3);
                } else {
                    _newCallPollerExpireInt = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///     Field: SyncCmnTablesYN
        ///     Type:  c
        ///     Len:   1
        /// </summary>
        public string SyncCmnTablesYN
        {
            get {
                return _syncCmnTablesYN;
            }
            set {
                if(value.Length > 1) {
                    _syncCmnTablesYN = value.Substring(0, 1);
                } else {
                    _syncCmnTablesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        #endregion Object Properties

        #endregion Public Properties

        #region Private Properties

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the whole record being parsed by the tRecBuffer setter; GetField reads its slices
        /// from here.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads. A value of -1 marks the record as
        /// exhausted, so every further GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the fields during a tRecBuffer read; PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;
        private readonly short _fixedRecordLength = 24;
        private readonly int _fieldCount = 12;

        #region Object Properties

        /// <summary>
        /// Every field starts empty, so a new object's tRecBuffer reads as 24 spaces.
        /// </summary>
        private string _useMailPollerYN = string.Empty;
        private string _useCaseMgmtPollerYN = string.Empty;
        private string _useRespondersPollerYN = string.Empty;
        private string _useNewCallPollerYN = string.Empty;
        private string _useCallPollerYN = string.Empty;
        private string _mailPollerInt = string.Empty;
        private string _caseMgmtPollerInt = string.Empty;
        private string _responderPollerInt = string.Empty;
        private string _newCallPollerInt = string.Empty;
        private string _callPollerInt = string.Empty;
        private string _newCallPollerExpireInt = string.Empty;
        private string _syncCmnTablesYN = string.Empty;

        #endregion Object Properties

        #endregion Private Properties

        #region Public Methods

        #region Field Management

        /// <summary>
        ///     Gets the name of a field given it's number
        /// </summary>
        public string tFieldName(short fieldNumber) {
            // Numbers outside 0 to 11 give an empty string. Field numbers follow record order,
            // matching tFieldStartPosition.
            switch(fieldNumber) {
                case 0:
                    return "UseMailPollerYN";
                case 1:
                    return "UseCaseMgmtPollerYN";
                case 2:
                    return "UseRespondersPollerYN";
                case 3:
                    return "UseNewCallPollerYN";
                case 4:
                    return "UseCallPollerYN";
                case 5:
                    return "MailPollerInt";
                case 6:
                    return "CaseMgmtPollerInt";
                case 7:
                    return "ResponderPollerInt";
                case 8:
                    return "NewCallPollerInt";
                case 9:
                    return "CallPollerInt";
                case 10:
                    return "NewCallPollerExpireInt";
                case 11:
                    return "SyncCmnTablesYN";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     Gets the number of a field given it's name
        /// </summary>
        public short tFieldByName(string fieldName) {
            // Matching is exact and case-sensitive. Any other name, including null, returns -1.
            switch(fieldName) {
                case "UseMailPollerYN":
                    return 0;
                case "UseCaseMgmtPollerYN":
                    return 1;
                case "UseRespondersPollerYN":
                    return 2;
                case "UseNewCallPollerYN":
                    return 3;
                case "UseCallPollerYN":
                    return 4;
                case "MailPollerInt":
                    return 5;
                case "CaseMgmtPollerInt":
                    return 6;
                case "ResponderPollerInt":
                    return 7;
                case "NewCallPollerInt":
                    return 8;
                case "CallPollerInt":
                    return 9;
                case "NewCallPollerExpireInt":
                    return 10;
                case "SyncCmnTablesYN":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        ///     Returns the position in the record that the first character of the specified field is at
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Each start is the sum of the widths of earlier fields; for example, field 6 starts
            // at 5 × 1 + 3 = 8. These positions are 0-based, unlike the 1-based cursor in
            // GetField. Unknown numbers return 0, the same value as field 0.
            switch(fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 8;
                case 7:
                    return 11;
                case 8:
                    return 14;
                case 9:
                    return 17;
                case 10:
                    return 20;
                case 11:
                    return 23;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     Gets the length of a given field
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            // Unknown numbers return 0. These widths drive both padding on read and slicing on
            // write. Changing one means changing tFieldStartPosition, _fixedRecordLength and the
            // matching property setter limit as well.
            switch(fieldNumber) {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 3;
                case 6:
                    return 3;
                case 7:
                    return 3;
                case 8:
                    return 3;
                case 9:
                    return 3;
                case 10:
                    return 3;
                case 11:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     Gets the value of a field based on it's number
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            // Returns the stored, already normalised value, which may be shorter than the field
            // width when AutoTrimFields is on.
            switch(fieldNumber) {
                case 0:
                    return UseMailPollerYN;
                case 1:
                    return UseCaseMgmtPollerYN;
                case 2:
                    return UseRespondersPollerYN;
                case 3:
                    return UseNewCallPollerYN;
                case 4:
                    return UseCallPollerYN;
                case 5:
                    return MailPollerInt;
                case 6:
                    return CaseMgmtPollerInt;
                case 7:
                    return ResponderPollerInt;
                case 8:
                    return NewCallPollerInt;
                case 9:
                    return CallPollerInt;
                case 10:
                    return NewCallPollerExpireInt;
                case 11:
                    return SyncCmnTablesYN;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     Sets the value for a field based on it's number
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Goes through the public setters, so values are truncated and then trimmed or padded;
            // unknown numbers do nothing.
            switch(fieldNumber) {
                case 0:
                    UseMailPollerYN = fieldValue;
                    break;
                case 1:
                    UseCaseMgmtPollerYN = fieldValue;
                    break;
                case 2:
                    UseRespondersPollerYN = fieldValue;
                    break;
                case 3:
                    UseNewCallPollerYN = fieldValue;
                    break;
                case 4:
                    UseCallPollerYN = fieldValue;
                    break;
                case 5:
                    MailPollerInt = fieldValue;
                    break;
                case 6:
                    CaseMgmtPollerInt = fieldValue;
                    break;
                case 7:
                    ResponderPollerInt = fieldValue;
                    break;
                case 8:
                    NewCallPollerInt = fieldValue;
                    break;
                case 9:
                    CallPollerInt = fieldValue;
                    break;
                case 10:
                    NewCallPollerExpireInt = fieldValue;
                    break;
                case 11:
                    SyncCmnTablesYN = fieldValue;
                    break;
            }
        }

        /// <summary>
        ///     Clears the buffer by setting all field values to an empty string
        /// </summary>
        public void tClearRec() {
            // Each empty value passes through its setter. It ends as blanks of the field width
            // when AutoTrimFields is off, or as an empty string when it is on.
            for(short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        ///     Copies from the specified object into this object
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if(sourceRecObj != null) {
                    // Only the simple type name is compared, not the namespace. The source record
                    // is read through this type's tRecBuffer property by reflection and parsed
                    // here. Both objects then hold the same fields, normalised under this object's
                    // trimming mode.
                    if(sourceRecObj.GetType().Name == GetType().Name) {
                        // If the source is a different type that shares this name, reflection
                        // throws, and the catch below clears this record.
                        tRecBuffer = (string)GetType().GetProperty(nameof(tRecBuffer)).GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any failure leaves every field empty, the same result as a null or mismatched
                // source.
                tRecBuffer = string.Empty;
            }
        }

        #endregion Field Management

        #endregion Public Methods

        #region Private Methods

        #region Object Methods

        /// <summary>
        ///     How to return field values
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // Trimming ignores fieldLength; without trimming the value is padded to the width. For
            // example, "" becomes " " for a one-character field. Callers pass only values no
            // longer than the width.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #endregion Object Methods

        #region Other Methods

        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength) {
            // Positive lengths pad the field; zero or negative lengths append it as is. The
            // tRecBuffer getter passes -1 after padding the value itself.
            if(fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // Starting at 1 makes the cursor 1-based; Substring below subtracts one.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength) {
            string result = string.Empty;

            try {
                if(_nextStartField > 0) {
                    if(fieldLength > 0) {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch turns that into an empty result and an exhausted cursor.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end it becomes -1, so later calls return an
                        // empty string at once. A 24-character record reaches this after field 11,
                        // when the cursor moves to 25.
                        if(_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // A zero or negative length takes the rest of the record from the cursor
                        // onward and exhausts it.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength) {
            string result = string.Empty;
            // Example: a 20-character build with smallestLength 24 gains four trailing spaces. A
            // build of 24 characters or more is returned unchanged and never cut.
            if(_recordToBuild.Length < smallestLength) {
                result = smallestLength > 0
                             ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength)
                             : _recordToBuild;
            } else {
                result = _recordToBuild;
            }
            return result;
        }

        #endregion Other Methods

        #endregion Private Methods
    }
}
