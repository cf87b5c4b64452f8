/*
 * Maps a fixed-width text record of 629 characters onto twenty string properties, and back again.
 * Each property setter cuts or normalises its value to the field's width. Index-based tables
 * (tFieldName, tFieldLength, tFieldStartPosition, tGetFieldValue, tSetFieldValue) let the generic
 * record code walk the fields in order 0 to 19. Reading tRecBuffer pads each value and
 * concatenates the results through the private _recordToBuild helpers. Assigning tRecBuffer slices
 * the text left to right with _recordToSplit and _nextStartField and feeds each slice back through
 * the setters. Changing AutoTrimFields, clearing and cloning all reuse this same build-and-parse
 * path.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// The layout lives only in the switch tables and the property widths below. Adding, removing
    /// or resizing a field therefore means changing _fieldCount, _fixedRecordLength, every switch
    /// and the property together, with indices 0 to 19 kept in the same order everywhere.
    /// </summary>
    [Serializable]
    public class DemEmt : IDisposable, IZalveroCommonObject {
        #region Implementation of IDisposable
        /// <summary>
        /// Set once by Dispose. The instance holds no unmanaged resources, so disposing only flips
        /// this flag and the object can still be used afterwards.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// The private overload does the work and SuppressFinalize follows it. A second call finds
        /// _disposed already true and does nothing more.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }
        #endregion

        #region Implementation of IZalveroCommonObject
        /// <summary>
        /// Record width, equal to the sum of the twenty field widths:
        /// 7+15+5+8+5+8+5+1+8+8+3+8+10+8+4+7+8+4+7+500 = 629. It is also filler's start (129) plus
        /// its width (500).
        /// </summary>
        private Int16 _fixedRecordLength = 629;
        /// <summary>
        /// False by default, so stored values are right-padded with spaces to their field width.
        /// When true, stored values are trimmed instead and only regain their padding when the
        /// record is built.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// The flag is set first, then the built record is assigned back to itself. This re-runs
        /// every value through its setter, so existing values are converted to the new mode: turned
        /// on, a stored "A12    " becomes "A12"; turned off, it becomes "A12    " again.
        /// </summary>
        public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }
        /// <summary>
        /// Drives every loop over fields, so it must equal the number of cases the switch tables
        /// handle.
        /// </summary>
        public Int32 tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// The getter and setter keep their working state in instance fields (_recordToBuild,
        /// _recordToSplit, _nextStartField). A build or parse on one instance must therefore finish
        /// before another starts on it.
        /// </summary>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++) {
                    // No field in this layout is named VarPortion, so every field takes this
                    // fixed-width branch.
                    if (tFieldName(i) != "VarPortion") {
                        // The value is padded here and AddToRecord gets -1, so it appends the text
                        // as is. A trimmed "A12" in officerID contributes "A12    ", seven
                        // characters.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }

                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Every stored value is at most its field width, so the built text normally comes
                // to exactly 629 characters. GetRecord only pads when it comes out shorter.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Resets the read cursor to the first character of the new text; this must happen
                // before the first GetField call.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Fields are consumed strictly in index order, each taking the next
                        // tFieldLength characters. The order of the switch tables is therefore the
                        // record layout; tFieldStartPosition is not consulted here.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }

                    else if (tFieldName(i) == "VarPortion") {
                        // Would hand the whole remaining text to a variable-length field; no field
                        // in this layout takes this path.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Must match the cases 0 to 19 in the switch tables, since every loop runs from 0 to this
        /// count minus one.
        /// </summary>
        private Int32 _fieldCount = 20;

        private string _officerID = string.Empty;
        /// <summary>
        /// Field 0: characters 0 to 6 of the record, 7 wide. A null value is not accepted by any of
        /// these setters, because Length is read before anything else.
        /// </summary>
        public string officerID {
            get { return _officerID; }
            set
            {
                // Longer input is cut to its first 7 characters and stored without trimming or
                // padding, whatever AutoTrimFields says. For example, "AB CDEFGH" is stored as "AB
                // CDEF".
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }

                else
                {
                    // Input of 7 characters or fewer goes through GetAutoTrimmedField. "X1"
                    // becomes "X1     " with AutoTrimFields off and stays "X1" with it on; an
                    // empty string becomes seven spaces or stays empty.
                    _officerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _stateLicensureID = string.Empty;
        /// <summary>
        /// Field 1: offset 7, 15 wide, ending before offset 22. It follows the same
        /// cut-then-normalise rule as officerID.
        /// </summary>
        public string stateLicensureID {
            get { return _stateLicensureID; }
            set
            {
                if (value.Length > 15)
                {
                    _stateLicensureID = value.Substring(0, 15);
                }

                else
                {
                    _stateLicensureID = GetAutoTrimmedField(value, 15);
                }
            }
        }

        private string _employmentStatus = string.Empty;
        /// <summary>
        /// Field 2: offset 22, 5 wide; "ACTIVE" would be cut to "ACTIV".
        /// </summary>
        public string employmentStatus {
            get { return _employmentStatus; }
            set
            {
                if (value.Length > 5)
                {
                    _employmentStatus = value.Substring(0, 5);
                }

                else
                {
                    _employmentStatus = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _employmentStatusDate = string.Empty;
        /// <summary>
        /// Field 3: offset 27, 8 wide. The text is stored as given, with no check that it is a
        /// date.
        /// </summary>
        public string employmentStatusDate {
            get { return _employmentStatusDate; }
            set
            {
                if (value.Length > 8)
                {
                    _employmentStatusDate = value.Substring(0, 8);
                }

                else
                {
                    _employmentStatusDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _agencyLicensureLevel = string.Empty;
        /// <summary>
        /// Field 4: offset 35, 5 wide.
        /// </summary>
        public string agencyLicensureLevel {
            get { return _agencyLicensureLevel; }
            set
            {
                if (value.Length > 5)
                {
                    _agencyLicensureLevel = value.Substring(0, 5);
                }

                else
                {
                    _agencyLicensureLevel = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _agencyLicensureLevelDate = string.Empty;
        /// <summary>
        /// Field 5: offset 40, 8 wide; like the other date-named fields it is plain text.
        /// </summary>
        public string agencyLicensureLevelDate {
            get { return _agencyLicensureLevelDate; }
            set
            {
                if (value.Length > 8)
                {
                    _agencyLicensureLevelDate = value.Substring(0, 8);
                }

                else
                {
                    _agencyLicensureLevelDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _stateLicensureLevel = string.Empty;
        /// <summary>
        /// Field 6: offset 48, 5 wide.
        /// </summary>
        public string stateLicensureLevel {
            get { return _stateLicensureLevel; }
            set
            {
                if (value.Length > 5)
                {
                    _stateLicensureLevel = value.Substring(0, 5);
                }

                else
                {
                    _stateLicensureLevel = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _nationalRegistryYN = string.Empty;
        /// <summary>
        /// Field 7: the single character at offset 53. "YES" is cut to "Y", and an empty value
        /// becomes one space unless AutoTrimFields is on.
        /// </summary>
        public string nationalRegistryYN {
            get { return _nationalRegistryYN; }
            set
            {
                if (value.Length > 1)
                {
                    _nationalRegistryYN = value.Substring(0, 1);
                }

                else
                {
                    _nationalRegistryYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _certificationDate = string.Empty;
        /// <summary>
        /// Field 8: offset 54, 8 wide.
        /// </summary>
        public string certificationDate {
            get { return _certificationDate; }
            set
            {
                if (value.Length > 8)
                {
                    _certificationDate = value.Substring(0, 8);
                }

                else
                {
                    _certificationDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _initialCertificationDate = string.Empty;
        /// <summary>
        /// Field 9: offset 62, 8 wide.
        /// </summary>
        public string initialCertificationDate {
            get { return _initialCertificationDate; }
            set
            {
                if (value.Length > 8)
                {
                    _initialCertificationDate = value.Substring(0, 8);
                }

                else
                {
                    _initialCertificationDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _yearsOfService = string.Empty;
        /// <summary>
        /// Field 10: offset 70, 3 wide. It is kept as text, so "12" is stored as "12 " when padding
        /// is on, not as a number.
        /// </summary>
        public string yearsOfService {
            get { return _yearsOfService; }
            set
            {
                if (value.Length > 3)
                {
                    _yearsOfService = value.Substring(0, 3);
                }

                else
                {
                    _yearsOfService = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _dateYearsOfService = string.Empty;
        /// <summary>
        /// Field 11: offset 73, 8 wide.
        /// </summary>
        public string dateYearsOfService {
            get { return _dateYearsOfService; }
            set
            {
                if (value.Length > 8)
                {
                    _dateYearsOfService = value.Substring(0, 8);
                }

                else
                {
                    _dateYearsOfService = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _defaultLevelOfService = string.Empty;
        /// <summary>
        /// Field 12: offset 81, 10 wide, the widest field before filler.
        /// </summary>
        public string DefaultLevelOfService {
            get { return _defaultLevelOfService; }
            set
            {
                if (value.Length > 10)
                {
                    _defaultLevelOfService = value.Substring(0, 10);
                }

                else
                {
                    _defaultLevelOfService = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _createdDate = string.Empty;
        /// <summary>
        /// Field 13: offset 91, 8 wide.
        /// </summary>
        public string CreatedDate {
            get { return _createdDate; }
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

        private string _createdTime = string.Empty;
        /// <summary>
        /// Field 14: offset 99, 4 wide; "12345" would keep only "1234".
        /// </summary>
        public string CreatedTime {
            get { return _createdTime; }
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

        private string _createdID = string.Empty;
        /// <summary>
        /// Field 15: offset 103, 7 wide.
        /// </summary>
        public string CreatedID {
            get { return _createdID; }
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

        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Field 16: offset 110, 8 wide.
        /// </summary>
        public string modifiedDate {
            get { return _modifiedDate; }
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

        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Field 17: offset 118, 4 wide.
        /// </summary>
        public string modifiedTime {
            get { return _modifiedTime; }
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

        private string _modifiedID = string.Empty;
        /// <summary>
        /// Field 18: offset 122, 7 wide, ending before offset 129 where filler starts.
        /// </summary>
        public string modifiedID {
            get { return _modifiedID; }
            set
            {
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

        private string _filler = string.Empty;
        /// <summary>
        /// Field 19: the last 500 characters, offsets 129 to 628. Text past position 629 in a
        /// parsed record is never read into it.
        /// </summary>
        public string filler {
            get { return _filler; }
            set
            {
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }

                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }

        #region Consolidated tField Methods

        /// <summary>
        /// Every backing field starts as an empty string. A new instance's tRecBuffer is therefore
        /// 629 spaces, because each empty value is padded to its width when built.
        /// </summary>
        public DemEmt() {
        }

        /// <summary>
        /// Index-to-name table in record order; indices outside 0 to 19 yield an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "officerID";
                case 1:
                    return "stateLicensureID";
                case 2:
                    return "employmentStatus";
                case 3:
                    return "employmentStatusDate";
                case 4:
                    return "agencyLicensureLevel";
                case 5:
                    return "agencyLicensureLevelDate";
                case 6:
                    return "stateLicensureLevel";
                case 7:
                    return "nationalRegistryYN";
                case 8:
                    return "certificationDate";
                case 9:
                    return "initialCertificationDate";
                case 10:
                    return "yearsOfService";
                case 11:
                    return "dateYearsOfService";
                case 12:
                    return "DefaultLevelOfService";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "modifiedDate";
                case 17:
                    return "modifiedTime";
                case 18:
                    return "modifiedID";
                case 19:
                    return "filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName, matched case-sensitively. "officerID" gives 0, but "OfficerID"
        /// gives -1, as does any unknown name.
        /// </summary>
        public Int16 tFieldByName(string fieldName) {
            switch (fieldName) {
                case "officerID":
                    return 0;
                case "stateLicensureID":
                    return 1;
                case "employmentStatus":
                    return 2;
                case "employmentStatusDate":
                    return 3;
                case "agencyLicensureLevel":
                    return 4;
                case "agencyLicensureLevelDate":
                    return 5;
                case "stateLicensureLevel":
                    return 6;
                case "nationalRegistryYN":
                    return 7;
                case "certificationDate":
                    return 8;
                case "initialCertificationDate":
                    return 9;
                case "yearsOfService":
                    return 10;
                case "dateYearsOfService":
                    return 11;
                case "DefaultLevelOfService":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "modifiedDate":
                    return 16;
                case "modifiedTime":
                    return 17;
                case "modifiedID":
                    return 18;
                case "filler":
                    return 19;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous offset plus the previous width; for
        /// example, field 2 starts at 7+15 = 22. An unknown index also returns 0, the same answer
        /// as field 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 22;
                case 3:
                    return 27;
                case 4:
                    return 35;
                case 5:
                    return 40;
                case 6:
                    return 48;
                case 7:
                    return 53;
                case 8:
                    return 54;
                case 9:
                    return 62;
                case 10:
                    return 70;
                case 11:
                    return 73;
                case 12:
                    return 81;
                case 13:
                    return 91;
                case 14:
                    return 99;
                case 15:
                    return 103;
                case 16:
                    return 110;
                case 17:
                    return 118;
                case 18:
                    return 122;
                case 19:
                    return 129;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths that drive both building and parsing. An unknown index gets 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 7;
                case 1:
                    return 15;
                case 2:
                    return 5;
                case 3:
                    return 8;
                case 4:
                    return 5;
                case 5:
                    return 8;
                case 6:
                    return 5;
                case 7:
                    return 1;
                case 8:
                    return 8;
                case 9:
                    return 8;
                case 10:
                    return 3;
                case 11:
                    return 8;
                case 12:
                    return 10;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 500;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as stored, padded or trimmed according to AutoTrimFields at the time
        /// it was set. Unknown indices give an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return officerID;
                case 1:
                    return stateLicensureID;
                case 2:
                    return employmentStatus;
                case 3:
                    return employmentStatusDate;
                case 4:
                    return agencyLicensureLevel;
                case 5:
                    return agencyLicensureLevelDate;
                case 6:
                    return stateLicensureLevel;
                case 7:
                    return nationalRegistryYN;
                case 8:
                    return certificationDate;
                case 9:
                    return initialCertificationDate;
                case 10:
                    return yearsOfService;
                case 11:
                    return dateYearsOfService;
                case 12:
                    return DefaultLevelOfService;
                case 13:
                    return CreatedDate;
                case 14:
                    return CreatedTime;
                case 15:
                    return CreatedID;
                case 16:
                    return modifiedDate;
                case 17:
                    return modifiedTime;
                case 18:
                    return modifiedID;
                case 19:
                    return filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the public setters, so values are cut and normalised exactly as a direct
        /// assignment would do. An unknown index changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    officerID = fieldValue;
                    break;
                case 1:
                    stateLicensureID = fieldValue;
                    break;
                case 2:
                    employmentStatus = fieldValue;
                    break;
                case 3:
                    employmentStatusDate = fieldValue;
                    break;
                case 4:
                    agencyLicensureLevel = fieldValue;
                    break;
                case 5:
                    agencyLicensureLevelDate = fieldValue;
                    break;
                case 6:
                    stateLicensureLevel = fieldValue;
                    break;
                case 7:
                    nationalRegistryYN = fieldValue;
                    break;
                case 8:
                    certificationDate = fieldValue;
                    break;
                case 9:
                    initialCertificationDate = fieldValue;
                    break;
                case 10:
                    yearsOfService = fieldValue;
                    break;
                case 11:
                    dateYearsOfService = fieldValue;
                    break;
                case 12:
                    DefaultLevelOfService = fieldValue;
                    break;
                case 13:
                    CreatedDate = fieldValue;
                    break;
                case 14:
                    CreatedTime = fieldValue;
                    break;
                case 15:
                    CreatedID = fieldValue;
                    break;
                case 16:
                    modifiedDate = fieldValue;
                    break;
                case 17:
                    modifiedTime = fieldValue;
                    break;
                case 18:
                    modifiedID = fieldValue;
                    break;
                case 19:
                    filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field becomes its width in spaces, or an empty string with AutoTrimFields on.
        /// Either way, the record then builds as 629 spaces.
        /// </summary>
        public void tClearRec() {
            for (Int16 i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its record text. The copy's values are
        /// normalised by this instance's AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    // Compares only the short type name, without namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        // The property is looked up on this type and invoked on the source. For an
                        // object of another type that shares the short name, that call throws and
                        // control ends in the catch.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }

                    else {
                        // A source of another type clears every field, because parsing an empty
                        // record fails on the first field and leaves all fields empty.
                        tRecBuffer = string.Empty;
                    }
                }

                else {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            // just in case the property doesn't exist
            catch {
                // Any failure while reading the source also leaves the record cleared.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Helper method: Definedly uses the "AutoTrim" setting in the class to determine if the 
        /// fieldValue should be trimmed or padded up to the length of the corresponding field.
        /// </summary>
        /// <param name="fieldValue">The "pristine" field value been set.</param>
        /// <param name="fieldLength">The corresponding field length.</param>
        /// <returns>Either a trimmed version of the fieldValue, or a version padded up to the field length.</returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength) {
            // Trim removes whitespace at both ends, so " A12 " becomes "A12". Callers have already
            // cut values longer than fieldLength.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }

            else {
                // PadRight only lengthens: "A12" with length 7 gives "A12    ", and a value
                // already 7 wide comes back unchanged.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Function starts building a record to which fields can be added one field at a time.
        /// </summary>
        /// <remarks>To build a record, Store each field in its corresponding class property 
        /// public variable, then call tRecBuffer to build and return the entire string.</remarks>
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// Must run before the first AddToRecord, or text from the previous build would stay at the
        /// front.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Function adds a specified string value to the working record on which the preceding
        /// PrepAddToRecord function was called.
        /// </summary>
        /// <param name="field">The specified string to add to the working record.</param>
        /// <param name="fieldLength">The maximum length of the field as indicated by the schema.</param>
        private void AddToRecord(string field, Int16 fieldLength) {
            // A positive length pads the piece first. tRecBuffer always passes -1 after padding
            // the value itself, so it appends unchanged.
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            }

            else {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Text being parsed by the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. -1 marks the end of the text or a
        /// failed read, after which every GetField returns an empty string.
        /// </summary>
        private Int16 _nextStartField;
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <param name="fieldLength">The maximum length of the field as indicated by the schema.</param>
        /// <returns>The next string read from the entire record previously read by tRecBuffer.</returns>
        private string GetField(Int16 fieldLength) {
            string currentFieldValue = string.Empty;

            try {
                // Once the cursor is -1 no more text is read, so all remaining fields come out
                // empty.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // The one-based cursor becomes a zero-based index. Substring throws when
                        // fewer than fieldLength characters remain.
                        currentFieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching past the end stops further reads. After filler in a
                        // 629-character record the cursor is 630, which is greater than 629, so it
                        // becomes -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }

                    else {
                        // A non-positive length takes everything left and ends the parse.
                        currentFieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                // A short record lands here. With 30 characters, officerID takes 0-6,
                // stateLicensureID 7-21 and employmentStatus 22-26, then Substring(27, 8) throws.
                // That field and all later ones end up empty, and the 3 leftover characters are
                // dropped. A null record throws on the first read and empties every field.
                _nextStartField = -1;
                return string.Empty;
            }

            return currentFieldValue;
        }

        /// <summary>
        /// Function enusres that a returned record is no shorter than the fixed length defined 
        /// by the schema.
        /// </summary>
        /// <param name="smallestLength">The schema defined length of the record.</param>
        /// <returns>The final version of a record ready for sending or receiving, padded to at least the fixed length.</returns>
        private string GetRecord(Int16 smallestLength) {
            string returnRecord = string.Empty;

            // Only a shorter build is changed; a longer one is returned without being cut.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // Pads to exactly smallestLength. The Substring keeps that same length, since
                    // PadRight already produced it.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }

                // else don't check for length
                else {
                    returnRecord = _recordToBuild;
                }
            }

            else {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
        #endregion
    }
}
