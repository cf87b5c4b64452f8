/****************************************************************
 *
 * Please ensure that all records are formatted correctly
 * with regard to field lengths.
 *
 ***************************************************************/

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>Record database class for FlCanadaWqString.</summary>
    [System.Serializable()]
    public class FlCanadaWqString: System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Each record is the ten fields laid end to end in field-number order, each padded to its
        /// own length, 104 characters in all. The name, number, start, length and value routines,
        /// the property setters, _fieldCount and _fixedRecordLength all describe this one layout
        /// and must change together.
        /// </summary>
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based read position used while parsing. Zero or less means parsing has stopped, and
        /// every later field reads as empty.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = string.Empty;

        /// <summary>Auto trimming allows us to control how string fields are treated when setting or using the RecBuffer
        /// property. Default is false, meaning that string fields are not trimmed immediately after being
        /// parsed from the RecBuffer by the property.</summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                // The flag must be set before the round trip below, because the rebuilt record is
                // parsed back through the property setters, which apply the new rule. Turning
                // trimming on makes a LastName of "SMITH" padded to 30 come back as "SMITH";
                // turning it off pads it back to 30.
                _autoTrimFields = value;
                // Reprocess everything.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>Internal dispose routine.</summary>
        private void Dispose(bool disposing) {
            // We are strictly regulating the dispose calls here.
            // This may clash with FxCop's opinion of how this method should behave.
            if (!_disposed) {
                _disposed = true;
            }
        }

        /// <summary>Dispose method as part of the IDisposable interface.</summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>Access routine that returns the field name as a string.</summary>
        public string tFieldName(short fieldNumber) {
            // The field number is also the field's order in the record. Numbers outside 0 to 9
            // give string.Empty.
            switch (fieldNumber) {
                case 0:
                    return "MsgKey";
                case 1:
                    return "SenderOri";
                case 2:
                    return "FirstName";
                case 3:
                    return "MiddleName";
                case 4:
                    return "LastName";
                case 5:
                    return "SuffixName";
                case 6:
                    return "DOB";
                case 7:
                    return "Sex";
                case 8:
                    return "Reason";
                case 9:
                    return "PersonPropertyInSight";
                default:
                    return string.Empty;
            }
        }

        /// <summary>Access routine that returns the field index number from the field name as a string. Returns -1 if it fails to find the field.</summary>
        public short tFieldByName(string fieldName) {
            // Matching is exact and case-sensitive. A null name falls to the default and gives -1.
            switch (fieldName) {
                case "MsgKey":
                    return 0;
                case "SenderOri":
                    return 1;
                case "FirstName":
                    return 2;
                case "MiddleName":
                    return 3;
                case "LastName":
                    return 4;
                case "SuffixName":
                    return 5;
                case "DOB":
                    return 6;
                case "Sex":
                    return 7;
                case "Reason":
                    return 8;
                case "PersonPropertyInSight":
                    return 9;
                default:
                    return -1;
            }
        }

        /// <summary>Access routine that returns the zero-based start position of a field from the field number. Returns 0 for an invalid field number.</summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Each start is the previous start plus the previous length, e.g. LastName starts at
            // 33 + 20 = 53, and the record ends at 103 + 1 = 104. Parsing never reads this table,
            // so it has to be kept in step with tFieldLength by hand. An invalid number returns 0,
            // the same as MsgKey.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 33;
                case 4:
                    return 53;
                case 5:
                    return 83;
                case 6:
                    return 93;
                case 7:
                    return 101;
                case 8:
                    return 102;
                case 9:
                    return 103;
                default:
                    return 0;
            }
        }

        /// <summary>Access routine that provides configurable field lengths from the field number.</summary>
        public short tFieldLength(short fieldNumber) {
            // These lengths sum to 104, the fixed record length. Each property setter repeats its
            // own length, so a change here must be made there too.
            switch (fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 20;
                case 3:
                    return 20;
                case 4:
                    return 30;
                case 5:
                    return 10;
                case 6:
                    return 8;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>Access routine that provides the contents of string fields. Returns string.Empty if an invalid field number is given.</summary>
        public string tGetFieldValue(short fieldNumber) {
            // With AutoTrimFields off, the stored value is already padded to full field width.
            switch (fieldNumber) {
                case 0:
                    return this.MsgKey;
                case 1:
                    return this.SenderOri;
                case 2:
                    return this.FirstName;
                case 3:
                    return this.MiddleName;
                case 4:
                    return this.LastName;
                case 5:
                    return this.SuffixName;
                case 6:
                    return this.DOB;
                case 7:
                    return this.Sex;
                case 8:
                    return this.Reason;
                case 9:
                    return this.PersonPropertyInSight;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Numbers outside 0 to 9 are ignored without error. A null value throws, since every
        /// setter reads value.Length; string.Empty clears a field.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    this.MsgKey = fieldValue;
                    break;
                case 1:
                    this.SenderOri = fieldValue;
                    break;
                case 2:
                    this.FirstName = fieldValue;
                    break;
                case 3:
                    this.MiddleName = fieldValue;
                    break;
                case 4:
                    this.LastName = fieldValue;
                    break;
                case 5:
                    this.SuffixName = fieldValue;
                    break;
                case 6:
                    this.DOB = fieldValue;
                    break;
                case 7:
                    this.Sex = fieldValue;
                    break;
                case 8:
                    this.Reason = fieldValue;
                    break;
                case 9:
                    this.PersonPropertyInSight = fieldValue;
                    break;
            }
        }

        /// <summary>Access routine that provides the number of fields in this record.</summary>
        public int tFieldCount {
            // Every loop over the fields runs from 0 to this count minus one, so it must equal the
            // number of cases in the switch routines.
            get {
                return _fieldCount;
            }
        }

        /// <summary>Sets all fields in the record to string.Empty.</summary>
        public void tClearRec() {
            // With AutoTrimFields off each field ends up as spaces of its full length; with it on,
            // as an empty string.
            for (short i = 0; i <= this.tFieldCount - 1; i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// 4 + 9 + 20 + 20 + 30 + 10 + 8 + 1 + 1 + 1 = 104.
        /// </summary>
        private short _fixedRecordLength = 104;

        /// <summary>Returns the fixed record length (if one exists) of a record.  Zero if the record is totally variable in length.</summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }

        /// <summary>Blindly copies the RecBuffer buffer from one database object to this.</summary>
        public void tClone(object sourceRecObj) {
            // Types are compared by short name only. A null source, a different type, or any
            // exception while reading the source leaves every field of this record empty, since an
            // empty buffer parses to empty fields.
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    } else {
                        this.tRecBuffer = string.Empty;
                    }
                } else {
                    this.tRecBuffer = string.Empty;
                }
            } catch {
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>The RecBuffer property allows us to ignore individual field length constants when processing records.</summary>
        /// <remarks>Setting the AutoTrimFields property equal to true, trims any of the string fields whenever we set a new RecBuffer.</remarks>
        public string tRecBuffer {
            // Fields are written in number order and each is widened to its length here, so the
            // record comes out at exactly 104 characters. Passing -1 tells AddToRecord not to pad
            // a second time.
            get {
                // This ensures that we clear any existing data in the string used to build the new string.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    // This section is customisable
                    if (tFieldName(i) != "VarPortion") {
                        // PadRight never shortens, so this relies on the setters having already
                        // cut each value to its field length. A longer value would shift every
                        // field after it.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    } else {
                        if (tFieldName(i) == "VarPortion") {
                            // Variable Portion MUST be placed at the end of the record.
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // Pads a short record out to 104 but never cuts a longer one.
                return this.GetRecord(this.tFixedRecLen);
            }
            // Fields are read one after another by length alone. If the record is too short, the
            // field that runs past its end and all later ones are set from string.Empty: with 100
            // characters, DOB (positions 93 to 100) fails, so DOB, Sex, Reason and
            // PersonPropertyInSight are emptied. Characters past 104 are ignored, and a null
            // record empties every field.
            set {
                // Get the string we are parsing into fields ready.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    // This section is customisable
                    if (tFieldName(i) != "VarPortion") {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    } else {
                        if (tFieldName(i) == "VarPortion") {
                            // Variable Portion MUST be placed at the end of the record.
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }

        /// <summary>Member definition for the property MsgKey</summary>
        private string _msgKey = string.Empty;

        /// <summary>Property for MsgKey</summary>
        public string MsgKey {
            get {
                return _msgKey;
            }
            set {
                // A value longer than the field is cut to its first 4 characters without trimming;
                // a shorter one goes through GetAutoTrimmedField. Null throws here. Every other
                // property setter follows this rule with its own length.
                if (value.Length > 4) {
                    _msgKey = value.Substring(0, 4);
                } else {
                    _msgKey = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>Member definition for the property SenderOri</summary>
        private string _senderOri = string.Empty;

        /// <summary>Property for SenderOri</summary>
        public string SenderOri {
            get {
                return _senderOri;
            }
            set {
                if (value.Length > 9) {
                    _senderOri = value.Substring(0, 9);
                } else {
                    _senderOri = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>Member definition for the property FirstName</summary>
        private string _firstName = string.Empty;

        /// <summary>Property for FirstName</summary>
        public string FirstName {
            get {
                return _firstName;
            }
            set {
                if (value.Length > 20) {
                    _firstName = value.Substring(0, 20);
                } else {
                    _firstName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>Member definition for the property MiddleName</summary>
        private string _middleName = string.Empty;

        /// <summary>Property for MiddleName</summary>
        public string MiddleName {
            get {
                return _middleName;
            }
            set {
                if (value.Length > 20) {
                    _middleName = value.Substring(0, 20);
                } else {
                    _middleName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>Member definition for the property LastName</summary>
        private string _lastName = string.Empty;

        /// <summary>Property for LastName</summary>
        public string LastName {
            get {
                return _lastName;
            }
            set {
                if (value.Length > 30) {
                    _lastName = value.Substring(0, 30);
                } else {
                    _lastName = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>Member definition for the property SuffixName</summary>
        private string _suffixName = string.Empty;

        /// <summary>Property for SuffixName</summary>
        public string SuffixName {
            get {
                return _suffixName;
            }
            set {
                if (value.Length > 10) {
                    _suffixName = value.Substring(0, 10);
                } else {
                    _suffixName = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>Member definition for the property DOB</summary>
        private string _dOB = string.Empty;

        /// <summary>Property for DOB</summary>
        public string DOB {
            get {
                return _dOB;
            }
            set {
                if (value.Length > 8) {
                    _dOB = value.Substring(0, 8);
                } else {
                    _dOB = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Member definition for the property Sex</summary>
        private string _sex = string.Empty;

        /// <summary>Property for Sex</summary>
        public string Sex {
            get {
                return _sex;
            }
            set {
                if (value.Length > 1) {
                    _sex = value.Substring(0, 1);
                } else {
                    _sex = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>Member definition for the property Reason</summary>
        private string _reason = string.Empty;

        /// <summary>Property for Reason</summary>
        public string Reason {
            get {
                return _reason;
            }
            set {
                if (value.Length > 1) {
                    _reason = value.Substring(0, 1);
                } else {
                    _reason = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>Member definition for the property PersonPropertyInSight</summary>
        private string _personPropertyInSight = string.Empty;

        /// <summary>Property for PersonPropertyInSight</summary>
        public string PersonPropertyInSight {
            get {
                return _personPropertyInSight;
            }
            set {
                if (value.Length > 1) {
                    _personPropertyInSight = value.Substring(0, 1);
                } else {
                    _personPropertyInSight = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        private int _fieldCount = 10;

        /// <summary>Formats the field according to the AutoTrim setting.</summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // Trim removes leading as well as trailing whitespace, so leading spaces are lost and
            // not restored when the record is rebuilt. When off, padding keeps every stored field
            // at full width.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private void AddToRecord(string field, short fieldLength) {
            // A positive length pads the field; zero or less appends it unchanged, which is how
            // tRecBuffer calls it.
            if (fieldLength > 0) {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            } else {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 to get the zero-based Substring index.
            _nextStartField = 1;
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private string GetField(short fieldLength) {
            string returnValue = string.Empty;
            try {
                // Once the position is -1, every remaining call returns string.Empty without
                // touching the record.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A read ending at the last character also stops parsing: in a
                        // 104-character record, reading the 1-character field at position 104
                        // moves the position to 105, which becomes -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // A length of zero or less takes the rest of the record.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Reached when the record is null or the field runs past its end. This field and
                // all later ones read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private string GetRecord(short smallestLength) {
            string returnValue = string.Empty;
            // Substring after PadRight keeps the same length, so a short record comes back exactly
            // smallestLength long. A smallestLength of zero marks a variable-length record and
            // leaves the text as built.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    returnValue = _recordToBuild;
                }
            } else {
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
    }
}
