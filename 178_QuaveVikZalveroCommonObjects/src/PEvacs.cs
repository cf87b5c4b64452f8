/*
 * Converts between an 82-character fixed-width record string and six string fields, each kept at a
 * set width. Reading tRecBuffer pads each field's value to its width and joins the values in index
 * order. Assigning tRecBuffer moves a 1-based cursor through the string and passes each slice to
 * the matching property setter, which cuts overlong input and either pads or trims the rest. The
 * index-keyed tables for names, offsets, lengths and values must agree with one another, and the
 * widths (3+10+3+10+1+55) add up to tFixedRecLen.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class PEvacs : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Sum of the six widths in tFieldLength; GetRecord pads shorter output up to this length
        /// but never cuts longer output.
        /// </summary>
        private short _fixedRecordLength = 82;
        /// <summary>
        /// Every field loop runs over indexes 0 to 5 from this value, so it must match the number
        /// of cases in the field tables.
        /// </summary>
        private int _fieldCount = 6;

        private bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// Whole string being parsed by the tRecBuffer setter; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next field to read; -1 once the record is used up or a read
        /// failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the output of the tRecBuffer getter; PrepAddToRecord clears it before each
        /// build.
        /// </summary>
        private string _recordToBuild;

        private string _jur = string.Empty;
        private string _siteNum = string.Empty;
        private string _specialNeedsJur = string.Empty;
        private string _specialNeedsSiteNum = string.Empty;
        private string _evacuateYN = string.Empty;
        private string _filler = string.Empty;

        public PEvacs() {
        }

        public void Dispose() {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; a second call finds _disposed set and does nothing,
        /// and no resources are released either way.
        /// </summary>
        void Dispose(bool disposing) {
            if (_disposed) {
            } else {
                _disposed = true;
            }
        }

        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }

            set {
                _autoTrimFields = value;
                // Serializes and re-parses the record so every stored value passes through its
                // setter again under the new mode. Turning trimming on changes a stored Jur of "AB
                // " to "AB". Turning it off pads it back to "AB ", because the getter pads to
                // width before the setter reads it again.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }

        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer {
            get {
                PrepAddToRecord();

                for (short _tFC = 0; _tFC <= tFieldCount - 1; _tFC++) {
                    if (tFieldName(_tFC) != "VarPortion") {
                        // Setters keep each value no longer than its width, so padding brings
                        // every field to exactly its width and the joined record to 82 characters;
                        // the -1 stops AddToRecord from padding a second time.
                        AddToRecord(tGetFieldValue(_tFC).PadRight(tFieldLength(_tFC)), -1);
                    } else if (tFieldName(_tFC) == "VarPortion") {
                        AddToRecord(tGetFieldValue(_tFC), -1);
                    }
                }
                // Only a record shorter than 82 characters gets padded.
                return GetRecord(tFixedRecLen);
            }

            set {
                // Resets the cursor to 1; this must happen before the loop, or reading would
                // continue from where the last parse stopped.
                PrepGetField(value);
                for (short _tFC = 0; _tFC <= tFieldCount - 1; _tFC++) {
                    if (tFieldName(_tFC) != "VarPortion") {
                        // Fields are read strictly in index order, because each GetField call
                        // advances the shared cursor by that field's width. For a 20-character
                        // input, the first three fields fill positions 1–16. The 10-character read
                        // at 17 then fails, so that field and the last two get empty strings,
                        // which the setters pad unless trimming is on.
                        tSetFieldValue(_tFC,
                                       GetField(tFieldLength(_tFC)));
                    } else if (tFieldName(_tFC) == "VarPortion") {
                        tSetFieldValue(_tFC, GetField(-1));
                    }
                }
            }
        }

        public string Jur {
            get {
                return _jur;
            }

            set {
                // Input longer than the width keeps its first 3 characters untrimmed, even when
                // AutoTrimFields is on, so " ABC" becomes " AB". A null value throws on the Length
                // check.
                if (value.Length > 3) {
                    _jur = value.Substring(0, 3);
                } else {
                    // Values that fit are trimmed or padded; with trimming off, the stored value
                    // is always exactly 3 characters.
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string SiteNum {
            get {
                return _siteNum;
            }

            set {
                // Same cut-or-fit rule as Jur with width 10; each setter below repeats it with its
                // own width from tFieldLength.
                if (value.Length > 10) {
                    _siteNum = value.Substring(0, 10);
                } else {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string SpecialNeedsJur {
            get {
                return _specialNeedsJur;
            }

            set {
                if (value.Length > 3) {
                    _specialNeedsJur = value.Substring(0, 3);
                } else {
                    _specialNeedsJur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string SpecialNeedsSiteNum {
            get {
                return _specialNeedsSiteNum;
            }

            set {
                if (value.Length > 10) {
                    _specialNeedsSiteNum = value.Substring(0, 10);
                } else {
                    _specialNeedsSiteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string EvacuateYN {
            get {
                return _evacuateYN;
            }

            set {
                if (value.Length > 1) {
                    _evacuateYN = value.Substring(0, 1);
                } else {
                    _evacuateYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler {
            get {
                return _filler;
            }

            set {
                if (value.Length > 55) {
                    _filler = value.Substring(0, 55);
                } else {
                    _filler = GetAutoTrimmedField(value, 55);
                }
            }
        }

        #region IZalveroCommonObject

        /// <summary>
        /// Maps an index to a name in record order; any index outside 0–5 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "Jur";

                case 1:
                    return "SiteNum";

                case 2:
                    return "SpecialNeedsJur";

                case 3:
                    return "SpecialNeedsSiteNum";

                case 4:
                    return "EvacuateYN";

                case 5:
                    return "Filler";
            }

            return string.Empty;
        }

        /// <summary>
        /// Reverse of tFieldName; matching is case-sensitive, and an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "Jur":
                    return 0;

                case "SiteNum":
                    return 1;

                case "SpecialNeedsJur":
                    return 2;

                case "SpecialNeedsSiteNum":
                    return 3;

                case "EvacuateYN":
                    return 4;

                case "Filler":
                    return 5;
            }

            return -1;
        }

        /// <summary>
        /// 0-based offset of each field, equal to the sum of the widths before it:
        /// SpecialNeedsSiteNum starts at 3+10+3 = 16. Indexes outside 0–5 return 0, the same as
        /// Jur.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;

                case 1:
                    return 3;

                case 2:
                    return 13;

                case 3:
                    return 16;

                case 4:
                    return 26;

                case 5:
                    return 27;
            }

            return 0;
        }

        /// <summary>
        /// Widths used both to slice input and to pad output; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 3;

                case 1:
                    return 10;

                case 2:
                    return 3;

                case 3:
                    return 10;

                case 4:
                    return 1;

                case 5:
                    return 55;
            }

            return 0;
        }

        /// <summary>
        /// Returns the stored property value, which is shorter than its width when AutoTrimFields
        /// is on; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return Jur;

                case 1:
                    return SiteNum;

                case 2:
                    return SpecialNeedsJur;

                case 3:
                    return SpecialNeedsSiteNum;

                case 4:
                    return EvacuateYN;

                case 5:
                    return Filler;
            }

            return string.Empty;
        }

        /// <summary>
        /// Goes through the property setters so the cut, trim and pad rules apply; an unknown index
        /// changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    Jur = fieldValue;
                    break;

                case 1:
                    SiteNum = fieldValue;
                    break;

                case 2:
                    SpecialNeedsJur = fieldValue;
                    break;

                case 3:
                    SpecialNeedsSiteNum = fieldValue;
                    break;

                case 4:
                    EvacuateYN = fieldValue;
                    break;

                case 5:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field ends up empty when trimming is on, or as spaces of its width when trimming is
        /// off.
        /// </summary>
        public void tClearRec() {
            for (short _tFC = 0; _tFC <= tFieldCount - 1; _tFC++) {
                tSetFieldValue(_tFC, string.Empty);
            }
        }

        /// <summary>
        /// Copies by parsing the source's record string, so the values pass through this instance's
        /// setters under its own AutoTrimFields mode.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj == null) {
                    // Parsing an empty string fails on the first read, so every field is set
                    // empty, as in tClearRec.
                    tRecBuffer = string.Empty;
                } else {
                    // Compares only the simple type name; an object of another type with the same
                    // name makes GetValue throw, and the catch then clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer =
                            (string)
                            GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = string.Empty;
                    }
                }
            } catch {
                tRecBuffer = string.Empty;
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// With trimming on, leading and trailing whitespace is removed and no padding is added;
        /// otherwise the value is padded on the right to fieldLength. The setters only call this
        /// with values no longer than fieldLength.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields == true) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads before appending; zero or a negative value appends the
        /// string unchanged.
        /// </summary>
        void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }

        void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters at the cursor and advances the cursor; a
        /// fieldLength of zero or less returns the rest of the record. Once the cursor is -1, it
        /// returns empty strings. In an 82-character record, the Filler read starts at 28 and moves
        /// the cursor to 83, past the end, so the cursor becomes -1.
        /// </summary>
        string GetField(short fieldLength) {
            string returnValue = string.Empty;

            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when the record is null or fewer than fieldLength
                        // characters remain; the catch below then ends the parse.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reading up to the last character exactly puts the cursor one past the
                        // end, which also ends the parse.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch { // Ignore any errors
                // Ends the parse so that each later field also gets an empty string.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        string GetRecord(short smallestLength) {
            // Record is made up - not read from a file.
            // We need to make sure that it is padded to the smallest length, otherwise
            // we could end up with cut off fields.
            string _returnValue = string.Empty;

            // Longer output is returned unchanged, not cut to smallestLength.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    _returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    _returnValue = _recordToBuild;
                }
            } else {
                _returnValue = _recordToBuild;
            }

            return _returnValue;
        }

        #endregion
    }
}
