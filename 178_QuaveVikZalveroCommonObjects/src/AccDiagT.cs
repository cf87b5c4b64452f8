/*
 * Converts a fixed-width record of eight string fields to one string and back. The tRecBuffer
 * getter pads the seven fixed fields to their widths and appends VarPortion unchanged. The setter
 * cuts a string into those widths with a cursor and gives the remainder after character 49 to
 * VarPortion. The switches for name, index, offset, width, get and set share one 0 to 7 numbering
 * and must change together with _fieldCount and _fixedRecordLength. Fixed field setters truncate
 * long values and trim or pad the rest according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class AccDiagT : IDisposable, IZalveroCommonObject
    {
        #region Fields

        // Utility fields
        private bool _disposed;
        /// <summary>
        /// Off by default, so stored fixed fields are padded to full width. When on, values that
        /// fit their width are trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The input being parsed by the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based cursor into _recordToSplit. At -1 the record counts as used up and every
        /// further read returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// The output the tRecBuffer getter builds; PrepAddToRecord clears it at the start of each
        /// build.
        /// </summary>
        private string _recordToBuild;

        // Data fields
        private short _fixedRecordLength = 49;
        /// <summary>
        /// Must match the indices 0 to 7 in the switches. The fixed length of 49 is 20+1+1+8+4+7+8.
        /// </summary>
        private int _fieldCount = 8;
        /// <summary>
        /// Initial values skip the setters, so a new instance holds empty strings. Reading
        /// tRecBuffer on it gives 49 spaces.
        /// </summary>
        private string _templateNum = string.Empty;
        private string _versionLetter = string.Empty;
        private string _aorI = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Has no width; it receives all characters after the first 49.
        /// </summary>
        private string _varPortion = string.Empty;

        #endregion


        #region Constructors

        public AccDiagT() { }	// AccDiagT_New()

        #endregion


        #region Dispose Methods

        /// <summary>
        /// Only sets the disposed flag; the instance remains usable.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        } // Dispose()


        /// <summary>
        /// Repeated calls have no further effect.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!(_disposed)) {
                _disposed = true;
            }
        } // Dispose(bool disposing)

        #endregion


        #region Local Properties & Methods

        /// <summary>
        /// Changing the mode also rebuilds and reparses the record so stored fields match the new
        /// mode.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Example: TemplateNum holds "T1" padded to 20 characters. Turning trimming on
                // makes the reparse store "T1". Turning it off pads it back to 20 characters.
                tRecBuffer = tRecBuffer; // Refresh FAR Stored Fields
            }
        }


        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }


        /// <summary>
        /// Covers the fixed part only; VarPortion makes the record longer.
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }


        /// <summary>
        /// The getter joins the fields into one string and the setter splits one back into the
        /// fields. Both use tFieldLength, so widths stay consistent in both directions.
        /// </summary>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (short _fieldNumber = 0;
                    (_fieldNumber <= (tFieldCount - 1));
                    _fieldNumber++) {
                    if ((tFieldName(_fieldNumber) != "VarPortion")) {
                        // Padding each value to its width keeps later fields at their offsets even
                        // when values are stored trimmed.
                        AddToRecord(tGetFieldValue(_fieldNumber).PadRight(tFieldLength(_fieldNumber)), -1);
                    } else {
                        if ((tFieldName(_fieldNumber) == "VarPortion")) {
                            AddToRecord(tGetFieldValue(_fieldNumber), -1);
                        }
                    }
                } // Next _fieldNumber

                // Pads a build shorter than 49; a longer build is returned whole.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Starts reading at character 1, and the loop then takes fields strictly in index
                // order.
                PrepGetField(value);
                for (short _fieldNumber = 0;
                    (_fieldNumber <= (tFieldCount - 1));
                    _fieldNumber++) {
                    if (tFieldName(_fieldNumber) != "VarPortion") {
                        // Example with a 21-character record: TemplateNum takes characters 1 to 20
                        // and VersionLetter character 21. The cursor, now 22, is past the end, so
                        // it becomes -1. AorI and every later field are then set from empty
                        // strings without any exception being raised.
                        tSetFieldValue(_fieldNumber, GetField(tFieldLength(_fieldNumber)));
                    } else {
                        if (tFieldName(_fieldNumber) == "VarPortion") {
                            // Takes the rest of the record. For input of 49 characters or fewer
                            // VarPortion becomes empty.
                            tSetFieldValue(_fieldNumber, GetField(-1));
                        }
                    }
                } // Next _fieldNumber
            }
        }


        /// <summary>
        /// Maps an index to a name; an index outside 0 to 7 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            string result;

            switch (fieldNumber) {
                case 0:
                    result = "TemplateNum";
                    break;
                case 1:
                    result = "VersionLetter";
                    break;
                case 2:
                    result = "AorI";
                    break;
                case 3:
                    result = "ModifiedDate";
                    break;
                case 4:
                    result = "ModifiedTime";
                    break;
                case 5:
                    result = "ModifiedID";
                    break;
                case 6:
                    result = "Filler";
                    break;
                case 7:
                    result = "VarPortion";
                    break;
                default:
                    result = string.Empty;
                    break;
            }
            return result;
        }


        /// <summary>
        /// A case-sensitive inverse of tFieldName; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "TemplateNum":
                    return 0;
                case "VersionLetter":
                    return 1;
                case "AorI":
                    return 2;
                case "ModifiedDate":
                    return 3;
                case "ModifiedTime":
                    return 4;
                case "ModifiedID":
                    return 5;
                case "Filler":
                    return 6;
                case "VarPortion":
                    return 7;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width; for example
        /// ModifiedID at 34 with width 7 puts Filler at 41. Parsing ignores these and walks the
        /// widths.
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
                    return 22;
                case 4:
                    return 30;
                case 5:
                    return 34;
                case 6:
                    return 41;
                case 7:
                    return 49;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Filler here is 8 wide, so the fixed part ends at 49; 49 + 16335 = 16384.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 16335;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Reads through the properties, so values are returned as the setters stored them.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return TemplateNum;
                case 1:
                    return VersionLetter;
                case 2:
                    return AorI;
                case 3:
                    return ModifiedDate;
                case 4:
                    return ModifiedTime;
                case 5:
                    return ModifiedID;
                case 6:
                    return Filler;
                case 7:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Writes through the setters so width rules apply. Indices outside 0 to 7 are ignored. A
        /// null value throws in every fixed field setter, but not for VarPortion.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    TemplateNum = fieldValue;
                    break;
                case 1:
                    VersionLetter = fieldValue;
                    break;
                case 2:
                    AorI = fieldValue;
                    break;
                case 3:
                    ModifiedDate = fieldValue;
                    break;
                case 4:
                    ModifiedTime = fieldValue;
                    break;
                case 5:
                    ModifiedID = fieldValue;
                    break;
                case 6:
                    Filler = fieldValue;
                    break;
                case 7:
                    VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Empties each field via its setter; with trimming off, each fixed field becomes spaces of
        /// its width.
        /// </summary>
        public void tClearRec() {
            for (short _fieldNumber = 0;
                (_fieldNumber <= tFieldCount);
                _fieldNumber++) {
                tSetFieldValue(_fieldNumber, string.Empty);
            }
        }


        /// <summary>
        /// Copies another record through its serialized string, so the copy is parsed under this
        /// instance's AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    // Only unqualified type names are compared. A same-named type from another
                    // namespace makes GetValue throw, and the catch clears the record.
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
                // Null, mismatched and failing sources all leave blank fixed fields and an empty
                // VarPortion.
                tRecBuffer = string.Empty;
            }
        }

        #endregion


        #region Field Properties

        /// <summary>
        /// The same shape as every fixed field setter. A value over 20 characters is cut and not
        /// trimmed; a shorter one is trimmed or padded. A null value throws at value.Length.
        /// </summary>
        public string TemplateNum {
            get {
                return _templateNum;
            }
            set {
                if ((value.Length > 20)) {
                    _templateNum = value.Substring(0, 20);
                } else {
                    _templateNum = GetAutoTrimmedField(value, 20);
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


        /// <summary>
        /// Example: "AB" is cut to "A". An empty string becomes " " with trimming off and stays ""
        /// with it on.
        /// </summary>
        public string AorI {
            get {
                return _aorI;
            }
            set {
                if ((value.Length > 1)) {
                    _aorI = value.Substring(0, 1);
                } else {
                    _aorI = GetAutoTrimmedField(value, 1);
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


        public string Filler {
            get {
                return _filler;
            }
            set {
                if ((value.Length > 8)) {
                    _filler = value.Substring(0, 8);
                } else {
                    _filler = GetAutoTrimmedField(value, 8);
                }
            }
        }


        /// <summary>
        /// Accepts any value, with no width handling.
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
        /// Trims both ends when the flag is on; otherwise pads to the width, leaving longer values
        /// unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (AutoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// With -1, as tRecBuffer passes, the value is appended as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }


        /// <summary>
        /// Positions are 1-based; GetField converts them for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor, or with a non-positive
        /// length returns the remainder and ends the record.
        /// </summary>
        private string GetField(short fieldLength) {
            string result = string.Empty;

            try {
                if ((_nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: in a 49-character record the cursor reaches 50 after Filler and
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
                // A slice past the end, or a null record, makes Substring throw. The field is then
                // empty and later reads stop.
                _nextStartField = -1;
                result = string.Empty;
            }
            return result;
        }


        /// <summary>
        /// Pads a short build to exactly smallestLength and returns longer builds whole.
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


    } // AccDiagT
} // QuaveVik.Zalvero.Common.Objects
