/****************************************************************
 *
 * Please ensure that all records are formatted correctly
 * with regard to field lengths.
 *
 ***************************************************************/

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>Record database class for FlCanadaXqString.</summary>
    [System.Serializable()]
    public class FlCanadaXqString: System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Each record is the seven fields laid end to end in field-number order, each padded to
        /// its own length, 47 characters in all. The name, number, start, length and value
        /// routines, the property setters, _fieldCount and _fixedRecordLength all describe this one
        /// layout and must change together.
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
                // trimming on makes a LicPlateNumber of "ABC123" padded to 10 come back as
                // "ABC123"; turning it off pads it back to 10.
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
            // The field number is also the field's order in the record. Numbers outside 0 to 6
            // give string.Empty.
            switch (fieldNumber) {
                case 0:
                    return "MsgKey";
                case 1:
                    return "SenderOri";
                case 2:
                    return "Destination";
                case 3:
                    return "LicPlateNumber";
                case 4:
                    return "Vin";
                case 5:
                    return "Reason";
                case 6:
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
                case "Destination":
                    return 2;
                case "LicPlateNumber":
                    return 3;
                case "Vin":
                    return 4;
                case "Reason":
                    return 5;
                case "PersonPropertyInSight":
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary>Access routine that returns the zero-based start position of a field from the field number. Returns 0 for an invalid field number.</summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Each start is the previous start plus the previous length, e.g. Vin starts at 15 +
            // 10 = 25, and the record ends at 46 + 1 = 47. Parsing never reads this table, so it
            // must be kept in step with tFieldLength by hand. An invalid number returns 0, the
            // same as MsgKey.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 15;
                case 4:
                    return 25;
                case 5:
                    return 45;
                case 6:
                    return 46;
                default:
                    return 0;
            }
        }

        /// <summary>Access routine that provides configurable field lengths from the field number.</summary>
        public short tFieldLength(short fieldNumber) {
            // These lengths sum to 47. Each property setter repeats its own length, so a change
            // here must be made there too.
            switch (fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 2;
                case 3:
                    return 10;
                case 4:
                    return 20;
                case 5:
                    return 1;
                case 6:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>Access routine that provides the contents of string fields. Returns string.Empty if an invalid field number is given.</summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.MsgKey;
                case 1:
                    return this.SenderOri;
                case 2:
                    return this.Destination;
                case 3:
                    return this.LicPlateNumber;
                case 4:
                    return this.Vin;
                case 5:
                    return this.Reason;
                case 6:
                    return this.PersonPropertyInSight;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Numbers outside 0 to 6 are ignored without error. A null value throws, since every
        /// setter reads value.Length.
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
                    this.Destination = fieldValue;
                    break;
                case 3:
                    this.LicPlateNumber = fieldValue;
                    break;
                case 4:
                    this.Vin = fieldValue;
                    break;
                case 5:
                    this.Reason = fieldValue;
                    break;
                case 6:
                    this.PersonPropertyInSight = fieldValue;
                    break;
            }
        }

        /// <summary>Access routine that provides the number of fields in this record.</summary>
        public int tFieldCount {
            // Must equal the number of cases in the switch routines, since every field loop runs
            // from 0 to this count minus one.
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
        /// 4 + 9 + 2 + 10 + 20 + 1 + 1 = 47.
        /// </summary>
        private short _fixedRecordLength = 47;

        /// <summary>Returns the fixed record length (if one exists) of a record.  Zero if the record is totally variable in length.</summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }

        /// <summary>Blindly copies the RecBuffer buffer from one database object to this.</summary>
        public void tClone(object sourceRecObj) {
            // Types are compared by short name only. A null source, a different type, or any
            // exception while reading leaves every field empty.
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
            // Each field is widened to its length here, so the record comes out at exactly 47
            // characters; -1 stops AddToRecord padding again.
            get {
                // This ensures that we clear any existing data in the string used to build the new string.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    // This section is customisable
                    if (tFieldName(i) != "VarPortion") {
                        // PadRight never shortens, so this relies on the setters having cut each
                        // value to its field length.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    } else {
                        if (tFieldName(i) == "VarPortion") {
                            // Variable Portion MUST be placed at the end of the record.
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            // Fields are read one after another by length alone. If the record is too short, the
            // field that runs past its end and all later ones are set from string.Empty: with 40
            // characters, Vin (positions 25 to 44) fails, so Vin, Reason and PersonPropertyInSight
            // are emptied. Characters past 47 are ignored; a null record empties every field.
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
                // A longer value is cut to its first 4 characters without trimming; a shorter one
                // goes through GetAutoTrimmedField. Null throws. The other setters follow this
                // rule with their own lengths.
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

        /// <summary>Member definition for the property Destination</summary>
        private string _destination = string.Empty;

        /// <summary>Property for Destination</summary>
        public string Destination {
            get {
                return _destination;
            }
            set {
                if (value.Length > 2) {
                    _destination = value.Substring(0, 2);
                } else {
                    _destination = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>Member definition for the property LicPlateNumber</summary>
        private string _licPlateNumber = string.Empty;

        /// <summary>Property for LicPlateNumber</summary>
        public string LicPlateNumber {
            get {
                return _licPlateNumber;
            }
            set {
                if (value.Length > 10) {
                    _licPlateNumber = value.Substring(0, 10);
                } else {
                    _licPlateNumber = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>Member definition for the property Vin</summary>
        private string _vin = string.Empty;

        /// <summary>Property for Vin</summary>
        public string Vin {
            get {
                return _vin;
            }
            set {
                if (value.Length > 20) {
                    _vin = value.Substring(0, 20);
                } else {
                    _vin = this.GetAutoTrimmedField(value, 20);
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

        private int _fieldCount = 7;

        /// <summary>Formats the field according to the AutoTrim setting.</summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // Trim removes leading as well as trailing whitespace, and rebuilding does not restore
            // it. When off, padding keeps stored fields at full width.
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
            // A positive length pads the field; zero or less appends it unchanged, as tRecBuffer
            // calls it.
            if (fieldLength > 0) {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            } else {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 for the zero-based Substring index.
            _nextStartField = 1;
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private string GetField(short fieldLength) {
            string returnValue = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // In a 47-character record, reading the last 1-character field at position
                        // 47 moves the position to 48, which becomes -1.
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
                // Reached when the record is null or the field runs past its end; this and all
                // later fields read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>Private method used by the recbuffer property.</summary>
        private string GetRecord(short smallestLength) {
            string returnValue = string.Empty;
            // A short record is padded to exactly smallestLength; a longer one is never cut. Zero
            // marks a variable-length record.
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
