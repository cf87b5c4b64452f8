/*
 * Maps one gang code row to and from a fixed-width text record of 417 characters in 13 positional
 * fields, using the same mechanics as Gang. Property setters cut values to the field width, then
 * pad them with spaces or trim them depending on AutoTrimFields. Reading tRecBuffer joins the
 * padded values in ordinal order; writing it resets a one-based cursor and slices the string back
 * into the setters. Its second field, GangGUID, has the same 32-character width as the first field
 * of a Gang record.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class GangCode : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Build buffer for the tRecBuffer getter, emptied by PrepAddToRecord at the start of each
        /// read.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Text being parsed by the tRecBuffer setter; GetField slices it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into the record being parsed. A value of -1 marks it spent, after
        /// which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Only Dispose(bool) touches this flag.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so stored values are padded to their width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Setting this flag also rewrites values already held, not only later assignments.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Reading and re-assigning the buffer pushes every value back through its setter
                // under the new flag. Example: KeyCode "K1" plus 8 spaces becomes "K1" when
                // trimming turns on, and regains its 8 spaces when it turns off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Count of fields in the record
        /// </summary>
        public int tFieldCount {
            // 13, matching ordinals 0-12 in the lookup switches; every field loop is bounded by
            // it.
            get {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Sum of the 13 widths: Filler starts at 317 and is 100 wide, so 317 + 100 = 417.
        /// </summary>
        private short _fixedRecordLength = 417;
        /// <summary>
        /// Fixed length of record, minus any VarPortion
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }
        private int _fieldCount = 13;
        /// <summary>
        /// Get or set the entire, fixed length buffer for this object
        /// </summary>
        public string tRecBuffer {
            get {
                // Starts from an empty build so repeated reads do not accumulate.
                this.PrepAddToRecord();
                for(short i = 0; (i <= this.tFieldCount - 1); i++) {
                    // None of the names tFieldName returns equals "VarPortion", so every field is
                    // padded to its width here.
                    if (this.tFieldName(i) != "VarPortion") {
                        // Each piece is exactly its width, because setters cap and this call pads,
                        // so the 13 pieces give 417 characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else {
                        if (this.tFieldName(i) == "VarPortion") {
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // Pads to 417 when the build is shorter; the normal build is already that length.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // A null or empty value makes every slice fail and blanks all fields.
                this.PrepGetField(value);
                for(short i = 0; (i <= this.tFieldCount - 1); i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Example with a 70-character buffer: GangCodeGUID takes 0-31, GangGUID
                        // 32-63, GangCodeType 64-65 and GangCodeTypeSequence 66-68. KeyCode needs
                        // 10 characters from 69, so the slice fails, and KeyCode and everything
                        // after it are set empty.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else {
                        if (this.tFieldName(i) == "VarPortion") {
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }
        // 
        // Mapped Field: GANG_CODE_GUID
        // 
        // varchar2(32), uid column in DB2
        private string _gangCodeGUID = string.Empty;
        /// <summary>
        /// Offset 0, width 32. Longer input is cut to its first 32 characters before any trimming,
        /// and null throws from the Length check.
        /// </summary>
        public string GangCodeGUID {
            get {
                return _gangCodeGUID;
            }
            set {
                if ((value.Length > 32)) {
                    _gangCodeGUID = value.Substring(0, 32);
                }
                else {
                    _gangCodeGUID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }
        // 
        // Mapped Field: GANG_GUID
        // 
        // varchar(32), char($675), uid column in DB2
        private string _gangGUID = string.Empty;
        /// <summary>
        /// Offset 32, width 32.
        /// </summary>
        public string GangGUID {
            get {
                return _gangGUID;
            }
            set {
                if ((value.Length > 32)) {
                    _gangGUID = value.Substring(0, 32);
                }
                else {
                    _gangGUID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }
        // 
        // Mapped Field: GANG_CODE_TYPE
        // 
        // CHAR(2)
        private string _gangCodeType = string.Empty;
        /// <summary>
        /// Offset 64, width 2.
        /// </summary>
        public string GangCodeType {
            get {
                return _gangCodeType;
            }
            set {
                if ((value.Length > 2)) {
                    _gangCodeType = value.Substring(0, 2);
                }
                else {
                    _gangCodeType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        // 
        // Mapped Field: GANG_CODE_TYPE_SEQ
        // 
        // CHAR(3)
        private string _gangCodeTypeSequence = string.Empty;
        /// <summary>
        /// Offset 66, width 3. The value is held as text, so "7" is stored as "7" plus 2 spaces
        /// unless trimming is on.
        /// </summary>
        public string GangCodeTypeSequence {
            get {
                return _gangCodeTypeSequence;
            }
            set {
                if ((value.Length > 3)) {
                    _gangCodeTypeSequence = value.Substring(0, 3);
                }
                else {
                    _gangCodeTypeSequence = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        // 
        // Mapped Field: GANG_CODE_KEY_CODE
        // 
        // varchar2(10)
        private string _keyCode = string.Empty;
        /// <summary>
        /// Offset 69, width 10.
        /// </summary>
        public string KeyCode {
            get {
                return _keyCode;
            }
            set {
                if ((value.Length > 10)) {
                    _keyCode = value.Substring(0, 10);
                }
                else {
                    _keyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        // 
        // Mapped Field: GANG_CODE_DETAIL_DESC
        // 
        // varchar2(200)
        private string _detailedDescription = string.Empty;
        /// <summary>
        /// Offset 79, width 200, nearly half of the 417-character record. Text over 200 characters
        /// is cut, not wrapped.
        /// </summary>
        public string DetailedDescription {
            get {
                return _detailedDescription;
            }
            set {
                if ((value.Length > 200)) {
                    _detailedDescription = value.Substring(0, 200);
                }
                else {
                    _detailedDescription = this.GetAutoTrimmedField(value, 200);
                }
            }
        }
        // 
        // Mapped Field: CREATED_DATE
        // 
        // char($date)
        private string _createdDate = string.Empty;
        /// <summary>
        /// Offset 279, width 8.
        /// </summary>
        public string CreatedDate {
            get {
                return _createdDate;
            }
            set {
                if ((value.Length > 8)) {
                    _createdDate = value.Substring(0, 8);
                }
                else {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // 
        // Mapped Field: CREATED_TIME
        // 
        // char($time)
        private string _createdTime = string.Empty;
        /// <summary>
        /// Offset 287, width 4.
        /// </summary>
        public string CreatedTime {
            get {
                return _createdTime;
            }
            set {
                if ((value.Length > 4)) {
                    _createdTime = value.Substring(0, 4);
                }
                else {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // 
        // Mapped Field: CREATED_ID
        // 
        // varchar(7), char($690), uid column in DB2
        private string _createdID = string.Empty;
        /// <summary>
        /// Offset 291, width 7.
        /// </summary>
        public string CreatedID {
            get {
                return _createdID;
            }
            set {
                if ((value.Length > 7)) {
                    _createdID = value.Substring(0, 7);
                }
                else {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        // 
        // Mapped Field: MODIFIED_DATE
        // 
        // char($date)
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Offset 298, width 8.
        /// </summary>
        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                if ((value.Length > 8)) {
                    _modifiedDate = value.Substring(0, 8);
                }
                else {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // 
        // Mapped Field: MODIFIED_TIME
        // 
        // char($time)
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Offset 306, width 4.
        /// </summary>
        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if ((value.Length > 4)) {
                    _modifiedTime = value.Substring(0, 4);
                }
                else {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // 
        // Mapped Field: MODIFIED_ID
        // 
        // varchar(7), char($690)
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Offset 310, width 7.
        /// </summary>
        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if ((value.Length > 7)) {
                    _modifiedID = value.Substring(0, 7);
                }
                else {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        // 
        // Mapped Field: FILLER
        // 
        // varchar(100), char(100)
        private string _filler = string.Empty;
        /// <summary>
        /// Last field, at offset 317 with width 100, closing the record at 417.
        /// </summary>
        public string Filler {
            get {
                return _filler;
            }
            set {
                if ((value.Length > 100)) {
                    _filler = value.Substring(0, 100);
                }
                else {
                    _filler = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        /// <summary>
        /// Disposal releases nothing; it only marks the flag and suppresses finalization.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is ignored, and repeated calls change nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Get the field name for the indexed field
        /// </summary>
        public string tFieldName(short fieldNumber) {
            // Ordinals outside 0-12 give an empty name.
            switch (fieldNumber) {
                case 0:
                    return "GangCodeGUID";
                case 1:
                    return "GangGUID";
                case 2:
                    return "GangCodeType";
                case 3:
                    return "GangCodeTypeSequence";
                case 4:
                    return "KeyCode";
                case 5:
                    return "DetailedDescription";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Convert a field name into its ordinal
        /// </summary>
        public short tFieldByName(string fieldName) {
            // Exact, case-sensitive match; unknown or null names give -1.
            switch (fieldName) {
                case "GangCodeGUID":
                    return 0;
                case "GangGUID":
                    return 1;
                case "GangCodeType":
                    return 2;
                case "GangCodeTypeSequence":
                    return 3;
                case "KeyCode":
                    return 4;
                case "DetailedDescription":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Get the starting position for the indexed field
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Each offset is the previous one plus the previous width, for example
            // DetailedDescription at 69 + 10 = 79 and CreatedDate at 79 + 200 = 279. Unknown
            // ordinals give 0.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 64;
                case 3:
                    return 66;
                case 4:
                    return 69;
                case 5:
                    return 79;
                case 6:
                    return 279;
                case 7:
                    return 287;
                case 8:
                    return 291;
                case 9:
                    return 298;
                case 10:
                    return 306;
                case 11:
                    return 310;
                case 12:
                    return 317;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get the field length for the indexed field
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            // Must match both the setter caps and tFieldStartPosition. Unknown ordinals give 0,
            // which makes the buffer getter append nothing for them.
            switch (fieldNumber) {
                case 0:
                    return 32;
                case 1:
                    return 32;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 10;
                case 5:
                    return 200;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 100;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get the value of the indexed field
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            // Unknown ordinals give an empty string.
            switch (fieldNumber) {
                case 0:
                    return this.GangCodeGUID;
                case 1:
                    return this.GangGUID;
                case 2:
                    return this.GangCodeType;
                case 3:
                    return this.GangCodeTypeSequence;
                case 4:
                    return this.KeyCode;
                case 5:
                    return this.DetailedDescription;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.CreatedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.ModifiedID;
                case 12:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set the value of the indexed field
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Assignment goes through the property setters; ordinals outside 0-12 are silently
            // ignored.
            switch (fieldNumber) {
                case 0:
                    this.GangCodeGUID = fieldValue;
                    break;
                case 1:
                    this.GangGUID = fieldValue;
                    break;
                case 2:
                    this.GangCodeType = fieldValue;
                    break;
                case 3:
                    this.GangCodeTypeSequence = fieldValue;
                    break;
                case 4:
                    this.KeyCode = fieldValue;
                    break;
                case 5:
                    this.DetailedDescription = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedID = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.ModifiedID = fieldValue;
                    break;
                case 12:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear the record
        /// </summary>
        public void tClearRec() {
            // Fields become spaces of their width when AutoTrimFields is off, or empty strings
            // when it is on.
            for(short i = 0; (i <= this.tFieldCount - 1); i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Initializes the current instance of the object using data from another instance of the same object.
        /// </summary>
        public void tClone(object sourceRecObj) {
            // Only field values are copied, through the buffer; this instance keeps its own
            // AutoTrimFields.
            try {
                // Simple type names are compared, so a Gang passed in is rejected and clears this
                // record.
                if (((sourceRecObj != null) && (sourceRecObj.GetType().Name == this.GetType().Name))) {
                    // Reflection reads the source's buffer; any failure jumps to the catch.
                    this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                }
                else {
                    // Null or mismatched source blanks every field.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch {
                // Any exception during the copy also blanks every field.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Used only for values within the width. Trimming also removes leading spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            // The result is exactly fieldLength characters, since longer values never reach this
            // method.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Called at the start of each tRecBuffer read.
        /// </summary>
        private void PrepAddToRecord() {
            // Start with a clean buffer
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// The getter passes -1 and pads first, so the else branch does the appending.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            // If no length passed, just tack it onto the end of the buffer and calling Class MUST check for max file record length
            if ((fieldLength > 0)) {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else {
                // Appended as given; nothing here limits the total length.
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        /// <summary>
        /// Must precede the GetField calls of a parse.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            // Get object ready to split apart the given entire record
            this._recordToSplit = entireRecord;
            // The cursor starts at the first character, counted from one.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Slices fieldLength characters, or the remainder for a non-positive length, and advances
        /// the cursor.
        /// </summary>
        private string GetField(short fieldLength) {
            string _field = string.Empty;
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        // For a 417-character record, the DetailedDescription call takes
                        // Substring(79, 200) and moves the cursor from 80 to 280.
                        _field = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // After Filler the cursor is 418, past 417, so it is set to -1.
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        // Takes whatever remains from the cursor onward.
                        _field = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch  {
                // Over-long slices and null records end here: this field reads empty, and so does
                // each later one.
                this._nextStartField = -1;
                return string.Empty;
            }
            return _field;
        }

        /// <summary>
        /// Never truncates; it only pads a build shorter than smallestLength, for example 400
        /// characters plus 17 spaces to reach 417.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string _theRecord = string.Empty;
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    _theRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    _theRecord = this._recordToBuild;
                }
            }
            else {
                _theRecord = this._recordToBuild;
            }
            return _theRecord;
        }
    }
}
