/*
 * Converts a fixed-width header record to eleven string fields and back. The tRecBuffer getter
 * joins the ten fixed fields, each padded to its width from tFieldLength, and then appends
 * VarPortion unchanged. The setter moves a cursor through the incoming string, cuts each fixed
 * field by width, and gives everything after the first 27 characters to VarPortion. Every
 * per-field switch (name, index, offset, width, get, set) uses the same 0 to 10 numbering, so a
 * field change must be made in all of them and in _fieldCount and _fixedRecordLength. Each fixed
 * field setter truncates a long value and, depending on AutoTrimFields, trims or right-pads a
 * short one.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class AAMVAheaderString : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Set by Dispose. The class holds only strings, bools and shorts, so disposal has nothing
        /// to release.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so fixed fields are stored space-padded to full width. When true, a
        /// value that fits its width is stored trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The record being parsed by the tRecBuffer setter. GetField slices it at _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based position of the next character GetField reads. It is -1 once the record is
        /// used up or a slice has failed, and from then on every GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the record while the tRecBuffer getter builds it. PrepAddToRecord must clear it
        /// first, or the previous build would be left in front.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// The sum of the ten fixed widths, 1+1+1+1+5+6+2+2+4+4 = 27, which is also where
        /// VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 27;
        /// <summary>
        /// Must match the indices 0 to 10 handled by the switches, because both tRecBuffer loops
        /// run from 0 to _fieldCount - 1.
        /// </summary>
        private int _fieldCount = 11;
        
        /// <summary>
        /// These initial empty strings skip the property setters, so a new instance holds "" rather
        /// than padded values. The getter still pads them when it builds the record.
        /// </summary>
        private string _complianceIndicator = string.Empty;
        private string _dataElementSeparator = string.Empty;
        private string _recordSeparator = string.Empty;
        private string _segmentTerminator = string.Empty;
        private string _fileType = string.Empty;
        private string _issuerIdentificationNumber = string.Empty;
        private string _numberOfEntries = string.Empty;
        private string _subfileType = string.Empty;
        private string _offsetOfData = string.Empty;
        private string _lengthOfSubfile = string.Empty;
        /// <summary>
        /// Has no width limit. It receives whatever follows the 27 fixed characters.
        /// </summary>
        private string _varPortion = string.Empty;

        #endregion


        #region Constructors

        /// <summary>
        /// All fields start empty, so reading tRecBuffer on a new instance gives 27 spaces: each
        /// empty fixed field is padded to its width and VarPortion adds nothing.
        /// </summary>
        public AAMVAheaderString() { }	// New()

        #endregion


        #region Dispose Methods

        /// <summary>
        /// Only marks the instance disposed. No member checks the flag, so the object keeps working
        /// afterwards.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);

        } // Dispose
        
        
        /// <summary>
        /// A second call finds _disposed already true and changes nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!(_disposed)) {
                _disposed = true;
            }

        } // Dispose

        #endregion


        #region Local Properties & Methods

        /// <summary>
        /// Setting this does more than store the flag: the setter round-trips the whole record so
        /// each stored field is reshaped under the new mode.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Example: FileType is stored as "AB   " and the flag is set true. The getter
                // emits "AB   " in the record and the setter cuts it out again; its length, 5, is
                // not over the width, so it is trimmed to "AB". Setting the flag false pads it
                // back to five characters. VarPortion passes through unchanged both ways.
                tRecBuffer = tRecBuffer; // Refresh FAR Stored Fields
            }
        }


        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }


        /// <summary>
        /// This is the width of the fixed part only. tRecBuffer returns more characters whenever
        /// VarPortion is non-empty.
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }


        /// <summary>
        /// The serialized form of the record: the getter builds it from the field properties, and
        /// the setter parses it back into them.
        /// </summary>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (short _fieldNumber = 0;
                    (_fieldNumber <= (tFieldCount - 1));
                    _fieldNumber++) {
                    if ((tFieldName(_fieldNumber) != "VarPortion")) {
                        // Padding happens here, and AddToRecord gets -1, so a field stored trimmed
                        // still takes its full width and the fields after it keep their offsets.
                        // PadRight never shortens a value, but the setters have already cut values
                        // to width.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    } else {
                        if ((tFieldName(_fieldNumber) == "VarPortion")) {
                            // Appended raw and last, so its length alone decides how far the
                            // record runs past 27 characters.
                            AddToRecord(tGetFieldValue(_fieldNumber), -1);
                        }
                    }
                } // Next _fieldNumber

                // Pads only a build shorter than 27 and never cuts a longer one, so VarPortion is
                // returned whole.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Puts the cursor at 1. The loop must then ask for fields in index order, because
                // each GetField continues from where the previous one stopped.
                PrepGetField(value);
                for (short _fieldNumber = 0;
                    (_fieldNumber <= (tFieldCount - 1));
                    _fieldNumber++) {
                    if (tFieldName(_fieldNumber) != "VarPortion") {
                        // Each slice passes through its property setter. Example with a
                        // 10-character record: fields 0 to 4 take characters 1 to 9.
                        // IssuerIdentificationNumber asks for six characters from position 10,
                        // Substring fails, and that field and every later one are set from an
                        // empty string. With trimming off they become spaces of their width, and
                        // the tenth character is dropped.
                        tSetFieldValue(_fieldNumber, GetField(tFieldLength(_fieldNumber)));
                    } else {
                        if (tFieldName(_fieldNumber) == "VarPortion") {
                            // -1 makes GetField take everything from the cursor to the end. If the
                            // cursor is already -1, because the record was 27 characters or fewer,
                            // VarPortion becomes empty.
                            tSetFieldValue(_fieldNumber, GetField(-1));
                        }
                    }
                } // Next _fieldNumber
            }
        }


        /// <summary>
        /// Maps an index to a name; tRecBuffer uses it to pick out VarPortion. An index outside 0
        /// to 10 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            string result;

            switch (fieldNumber) {
                case 0:
                    result = "ComplianceIndicator";
                    break;
                case 1:
                    result = "DataElementSeparator";
                    break;
                case 2:
                    result = "RecordSeparator";
                    break;
                case 3:
                    result = "SegmentTerminator";
                    break;
                case 4:
                    result = "FileType";
                    break;
                case 5:
                    result = "IssuerIdentificationNumber";
                    break;
                case 6:
                    result = "NumberOfEntries";
                    break;
                case 7:
                    result = "SubfileType";
                    break;
                case 8:
                    result = "OffsetOfData";
                    break;
                case 9:
                    result = "LengthOfSubfile";
                    break;
                case 10:
                    result = "VarPortion";
                    break;
                default:
                    result = string.Empty;
                    break;
            }
            return result;
        }


        /// <summary>
        /// The inverse of tFieldName, matched case-sensitively. An unknown name returns -1, which
        /// tGetFieldValue answers with an empty string and tSetFieldValue ignores.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "ComplianceIndicator":
                    return 0;
                case "DataElementSeparator":
                    return 1;
                case "RecordSeparator":
                    return 2;
                case "SegmentTerminator":
                    return 3;
                case "FileType":
                    return 4;
                case "IssuerIdentificationNumber":
                    return 5;
                case "NumberOfEntries":
                    return 6;
                case "SubfileType":
                    return 7;
                case "OffsetOfData":
                    return 8;
                case "LengthOfSubfile":
                    return 9;
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width; for example
        /// FileType at 4 with width 5 puts IssuerIdentificationNumber at 9. The parser does not
        /// read these and walks the widths instead, so offsets and widths must be kept in step by
        /// hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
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
                    return 9;
                case 6:
                    return 15;
                case 7:
                    return 17;
                case 8:
                    return 19;
                case 9:
                    return 23;
                case 10:
                    return 27;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// These widths pad fields on output and cut them on input. tRecBuffer handles VarPortion
        /// without a width; its entry plus the fixed part gives 27 + 16357 = 16384.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 5;
                case 5:
                    return 6;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 4;
                case 9:
                    return 4;
                case 10:
                    return 16357;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Reads through the public properties, so values come back as the setters shaped them.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return ComplianceIndicator;
                case 1:
                    return DataElementSeparator;
                case 2:
                    return RecordSeparator;
                case 3:
                    return SegmentTerminator;
                case 4:
                    return FileType;
                case 5:
                    return IssuerIdentificationNumber;
                case 6:
                    return NumberOfEntries;
                case 7:
                    return SubfileType;
                case 8:
                    return OffsetOfData;
                case 9:
                    return LengthOfSubfile;
                case 10:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Writes through the property setters, so each value is truncated and then trimmed or
        /// padded. An index outside 0 to 10 is ignored. A null value throws at a fixed field's
        /// Length check, while VarPortion accepts it.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    ComplianceIndicator = fieldValue;
                    break;
                case 1:
                    DataElementSeparator = fieldValue;
                    break;
                case 2:
                    RecordSeparator = fieldValue;
                    break;
                case 3:
                    SegmentTerminator = fieldValue;
                    break;
                case 4:
                    FileType = fieldValue;
                    break;
                case 5:
                    IssuerIdentificationNumber = fieldValue;
                    break;
                case 6:
                    NumberOfEntries = fieldValue;
                    break;
                case 7:
                    SubfileType = fieldValue;
                    break;
                case 8:
                    OffsetOfData = fieldValue;
                    break;
                case 9:
                    LengthOfSubfile = fieldValue;
                    break;
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Each field goes through its setter with an empty string. With AutoTrimFields false the
        /// fixed fields end up as full-width spaces, not empty strings, and VarPortion becomes
        /// empty.
        /// </summary>
        public void tClearRec() {
            for (short _fieldNumber = 0;
                (_fieldNumber <= tFieldCount);
                _fieldNumber++) {
                tSetFieldValue(_fieldNumber, string.Empty);
            }
        }


        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this instance.
        /// Stored values are therefore shaped by this object's AutoTrimFields, not copied from the
        /// source's backing fields.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    // Only the short type name is compared. A same-named type from another
                    // namespace passes this test, but then GetValue throws because the property
                    // belongs to this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name ==
                        this.GetType().Name) {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                // A null source, a different type and any exception all end the same way: parsing
                // an empty string, which leaves every fixed field blank and VarPortion empty.
                tRecBuffer = string.Empty;
            }
        }

        #endregion


        #region Field Properties

        /// <summary>
        /// Every fixed field setter follows this pattern. A value longer than the width is cut
        /// without trimming; a value at or under the width goes to GetAutoTrimmedField. A null
        /// value throws at value.Length.
        /// </summary>
        public string ComplianceIndicator {
            get {
                return _complianceIndicator;
            }
            set {
                // Example: "YZ" keeps "Y". A single space is stored as "" when AutoTrimFields is
                // true and as " " when it is false.
                if ((value.Length > 1)) {
                    _complianceIndicator = value.Substring(0, 1);
                } else {
                    _complianceIndicator = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string DataElementSeparator {
            get {
                return _dataElementSeparator;
            }
            set {
                if ((value.Length > 1)) {
                    _dataElementSeparator = value.Substring(0, 1);
                } else {
                    _dataElementSeparator = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string RecordSeparator {
            get {
                return _recordSeparator;
            }
            set {
                if ((value.Length > 1)) {
                    _recordSeparator = value.Substring(0, 1);
                } else {
                    _recordSeparator = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string SegmentTerminator {
            get {
                return _segmentTerminator;
            }
            set {
                if ((value.Length > 1)) {
                    _segmentTerminator = value.Substring(0, 1);
                } else {
                    _segmentTerminator = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string FileType {
            get {
                return _fileType;
            }
            set {
                // With AutoTrimFields true, "  ABCDEF" becomes "  ABC" and keeps its leading
                // spaces, because only values of five characters or fewer are trimmed.
                if ((value.Length > 5)) {
                    _fileType = value.Substring(0, 5);
                } else {
                    _fileType = GetAutoTrimmedField(value, 5);
                }
            }
        }


        public string IssuerIdentificationNumber {
            get {
                return _issuerIdentificationNumber;
            }
            set {
                if ((value.Length > 6)) {
                    _issuerIdentificationNumber = value.Substring(0, 6);
                } else {
                    _issuerIdentificationNumber = GetAutoTrimmedField(value, 6);
                }
            }
        }


        public string NumberOfEntries {
            get {
                return _numberOfEntries;
            }
            set {
                if ((value.Length > 2)) {
                    _numberOfEntries = value.Substring(0, 2);
                } else {
                    _numberOfEntries = GetAutoTrimmedField(value, 2);
                }
            }
        }


        public string SubfileType {
            get {
                return _subfileType;
            }
            set {
                if ((value.Length > 2)) {
                    _subfileType = value.Substring(0, 2);
                } else {
                    _subfileType = GetAutoTrimmedField(value, 2);
                }
            }
        }


        public string OffsetOfData {
            get {
                return _offsetOfData;
            }
            set {
                if ((value.Length > 4)) {
                    _offsetOfData = value.Substring(0, 4);
                } else {
                    _offsetOfData = GetAutoTrimmedField(value, 4);
                }
            }
        }


        public string LengthOfSubfile {
            get {
                return _lengthOfSubfile;
            }
            set {
                if ((value.Length > 4)) {
                    _lengthOfSubfile = value.Substring(0, 4);
                } else {
                    _lengthOfSubfile = GetAutoTrimmedField(value, 4);
                }
            }
        }


        /// <summary>
        /// No truncation, padding or trimming. A null here is stored, and the string concatenation
        /// in AddToRecord then adds nothing for it.
        /// </summary>
        public string VarPortion {
            get {
                return _varPortion;
            }
            set {
                _varPortion = value;
            }
        }

        #endregion


        #region Record Builder/Parser Methods

        /// <summary>
        /// Trim removes whitespace from both ends. PadRight only lengthens, so a value already at
        /// the width is returned as is.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (AutoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }


        /// <summary>
        /// Must be called before the AddToRecord calls of each build.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// A positive length pads before appending. tRecBuffer passes -1 and pads the value itself,
        /// so it takes the append-as-is branch.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }


        /// <summary>
        /// Positions are 1-based: the cursor starts at 1 and GetField subtracts 1 for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        /// <summary>
        /// With a positive length it returns the next fieldLength characters and advances the
        /// cursor. With any other length it returns the rest of the record and marks the record
        /// used up.
        /// </summary>
        private string GetField(short fieldLength) {
            string result = string.Empty;

            try {
                if ((_nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor one past the last character means nothing is left. A
                        // 27-character record leaves the cursor at 28 after LengthOfSubfile, so it
                        // becomes -1.
                        if ((_nextStartField > _recordToSplit.Length)) {
                            _nextStartField = -1;
                        }
                    } else {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // A slice running past the end, or a null record, throws inside Substring. This
                // turns it into an empty field and stops later reads, instead of returning the
                // characters that were there.
                _nextStartField = -1;
                result = string.Empty;
            }
            return result;
        }


        /// <summary>
        /// Pads a short build to smallestLength; the Substring after PadRight yields exactly that
        /// many characters. Longer builds are returned whole.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string result = string.Empty;

            if ((_recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    result = _recordToBuild;
                }
            } else {
                result = _recordToBuild;
            }
            return result;
        }

        #endregion


    } // AAMVAheaderString
} // QuaveVik.Zalvero.Common.Objects
