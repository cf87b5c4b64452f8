/*
 * Holds a fixed-width record of eighteen fields, laid out as nine pairs of an 8-character ModDate
 * field followed by a 4-character ModTime field, and converts it to and from one 108-character
 * string. Setting tRecBuffer resets a 1-based cursor and reads the fields in index order, by
 * width, through GetField. Each value then passes through a property setter that cuts it to its
 * width or trims or pads it. Reading tRecBuffer appends every field padded to its width into a
 * shared build string, and GetRecord then pads the result to at least 108 characters. The tables
 * tFieldName, tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue share the
 * numbering 0 to 17 and must stay aligned.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGTableSyncINVInitString : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// 9 pairs of (8 + 4) characters make 108, which is also the last field's offset plus its
        /// width (104 + 4).
        /// </summary>
        private short _fixedRecordLength = 108;
        /// <summary>
        /// Both tRecBuffer loops run over indexes 0 to 17, and every index needs a case in each
        /// table.
        /// </summary>
        private int _fieldCount = 18;
        private bool _disposed;
        private bool _autoTrimFields;

        private string _tsIIdepartModDate = string.Empty;
        private string _tsIIdepartModTime = string.Empty;
        private string _tsIIntableModDate = string.Empty;
        private string _tsIIntableModTime = string.Empty;
        private string _tsIDetGroupModDate = string.Empty;
        private string _tsIDetGroupModTime = string.Empty;
        private string _tsIGroupAsnModDate = string.Empty;
        private string _tsIGroupAsnModTime = string.Empty;
        private string _tsITNarrModDate = string.Empty;
        private string _tsITNarrModTime = string.Empty;
        private string _tsIInformantModDate = string.Empty;
        private string _tsIInformantModTime = string.Empty;
        private string _tsISecurityModDate = string.Empty;
        private string _tsISecurityModTime = string.Empty;
        private string _tsIUSR2GRPModDate = string.Empty;
        private string _tsIUSR2GRPModTime = string.Empty;
        private string _tsICodesINVModDate = string.Empty;
        private string _tsICodesINVModTime = string.Empty;
        /// <summary>
        /// Parse state for PrepGetField and GetField: the string being split and the 1-based
        /// position of the next field, set to -1 once the record is exhausted or a read throws.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Built up by AddToRecord between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Constructors

        public MSGTableSyncINVInitString()
        {
        }

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set {
                _autoTrimFields = value;
                // Feeds the current record back through the setter so stored values are
                // re-normalized; a time kept as "12" while trimming is on becomes "12" plus two
                // spaces once trimming is turned off.
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer {
            get {
                string result = string.Empty;
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; ++i) {
                    // No field here is named "VarPortion", so every field takes this padded
                    // branch; a record whose fields are all empty builds as 108 spaces.
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            // Fields are read in index order because GetField moves one cursor. A 48-character
            // string fills fields 0 to 7 exactly and leaves 8 to 17 empty. A 50-character string
            // also fills 0 to 7, but field 8 needs offsets 48 to 55, so Substring throws and
            // fields 8 to 17 are set empty. Characters after the 108th are ignored.
            set {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; ++i) {
                    if (tFieldName(i) != "VarPortion") {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string tsIIdepartModDate {
            get => _tsIIdepartModDate;
            set {
                // Offsets 0 to 7. Longer values keep their first 8 characters, untrimmed; shorter
                // or exact ones are trimmed or padded by GetAutoTrimmedField. A null value throws
                // at value.Length.
                if (value.Length > 8) _tsIIdepartModDate = value.Substring(0, 8);
                else _tsIIdepartModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsIIdepartModTime {
            get => _tsIIdepartModTime;
            set {
                // Offsets 8 to 11. Same rule at width 4, so "12345" is stored as "1234".
                if (value.Length > 4) _tsIIdepartModTime = value.Substring(0, 4);
                else _tsIIdepartModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsIIntableModDate {
            get => _tsIIntableModDate;
            set {
                // Offsets 12 to 19; values over 8 characters are cut to 8.
                if (value.Length > 8) _tsIIntableModDate = value.Substring(0, 8);
                else _tsIIntableModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsIIntableModTime {
            get => _tsIIntableModTime;
            set {
                // Offsets 20 to 23; values over 4 characters are cut to 4.
                if (value.Length > 4) _tsIIntableModTime = value.Substring(0, 4);
                else _tsIIntableModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsIDetGroupModDate {
            get => _tsIDetGroupModDate;
            set {
                // Offsets 24 to 31, width 8.
                if (value.Length > 8) _tsIDetGroupModDate = value.Substring(0, 8);
                else _tsIDetGroupModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsIDetGroupModTime {
            get => _tsIDetGroupModTime;
            set {
                // Offsets 32 to 35, width 4.
                if (value.Length > 4) _tsIDetGroupModTime = value.Substring(0, 4);
                else _tsIDetGroupModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsIGroupAsnModDate {
            get => _tsIGroupAsnModDate;
            set {
                // Offsets 36 to 43, width 8.
                if (value.Length > 8) _tsIGroupAsnModDate = value.Substring(0, 8);
                else _tsIGroupAsnModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsIGroupAsnModTime {
            get => _tsIGroupAsnModTime;
            set {
                // Offsets 44 to 47, width 4; it is the last field filled when the input is exactly
                // 48 characters long.
                if (value.Length > 4) _tsIGroupAsnModTime = value.Substring(0, 4);
                else _tsIGroupAsnModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsITNarrModDate {
            get => _tsITNarrModDate;
            set {
                // Offsets 48 to 55, width 8; it is the first field lost when the input is only 50
                // characters long.
                if (value.Length > 8) _tsITNarrModDate = value.Substring(0, 8);
                else _tsITNarrModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsITNarrModTime {
            get => _tsITNarrModTime;
            set {
                // Offsets 56 to 59, width 4.
                if (value.Length > 4) _tsITNarrModTime = value.Substring(0, 4);
                else _tsITNarrModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsIInformantModDate {
            get => _tsIInformantModDate;
            set {
                // Offsets 60 to 67, width 8.
                if (value.Length > 8) _tsIInformantModDate = value.Substring(0, 8);
                else _tsIInformantModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsIInformantModTime {
            get => _tsIInformantModTime;
            set {
                // Offsets 68 to 71, width 4.
                if (value.Length > 4) _tsIInformantModTime = value.Substring(0, 4);
                else _tsIInformantModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsISecurityModDate {
            get => _tsISecurityModDate;
            set {
                // Offsets 72 to 79, width 8.
                if (value.Length > 8) _tsISecurityModDate = value.Substring(0, 8);
                else _tsISecurityModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsISecurityModTime {
            get => _tsISecurityModTime;
            set {
                // Offsets 80 to 83, width 4.
                if (value.Length > 4) _tsISecurityModTime = value.Substring(0, 4);
                else _tsISecurityModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsIUSR2GRPModDate {
            get => _tsIUSR2GRPModDate;
            set {
                // Offsets 84 to 91, width 8.
                if (value.Length > 8) _tsIUSR2GRPModDate = value.Substring(0, 8);
                else _tsIUSR2GRPModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsIUSR2GRPModTime {
            get => _tsIUSR2GRPModTime;
            set {
                // Offsets 92 to 95, width 4.
                if (value.Length > 4) _tsIUSR2GRPModTime = value.Substring(0, 4);
                else _tsIUSR2GRPModTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string tsICodesINVModDate {
            get => _tsICodesINVModDate;
            set {
                // Offsets 96 to 103, width 8.
                if (value.Length > 8) _tsICodesINVModDate = value.Substring(0, 8);
                else _tsICodesINVModDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string tsICodesINVModTime {
            get => _tsICodesINVModTime;
            set {
                // Offsets 104 to 107, the last characters of a full record; after it is read the
                // cursor reaches 109, which is past the end, and becomes -1.
                if (value.Length > 4) _tsICodesINVModTime = value.Substring(0, 4);
                else _tsICodesINVModTime = GetAutoTrimmedField(value, 4);
            }
        }

        #endregion

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Disposing only records this flag; no member checks it and nothing is released.
            if (_disposed) return;

            _disposed = true;
        }

        #endregion

        #region ZALVERO Common Object Implementation

        /// <summary>
        /// Index to property-name lookup used by tRecBuffer to choose a branch; indexes outside 0
        /// to 17 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "tsIIdepartModDate";
                case 1:
                    return "tsIIdepartModTime";
                case 2:
                    return "tsIIntableModDate";
                case 3:
                    return "tsIIntableModTime";
                case 4:
                    return "tsIDetGroupModDate";
                case 5:
                    return "tsIDetGroupModTime";
                case 6:
                    return "tsIGroupAsnModDate";
                case 7:
                    return "tsIGroupAsnModTime";
                case 8:
                    return "tsITNarrModDate";
                case 9:
                    return "tsITNarrModTime";
                case 10:
                    return "tsIInformantModDate";
                case 11:
                    return "tsIInformantModTime";
                case 12:
                    return "tsISecurityModDate";
                case 13:
                    return "tsISecurityModTime";
                case 14:
                    return "tsIUSR2GRPModDate";
                case 15:
                    return "tsIUSR2GRPModTime";
                case 16:
                    return "tsICodesINVModDate";
                case 17:
                    return "tsICodesINVModTime";
            }

            return string.Empty;
        }

        /// <summary>
        /// Reverse of tFieldName; names are matched exactly, including case, and unknown names give
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "tsIIdepartModDate":
                    return 0;
                case "tsIIdepartModTime":
                    return 1;
                case "tsIIntableModDate":
                    return 2;
                case "tsIIntableModTime":
                    return 3;
                case "tsIDetGroupModDate":
                    return 4;
                case "tsIDetGroupModTime":
                    return 5;
                case "tsIGroupAsnModDate":
                    return 6;
                case "tsIGroupAsnModTime":
                    return 7;
                case "tsITNarrModDate":
                    return 8;
                case "tsITNarrModTime":
                    return 9;
                case "tsIInformantModDate":
                    return 10;
                case "tsIInformantModTime":
                    return 11;
                case "tsISecurityModDate":
                    return 12;
                case "tsISecurityModTime":
                    return 13;
                case "tsIUSR2GRPModDate":
                    return 14;
                case "tsIUSR2GRPModTime":
                    return 15;
                case "tsICodesINVModDate":
                    return 16;
                case "tsICodesINVModTime":
                    return 17;
            }

            return -1;
        }

        /// <summary>
        /// Each offset is the previous offset plus the previous width, alternating +8 and +4 (0, 8,
        /// 12, 20 and so on). The parser walks tFieldLength in order instead of reading these
        /// offsets, so a width change must be mirrored here by hand. Unknown indexes give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 12;
                case 3:
                    return 20;
                case 4:
                    return 24;
                case 5:
                    return 32;
                case 6:
                    return 36;
                case 7:
                    return 44;
                case 8:
                    return 48;
                case 9:
                    return 56;
                case 10:
                    return 60;
                case 11:
                    return 68;
                case 12:
                    return 72;
                case 13:
                    return 80;
                case 14:
                    return 84;
                case 15:
                    return 92;
                case 16:
                    return 96;
                case 17:
                    return 104;
            }

            return 0;
        }

        /// <summary>
        /// These widths drive both the padding in the tRecBuffer getter and the slicing in its
        /// setter; unknown indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 8;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 8;
                case 17:
                    return 4;
            }

            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return tsIIdepartModDate;
                case 1:
                    return tsIIdepartModTime;
                case 2:
                    return tsIIntableModDate;
                case 3:
                    return tsIIntableModTime;
                case 4:
                    return tsIDetGroupModDate;
                case 5:
                    return tsIDetGroupModTime;
                case 6:
                    return tsIGroupAsnModDate;
                case 7:
                    return tsIGroupAsnModTime;
                case 8:
                    return tsITNarrModDate;
                case 9:
                    return tsITNarrModTime;
                case 10:
                    return tsIInformantModDate;
                case 11:
                    return tsIInformantModTime;
                case 12:
                    return tsISecurityModDate;
                case 13:
                    return tsISecurityModTime;
                case 14:
                    return tsIUSR2GRPModDate;
                case 15:
                    return tsIUSR2GRPModTime;
                case 16:
                    return tsICodesINVModDate;
                case 17:
                    return tsICodesINVModTime;
            }

            return string.Empty;
        }

        /// <summary>
        /// Assigns through the properties, so each value is cut, trimmed or padded to its width;
        /// indexes outside 0 to 17 are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    tsIIdepartModDate = fieldValue;
                    break;
                case 1:
                    tsIIdepartModTime = fieldValue;
                    break;
                case 2:
                    tsIIntableModDate = fieldValue;
                    break;
                case 3:
                    tsIIntableModTime = fieldValue;
                    break;
                case 4:
                    tsIDetGroupModDate = fieldValue;
                    break;
                case 5:
                    tsIDetGroupModTime = fieldValue;
                    break;
                case 6:
                    tsIGroupAsnModDate = fieldValue;
                    break;
                case 7:
                    tsIGroupAsnModTime = fieldValue;
                    break;
                case 8:
                    tsITNarrModDate = fieldValue;
                    break;
                case 9:
                    tsITNarrModTime = fieldValue;
                    break;
                case 10:
                    tsIInformantModDate = fieldValue;
                    break;
                case 11:
                    tsIInformantModTime = fieldValue;
                    break;
                case 12:
                    tsISecurityModDate = fieldValue;
                    break;
                case 13:
                    tsISecurityModTime = fieldValue;
                    break;
                case 14:
                    tsIUSR2GRPModDate = fieldValue;
                    break;
                case 15:
                    tsIUSR2GRPModTime = fieldValue;
                    break;
                case 16:
                    tsICodesINVModDate = fieldValue;
                    break;
                case 17:
                    tsICodesINVModTime = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Stops at tFieldCount - 1, so each of the 18 fields is cleared once. With auto-trim
            // off, each field becomes spaces of its width; with auto-trim on, each becomes empty.
            for (short i = 0; i <= tFieldCount - 1; ++i) tSetFieldValue(i, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // The check compares simple type names only. When GetValue throws, or the
                    // source is null or of another name, the record is rebuilt from an empty
                    // string and every field ends up empty or blank-padded.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch {
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region String Parsing Routines

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trimming on, the result can be shorter than the width; otherwise it is padded
            // to the width exactly, e.g. "930" becomes "930 " at width 4.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads only for a positive width; tRecBuffer always passes -1 because it pads each value
        /// before calling.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 to get the zero-based Substring index; it
            // must be called before the first GetField.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                // A cursor of -1 makes every later call return empty without touching the string.
                if (_nextStartField > 0L)
                {
                    if (fieldLength > 0L)
                    {
                        // Throws if fewer than fieldLength characters remain, or if the record is
                        // null; the catch then returns empty and stops all later fields.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching the end exactly, as after the last field of a 108-character
                        // record, also ends parsing.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        // Non-positive widths take the rest of the record; no field in this record
                        // uses this path.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            // ReSharper disable once InvertIf
            if (_recordToBuild.Length < smallestLength)
            {
                // After padding, the Substring keeps exactly smallestLength characters; since
                // every field is padded, a built record here is already 108 characters long.
                if (smallestLength > 0)
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
            {
                result = _recordToBuild;
            }

            return result;
        }

        #endregion
    }
}
