/*
 * Holds a fixed-width reply record and converts it to and from one string: an 8-character name
 * field, a 1-character flag field, then a variable-length remainder. Setting tRecBuffer resets a
 * parse cursor with PrepGetField and reads the fields in index order through GetField. Each read
 * value goes through a property setter that cuts or pads it to its width. Reading tRecBuffer
 * appends each fixed field padded to its width and the remainder unpadded, and GetRecord then pads
 * the result to at least 9 characters. Both directions depend on the shared index numbering 0 to 2
 * used by tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGTableSyncFMSReplyString : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// The two fixed widths added together (8 + 1); GetRecord pads any shorter built record to
        /// this length.
        /// </summary>
        private short _fixedRecordLength = 9;
        private int _fieldCount = 3;
        private bool _disposed;
        private bool _autoTrimFields;

        private string _trFDFName = string.Empty;
        private string _trFDUpdateFinished = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Parse state shared by PrepGetField and GetField: the string being split and the 1-based
        /// position of the next field, which is set to -1 once the record is used up or a read
        /// fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator that AddToRecord fills between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Constructors

        public MSGTableSyncFMSReplyString()
        {
        }

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set {
                _autoTrimFields = value;
                // Round-trips the record so stored values are re-trimmed or re-padded under the
                // new setting; a name kept as "AB" while trimming is on becomes "AB" plus six
                // spaces when trimming is turned off.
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
                    // Fixed fields are padded to their width even if auto-trim stored them
                    // shorter, which keeps later offsets aligned; name "FILEA", flag "Y" and
                    // remainder "abc" build "FILEA   Yabc".
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            // Fields must be read in index order because GetField advances one cursor; the
            // remainder passes -1 to take everything left. A 9-character record leaves the
            // remainder empty, and one shorter than 8 characters sets every field empty.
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

        public string trFDFName {
            get => _trFDFName;
            set {
                // Longer values keep only their first 8 characters, untrimmed; others go through
                // GetAutoTrimmedField. A null value throws at value.Length.
                if (value.Length > 8) _trFDFName = value.Substring(0, 8);
                else _trFDFName = GetAutoTrimmedField(value, 8);
            }
        }

        public string trFDUpdateFinished {
            get => _trFDUpdateFinished;
            set {
                // Same rule at width 1, so "YES" is stored as "Y".
                if (value.Length > 1) _trFDUpdateFinished = value.Substring(0, 1);
                else _trFDUpdateFinished = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// No width limit or trimming applies here; the value is stored exactly as given.
        /// </summary>
        public string VarPortion {
            get => _varPortion;
            set => _varPortion = value;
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
            // Dispose only records this flag; nothing else is released.
            if (_disposed) return;

            _disposed = true;
        }

        #endregion

        #region ZALVERO Common Object Implementation

        /// <summary>
        /// tRecBuffer compares these names with "VarPortion" to pick the read-to-end branch, so
        /// renaming that entry changes parsing; unknown indexes give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "trFDFName";
                case 1:
                    return "trFDUpdateFinished";
                case 2:
                    return "VarPortion";
            }

            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "trFDFName":
                    return 0;
                case "trFDUpdateFinished":
                    return 1;
                case "VarPortion":
                    return 2;
            }

            return -1;
        }

        /// <summary>
        /// Offsets are the running sum of earlier widths (0, 8, 8 + 1 = 9); the parser walks widths
        /// rather than these values, so the two tables must be kept in step.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 9;
            }

            return 0;
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 8;
                case 1:
                    return 1;
                case 2:
                    return 16375;
            }

            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return trFDFName;
                case 1:
                    return trFDUpdateFinished;
                case 2:
                    return VarPortion;
            }

            return string.Empty;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    trFDFName = fieldValue;
                    break;
                case 1:
                    trFDUpdateFinished = fieldValue;
                    break;
                case 2:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // The loop runs to tFieldCount inclusive, and index 3 matches no case, so it does
            // nothing; with auto-trim off the name becomes eight spaces and the flag one space.
            for (short i = 0; i <= tFieldCount; ++i) tSetFieldValue(i, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared; if the reflection read throws, the
                    // catch below resets this record by parsing an empty string.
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
            // Trimmed values may end up shorter than the width; padded ones reach it exactly, e.g.
            // "AB" becomes "AB" plus six spaces at width 8.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                // Once the cursor is -1 every later call returns empty. A null or too-short record
                // makes Substring throw, and the catch stops all further reads.
                if (_nextStartField > 0L)
                {
                    if (fieldLength > 0L)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // No characters remain, so later fields read as empty instead of throwing.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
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
                // The Substring keeps exactly smallestLength characters after padding; records
                // already long enough are returned unchanged.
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
