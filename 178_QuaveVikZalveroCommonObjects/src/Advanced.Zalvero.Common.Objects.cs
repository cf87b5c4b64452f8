namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Common.Enumerations;

    #region Advanced Add File - v1.2 - DVSA11
    /// <summary>
    /// Witness record for a case: 12 fixed-width text columns laid end to end in one 197-character
    /// line. The column order and widths in tFieldLength define the line format, so changing either
    /// changes every stored line.
    /// </summary>
    [Serializable]
    public class DVSA11 : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Must equal the sum of the widths in tFieldLength: 36+20+11+2+1+8+4+7+8+4+7+89 = 197.
        /// </summary>
        private short _fixedRecordLength = 197;
        /// <summary>
        /// Must match the number of cases in the field switches; the build and split loops run from
        /// 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 12;
        private bool _disposed = false, _autoTrimFields = false;
        private string _dVSAWitnessID = String.Empty, _dVSANumber = String.Empty, _sSN = String.Empty, _witnessType = String.Empty, _witnessInterviewed = String.Empty, _createdDate = String.Empty, _createdTime = String.Empty, _createdID = String.Empty, _modifiedDate = String.Empty, _modifiedTime = String.Empty, _modifiedID = String.Empty, _filler = String.Empty;

        public DVSA11() {
        }

        /// <summary>
        /// Assigning tRecBuffer to itself builds the line and splits it again, so every stored
        /// value passes back through the setters under the new mode. Turning trimming on strips
        /// stored values, and turning it off pads them back to width. The flag must be set before
        /// this round trip, or values would be normalized under the old mode.
        /// </summary>
        public bool AutoTrimFields { get { return this._autoTrimFields; } set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; } } 
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public string tRecBuffer {
            get {
                string returnRecord = String.Empty;
                PrepAddToRecord();
                for (short counter = 0; counter <= (this.tFieldCount - 1); counter++) {
                    // Each value is padded to its column width before appending, so the line has
                    // the same layout whether or not stored values are trimmed. The setters
                    // already cap values at the width, so no field comes out wider than its
                    // column.
                    if (this.tFieldName(counter) != "VarPortion") { AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)), -1); } else if (this.tFieldName(counter) == "VarPortion") { AddToRecord(this.tGetFieldValue(counter), -1); }
                }
                // GetRecord pads a short line to tFixedRecLen with spaces. Since the widths sum to
                // that length, a normal build already comes out at exactly 197 characters.
                return GetRecord(tFixedRecLen);
            }
            set {
                PrepGetField(value);
                for (short counter = 0; counter <= (this.tFieldCount - 1); counter++) {
                    // Fields are read end to end in index order, so a value's position comes from
                    // the widths of the fields before it, not from tFieldStartPosition. SSN, for
                    // example, is read from offset 36+20 = 56 for 11 characters.
                    if (this.tFieldName(counter) != "VarPortion") { this.tSetFieldValue(counter, GetField(this.tFieldLength(counter))); } else if (this.tFieldName(counter) == "VarPortion") { this.tSetFieldValue(counter, GetField(-1)); }
                }
            }
        }

        #region Public Properties
        /// <summary>
        /// Each setter cuts a value longer than the column width to that width, and the cut value
        /// is stored as is, neither trimmed nor padded. A value that fits goes through
        /// GetAutoTrimmedField. With trimming off, "A" for WitnessType is stored as "A " and "ABC"
        /// as "AB". A null value throws on value.Length, so setters need a non-null string.
        /// </summary>
        public string DVSAWitnessID { get { return _dVSAWitnessID; } set { if (value.Length > 36) { this._dVSAWitnessID = (value.Substring(0, 36)); } else { this._dVSAWitnessID = GetAutoTrimmedField(value, 36); } } }       // VarChar(36) - Primary Key; Not Null
        public string DVSANumber { get { return _dVSANumber; } set { if (value.Length > 20) { this._dVSANumber = (value.Substring(0, 20)); } else { this._dVSANumber = GetAutoTrimmedField(value, 20); } } }       // VarChar(20) - Primary Key; Not Null
        public string SSN { get { return _sSN; } set { if (value.Length > 11) { this._sSN = (value.Substring(0, 11)); } else { this._sSN = GetAutoTrimmedField(value, 11); } } }       // VarChar(11) - Primary Key; Not Null
        public string WitnessType { get { return _witnessType; } set { if (value.Length > 2) { this._witnessType = (value.Substring(0, 2)); } else { this._witnessType = GetAutoTrimmedField(value, 2); } } }       // VarChar(2)
        public string WitnessInterviewed { get { return _witnessInterviewed; } set { if (value.Length > 1) { this._witnessInterviewed = (value.Substring(0, 1)); } else { this._witnessInterviewed = GetAutoTrimmedField(value, 1); } } }       // VarChar(1)
        public string CreatedDate { get { return _createdDate; } set { if (value.Length > 8) { this._createdDate = (value.Substring(0, 8)); } else { this._createdDate = GetAutoTrimmedField(value, 8); } } }       // VarChar(8)
        public string CreatedTime { get { return _createdTime; } set { if (value.Length > 4) { this._createdTime = (value.Substring(0, 4)); } else { this._createdTime = GetAutoTrimmedField(value, 4); } } }       // VarChar(4)
        public string CreatedID { get { return _createdID; } set { if (value.Length > 7) { this._createdID = (value.Substring(0, 7)); } else { this._createdID = GetAutoTrimmedField(value, 7); } } }       // VarChar(7)
        public string ModifiedDate { get { return _modifiedDate; } set { if (value.Length > 8) { this._modifiedDate = (value.Substring(0, 8)); } else { this._modifiedDate = GetAutoTrimmedField(value, 8); } } }       // VarChar(8)
        public string ModifiedTime { get { return _modifiedTime; } set { if (value.Length > 4) { this._modifiedTime = (value.Substring(0, 4)); } else { this._modifiedTime = GetAutoTrimmedField(value, 4); } } }       // VarChar(4)
        public string ModifiedID { get { return _modifiedID; } set { if (value.Length > 7) { this._modifiedID = (value.Substring(0, 7)); } else { this._modifiedID = GetAutoTrimmedField(value, 7); } } }       // VarChar(7)
        public string Filler { get { return _filler; } set { if (value.Length > 89) { this._filler = (value.Substring(0, 89)); } else { this._filler = GetAutoTrimmedField(value, 89); } } }       // VarChar(89)
        #endregion


        #region IDisposable Members
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// A second call finds the flag set and does nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!_disposed) {
                this._disposed = true;
            }
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Index order here is record order. An unknown number returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0: // "VarChar(36)", "Allow Nulls: false", "Is Primary Key: true", "Is Unique: true", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 36"
                    return "DVSAWitnessID";
                case 1: // "VarChar(20)", "Allow Nulls: false", "Is Primary Key: true", "Is Unique: true", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 20"
                    return "DVSANumber";
                case 2: // "VarChar(11)", "Allow Nulls: false", "Is Primary Key: true", "Is Unique: true", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 11"
                    return "SSN";
                case 3: // "VarChar(2)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 2"
                    return "WitnessType";
                case 4: // "VarChar(1)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 1"
                    return "WitnessInterviewed";
                case 5: // "VarChar(8)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 8"
                    return "CreatedDate";
                case 6: // "VarChar(4)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 4"
                    return "CreatedTime";
                case 7: // "VarChar(7)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 7"
                    return "CreatedID";
                case 8: // "VarChar(8)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 8"
                    return "ModifiedDate";
                case 9: // "VarChar(4)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 4"
                    return "ModifiedTime";
                case 10: // "VarChar(7)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 7"
                    return "ModifiedID";
                case 11: // "VarChar(89)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 89"
                    return "Filler";
            }

            return String.Empty;
        }
        /// <summary>
        /// Matching is case-sensitive. An unknown name returns -1, which the other field methods
        /// treat as no field.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "DVSAWitnessID":       // VarChar(36) 
                    return 0;
                case "DVSANumber":       // VarChar(20) 
                    return 1;
                case "SSN":       // VarChar(11) 
                    return 2;
                case "WitnessType":       // VarChar(2) 
                    return 3;
                case "WitnessInterviewed":       // VarChar(1) 
                    return 4;
                case "CreatedDate":       // VarChar(8) 
                    return 5;
                case "CreatedTime":       // VarChar(4) 
                    return 6;
                case "CreatedID":       // VarChar(7) 
                    return 7;
                case "ModifiedDate":       // VarChar(8) 
                    return 8;
                case "ModifiedTime":       // VarChar(4) 
                    return 9;
                case "ModifiedID":       // VarChar(7) 
                    return 10;
                case "Filler":       // VarChar(89) 
                    return 11;
                default:
                    break;
            }

            return (-1);
        }
        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it. The build and split code does
        /// not read these, so they must be kept in step with tFieldLength by hand. An unknown
        /// number returns 0, the same as field 0, so callers should check the range first.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:     // DVSAWitnessID; VarChar(36) 
                    return 0+0;
                case 1:     // DVSANumber; VarChar(20) 
                    return 0+36;
                case 2:     // SSN; VarChar(11) 
                    return 0+56;
                case 3:     // WitnessType; VarChar(2) 
                    return 0+67;
                case 4:     // WitnessInterviewed; VarChar(1) 
                    return 0+69;
                case 5:     // CreatedDate; VarChar(8) 
                    return 0+70;
                case 6:     // CreatedTime; VarChar(4) 
                    return 0+78;
                case 7:     // CreatedID; VarChar(7) 
                    return 0+82;
                case 8:     // ModifiedDate; VarChar(8) 
                    return 0+89;
                case 9:     // ModifiedTime; VarChar(4) 
                    return 0+97;
                case 10:     // ModifiedID; VarChar(7) 
                    return 0+101;
                case 11:     // Filler; VarChar(89) 
                    return 0+108;
            }

            return 0;
        }
        /// <summary>
        /// The width of each field, which also fixes the layout: the record is these widths laid
        /// end to end in index order. An unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:     // DVSAWitnessID; VarChar(36) 
                    return 36;
                case 1:     // DVSANumber; VarChar(20) 
                    return 20;
                case 2:     // SSN; VarChar(11) 
                    return 11;
                case 3:     // WitnessType; VarChar(2) 
                    return 2;
                case 4:     // WitnessInterviewed; VarChar(1) 
                    return 1;
                case 5:     // CreatedDate; VarChar(8) 
                    return 8;
                case 6:     // CreatedTime; VarChar(4) 
                    return 4;
                case 7:     // CreatedID; VarChar(7) 
                    return 7;
                case 8:     // ModifiedDate; VarChar(8) 
                    return 8;
                case 9:     // ModifiedTime; VarChar(4) 
                    return 4;
                case 10:     // ModifiedID; VarChar(7) 
                    return 7;
                case 11:     // Filler; VarChar(89) 
                    return 89;
            }

            return 0;
        }
        /// <summary>
        /// An unknown number returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:     // DVSAWitnessID; VarChar(36) 
                    return this.DVSAWitnessID;
                case 1:     // DVSANumber; VarChar(20) 
                    return this.DVSANumber;
                case 2:     // SSN; VarChar(11) 
                    return this.SSN;
                case 3:     // WitnessType; VarChar(2) 
                    return this.WitnessType;
                case 4:     // WitnessInterviewed; VarChar(1) 
                    return this.WitnessInterviewed;
                case 5:     // CreatedDate; VarChar(8) 
                    return this.CreatedDate;
                case 6:     // CreatedTime; VarChar(4) 
                    return this.CreatedTime;
                case 7:     // CreatedID; VarChar(7) 
                    return this.CreatedID;
                case 8:     // ModifiedDate; VarChar(8) 
                    return this.ModifiedDate;
                case 9:     // ModifiedTime; VarChar(4) 
                    return this.ModifiedTime;
                case 10:     // ModifiedID; VarChar(7) 
                    return this.ModifiedID;
                case 11:     // Filler; VarChar(89) 
                    return this.Filler;
            }

            return String.Empty;
        }
        /// <summary>
        /// Unknown numbers are ignored. Each assignment goes through the property setter, so the
        /// value is cut or padded to the column width.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:     // DVSAWitnessID; VarChar(36) 
                    this.DVSAWitnessID = fieldValue;
                    break;
                case 1:     // DVSANumber; VarChar(20) 
                    this.DVSANumber = fieldValue;
                    break;
                case 2:     // SSN; VarChar(11) 
                    this.SSN = fieldValue;
                    break;
                case 3:     // WitnessType; VarChar(2) 
                    this.WitnessType = fieldValue;
                    break;
                case 4:     // WitnessInterviewed; VarChar(1) 
                    this.WitnessInterviewed = fieldValue;
                    break;
                case 5:     // CreatedDate; VarChar(8) 
                    this.CreatedDate = fieldValue;
                    break;
                case 6:     // CreatedTime; VarChar(4) 
                    this.CreatedTime = fieldValue;
                    break;
                case 7:     // CreatedID; VarChar(7) 
                    this.CreatedID = fieldValue;
                    break;
                case 8:     // ModifiedDate; VarChar(8) 
                    this.ModifiedDate = fieldValue;
                    break;
                case 9:     // ModifiedTime; VarChar(4) 
                    this.ModifiedTime = fieldValue;
                    break;
                case 10:     // ModifiedID; VarChar(7) 
                    this.ModifiedID = fieldValue;
                    break;
                case 11:     // Filler; VarChar(89) 
                    this.Filler = fieldValue;
                    break;
            }
        }
        public void tClearRec() {
            // Clearing goes through the setters, so each field becomes spaces of its full width,
            // or an empty string when AutoTrimFields is on.
            for (short counter = 0; counter <= this.tFieldCount - 1; counter++) { tSetFieldValue(counter, String.Empty); }
        }
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared. A source of another type with the
                    // same name passes here, but reading this type's property from it throws, and
                    // the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) { 
                        // The copy goes through the record line, so values are re-stored under
                        // this instance's AutoTrimFields setting. The source's setting is not
                        // copied.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        this.tRecBuffer = String.Empty; 
                    }
                } else {
                    this.tRecBuffer = String.Empty;
                }
            } catch { 
                // A null source, a different type or any failure leaves this record cleared, since
                // an empty line gives every field an empty value.
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion


        #region Private Methods - Used By "Record Build" From "Field Value" Functions
        /// <summary>
        /// With AutoTrimFields on, spaces are removed from both ends, so leading blanks are lost
        /// too. With it off, the value is padded on the right to the column width, which keeps
        /// every stored value exactly that wide.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }
        #endregion


        #region Private Methods - Used By "Record Build" From "Field Value" Functions
        /// <summary>
        /// Building keeps its progress in this instance field, so two builds on the same instance
        /// must not run at once.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord() {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Callers pass -1 and pad the value themselves, so the value is appended as is.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); } else { _recordToBuild = _recordToBuild + field; }
        }
        #endregion


        #region Private Methods - Used By "Field Value" From "Record Split" Functions
        /// <summary>
        /// Splitting keeps its position in these instance fields, so two splits on the same
        /// instance must not run at once.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based; a value of 0 or less means the end has been reached and later
            // reads return empty.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of 0 or less
        /// takes the rest of the line and ends reading.
        /// </summary>
        private string GetField(short fieldLength) {
            string field = String.Empty;
            try {
                if (this._nextStartField > 0) {
                    if (fieldLength > 0) {
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Once the cursor passes the end of the line it becomes -1, and every
                        // later field reads as empty. A 56-character line fills DVSAWitnessID and
                        // DVSANumber, then leaves the cursor at 57 > 56, so SSN onward are empty.
                        if (this._nextStartField > this._recordToSplit.Length) { this._nextStartField = -1; }
                    } else {
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            } catch {
                this._nextStartField = -1;
                return String.Empty;
            }
            return field;
        }
        #endregion


        #region Private Methods - Used By "Record Build" From "Field Value" Functions - Continued
        /// <summary>
        /// A shorter line is padded to exactly smallestLength; a line that is already as long or
        /// longer is returned uncut.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string returnRecord = String.Empty;

            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    returnRecord = _recordToBuild;
                }
            } else {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
        #endregion

    }
    #endregion


    #region Advanced Add File - v1.2 - DVSA12
    /// <summary>
    /// Weapon record: 13 columns in a 208-character line. Up to ModifiedID the layout matches
    /// DVSA11, but WeaponTypeEx then takes offset 108 and Filler starts at 109, so lines of the two
    /// types differ from offset 108 onward.
    /// </summary>
    [Serializable]
    public class DVSA12 : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Must equal the sum of the widths: 36+20+11+2+1+8+4+7+8+4+7+1+99 = 208.
        /// </summary>
        private short _fixedRecordLength = 208;
        /// <summary>
        /// Must match the number of cases in the field switches, which run 0 to 12.
        /// </summary>
        private int _fieldCount = 13;
        private bool _disposed = false, _autoTrimFields = false;
        private string _dVSAWeaponID = String.Empty, _dVSANumber = String.Empty, _sSN = String.Empty, _weaponType = String.Empty, _confiscated = String.Empty, _createdDate = String.Empty, _createdTime = String.Empty, _createdID = String.Empty, _modifiedDate = String.Empty, _modifiedTime = String.Empty, _modifiedID = String.Empty, _weaponTypeEx = String.Empty, _filler = String.Empty;

        public DVSA12() {
        }

        /// <summary>
        /// The self-assignment rebuilds and re-splits the line, so stored values are re-normalized
        /// under the new flag. The flag must be set first.
        /// </summary>
        public bool AutoTrimFields { get { return this._autoTrimFields; } set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; } } 
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public string tRecBuffer {
            get {
                string returnRecord = String.Empty;
                PrepAddToRecord();
                for (short counter = 0; counter <= (this.tFieldCount - 1); counter++) {
                    if (this.tFieldName(counter) != "VarPortion") { AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)), -1); } else if (this.tFieldName(counter) == "VarPortion") { AddToRecord(this.tGetFieldValue(counter), -1); }
                }
                return GetRecord(tFixedRecLen);
            }
            set {
                PrepGetField(value);
                for (short counter = 0; counter <= (this.tFieldCount - 1); counter++) {
                    if (this.tFieldName(counter) != "VarPortion") { this.tSetFieldValue(counter, GetField(this.tFieldLength(counter))); } else if (this.tFieldName(counter) == "VarPortion") { this.tSetFieldValue(counter, GetField(-1)); }
                }
            }
        }

        #region Public Properties
        public string DVSAWeaponID { get { return _dVSAWeaponID; } set { if (value.Length > 36) { this._dVSAWeaponID = (value.Substring(0, 36)); } else { this._dVSAWeaponID = GetAutoTrimmedField(value, 36); } } }       // VarChar(36) - Primary Key; Not Null
        public string DVSANumber { get { return _dVSANumber; } set { if (value.Length > 20) { this._dVSANumber = (value.Substring(0, 20)); } else { this._dVSANumber = GetAutoTrimmedField(value, 20); } } }       // VarChar(20) - Primary Key; Not Null
        public string SSN { get { return _sSN; } set { if (value.Length > 11) { this._sSN = (value.Substring(0, 11)); } else { this._sSN = GetAutoTrimmedField(value, 11); } } }       // VarChar(11) - Primary Key; Not Null
        public string WeaponType { get { return _weaponType; } set { if (value.Length > 2) { this._weaponType = (value.Substring(0, 2)); } else { this._weaponType = GetAutoTrimmedField(value, 2); } } }       // VarChar(2)
        public string Confiscated { get { return _confiscated; } set { if (value.Length > 1) { this._confiscated = (value.Substring(0, 1)); } else { this._confiscated = GetAutoTrimmedField(value, 1); } } }       // VarChar(1)
        public string CreatedDate { get { return _createdDate; } set { if (value.Length > 8) { this._createdDate = (value.Substring(0, 8)); } else { this._createdDate = GetAutoTrimmedField(value, 8); } } }       // VarChar(8)
        public string CreatedTime { get { return _createdTime; } set { if (value.Length > 4) { this._createdTime = (value.Substring(0, 4)); } else { this._createdTime = GetAutoTrimmedField(value, 4); } } }       // VarChar(4)
        public string CreatedID { get { return _createdID; } set { if (value.Length > 7) { this._createdID = (value.Substring(0, 7)); } else { this._createdID = GetAutoTrimmedField(value, 7); } } }       // VarChar(7)
        public string ModifiedDate { get { return _modifiedDate; } set { if (value.Length > 8) { this._modifiedDate = (value.Substring(0, 8)); } else { this._modifiedDate = GetAutoTrimmedField(value, 8); } } }       // VarChar(8)
        public string ModifiedTime { get { return _modifiedTime; } set { if (value.Length > 4) { this._modifiedTime = (value.Substring(0, 4)); } else { this._modifiedTime = GetAutoTrimmedField(value, 4); } } }       // VarChar(4)
        public string ModifiedID { get { return _modifiedID; } set { if (value.Length > 7) { this._modifiedID = (value.Substring(0, 7)); } else { this._modifiedID = GetAutoTrimmedField(value, 7); } } }       // VarChar(7)
        /// <summary>
        /// A single character; "XY" is stored as "X".
        /// </summary>
        public string WeaponTypeEx { get { return _weaponTypeEx; } set { if (value.Length > 1) { this._weaponTypeEx = (value.Substring(0, 1)); } else { this._weaponTypeEx = GetAutoTrimmedField(value, 1); } } }       // VarChar(1)
        public string Filler { get { return _filler; } set { if (value.Length > 99) { this._filler = (value.Substring(0, 99)); } else { this._filler = GetAutoTrimmedField(value, 99); } } }       // VarChar(99)
        #endregion


        #region IDisposable Members
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing) {
            if (!_disposed) {
                this._disposed = true;
            }
        }
        #endregion


        #region Public Methods
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0: // "VarChar(36)", "Allow Nulls: false", "Is Primary Key: true", "Is Unique: true", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 36"
                    return "DVSAWeaponID";
                case 1: // "VarChar(20)", "Allow Nulls: false", "Is Primary Key: true", "Is Unique: true", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 20"
                    return "DVSANumber";
                case 2: // "VarChar(11)", "Allow Nulls: false", "Is Primary Key: true", "Is Unique: true", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 11"
                    return "SSN";
                case 3: // "VarChar(2)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 2"
                    return "WeaponType";
                case 4: // "VarChar(1)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 1"
                    return "Confiscated";
                case 5: // "VarChar(8)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 8"
                    return "CreatedDate";
                case 6: // "VarChar(4)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 4"
                    return "CreatedTime";
                case 7: // "VarChar(7)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 7"
                    return "CreatedID";
                case 8: // "VarChar(8)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 8"
                    return "ModifiedDate";
                case 9: // "VarChar(4)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 4"
                    return "ModifiedTime";
                case 10: // "VarChar(7)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 7"
                    return "ModifiedID";
                case 11: // "VarChar(1)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 1"
                    return "WeaponTypeEx";
                case 12: // "VarChar(99)", "Allow Nulls: true", "Is Primary Key: false", "Is Unique: false", "Is Identity: false", "Is Foreign Key: false", "Is Computed: false", "Min Length: 0", "Max Length: 99"
                    return "Filler";
            }

            return String.Empty;
        }
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "DVSAWeaponID":       // VarChar(36) 
                    return 0;
                case "DVSANumber":       // VarChar(20) 
                    return 1;
                case "SSN":       // VarChar(11) 
                    return 2;
                case "WeaponType":       // VarChar(2) 
                    return 3;
                case "Confiscated":       // VarChar(1) 
                    return 4;
                case "CreatedDate":       // VarChar(8) 
                    return 5;
                case "CreatedTime":       // VarChar(4) 
                    return 6;
                case "CreatedID":       // VarChar(7) 
                    return 7;
                case "ModifiedDate":       // VarChar(8) 
                    return 8;
                case "ModifiedTime":       // VarChar(4) 
                    return 9;
                case "ModifiedID":       // VarChar(7) 
                    return 10;
                case "WeaponTypeEx":       // VarChar(1) 
                    return 11;
                case "Filler":       // VarChar(99) 
                    return 12;
                default:
                    break;
            }

            return (-1);
        }
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:     // DVSAWeaponID; VarChar(36) 
                    return 0+0;
                case 1:     // DVSANumber; VarChar(20) 
                    return 0+36;
                case 2:     // SSN; VarChar(11) 
                    return 0+56;
                case 3:     // WeaponType; VarChar(2) 
                    return 0+67;
                case 4:     // Confiscated; VarChar(1) 
                    return 0+69;
                case 5:     // CreatedDate; VarChar(8) 
                    return 0+70;
                case 6:     // CreatedTime; VarChar(4) 
                    return 0+78;
                case 7:     // CreatedID; VarChar(7) 
                    return 0+82;
                case 8:     // ModifiedDate; VarChar(8) 
                    return 0+89;
                case 9:     // ModifiedTime; VarChar(4) 
                    return 0+97;
                case 10:     // ModifiedID; VarChar(7) 
                    return 0+101;
                // WeaponTypeEx follows ModifiedID at 101+7 = 108 and pushes Filler to 109.
                case 11:     // WeaponTypeEx; VarChar(1) 
                    return 0+108;
                case 12:     // Filler; VarChar(99) 
                    return 0+109;
            }

            return 0;
        }
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:     // DVSAWeaponID; VarChar(36) 
                    return 36;
                case 1:     // DVSANumber; VarChar(20) 
                    return 20;
                case 2:     // SSN; VarChar(11) 
                    return 11;
                case 3:     // WeaponType; VarChar(2) 
                    return 2;
                case 4:     // Confiscated; VarChar(1) 
                    return 1;
                case 5:     // CreatedDate; VarChar(8) 
                    return 8;
                case 6:     // CreatedTime; VarChar(4) 
                    return 4;
                case 7:     // CreatedID; VarChar(7) 
                    return 7;
                case 8:     // ModifiedDate; VarChar(8) 
                    return 8;
                case 9:     // ModifiedTime; VarChar(4) 
                    return 4;
                case 10:     // ModifiedID; VarChar(7) 
                    return 7;
                case 11:     // WeaponTypeEx; VarChar(1) 
                    return 1;
                case 12:     // Filler; VarChar(99) 
                    return 99;
            }

            return 0;
        }
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:     // DVSAWeaponID; VarChar(36) 
                    return this.DVSAWeaponID;
                case 1:     // DVSANumber; VarChar(20) 
                    return this.DVSANumber;
                case 2:     // SSN; VarChar(11) 
                    return this.SSN;
                case 3:     // WeaponType; VarChar(2) 
                    return this.WeaponType;
                case 4:     // Confiscated; VarChar(1) 
                    return this.Confiscated;
                case 5:     // CreatedDate; VarChar(8) 
                    return this.CreatedDate;
                case 6:     // CreatedTime; VarChar(4) 
                    return this.CreatedTime;
                case 7:     // CreatedID; VarChar(7) 
                    return this.CreatedID;
                case 8:     // ModifiedDate; VarChar(8) 
                    return this.ModifiedDate;
                case 9:     // ModifiedTime; VarChar(4) 
                    return this.ModifiedTime;
                case 10:     // ModifiedID; VarChar(7) 
                    return this.ModifiedID;
                case 11:     // WeaponTypeEx; VarChar(1) 
                    return this.WeaponTypeEx;
                case 12:     // Filler; VarChar(99) 
                    return this.Filler;
            }

            return String.Empty;
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:     // DVSAWeaponID; VarChar(36) 
                    this.DVSAWeaponID = fieldValue;
                    break;
                case 1:     // DVSANumber; VarChar(20) 
                    this.DVSANumber = fieldValue;
                    break;
                case 2:     // SSN; VarChar(11) 
                    this.SSN = fieldValue;
                    break;
                case 3:     // WeaponType; VarChar(2) 
                    this.WeaponType = fieldValue;
                    break;
                case 4:     // Confiscated; VarChar(1) 
                    this.Confiscated = fieldValue;
                    break;
                case 5:     // CreatedDate; VarChar(8) 
                    this.CreatedDate = fieldValue;
                    break;
                case 6:     // CreatedTime; VarChar(4) 
                    this.CreatedTime = fieldValue;
                    break;
                case 7:     // CreatedID; VarChar(7) 
                    this.CreatedID = fieldValue;
                    break;
                case 8:     // ModifiedDate; VarChar(8) 
                    this.ModifiedDate = fieldValue;
                    break;
                case 9:     // ModifiedTime; VarChar(4) 
                    this.ModifiedTime = fieldValue;
                    break;
                case 10:     // ModifiedID; VarChar(7) 
                    this.ModifiedID = fieldValue;
                    break;
                case 11:     // WeaponTypeEx; VarChar(1) 
                    this.WeaponTypeEx = fieldValue;
                    break;
                case 12:     // Filler; VarChar(99) 
                    this.Filler = fieldValue;
                    break;
            }
        }
        public void tClearRec() {
            for (short counter = 0; counter <= this.tFieldCount - 1; counter++) { tSetFieldValue(counter, String.Empty); }
        }
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared; a same-named type of another kind
                    // fails in GetValue and clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) { 
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        this.tRecBuffer = String.Empty; 
                    }
                } else {
                    this.tRecBuffer = String.Empty;
                }
            } catch { 
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion


        #region Private Methods - Used By "Record Build" From "Field Value" Functions
        /// <summary>
        /// Trimming strips both ends; otherwise the value is right-padded to the column width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }
        #endregion


        #region Private Methods - Used By "Record Build" From "Field Value" Functions
        private string _recordToBuild;
        private void PrepAddToRecord() {
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); } else { _recordToBuild = _recordToBuild + field; }
        }
        #endregion


        #region Private Methods - Used By "Field Value" From "Record Split" Functions
        private string _recordToSplit;
        private short _nextStartField;
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength) {
            string field = String.Empty;
            try {
                if (this._nextStartField > 0) {
                    if (fieldLength > 0) {
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length) { this._nextStartField = -1; }
                    } else {
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            } catch {
                this._nextStartField = -1;
                return String.Empty;
            }
            return field;
        }
        #endregion


        #region Private Methods - Used By "Record Build" From "Field Value" Functions - Continued
        private string GetRecord(short smallestLength) {
            string returnRecord = String.Empty;

            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    returnRecord = _recordToBuild;
                }
            } else {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
        #endregion

    }
    #endregion


}
