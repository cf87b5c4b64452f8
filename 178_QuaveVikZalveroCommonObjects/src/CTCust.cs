/*
 * Holds one record of three fixed-width text fields, packed end to end into a 13-character string:
 * customer ID (4), rolodex ID (7) and location number (2). Callers can use the typed properties,
 * or the numbered t* accessors, which map a field index to its name, offset, width, getter and
 * setter. The tRecBuffer getter joins the padded fields into one string. Its setter walks an
 * incoming string left to right with a private one-based cursor and passes each slice to the
 * property setters. Those setters cap each value at its width, then pad or trim it according to
 * AutoTrimFields.
 */
namespace QuaveVik.Zalvero.Common.Objects {
    
    
    [System.Serializable()]
    public class CTCust: System.IDisposable, IZalveroCommonObject {
        
        /// <summary>
        /// Only Dispose(bool) reads this flag; disposal releases nothing and leaves every field
        /// usable.
        /// </summary>
        private bool _disposed = false;
        
        /// <summary>
        /// When true, setters trim values that fit the width instead of padding them with spaces;
        /// values longer than the width are only cut, never trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        
        private string _recordToSplit = "";
        
        /// <summary>
        /// One-based start of the next slice in _recordToSplit; -1 means the string is used up or a
        /// slice failed, and every later GetField call returns "".
        /// </summary>
        private short _nextStartField = 0;
        
        private string _recordToBuild = "";
        
        /// <summary>
        /// Minimum length of a built record, equal to the widths 4 + 7 + 2.
        /// </summary>
        private short _fixedRecordLength = 13;
        
        private int _fieldCount = 3;
        
        private string _customerID = "";
        
        private string _rolodexID = "";
        
        private string _locationNum = "";
        
        public CTCust() {
        }
        
        /// <summary>
        /// Calls the private overload, which only sets _disposed.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if(!(this._disposed)) {
                this._disposed = true;
            }
        }
        
        public bool AutoTrimFields {
            get {
                return this._autoTrimFields;
            }
            set {
                this._autoTrimFields = value;
                // Builds the buffer from the current values and parses it straight back, so every
                // setter runs again under the new rule. Example: CustomerID stored as "AB  "
                // becomes "AB" when the flag turns on, and "AB  " again when it turns off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        public int tFieldCount {
            get {
                return this._fieldCount;
            }
        }
        
        public short tFixedRecLen {
            get {
                return this._fixedRecordLength;
            }
        }
        
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "CustomerID";
                case 1:
                    return "RolodexID";
                case 2:
                    return "LocationNum";
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// Reverse of tFieldName; the match is exact and case-sensitive, and unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "CustomerID":
                    return 0;
                case "RolodexID":
                    return 1;
                case "LocationNum":
                    return 2;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Zero-based offsets, each the running sum of the widths before it: 0, 4, 4 + 7 = 11. An
        /// unknown index also gives 0, so the result alone cannot tell it from field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 11;
                default:
                    return 0;
            }
        }
        
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 7;
                case 2:
                    return 2;
                default:
                    return 0;
            }
        }
        
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.CustomerID;
                case 1:
                    return this.RolodexID;
                case 2:
                    return this.LocationNum;
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// Goes through the property setters, so the same cut, pad or trim rules apply; an index
        /// outside 0..2 changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    this.CustomerID = fieldValue;
                    return;
                case 1:
                    this.RolodexID = fieldValue;
                    return;
                case 2:
                    this.LocationNum = fieldValue;
                    return;
            }
        }
        
        /// <summary>
        /// Each field receives "", which the setters store as spaces of the field width, or as ""
        /// when AutoTrimFields is on.
        /// </summary>
        public void tClearRec() {
            for (short tClrRec = 0; (tClrRec <= (this.tFieldCount - 1)); tClrRec = (short)((tClrRec + 1))) {
                this.tSetFieldValue(tClrRec, "");
            }
        }
        
        public string CustomerID {
            get {
                return this._customerID;
            }
            set {
                // The value must not be null, because its Length is read first. Example: "12345"
                // stores "1234", and "12" stores "12  " unless trimming is on.
                if ((value.Length > 4)) {
                    this._customerID = value.Substring(0, 4);
                } else {
                    this._customerID = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string RolodexID {
            get {
                return this._rolodexID;
            }
            set {
                if ((value.Length > 7)) {
                    this._rolodexID = value.Substring(0, 7);
                } else {
                    this._rolodexID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string LocationNum {
            get {
                return this._locationNum;
            }
            set {
                if ((value.Length > 2)) {
                    this._locationNum = value.Substring(0, 2);
                } else {
                    this._locationNum = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string here. A null
        /// source, a type with a different name, or any exception parses "" instead, which blanks
        /// every field.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (!(sourceRecObj == null)) {
                    // Only the short type name is compared, and the property is looked up on this
                    // object's type before being read from the source.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        this.tRecBuffer = "";
                    }
                }
                else {
                    this.tRecBuffer = "";
                }
            }
            catch {
                this.tRecBuffer = "";
            }
        }
        
        /// <summary>
        /// Get builds and set parses. Both walk the fields in index order, so that order must agree
        /// with tFieldStartPosition.
        /// </summary>
        public string tRecBuffer {
            get {
                this.PrepAddToRecord();
                for (short tRBuffer = 0; (tRBuffer <= (this.tFieldCount - 1)); tRBuffer = (short)((tRBuffer + 1))) {
                    // No field of this class is named VarPortion, so every field takes the padded
                    // branch.
                    if ((this.tFieldName(tRBuffer) != "VarPortion")) {
                        // Setters never store more than the width, so padding here makes each
                        // piece exactly its width; AddToRecord gets -1 and adds no padding of its
                        // own.
                        this.AddToRecord(this.tGetFieldValue(tRBuffer).PadRight(this.tFieldLength(tRBuffer)), -1);
                    }
                    else {
                        if ((this.tFieldName(tRBuffer) == "VarPortion")) {
                            this.AddToRecord(this.tGetFieldValue(tRBuffer), -1);
                        }
                    }
                }
                // The three padded pieces already total 13 characters, so GetRecord returns them
                // as built.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                this.PrepGetField(value);
                for (short tRBuffer = 0; (tRBuffer <= (this.tFieldCount - 1)); tRBuffer = (short)((tRBuffer + 1))) {
                    if ((this.tFieldName(tRBuffer) != "VarPortion")) {
                        this.tSetFieldValue(tRBuffer, this.GetField(this.tFieldLength(tRBuffer)));
                    }
                    else {
                        if ((this.tFieldName(tRBuffer) == "VarPortion")) {
                            this.tSetFieldValue(tRBuffer, this.GetField(-1));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Callers only pass values no longer than fieldLength, so the result never exceeds the
        /// width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        
        private void PrepAddToRecord() {
            this._recordToBuild = "";
        }
        
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }
        
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        
        /// <summary>
        /// A positive length takes that many characters from the cursor; anything else takes the
        /// rest. Example: after PrepGetField("AB"), GetField(4) calls Substring(0, 4), which
        /// throws, so the catch returns "" and sets the cursor to -1.
        /// </summary>
        private string GetField(short fieldLength) {
            string value = "";
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        value = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)((this._nextStartField + fieldLength));
                        // For a 13-character record, the last field starts at cursor 12 and moves
                        // it to 12 + 2 = 14, which is past 13, so parsing ends there.
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        value = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch {
                this._nextStartField = -1;
                return "";
            }
            return value;
        }
        
        /// <summary>
        /// Pads a shorter record with spaces up to smallestLength and returns anything already that
        /// long, or any record when smallestLength is not positive, unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string _tGetRecord = "";
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    _tGetRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    _tGetRecord = this._recordToBuild;
                }
            }
            else {
                _tGetRecord = this._recordToBuild;
            }
            return _tGetRecord;
        }
    }
}
