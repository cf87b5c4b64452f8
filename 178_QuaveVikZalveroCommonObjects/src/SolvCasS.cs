/*
 * Holds one fixed-width text record of 988 characters split into eleven named string fields, and
 * converts between the whole record and those fields. Callers reach a field through its typed
 * property, by number through tGetFieldValue and tSetFieldValue, or all at once through
 * tRecBuffer. Every field write passes through a property setter, which cuts the value to the
 * field's width and then either pads it to that width or trims it, depending on AutoTrimFields.
 * The tRecBuffer getter joins the padded fields in field-number order. Its setter walks the string
 * with a cursor kept in private fields, so building and parsing share instance state.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {

    /// <summary>
    /// Marked serializable, so every instance field belongs to the serialized state, including the
    /// parse cursor and build buffer further down.
    /// </summary>
    [Serializable()]
    public class SolvCasS : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Set by Dispose; the class holds no unmanaged resources to release.
        /// </summary>
        bool _disposed = false;

        #region Private Fields
        /// <summary>
        /// When true, setters store values with surrounding whitespace trimmed instead of padded to
        /// the field width; tRecBuffer pads them again when building the record.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the sum of all field widths: 20+5+1+500+8+4+7+8+4+7+424 = 988. GetRecord pads any
        /// shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 988;
        /// <summary>
        /// tClearRec and both tRecBuffer loops visit field numbers 0 through this count minus one
        /// (0 to 10), casting each number to the field enum.
        /// </summary>
        private int _fieldCount = 11;
        private string _caseNum = string.Empty;
        private string _solvabilityScore = string.Empty;
        private string _solvabilityLevel = string.Empty;
        private string _solvabilityNotes = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty; 
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        #endregion
        #region IDisposable Membersrr 

        /// <summary>
        /// Runs the private overload and suppresses finalization; disposal only sets _disposed.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)  {
            if(!_disposed)  {
                _disposed = true;
            }
        }
        #endregion
        #region Public Methods

        public SolvCasS() {  }

        /// <summary>
        /// Maps a field number, cast to the field enum, to the field's name; a number with no case
        /// returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch((SolvCasSFields)fieldNumber) {
                case SolvCasSFields.CaseNum:
                    return "CaseNum";
                case SolvCasSFields.SolvabilityScore:
                    return "SolvabilityScore";
                case SolvCasSFields.SolvabilityLevel:
                    return "SolvabilityLevel";
                case SolvCasSFields.SolvabilityNotes:
                    return "SolvabilityNotes";
                case SolvCasSFields.CreatedDate:
                    return "CreatedDate";
                case SolvCasSFields.CreatedTime:
                    return "CreatedTime";
                case SolvCasSFields.CreatedID:
                    return "CreatedID";
                case SolvCasSFields.ModifiedDate:
                    return "ModifiedDate";
                case SolvCasSFields.ModifiedTime:
                    return "ModifiedTime";
                case SolvCasSFields.ModifiedID:
                    return "ModifiedID";
                case SolvCasSFields.Filler:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, matching the name exactly and case-sensitively; an unknown or
        /// null name returns -1, which no valid field number uses.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch(fieldName) {
                case "CaseNum":
                    return (short)SolvCasSFields.CaseNum;
                case "SolvabilityScore":
                    return (short)SolvCasSFields.SolvabilityScore;
                case "SolvabilityLevel":
                    return (short)SolvCasSFields.SolvabilityLevel;
                case "SolvabilityNotes":
                    return (short)SolvCasSFields.SolvabilityNotes;
                case "CreatedDate":
                    return (short)SolvCasSFields.CreatedDate;
                case "CreatedTime":
                    return (short)SolvCasSFields.CreatedTime;
                case "CreatedID":
                    return (short)SolvCasSFields.CreatedID;
                case "ModifiedDate":
                    return (short)SolvCasSFields.ModifiedDate;
                case "ModifiedTime":
                    return (short)SolvCasSFields.ModifiedTime;
                case "ModifiedID":
                    return (short)SolvCasSFields.ModifiedID;
                case "Filler":
                    return (short)SolvCasSFields.Filler;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in tRecBuffer; each start is the previous start plus the
        /// previous width. For example, SolvabilityNotes begins at 25 + 1 = 26, and Filler begins
        /// at 564 and runs to 564 + 424 = 988. An unknown number returns 0, the same as CaseNum.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch((SolvCasSFields)fieldNumber) {
                case SolvCasSFields.CaseNum:
                    return 0;
                case SolvCasSFields.SolvabilityScore:
                    return 20;
                case SolvCasSFields.SolvabilityLevel:
                    return 25;
                case SolvCasSFields.SolvabilityNotes:
                    return 26;
                case SolvCasSFields.CreatedDate:
                    return 526;
                case SolvCasSFields.CreatedTime:
                    return 534;
                case SolvCasSFields.CreatedID:
                    return 538;
                case SolvCasSFields.ModifiedDate:
                    return 545;
                case SolvCasSFields.ModifiedTime:
                    return 553;
                case SolvCasSFields.ModifiedID:
                    return 557;
                case SolvCasSFields.Filler:
                    return 564;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, used both to pad when building and to cut when parsing; an unknown
        /// number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch((SolvCasSFields)fieldNumber) {
                case SolvCasSFields.CaseNum:
                    return 20;
                case SolvCasSFields.SolvabilityScore:
                    return 5;
                case SolvCasSFields.SolvabilityLevel:
                    return 1;
                case SolvCasSFields.SolvabilityNotes:
                    return 500;
                case SolvCasSFields.CreatedDate:
                    return 8;
                case SolvCasSFields.CreatedTime:
                    return 4;
                case SolvCasSFields.CreatedID:
                    return 7;
                case SolvCasSFields.ModifiedDate:
                    return 8;
                case SolvCasSFields.ModifiedTime:
                    return 4;
                case SolvCasSFields.ModifiedID:
                    return 7;
                case SolvCasSFields.Filler:
                    return 424;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns a field's stored value, already cut and padded or trimmed by its setter; an
        /// unknown number gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch((SolvCasSFields)fieldNumber) {
                case SolvCasSFields.CaseNum:
                    return CaseNum;
                case SolvCasSFields.SolvabilityScore:
                    return SolvabilityScore;
                case SolvCasSFields.SolvabilityLevel:
                    return SolvabilityLevel;
                case SolvCasSFields.SolvabilityNotes:
                    return SolvabilityNotes;
                case SolvCasSFields.CreatedDate:
                    return CreatedDate;
                case SolvCasSFields.CreatedTime:
                    return CreatedTime;
                case SolvCasSFields.CreatedID:
                    return CreatedID;
                case SolvCasSFields.ModifiedDate:
                    return ModifiedDate;
                case SolvCasSFields.ModifiedTime:
                    return ModifiedTime;
                case SolvCasSFields.ModifiedID:
                    return ModifiedID;
                case SolvCasSFields.Filler:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the matching property, so the width and AutoTrimFields rules apply. A
        /// number with no case is ignored, and a null value throws when the setter reads its
        /// Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch((SolvCasSFields)fieldNumber) {
                case SolvCasSFields.CaseNum:
                    CaseNum = fieldValue;
                    break;
                case SolvCasSFields.SolvabilityScore:
                    SolvabilityScore = fieldValue;
                    break;
                case SolvCasSFields.SolvabilityLevel:
                    SolvabilityLevel = fieldValue;
                    break;
                case SolvCasSFields.SolvabilityNotes:
                    SolvabilityNotes = fieldValue;
                    break;
                case SolvCasSFields.CreatedDate:
                    CreatedDate = fieldValue;
                    break;
                case SolvCasSFields.CreatedTime:
                    CreatedTime = fieldValue;
                    break;
                case SolvCasSFields.CreatedID:
                    CreatedID = fieldValue;
                    break;
                case SolvCasSFields.ModifiedDate:
                    ModifiedDate = fieldValue;
                    break;
                case SolvCasSFields.ModifiedTime:
                    ModifiedTime = fieldValue;
                    break;
                case SolvCasSFields.ModifiedID:
                    ModifiedID = fieldValue;
                    break;
                case SolvCasSFields.Filler:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets each field to an empty string. With AutoTrimFields off each field then holds spaces
        /// to its width; with it on each field holds an empty string.
        /// </summary>
        public void tClearRec() {
            for(int fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
                tSetFieldValue((short)fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record of the same class by feeding the source's tRecBuffer string into this
        /// object's tRecBuffer setter. Values are therefore re-cut and padded or trimmed under this
        /// object's AutoTrimFields, which is not itself copied.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if(sourceRecObj != null) {
                    // Compares only simple type names, not namespaces; a null source or a
                    // different name clears this record instead.
                    if(sourceRecObj.GetType().Name == this.GetType().Name) {
                        // Reads the source's tRecBuffer by reflection. If the source is not really
                        // this type, GetValue throws and the catch below clears the record.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = String.Empty;
                    }
                } else {
                    tRecBuffer = String.Empty;
                }
            } catch {
                // An empty buffer makes every GetField call fail, so every field is set from an
                // empty string.
                tRecBuffer = String.Empty;
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Normalizes a value already known to fit its width. With AutoTrimFields on it is trimmed
        /// at both ends; otherwise it is right-padded with spaces, so "12" at width 5 becomes "12"
        /// plus three spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if(_autoTrimFields == true) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Parse and build state shared by the helpers below. PrepGetField must run before a series
        /// of GetField calls, and PrepAddToRecord before a series of AddToRecord calls that ends in
        /// GetRecord.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads the field to fieldLength when it is positive; zero or a negative value appends the
        /// field as it is, which tRecBuffer uses because it pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if(fieldLength > 0) {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            } else {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Starts a parse at one-based position 1, hence the minus one in GetField.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less takes the rest of the record. Once the cursor is -1, each later call returns an
        /// empty string.
        /// </summary>
        private string GetField(short fieldLength) {

            string getField = string.Empty;
            try {
                if(_nextStartField > 0) {
                    if(fieldLength > 0) {
                        // Throws when the record is null or fewer than fieldLength characters
                        // remain, and the catch then returns an empty field rather than the
                        // partial tail. With a 30-character record, CaseNum takes 0-19,
                        // SolvabilityScore 20-24 and SolvabilityLevel 25, but SolvabilityNotes
                        // fails, so characters 26-29 are dropped and every later field is empty.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Ends the parse once the cursor passes the last character; for a full
                        // 988-character record this happens after Filler, with the cursor at 989.
                        if(_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Stops the parse so the remaining fields read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// Right-pads the built record with spaces up to smallestLength when it is shorter; a
        /// longer record is returned whole, not cut.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string recordToReturn = string.Empty;
            if(_recordToBuild.Length < smallestLength) {
                if(smallestLength > 0) {
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    recordToReturn = _recordToBuild;
                }
            } else {
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }

        #endregion
        #region Public Properties

        public bool AutoTrimFields {
            set {
                _autoTrimFields = value;
                // Round-trips the record through the getter, which pads every field to its width,
                // and the setter, which re-stores each slice under the new flag. Turning trimming
                // on strips existing padding, and turning it off restores it; the flag must be
                // assigned first for this to work.
                this.tRecBuffer = this.tRecBuffer;
            }
            get {
                return _autoTrimFields;
            }
        }

        /// <summary>
        /// With AutoTrimFields off, assigning a 988-character string and reading it back returns
        /// the same string, because each slice already has its field's exact width.
        /// </summary>
        public string tRecBuffer {
            get {
                string getRecord = string.Empty;
                PrepAddToRecord();
                for(short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
                    if(tFieldName(fieldNumber) != "VarPortion") {
                        // Padding each value to its width here keeps trimmed values in their full
                        // slot, so the offsets from tFieldStartPosition still hold.
                        AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    } else if(tFieldName(fieldNumber) == "VarPortion") {
                        AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // When every field is filled to its width, the joined length already equals
                // tFixedRecLen (988) and no padding is added.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Resets the cursor to the first character before the fields are read in number
                // order.
                PrepGetField(value);
                for(short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
                    if(tFieldName(fieldNumber) != "VarPortion") {
                        // Each slice goes through tSetFieldValue, so it is trimmed or kept padded
                        // according to AutoTrimFields.
                        this.tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    } else if(tFieldName(fieldNumber) == "VarPortion") {
                        this.tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Every field property follows this rule. A value longer than the width is cut to the
        /// width and stored without trimming, even with AutoTrimFields on; otherwise
        /// GetAutoTrimmedField trims or pads it.
        /// </summary>
        public string CaseNum {
            set {
                if(value.Length > 20) {
                    _caseNum = value.Substring(0, 20);
                } else {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
            get {
                return _caseNum;
            }
        }

        /// <summary>
        /// Width 5. With trimming on, "  7" is stored as "7"; with it off, it is stored as "  7"
        /// plus two spaces.
        /// </summary>
        public string SolvabilityScore {
            set {
                if(value.Length > 5) {
                    _solvabilityScore = value.Substring(0, 5);
                } else {
                    _solvabilityScore = GetAutoTrimmedField(value, 5);
                }
            }
            get {
                return _solvabilityScore;
            }
        }

        /// <summary>
        /// Width 1, so a longer value keeps only its first character.
        /// </summary>
        public string SolvabilityLevel {
            set {
                if(value.Length > 1) {
                    _solvabilityLevel = value.Substring(0, 1);
                } else {
                    _solvabilityLevel = GetAutoTrimmedField(value, 1);
                }
            }
            get {
                return _solvabilityLevel;
            }
        }

        /// <summary>
        /// Width 500, the widest data field; a 600-character note keeps its first 500 characters.
        /// </summary>
        public string SolvabilityNotes {
            set {
                if(value.Length > 500) {
                    _solvabilityNotes = value.Substring(0, 500);
                } else {
                    _solvabilityNotes = GetAutoTrimmedField(value, 500);
                }
            }
            get {
                return _solvabilityNotes;
            }
        }

        public string CreatedDate {
            set {
                if(value.Length > 8) {
                    _createdDate = value.Substring(0, 8);
                } else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
            get {
                return _createdDate;
            }
        }

        public string CreatedTime {
            set {
                if(value.Length > 4) {
                    _createdTime = value.Substring(0, 4);
                } else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
            get {
                return _createdTime;
            }
        }

        public string CreatedID {
            set {
                if(value.Length > 7) {
                    _createdID = value.Substring(0, 7);
                } else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
            get {
                return _createdID;
            }
        }

        public string ModifiedDate {
            set {
                if(value.Length > 8) {
                    _modifiedDate = value.Substring(0, 8);
                } else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
            get {
                return _modifiedDate;
            }
        }

        public string ModifiedTime {
            set {
                if(value.Length > 4) {
                    _modifiedTime = value.Substring(0, 4);
                } else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
            get {
                return _modifiedTime;
            }
        }

        public string ModifiedID {
            set {
                if(value.Length > 7) {
                    _modifiedID = value.Substring(0, 7);
                } else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
            get {
                return _modifiedID;
            }
        }

        /// <summary>
        /// Width 424, the final slot; it fills the record out to 988 characters.
        /// </summary>
        public string Filler {
            set {
                if(value.Length > 424) {
                    _filler = value.Substring(0, 424);
                } else {
                    _filler = GetAutoTrimmedField(value, 424);
                }
            }
            get {
                return _filler;
            }
        }

        #endregion
    }

}
