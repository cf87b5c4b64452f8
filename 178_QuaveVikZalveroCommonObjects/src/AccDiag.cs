/*
 * Converts a fixed-width record of ten string fields to one string and back. The tRecBuffer getter
 * pads each of the nine fixed fields to its width and appends VarPortion unchanged. The setter
 * cuts the incoming string field by field with a moving cursor and gives whatever follows
 * character 81 to VarPortion. The switches for name, index, offset, width, get and set share one 0
 * to 9 numbering and must change together with _fieldCount and _fixedRecordLength. Fixed field
 * setters truncate long values and either trim or pad short ones according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class AccDiag : IDisposable, IZalveroCommonObject
    {
        #region Fields

        // Utility fields
        private bool _disposed;
        /// <summary>
        /// False by default, so fixed fields are stored padded to full width. When true, a value
        /// that fits its width is stored trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The string the tRecBuffer setter is parsing; GetField slices it at the cursor.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read cursor into _recordToSplit. It is -1 once the record is used up or a
        /// slice failed, after which every field read returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Built up by the tRecBuffer getter; it must be cleared by PrepAddToRecord before each
        /// build.
        /// </summary>
        private string _recordToBuild;

        // Data fields
        private short _fixedRecordLength = 81;
        /// <summary>
        /// Must match the indices 0 to 9 in the switches below. The fixed length of 81 is
        /// 20+1+8+4+7+8+4+7+22, the widths of fields 0 to 8.
        /// </summary>
        private int _fieldCount = 10;
        /// <summary>
        /// These empty initial values skip the setters, so a new instance holds "" until something
        /// is assigned. The getter still pads them, giving 81 spaces for a new record.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _versionLetter = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Has no width limit; it receives everything after the 81 fixed characters.
        /// </summary>
        private string _varPortion = string.Empty;

        #endregion


        #region Constructors

        public AccDiag() { }	// AccDiag_New()

        #endregion


        #region Dispose Methods

        /// <summary>
        /// Only marks the instance disposed; nothing is released and every member still works
        /// afterwards.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        } // Dispose()


        /// <summary>
        /// Calling it again leaves the flag as it is.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!(_disposed)) {
                _disposed = true;
            }
        } // Dispose(bool disposing)

        #endregion


        #region Local Properties & Methods

        /// <summary>
        /// Changing the mode also rebuilds and reparses the record so stored fields take the new
        /// shape.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Example: ModifiedTime holds "12  ". Turning trimming on makes the getter write
                // "12  " and the setter store "12". Turning it off pads it back to four
                // characters. VarPortion is not affected.
                tRecBuffer = tRecBuffer; // Refresh FAR Stored Fields
            }
        }


        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }


        /// <summary>
        /// Covers the fixed part only; the record from tRecBuffer is 81 characters plus VarPortion.
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }


        /// <summary>
        /// The getter serializes the fields and the setter parses a string back into them. Both use
        /// the same width table, so a record written and read again gives back the same fixed
        /// fields.
        /// </summary>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (short _fieldNumber = 0;
                    (_fieldNumber <= (tFieldCount - 1));
                    _fieldNumber++) {
                    if ((tFieldName(_fieldNumber) != "VarPortion")) {
                        // Padding here, not in AddToRecord, keeps trimmed values at full width so
                        // later fields stay at their offsets. Values are never longer than the
                        // width because the setters cut them.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    } else {
                        if ((tFieldName(_fieldNumber) == "VarPortion")) {
                            // Appended without padding as the last part of the record.
                            AddToRecord(tGetFieldValue(_fieldNumber), -1);
                        }
                    }
                } // Next _fieldNumber

                // A build shorter than 81 is padded; a longer one, with VarPortion, is returned
                // whole.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Starts the cursor at 1, so the loop must request fields in order: each GetField
                // continues from the last one.
                PrepGetField(value);
                for (short _fieldNumber = 0;
                    (_fieldNumber <= (tFieldCount - 1));
                    _fieldNumber++) {
                    if (tFieldName(_fieldNumber) != "VarPortion") {
                        // Example with a 25-character record: AccidentNum takes characters 1 to 20
                        // and VersionLetter character 21. ModifiedDate needs characters 22 to 29,
                        // Substring fails, and this field and all later ones are set from empty
                        // strings, padded to width when trimming is off. Characters 22 to 25 are
                        // lost.
                        tSetFieldValue(_fieldNumber, GetField(tFieldLength(_fieldNumber)));
                    } else {
                        if (tFieldName(_fieldNumber) == "VarPortion") {
                            // -1 asks for the rest of the record. An 81-character record has
                            // already moved the cursor to -1 after Filler, so VarPortion becomes
                            // empty.
                            tSetFieldValue(_fieldNumber, GetField(-1));
                        }
                    }
                } // Next _fieldNumber
            }
        }


        /// <summary>
        /// Maps an index to a name; tRecBuffer uses it to find VarPortion. An index outside 0 to 9
        /// yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            string result;

            switch (fieldNumber) {
                case 0:
                    result = "AccidentNum";
                    break;
                case 1:
                    result = "VersionLetter";
                    break;
                case 2:
                    result = "ModifiedDate";
                    break;
                case 3:
                    result = "ModifiedTime";
                    break;
                case 4:
                    result = "ModifiedID";
                    break;
                case 5:
                    result = "CreatedDate";
                    break;
                case 6:
                    result = "CreatedTime";
                    break;
                case 7:
                    result = "CreatedID";
                    break;
                case 8:
                    result = "Filler";
                    break;
                case 9:
                    result = "VarPortion";
                    break;
                default:
                    result = string.Empty;
                    break;
            }
            return result;
        }


        /// <summary>
        /// A case-sensitive inverse of tFieldName. An unknown name gives -1, for which
        /// tGetFieldValue returns empty and tSetFieldValue does nothing.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "AccidentNum":
                    return 0;
                case "VersionLetter":
                    return 1;
                case "ModifiedDate":
                    return 2;
                case "ModifiedTime":
                    return 3;
                case "ModifiedID":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "Filler":
                    return 8;
                case "VarPortion":
                    return 9;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width, e.g. ModifiedDate
        /// at 21 with width 8 puts ModifiedTime at 29. Parsing walks the widths instead, so these
        /// must be kept in step by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 29;
                case 4:
                    return 33;
                case 5:
                    return 40;
                case 6:
                    return 48;
                case 7:
                    return 52;
                case 8:
                    return 59;
                case 9:
                    return 81;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Widths used both to pad on output and to cut on input. VarPortion's entry is not used by
        /// tRecBuffer; 81 + 16303 = 16384.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 22;
                case 9:
                    return 16303;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Goes through the properties, so values come back as the setters stored them.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return AccidentNum;
                case 1:
                    return VersionLetter;
                case 2:
                    return ModifiedDate;
                case 3:
                    return ModifiedTime;
                case 4:
                    return ModifiedID;
                case 5:
                    return CreatedDate;
                case 6:
                    return CreatedTime;
                case 7:
                    return CreatedID;
                case 8:
                    return Filler;
                case 9:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Goes through the property setters, so width and trimming rules apply. Indices outside 0
        /// to 9 are ignored. A null value throws in every fixed field setter, but not for
        /// VarPortion.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    AccidentNum = fieldValue;
                    break;
                case 1:
                    VersionLetter = fieldValue;
                    break;
                case 2:
                    ModifiedDate = fieldValue;
                    break;
                case 3:
                    ModifiedTime = fieldValue;
                    break;
                case 4:
                    ModifiedID = fieldValue;
                    break;
                case 5:
                    CreatedDate = fieldValue;
                    break;
                case 6:
                    CreatedTime = fieldValue;
                    break;
                case 7:
                    CreatedID = fieldValue;
                    break;
                case 8:
                    Filler = fieldValue;
                    break;
                case 9:
                    VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Assigns an empty string to each field via its setter. With trimming off, each fixed
        /// field becomes spaces of its width and VarPortion becomes empty.
        /// </summary>
        public void tClearRec() {
            for (short _fieldNumber = 0;
                (_fieldNumber <= tFieldCount);
                _fieldNumber++) {
                tSetFieldValue(_fieldNumber, string.Empty);
            }
        }


        /// <summary>
        /// Copies by reading the source's serialized record and parsing it here, so this instance's
        /// AutoTrimFields decides how the copied fields are stored.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    // Only the unqualified type name is checked. A same-named class elsewhere
                    // passes, but GetValue then throws because the property belongs to this type,
                    // and the catch takes over.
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
                // A null source, a type mismatch and any exception all parse an empty string,
                // leaving fixed fields blank and VarPortion empty.
                tRecBuffer = string.Empty;
            }
        }

        #endregion


        #region Field Properties

        /// <summary>
        /// All fixed fields follow this setter pattern. A value over the width is cut and not
        /// trimmed; a value at or under it goes to GetAutoTrimmedField. A null value throws at
        /// value.Length.
        /// </summary>
        public string AccidentNum {
            get {
                return _accidentNum;
            }
            set {
                // Example: a 23-character value keeps its first 20 characters, trailing spaces
                // included, even when AutoTrimFields is true.
                if ((value.Length > 20)) {
                    _accidentNum = value.Substring(0, 20);
                } else {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }


        public string VersionLetter {
            get {
                return _versionLetter;
            }
            set {
                if ((value.Length > 1)) {
                    _versionLetter = value.Substring(0, 1);
                } else {
                    _versionLetter = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                if ((value.Length > 8)) {
                    _modifiedDate = value.Substring(0, 8);
                } else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if ((value.Length > 4)) {
                    _modifiedTime = value.Substring(0, 4);
                } else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if ((value.Length > 7)) {
                    _modifiedID = value.Substring(0, 7);
                } else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string CreatedDate {
            get {
                return _createdDate;
            }
            set {
                if ((value.Length > 8)) {
                    _createdDate = value.Substring(0, 8);
                } else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        public string CreatedTime {
            get {
                return _createdTime;
            }
            set {
                if ((value.Length > 4)) {
                    _createdTime = value.Substring(0, 4);
                } else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        public string CreatedID {
            get {
                return _createdID;
            }
            set {
                if ((value.Length > 7)) {
                    _createdID = value.Substring(0, 7);
                } else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string Filler {
            get {
                return _filler;
            }
            set {
                // With trimming off, an empty Filler is stored as 22 spaces; with it on, as "".
                if ((value.Length > 22)) {
                    _filler = value.Substring(0, 22);
                } else {
                    _filler = GetAutoTrimmedField(value, 22);
                }
            }
        }


        /// <summary>
        /// Stored exactly as given, with no width rules applied.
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
        /// With the flag on, whitespace is removed from both ends. With it off, PadRight lengthens
        /// to the width and leaves longer values unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (AutoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }


        /// <summary>
        /// Must run before the AddToRecord calls of a build.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// tRecBuffer passes -1 after padding the value itself, so the value is appended as is.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }


        /// <summary>
        /// Resets the cursor to the first character; GetField subtracts 1 before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        /// <summary>
        /// A positive length returns that many characters and moves the cursor on. A zero or
        /// negative length returns the remainder and marks the record used up.
        /// </summary>
        private string GetField(short fieldLength) {
            string result = string.Empty;

            try {
                if ((_nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: after Filler in an 81-character record the cursor is 82, past
                        // the end, so it becomes -1.
                        if ((_nextStartField > _recordToSplit.Length)) {
                            _nextStartField = -1;
                        }
                    } else {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Substring throws when a slice runs past the end or the record is null. This
                // makes that field empty and stops every later read.
                _nextStartField = -1;
                result = string.Empty;
            }
            return result;
        }


        /// <summary>
        /// Pads a short build to exactly smallestLength and returns longer ones whole.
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


    } // AccDiag
} // QuaveVik.Zalvero.Common.Objects
