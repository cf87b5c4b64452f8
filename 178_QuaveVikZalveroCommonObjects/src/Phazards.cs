/*
 * Converts between a 246-character fixed-width record string and sixteen string fields, each kept
 * at a set width. Reading tRecBuffer pads every field to its width and joins the fields in index
 * order. Assigning tRecBuffer moves a 1-based cursor through the string and hands each slice to
 * the matching property setter, which cuts overlong input and pads or trims the rest. The
 * index-keyed tables for names, offsets, lengths and values must agree, and the widths add up to
 * tFixedRecLen. PrepAddToRecord/AddToRecord/GetRecord and PrepGetField/GetField share per-instance
 * scratch fields and must be called in that order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class Phazards : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// 246 is the sum of the sixteen widths in tFieldLength
        /// (3+10+5+60+6+2+18+2+20+4+2+6+1+6+1+100); GetRecord pads a shorter built record to this
        /// length but leaves a longer one as it is.
        /// </summary>
        private short _fixedRecordLength = 246;
        /// <summary>
        /// Upper bound for every field loop (indexes 0 to 15); it has to match the cases in each
        /// field table, since an index past the tables reads as an empty value with width 0.
        /// </summary>
        private int _fieldCount = 16;

        private bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// Whole string being parsed by the tRecBuffer setter; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read; -1 marks the parse as finished or
        /// failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the output of the tRecBuffer getter; it is cleared at the start of each read.
        /// </summary>
        private string _recordToBuild;

        private string _jur = string.Empty;
        private string _sitenum = string.Empty;
        private string _nOAA = string.Empty;
        private string _chemName = string.Empty;
        private string _maxVolStored = string.Empty;
        private string _measure = string.Empty;
        private string _measureD = string.Empty;
        private string _chemLabel = string.Empty;
        private string _chemLabelD = string.Empty;
        private string _dOTNotUsed = string.Empty;
        private string _dOTGuideNotUsed = string.Empty;
        private string _ePA = string.Empty;
        private string _reportableYN = string.Empty;
        private string _evacuation = string.Empty;
        private string _dOTGuide2NotUsed = string.Empty;
        private string _filler = string.Empty;

        public Phazards() {
        }

        public void Dispose() {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets _disposed; a repeat call sees the flag and does nothing, and no resources are
        /// released.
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
                // setter under the new mode. Turning trimming on changes a stored Measure of "K "
                // to "K". Turning it off pads it back to "K ", because the getter pads to width
                // before the setter reads it again.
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
                        // Each stored value is at most its width, because the setters truncate, so
                        // padding makes it exactly that width and the joined record exactly 246
                        // characters; the -1 keeps AddToRecord from padding a second time.
                        AddToRecord(tGetFieldValue(_tFC).PadRight(tFieldLength(_tFC)), -1);
                    } else if (tFieldName(_tFC) == "VarPortion") {
                        AddToRecord(tGetFieldValue(_tFC), -1);
                    }
                }
                // Only a record shorter than 246 characters is padded out.
                return GetRecord(tFixedRecLen);
            }

            set {
                // Resets the cursor to position 1 before any field is read.
                PrepGetField(value);
                for (short _tFC = 0; _tFC <= tFieldCount - 1; _tFC++) {
                    if (tFieldName(_tFC) != "VarPortion") {
                        // Fields must be read in index order, because each GetField call advances
                        // the shared cursor by the field's width. For a 100-character input, Jur
                        // through Measure fill positions 1–86. The 18-character MeasureD read at
                        // 87 runs past the end and fails, so MeasureD and every later field get an
                        // empty string, which the setters then pad unless trimming is on.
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
                // Overlong input keeps its first 3 characters untrimmed, even when AutoTrimFields
                // is on, so " ABC" becomes " AB"; a null value throws on the Length check.
                if (value.Length > 3) {
                    _jur = value.Substring(0, 3);
                } else {
                    // Input that fits is trimmed or padded; with trimming off, the stored value is
                    // always exactly 3 characters.
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Sitenum {
            get {
                return _sitenum;
            }

            set {
                // Same cut-or-fit rule as Jur with width 10; every setter below repeats it using
                // the width its field has in tFieldLength.
                if (value.Length > 10) {
                    _sitenum = value.Substring(0, 10);
                } else {
                    _sitenum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string NOAA {
            get {
                return _nOAA;
            }

            set {
                if (value.Length > 5) {
                    _nOAA = value.Substring(0, 5);
                } else {
                    _nOAA = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string ChemName {
            get {
                return _chemName;
            }

            set {
                // Widest field before Filler: a 75-character value keeps its first 60 characters,
                // and with trimming off a shorter value is padded to 60.
                if (value.Length > 60) {
                    _chemName = value.Substring(0, 60);
                } else {
                    _chemName = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string MaxVolStored {
            get {
                return _maxVolStored;
            }

            set {
                if (value.Length > 6) {
                    _maxVolStored = value.Substring(0, 6);
                } else {
                    _maxVolStored = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Measure {
            get {
                return _measure;
            }

            set {
                if (value.Length > 2) {
                    _measure = value.Substring(0, 2);
                } else {
                    _measure = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string MeasureD {
            get {
                return _measureD;
            }

            set {
                if (value.Length > 18) {
                    _measureD = value.Substring(0, 18);
                } else {
                    _measureD = GetAutoTrimmedField(value, 18);
                }
            }
        }

        public string ChemLabel {
            get {
                return _chemLabel;
            }

            set {
                if (value.Length > 2) {
                    _chemLabel = value.Substring(0, 2);
                } else {
                    _chemLabel = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ChemLabelD {
            get {
                return _chemLabelD;
            }

            set {
                if (value.Length > 20) {
                    _chemLabelD = value.Substring(0, 20);
                } else {
                    _chemLabelD = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string DOTNotUsed {
            get {
                return _dOTNotUsed;
            }

            set {
                if (value.Length > 4) {
                    _dOTNotUsed = value.Substring(0, 4);
                } else {
                    _dOTNotUsed = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string DOTGuideNotUsed {
            get {
                return _dOTGuideNotUsed;
            }

            set {
                if (value.Length > 2) {
                    _dOTGuideNotUsed = value.Substring(0, 2);
                } else {
                    _dOTGuideNotUsed = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string EPA {
            get {
                return _ePA;
            }

            set {
                if (value.Length > 6) {
                    _ePA = value.Substring(0, 6);
                } else {
                    _ePA = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string ReportableYN {
            get {
                return _reportableYN;
            }

            set {
                if (value.Length > 1) {
                    _reportableYN = value.Substring(0, 1);
                } else {
                    _reportableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Evacuation {
            get {
                return _evacuation;
            }

            set {
                if (value.Length > 6) {
                    _evacuation = value.Substring(0, 6);
                } else {
                    _evacuation = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string DOTGuide2NotUsed {
            get {
                return _dOTGuide2NotUsed;
            }

            set {
                if (value.Length > 1) {
                    _dOTGuide2NotUsed = value.Substring(0, 1);
                } else {
                    _dOTGuide2NotUsed = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler {
            get {
                return _filler;
            }

            set {
                // The 100-character tail of the record; anything past 100 characters is dropped.
                if (value.Length > 100) {
                    _filler = value.Substring(0, 100);
                } else {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        #region IZalveroCommonObject

        /// <summary>
        /// Maps an index to a name in record order; indexes outside 0–15 give an empty string. The
        /// names match the property names.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "Jur";

                case 1:
                    return "Sitenum";

                case 2:
                    return "NOAA";

                case 3:
                    return "ChemName";

                case 4:
                    return "MaxVolStored";

                case 5:
                    return "Measure";

                case 6:
                    return "MeasureD";

                case 7:
                    return "ChemLabel";

                case 8:
                    return "ChemLabelD";

                case 9:
                    return "DOTNotUsed";

                case 10:
                    return "DOTGuideNotUsed";

                case 11:
                    return "EPA";

                case 12:
                    return "ReportableYN";

                case 13:
                    return "Evacuation";

                case 14:
                    return "DOTGuide2NotUsed";

                case 15:
                    return "Filler";
            }

            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, so "SiteNum" with a capital N gives
        /// -1, as does any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "Jur":
                    return 0;

                case "Sitenum":
                    return 1;

                case "NOAA":
                    return 2;

                case "ChemName":
                    return 3;

                case "MaxVolStored":
                    return 4;

                case "Measure":
                    return 5;

                case "MeasureD":
                    return 6;

                case "ChemLabel":
                    return 7;

                case "ChemLabelD":
                    return 8;

                case "DOTNotUsed":
                    return 9;

                case "DOTGuideNotUsed":
                    return 10;

                case "EPA":
                    return 11;

                case "ReportableYN":
                    return 12;

                case "Evacuation":
                    return 13;

                case "DOTGuide2NotUsed":
                    return 14;

                case "Filler":
                    return 15;
            }

            return -1;
        }

        /// <summary>
        /// 0-based offset of each field, equal to the sum of the widths before it: ChemName starts
        /// at 3+10+5 = 18 and Filler at 146. Indexes outside 0–15 return 0, the same as Jur.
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
                    return 18;

                case 4:
                    return 78;

                case 5:
                    return 84;

                case 6:
                    return 86;

                case 7:
                    return 104;

                case 8:
                    return 106;

                case 9:
                    return 126;

                case 10:
                    return 130;

                case 11:
                    return 132;

                case 12:
                    return 138;

                case 13:
                    return 139;

                case 14:
                    return 145;

                case 15:
                    return 146;
            }

            return 0;
        }

        /// <summary>
        /// Widths used both to slice input in the tRecBuffer setter and to pad output in its
        /// getter. Changing one also requires matching changes to its property setter, the offsets
        /// and the record length. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 3;

                case 1:
                    return 10;

                case 2:
                    return 5;

                case 3:
                    return 60;

                case 4:
                    return 6;

                case 5:
                    return 2;

                case 6:
                    return 18;

                case 7:
                    return 2;

                case 8:
                    return 20;

                case 9:
                    return 4;

                case 10:
                    return 2;

                case 11:
                    return 6;

                case 12:
                    return 1;

                case 13:
                    return 6;

                case 14:
                    return 1;

                case 15:
                    return 100;
            }

            return 0;
        }

        /// <summary>
        /// Returns the stored value, which is shorter than its width when AutoTrimFields is on; an
        /// unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return Jur;

                case 1:
                    return Sitenum;

                case 2:
                    return NOAA;

                case 3:
                    return ChemName;

                case 4:
                    return MaxVolStored;

                case 5:
                    return Measure;

                case 6:
                    return MeasureD;

                case 7:
                    return ChemLabel;

                case 8:
                    return ChemLabelD;

                case 9:
                    return DOTNotUsed;

                case 10:
                    return DOTGuideNotUsed;

                case 11:
                    return EPA;

                case 12:
                    return ReportableYN;

                case 13:
                    return Evacuation;

                case 14:
                    return DOTGuide2NotUsed;

                case 15:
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
                    Sitenum = fieldValue;
                    break;

                case 2:
                    NOAA = fieldValue;
                    break;

                case 3:
                    ChemName = fieldValue;
                    break;

                case 4:
                    MaxVolStored = fieldValue;
                    break;

                case 5:
                    Measure = fieldValue;
                    break;

                case 6:
                    MeasureD = fieldValue;
                    break;

                case 7:
                    ChemLabel = fieldValue;
                    break;

                case 8:
                    ChemLabelD = fieldValue;
                    break;

                case 9:
                    DOTNotUsed = fieldValue;
                    break;

                case 10:
                    DOTGuideNotUsed = fieldValue;
                    break;

                case 11:
                    EPA = fieldValue;
                    break;

                case 12:
                    ReportableYN = fieldValue;
                    break;

                case 13:
                    Evacuation = fieldValue;
                    break;

                case 14:
                    DOTGuide2NotUsed = fieldValue;
                    break;

                case 15:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Leaves each field empty when trimming is on, or as spaces of its width when trimming is
        /// off.
        /// </summary>
        public void tClearRec() {
            for (short _tFC = 0; _tFC <= tFieldCount - 1; _tFC++) {
                tSetFieldValue(_tFC, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's record string and parsing it here, so the values pass
        /// through this instance's setters under its own AutoTrimFields mode rather than the
        /// source's.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj == null) {
                    // An empty string fails on the first read, so every field ends up empty, as
                    // after tClearRec.
                    tRecBuffer = string.Empty;
                } else {
                    // Only the simple type name is compared; an object of another type with the
                    // same name makes GetValue throw, and the catch clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer =
                            (string)
                            GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = string.Empty;
                    }
                }
            } catch {
                // Any failure, including a reflection error, leaves this record cleared.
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

        /// <summary>
        /// Must run before any AddToRecord call, since AddToRecord appends to whatever the previous
        /// build left.
        /// </summary>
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

        /// <summary>
        /// Must come before any GetField call; resetting the cursor to 1 restarts reading at the
        /// first character.
        /// </summary>
        void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances the cursor; a
        /// fieldLength of zero or less returns the rest of the string and ends the parse. Once the
        /// cursor is -1, the initial empty string is returned. With a full 246-character record,
        /// the Filler read starts at 147 and leaves the cursor at 247, which ends the parse.
        /// </summary>
        string GetField(short fieldLength) {
            string returnValue = string.Empty;

            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when the record is null or fewer than fieldLength
                        // characters remain; the catch below turns that into an empty field.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reading up to the last character puts the cursor one past the end, which
                        // also ends the parse.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch { // Ignore any errors
                // Marks the parse finished so every remaining field also reads as empty.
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

            // A record already at or beyond smallestLength is returned whole, never cut.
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
