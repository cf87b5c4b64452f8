/*
 * Maps one fixed-width text record of 1070 characters onto fourteen string properties and back.
 * Each field has an index that parallel switch tables turn into a name, a 0-based start offset, a
 * width and a property, and these tables must stay aligned. Reading tRecBuffer joins every
 * property padded to its width. Writing it moves a cursor through the text and passes each slice
 * to the matching property setter, which truncates or pads it. The build and parse helpers share
 * private fields, so each pass must finish before another starts on the same instance.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds one record's field values as strings, with widths taken from
    /// tFieldLength.
    /// </summary>
    [System.Serializable()]
    public class CodesEMS : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose; nothing else in the class reads it.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// When false, short values are right-padded with spaces to full width; when true, they are
        /// trimmed instead.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Round-trips the current values through the record text so that each field runs
                // through its setter again under the new mode. For example, turning trimming on
                // turns a Table of "AB   " into "AB", and turning it off pads "AB" back to five
                // characters.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Fixed at 14, the number of cases in each index table, so loops run from 0 to 13.
        /// </summary>
        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }

        /// <summary>
        /// 1070 is the sum of all fourteen field widths, so a fully padded record needs no extra
        /// padding at the end.
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer {
            get {
                // Clears the shared build buffer; without it, text from an earlier read would come
                // first.
                PrepAddToRecord();

                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++) {
                    if (tFieldName(fieldIndex) != "VarPortion") {
                        // Padding here restores full width even when AutoTrimFields stored a
                        // trimmed value, so every field lands at the offset tFieldStartPosition
                        // reports.
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    } else if (tFieldName(fieldIndex) == "VarPortion") {
                        // A field named VarPortion is appended as it is, with no fixed width.
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }
                // Pads a shorter result up to 1070 characters; a longer one is returned whole.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Sets the read cursor to position 1 (1-based) of the given text.
                PrepGetField(value);
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++) {
                    if (tFieldName(fieldIndex) != "VarPortion") {
                        // Each field takes the next tFieldLength characters. Once the text runs
                        // out, GetField returns empty for the field that overran and for every
                        // field after it, and those setters then pad or trim the empty value. A
                        // 12-character record fills AgencyCode with its first 10 characters and
                        // leaves Table and all later fields blank.
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    } else if (tFieldName(fieldIndex) == "VarPortion") {
                        // A VarPortion field takes everything left after the cursor.
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }

        private short _fixedRecordLength = 1070;
        private int _fieldCount = 14;

        private string _agencyCode = string.Empty;
        public string AgencyCode {
            get {
                return _agencyCode;
            }
            set {
                // Values that are too long are cut to the 10-character width without trimming, so
                // with AutoTrimFields on, "  ABCDEFGHIJ" keeps its leading spaces as "  ABCDEFGH".
                // Shorter values go through GetAutoTrimmedField. A null value throws when its
                // Length is read. Every setter below follows this pattern with its own width.
                if (value.Length > 10) {
                    _agencyCode = value.Substring(0, 10);
                } else {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _table = string.Empty;
        public string Table {
            get {
                return _table;
            }
            set {
                if (value.Length > 5) {
                    _table = value.Substring(0, 5);
                } else {
                    _table = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _keyCode = string.Empty;
        public string KeyCode {
            get {
                return _keyCode;
            }
            set {
                if (value.Length > 10) {
                    _keyCode = value.Substring(0, 10);
                } else {
                    _keyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _description = string.Empty;
        public string Description {
            get {
                return _description;
            }
            set {
                // At 500 characters, this field covers offsets 25 to 524 of the record.
                if (value.Length > 500) {
                    _description = value.Substring(0, 500);
                } else {
                    _description = GetAutoTrimmedField(value, 500);
                }
            }
        }

        private string _activeYN = string.Empty;
        public string ActiveYN {
            get {
                return _activeYN;
            }
            set {
                if (value.Length > 1) {
                    _activeYN = value.Substring(0, 1);
                } else {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _nemsisCode = string.Empty;
        public string NemsisCode {
            get {
                return _nemsisCode;
            }
            set {
                if (value.Length > 10) {
                    _nemsisCode = value.Substring(0, 10);
                } else {
                    _nemsisCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _createdDate = string.Empty;
        public string CreatedDate {
            get {
                return _createdDate;
            }
            set {
                if (value.Length > 8) {
                    _createdDate = value.Substring(0, 8);
                } else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _createdTime = string.Empty;
        public string CreatedTime {
            get {
                return _createdTime;
            }
            set {
                if (value.Length > 4) {
                    _createdTime = value.Substring(0, 4);
                } else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _createdID = string.Empty;
        public string CreatedID {
            get {
                return _createdID;
            }
            set {
                if (value.Length > 7) {
                    _createdID = value.Substring(0, 7);
                } else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                if (value.Length > 8) {
                    _modifiedDate = value.Substring(0, 8);
                } else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if (value.Length > 4) {
                    _modifiedTime = value.Substring(0, 4);
                } else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _modifiedID = string.Empty;
        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if (value.Length > 7) {
                    _modifiedID = value.Substring(0, 7);
                } else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedInSystem = string.Empty;
        public string ModifiedInSystem {
            get {
                return _modifiedInSystem;
            }
            set {
                if (value.Length > 3) {
                    _modifiedInSystem = value.Substring(0, 3);
                } else {
                    _modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _filler = string.Empty;
        public string Filler {
            get {
                return _filler;
            }
            set {
                // Filler's 493 characters run from offset 577 to 1069, the end of the record.
                if (value.Length > 493) {
                    _filler = value.Substring(0, 493);
                } else {
                    _filler = GetAutoTrimmedField(value, 493);
                }
            }
        }


        /// <summary>
        /// Fields start as unpadded empty strings, but reading tRecBuffer still yields 1070 spaces
        /// because the getter pads each field.
        /// </summary>
        public CodesEMS()
        {
        }

        /// <summary>
        /// The fields hold only strings, numbers and flags, so disposing just sets the flag and
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed) {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps indexes 0 to 13 to property names in record order; any other index gives an empty
        /// string. The order must match tFieldByName, tFieldStartPosition, tFieldLength,
        /// tGetFieldValue and tSetFieldValue.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "Table";
                case 2:
                    return "KeyCode";
                case 3:
                    return "Description";
                case 4:
                    return "ActiveYN";
                case 5:
                    return "NemsisCode";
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
                    return "ModifiedInSystem";
                case 13:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverses tFieldName. Names are matched case-sensitively, and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "AgencyCode":
                    return 0;
                case "Table":
                    return 1;
                case "KeyCode":
                    return 2;
                case "Description":
                    return 3;
                case "ActiveYN":
                    return 4;
                case "NemsisCode":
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
                case "ModifiedInSystem":
                    return 12;
                case "Filler":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each start is the previous start plus the previous width, for example KeyCode at 10 + 5
        /// = 15. An unknown index also returns 0, the same offset as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 15;
                case 3:
                    return 25;
                case 4:
                    return 525;
                case 5:
                    return 526;
                case 6:
                    return 536;
                case 7:
                    return 544;
                case 8:
                    return 548;
                case 9:
                    return 555;
                case 10:
                    return 563;
                case 11:
                    return 567;
                case 12:
                    return 574;
                case 13:
                    return 577;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths set both how far the parser advances and how far the builder pads; an
        /// unknown index returns width 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 10;
                case 1:
                    return 5;
                case 2:
                    return 10;
                case 3:
                    return 500;
                case 4:
                    return 1;
                case 5:
                    return 10;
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
                    return 3;
                case 13:
                    return 493;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which can be shorter than its width when AutoTrimFields was
        /// on; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return AgencyCode;
                case 1:
                    return Table;
                case 2:
                    return KeyCode;
                case 3:
                    return Description;
                case 4:
                    return ActiveYN;
                case 5:
                    return NemsisCode;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return CreatedID;
                case 9:
                    return ModifiedDate;
                case 10:
                    return ModifiedTime;
                case 11:
                    return ModifiedID;
                case 12:
                    return ModifiedInSystem;
                case 13:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters so truncation and padding apply; an unknown index is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    AgencyCode = fieldValue;
                    break;
                case 1:
                    Table = fieldValue;
                    break;
                case 2:
                    KeyCode = fieldValue;
                    break;
                case 3:
                    Description = fieldValue;
                    break;
                case 4:
                    ActiveYN = fieldValue;
                    break;
                case 5:
                    NemsisCode = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 8:
                    CreatedID = fieldValue;
                    break;
                case 9:
                    ModifiedDate = fieldValue;
                    break;
                case 10:
                    ModifiedTime = fieldValue;
                    break;
                case 11:
                    ModifiedID = fieldValue;
                    break;
                case 12:
                    ModifiedInSystem = fieldValue;
                    break;
                case 13:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Passes empty strings through the setters, so fields become full-width spaces with
        /// trimming off, or empty strings with it on.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++) {
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here, so the
        /// copy holds values as they come out of a text round-trip.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared; any exception raised while reading
                    // the property is caught below.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // A mismatched, null or failing source leaves this record blank, parsed
                        // from an empty string.
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Setters call this only for values within the width, so padding never has to truncate.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Build buffer shared by PrepAddToRecord, AddToRecord and GetRecord.
        /// </summary>
        string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the field. The record getter passes -1, so values arrive
            // already padded and are appended unchanged.
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Parse state: the text being split and a 1-based cursor, where -1 means the text is used
        /// up.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or returns the whole
        /// remainder when fieldLength is not positive. Once the cursor is -1, it returns empty
        /// without reading. On a 1070-character record, the cursor reaches 1071 after Filler, which
        /// exceeds the length, so it becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Substring throws when fewer than fieldLength characters remain or the text is
                // null. The partial slice is dropped, and the rest of the parse returns empty
                // strings.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads the built text to at least smallestLength and never cuts it; the Substring after
        /// PadRight keeps exactly that length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string rec = string.Empty;

            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    rec = _recordToBuild;
                }
            } else {
                rec = _recordToBuild;
            }

            return rec;
        }
    }
}
