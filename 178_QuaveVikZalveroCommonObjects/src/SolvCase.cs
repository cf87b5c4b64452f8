/*
 * Holds one fixed-width text record of 436 characters split into eleven named string fields, and
 * converts between the whole record and those fields. A field can be reached through its typed
 * property, by number through tGetFieldValue and tSetFieldValue, or as part of the whole string in
 * tRecBuffer. Every write passes through a property setter, which cuts the value to the field's
 * width and then pads or trims it according to AutoTrimFields. Building the record concatenates
 * padded fields in number order, and parsing moves a cursor held in private fields across the
 * string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {

    /// <summary>
    /// Marked serializable, so every instance field is serialized, including the parse cursor and
    /// build buffer declared further down.
    /// </summary>
    [Serializable()]
    public class SolvCase : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Set by Dispose; the class holds no unmanaged resources to release.
        /// </summary>
        bool _disposed = false;

        #region Private Fields
        /// <summary>
        /// When true, setters keep values trimmed of surrounding whitespace rather than padded to
        /// the field width; tRecBuffer pads them back when it builds the record.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Sum of the field widths: 32+20+32+3+8+4+7+8+4+7+311 = 436. GetRecord pads any shorter
        /// built record to this length.
        /// </summary>
        private short _fixedRecordLength = 436;
        /// <summary>
        /// tClearRec and both tRecBuffer loops use field numbers 0 through this count minus one (0
        /// to 10), each cast to the field enum.
        /// </summary>
        private int _fieldCount = 11;
        private string _solvabilityCaseGUID = string.Empty;
        private string _caseNum = string.Empty;
        private string _solvabilityCritGUID = string.Empty;
        private string _solvCritActualValue = string.Empty;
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
        /// Calls the private overload and suppresses finalization; disposal only sets _disposed.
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

        public SolvCase() {  }

        /// <summary>
        /// Maps a field number to its name through the field enum; a number with no case returns an
        /// empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch((SolvCaseFields)fieldNumber) {
                case SolvCaseFields.SolvabilityCaseGUID:
                    return "SolvabilityCaseGUID";
                case SolvCaseFields.CaseNum:
                    return "CaseNum";
                case SolvCaseFields.SolvabilityCritGUID:
                    return "SolvabilityCritGUID";
                case SolvCaseFields.SolvCritActualValue:
                    return "SolvCritActualValue";
                case SolvCaseFields.CreatedDate:
                    return "CreatedDate";
                case SolvCaseFields.CreatedTime:
                    return "CreatedTime";
                case SolvCaseFields.CreatedID:
                    return "CreatedID";
                case SolvCaseFields.ModifiedDate:
                    return "ModifiedDate";
                case SolvCaseFields.ModifiedTime:
                    return "ModifiedTime";
                case SolvCaseFields.ModifiedID:
                    return "ModifiedID";
                case SolvCaseFields.Filler:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup from an exact, case-sensitive name to its field number; an unknown or
        /// null name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch(fieldName) {
                case "SolvabilityCaseGUID":
                    return (short)SolvCaseFields.SolvabilityCaseGUID;
                case "CaseNum":
                    return (short)SolvCaseFields.CaseNum;
                case "SolvabilityCritGUID":
                    return (short)SolvCaseFields.SolvabilityCritGUID;
                case "SolvCritActualValue":
                    return (short)SolvCaseFields.SolvCritActualValue;
                case "CreatedDate":
                    return (short)SolvCaseFields.CreatedDate;
                case "CreatedTime":
                    return (short)SolvCaseFields.CreatedTime;
                case "CreatedID":
                    return (short)SolvCaseFields.CreatedID;
                case "ModifiedDate":
                    return (short)SolvCaseFields.ModifiedDate;
                case "ModifiedTime":
                    return (short)SolvCaseFields.ModifiedTime;
                case "ModifiedID":
                    return (short)SolvCaseFields.ModifiedID;
                case "Filler":
                    return (short)SolvCaseFields.Filler;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the previous offset plus the previous width.
        /// For example, SolvabilityCritGUID starts at 32 + 20 = 52, and Filler starts at 125 and
        /// ends at 125 + 311 = 436. An unknown number returns 0, the same as SolvabilityCaseGUID.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch((SolvCaseFields)fieldNumber) {
                case SolvCaseFields.SolvabilityCaseGUID:
                    return 0;
                case SolvCaseFields.CaseNum:
                    return 32;
                case SolvCaseFields.SolvabilityCritGUID:
                    return 52;
                case SolvCaseFields.SolvCritActualValue:
                    return 84;
                case SolvCaseFields.CreatedDate:
                    return 87;
                case SolvCaseFields.CreatedTime:
                    return 95;
                case SolvCaseFields.CreatedID:
                    return 99;
                case SolvCaseFields.ModifiedDate:
                    return 106;
                case SolvCaseFields.ModifiedTime:
                    return 114;
                case SolvCaseFields.ModifiedID:
                    return 118;
                case SolvCaseFields.Filler:
                    return 125;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, used to pad when building and to cut when parsing; an unknown
        /// number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch((SolvCaseFields)fieldNumber) {
                case SolvCaseFields.SolvabilityCaseGUID:
                    return 32;
                case SolvCaseFields.CaseNum:
                    return 20;
                case SolvCaseFields.SolvabilityCritGUID:
                    return 32;
                case SolvCaseFields.SolvCritActualValue:
                    return 3;
                case SolvCaseFields.CreatedDate:
                    return 8;
                case SolvCaseFields.CreatedTime:
                    return 4;
                case SolvCaseFields.CreatedID:
                    return 7;
                case SolvCaseFields.ModifiedDate:
                    return 8;
                case SolvCaseFields.ModifiedTime:
                    return 4;
                case SolvCaseFields.ModifiedID:
                    return 7;
                case SolvCaseFields.Filler:
                    return 311;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value held for a field, already cut and padded or trimmed by its setter; an
        /// unknown number gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch((SolvCaseFields)fieldNumber) {
                case SolvCaseFields.SolvabilityCaseGUID:
                    return SolvabilityCaseGUID;
                case SolvCaseFields.CaseNum:
                    return CaseNum;
                case SolvCaseFields.SolvabilityCritGUID:
                    return SolvabilityCritGUID;
                case SolvCaseFields.SolvCritActualValue:
                    return SolvCritActualValue;
                case SolvCaseFields.CreatedDate:
                    return CreatedDate;
                case SolvCaseFields.CreatedTime:
                    return CreatedTime;
                case SolvCaseFields.CreatedID:
                    return CreatedID;
                case SolvCaseFields.ModifiedDate:
                    return ModifiedDate;
                case SolvCaseFields.ModifiedTime:
                    return ModifiedTime;
                case SolvCaseFields.ModifiedID:
                    return ModifiedID;
                case SolvCaseFields.Filler:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the matching property, so the width and AutoTrimFields rules apply. An
        /// unknown number does nothing, and a null value throws when the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch((SolvCaseFields)fieldNumber) {
                case SolvCaseFields.SolvabilityCaseGUID:
                    SolvabilityCaseGUID = fieldValue;
                    break;
                case SolvCaseFields.CaseNum:
                    CaseNum = fieldValue;
                    break;
                case SolvCaseFields.SolvabilityCritGUID:
                    SolvabilityCritGUID = fieldValue;
                    break;
                case SolvCaseFields.SolvCritActualValue:
                    SolvCritActualValue = fieldValue;
                    break;
                case SolvCaseFields.CreatedDate:
                    CreatedDate = fieldValue;
                    break;
                case SolvCaseFields.CreatedTime:
                    CreatedTime = fieldValue;
                    break;
                case SolvCaseFields.CreatedID:
                    CreatedID = fieldValue;
                    break;
                case SolvCaseFields.ModifiedDate:
                    ModifiedDate = fieldValue;
                    break;
                case SolvCaseFields.ModifiedTime:
                    ModifiedTime = fieldValue;
                    break;
                case SolvCaseFields.ModifiedID:
                    ModifiedID = fieldValue;
                    break;
                case SolvCaseFields.Filler:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores an empty string in each field. With AutoTrimFields off each field becomes spaces
        /// to its width; with it on each field is empty.
        /// </summary>
        public void tClearRec() {
            for(int fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
                tSetFieldValue((short)fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and assigning it to this object's
        /// tRecBuffer. Fields are therefore re-normalized under this object's AutoTrimFields
        /// setting, which is not copied.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if(sourceRecObj != null) {
                    // Only the simple type names are compared; a null source or a different name
                    // clears this record.
                    if(sourceRecObj.GetType().Name == this.GetType().Name) {
                        // Reads the source's tRecBuffer through reflection on this type's
                        // property. A source of another type throws from GetValue, and the catch
                        // clears the record.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = String.Empty;
                    }
                } else {
                    tRecBuffer = String.Empty;
                }
            } catch {
                // Assigning an empty buffer makes every field read as empty, so any failure leaves
                // a cleared record.
                tRecBuffer = String.Empty;
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Applied only to values no longer than the width: trimmed at both ends when
        /// AutoTrimFields is on, otherwise right-padded, so "5" at width 3 becomes "5" plus two
        /// spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if(_autoTrimFields == true) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Cursor and buffers shared by the helpers below. PrepGetField must precede a series of
        /// GetField calls, and PrepAddToRecord must precede AddToRecord calls that finish with
        /// GetRecord.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field to that width before appending; zero or a negative
        /// value appends it unchanged, as tRecBuffer does after its own padding.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if(fieldLength > 0) {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            } else {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Sets the cursor to one-based position 1; GetField subtracts one for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor; a length of zero or less
        /// returns everything left. After the cursor becomes -1, each call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength) {

            string getField = string.Empty;
            try {
                if(_nextStartField > 0) {
                    if(fieldLength > 0) {
                        // Throws when the record is null or too short for the full width, and the
                        // catch returns an empty field, not the partial remainder. With a
                        // 60-character record, SolvabilityCaseGUID takes 0-31 and CaseNum takes
                        // 32-51, but SolvabilityCritGUID needs 52-83 and fails, so characters
                        // 52-59 are lost and all later fields are empty.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Ends the parse once the cursor moves past the last character; a full
                        // 436-character record reaches 437 after Filler.
                        if(_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Ends the parse so every remaining field reads as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// Right-pads a shorter built record to smallestLength; a longer one is returned whole,
        /// never cut.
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
                // Rebuilds and re-parses the record so each stored value is normalized under the
                // new flag. Switching trimming on strips existing padding, and switching it off
                // pads values back out; the flag must be assigned first.
                this.tRecBuffer = this.tRecBuffer;
            }
            get {
                return _autoTrimFields;
            }
        }

        /// <summary>
        /// With AutoTrimFields off, assigning a 436-character string and reading tRecBuffer returns
        /// the same string, since each slice is exactly its field's width.
        /// </summary>
        public string tRecBuffer {
            get {
                string getRecord = string.Empty;
                PrepAddToRecord();
                for(short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
                    if(tFieldName(fieldNumber) != "VarPortion") {
                        // Padding every value to its width keeps each field at the offset given by
                        // tFieldStartPosition, even when stored values are trimmed.
                        AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    } else if(tFieldName(fieldNumber) == "VarPortion") {
                        AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // When every field has its full width, the joined string already has tFixedRecLen
                // (436) characters and no padding is added.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Resets the cursor before the fields are read in number order.
                PrepGetField(value);
                for(short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
                    if(tFieldName(fieldNumber) != "VarPortion") {
                        // Each slice is stored through tSetFieldValue, so AutoTrimFields decides
                        // whether its padding is kept.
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
        /// Every field property works the same way. A value longer than the width keeps only its
        /// first characters and is not trimmed, even with AutoTrimFields on; a shorter value is
        /// trimmed or padded by GetAutoTrimmedField.
        /// </summary>
        public string SolvabilityCaseGUID {
            set {
                if(value.Length > 32) {
                    _solvabilityCaseGUID = value.Substring(0, 32);
                } else {
                    _solvabilityCaseGUID = GetAutoTrimmedField(value, 32);
                }
            }
            get {
                return _solvabilityCaseGUID;
            }
        }

        /// <summary>
        /// Width 20; a 25-character value keeps its first 20 characters.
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

        public string SolvabilityCritGUID {
            set {
                if(value.Length > 32) {
                    _solvabilityCritGUID = value.Substring(0, 32);
                } else {
                    _solvabilityCritGUID = GetAutoTrimmedField(value, 32);
                }
            }
            get {
                return _solvabilityCritGUID;
            }
        }

        /// <summary>
        /// Width 3, the narrowest field; "5" is stored as "5" with trimming on and as "5" plus two
        /// spaces with it off.
        /// </summary>
        public string SolvCritActualValue {
            set {
                if(value.Length > 3) {
                    _solvCritActualValue = value.Substring(0, 3);
                } else {
                    _solvCritActualValue = GetAutoTrimmedField(value, 3);
                }
            }
            get {
                return _solvCritActualValue;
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
        /// Width 311, the last slot; it fills the record out to 436 characters.
        /// </summary>
        public string Filler {
            set {
                if(value.Length > 311) {
                    _filler = value.Substring(0, 311);
                } else {
                    _filler = GetAutoTrimmedField(value, 311);
                }
            }
            get {
                return _filler;
            }
        }

        #endregion
    }

}
