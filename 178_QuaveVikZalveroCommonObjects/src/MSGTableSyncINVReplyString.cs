/*
 * Holds a fixed-width reply record made of an 8-character name field, a 1-character flag field and
 * a variable-length remainder, and converts it to and from one string. Writing tRecBuffer parses
 * from a 1-based cursor set by PrepGetField. GetField reads the fixed fields by width and then
 * takes the rest for the remainder, and each piece passes through a width-enforcing property
 * setter. Reading tRecBuffer appends the fixed fields padded and the remainder as-is, then
 * GetRecord pads the result to at least 9 characters. The index tables keep fields 0 to 2 in the
 * same order for both directions.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGTableSyncINVReplyString : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Width of the fixed part (8 + 1); GetRecord never returns less than this.
        /// </summary>
        private short _fixedRecordLength = 9;
        private int _fieldCount = 3;
        private bool _disposed;
        private bool _autoTrimFields;

        private string _trIDFName = string.Empty;
        private string _trIDUpdateFinished = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Parse cursor state: the string being split and the 1-based start of the next field, set
        /// to -1 when the string runs out or a read fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build buffer shared by PrepAddToRecord, AddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Constructors

        public MSGTableSyncINVReplyString()
        {
        }

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set {
                _autoTrimFields = value;
                // Reparses the current record under the new setting; with trimming turned on, a
                // name stored as "INV" plus five spaces is re-stored as "INV".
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
                    // Padding each fixed field here keeps the remainder starting at offset 9 even
                    // when stored values were trimmed; name "INV", flag "N" and remainder "xy"
                    // give "INV     Nxy".
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set {
                PrepGetField(value);
                // GetField advances one cursor, so field order matters. Only the remainder passes
                // -1, which takes all characters left. An 8-character input fills just the name,
                // and input shorter than 8 characters sets every field empty.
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

        public string trIDFName {
            get => _trIDFName;
            set {
                // Input longer than 8 characters is cut to its first 8 without trimming; anything
                // else is trimmed or padded by GetAutoTrimmedField. Null input throws at
                // value.Length.
                if (value.Length > 8) _trIDFName = value.Substring(0, 8);
                else _trIDFName = GetAutoTrimmedField(value, 8);
            }
        }

        public string trIDUpdateFinished {
            get => _trIDUpdateFinished;
            set {
                // Width 1, so "NO" is kept as "N".
                if (value.Length > 1) _trIDUpdateFinished = value.Substring(0, 1);
                else _trIDUpdateFinished = GetAutoTrimmedField(value, 1);
            }
        }

        public string VarPortion {
            get => _varPortion;
            // The remainder is stored unchanged, with no width limit.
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
            // The flag is the only thing Dispose changes.
            if (_disposed) return;

            _disposed = true;
        }

        #endregion

        #region ZALVERO Common Object Implementation

        /// <summary>
        /// The "VarPortion" name returned here is what makes tRecBuffer read that field to the end;
        /// unknown indexes give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "trIDFName";
                case 1:
                    return "trIDUpdateFinished";
                case 2:
                    return "VarPortion";
            }

            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "trIDFName":
                    return 0;
                case "trIDUpdateFinished":
                    return 1;
                case "VarPortion":
                    return 2;
            }

            return -1;
        }

        /// <summary>
        /// Offsets are 0, 8 and 8 + 1 = 9; the parser uses widths, not these values, so the two
        /// tables must agree.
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
                    return trIDFName;
                case 1:
                    return trIDUpdateFinished;
                case 2:
                    return VarPortion;
            }

            return string.Empty;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    trIDFName = fieldValue;
                    break;
                case 1:
                    trIDUpdateFinished = fieldValue;
                    break;
                case 2:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Runs to tFieldCount inclusive; index 3 has no case and changes nothing. With
            // auto-trim off, the name becomes eight spaces and the flag one space, while the
            // remainder becomes empty.
            for (short i = 0; i <= tFieldCount; ++i) tSetFieldValue(i, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Types are matched by simple name only; a reflection failure lands in the
                    // catch, which clears the record by parsing an empty string.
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
            // Trimmed results may be shorter than fieldLength, while padded ones reach it exactly.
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
                // After the cursor is -1, each call returns empty.
                if (_nextStartField > 0L)
                {
                    if (fieldLength > 0L)
                    {
                        // A null or too-short record makes this throw; the catch returns empty and
                        // stops later reads.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With nothing left, the remainder reads as empty instead of throwing.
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
                // Short records are padded with spaces to smallestLength; longer ones are returned
                // unchanged.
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
