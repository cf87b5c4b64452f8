/*
 * Converts between a record made of a 42-character fixed header plus a variable tail and four
 * string fields: CaseNumber (20), CaseType (2), Filler (20) and VarPortion. Reading tRecBuffer
 * pads the three fixed fields to their widths and appends VarPortion as it is. Assigning
 * tRecBuffer slices 20, 2 and 20 characters and hands everything after position 42 to VarPortion.
 * The fixed setters cap values at their width and then trim or pad them according to
 * AutoTrimFields, while VarPortion accepts any string unchanged. The numbered lookup methods tie
 * field numbers to names, widths and offsets for building, parsing, clearing and cloning.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// 
    /// Record String for StateRequest
    /// 
    /// </summary>
    [Serializable]
    public class StateRequestString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, the fixed fields are stored trimmed; the built record still pads them, and
        /// VarPortion is never trimmed.
        /// </summary>
        private bool _autoTrimFields;

        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor for splitting; -1 means nothing is left, so VarPortion, which is
        /// read last, gets an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Length of the fixed header only, 20 + 2 + 20 = 42. A record with an empty VarPortion is
        /// exactly 42 characters, and any tail makes it longer.
        /// </summary>
        private short _fixedRecordLength = 42;
        private int _fieldCount = 4;

        private string _caseNumber = string.Empty;
        private string _caseType = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Holds the variable tail; unlike the fixed fields it is never padded, trimmed or capped.
        /// </summary>
        private string _varPortion = string.Empty;

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so the fixed fields are re-trimmed or re-padded under the
                // new mode, while VarPortion comes back unchanged because it is appended and read
                // back whole.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                string b = string.Empty;

                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Fixed fields are padded to their widths so the header stays 42
                        // characters and the tail always starts at the same offset.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // The tail is appended without padding, so a 10-character VarPortion gives
                        // a 52-character record; a null VarPortion appends nothing.
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // The padded header already reaches 42, so GetRecord only returns the text; a
                // record with a tail is longer than the minimum and is never cut.
                b = GetRecord(tFixedRecLen);
                return b;
            }

            set
            {
                // Resets the cursor to the first character; the header fields are read in order
                // and VarPortion takes whatever remains.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A record shorter than its header leaves the field that crosses the end
                        // empty; for example, a 30-character record fills CaseNumber and CaseType,
                        // while Filler and VarPortion come back empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // A 50-character record gives VarPortion its last 8 characters; a record
                        // of exactly 42 characters has already closed the cursor, so VarPortion
                        // becomes empty.
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        // field 0 - length 20
        public string CaseNumber
        {
            get => _caseNumber;
            set
            {
                // A value is cut at 20 characters without trimming, or padded or trimmed to fit
                // the 20-character field; a null value fails at value.Length.
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        // field 1 - length 2
        public string CaseType
        {
            get => _caseType;
            set
            {
                // "ABC" becomes "AB"; "A" becomes "A " unless auto-trim is on.
                if (value.Length > 2)
                {
                    _caseType = value.Substring(0, 2);
                }
                else
                {
                    _caseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        // field 2 - length 20
        public string Filler
        {
            get => _filler;
            set
            {
                if (value.Length > 20)
                {
                    _filler = value.Substring(0, 20);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 20);
                }
            }
        }

        // field 3 - length 16342
        public string VarPortion
        {
            get => _varPortion;
            // The value is stored exactly as given, whatever the AutoTrimFields setting, and a
            // null value is accepted here.
            set => _varPortion = value;
        }

        public StateRequestString()
        {
        }

        /// <summary>
        /// Marks the instance disposed and suppresses finalization; field values stay as they are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Returning "VarPortion" for the tail's number is what sends that field down the unpadded,
        /// read-the-rest branches of tRecBuffer.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateRequestEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateRequestEnum.CaseNumber:
                    return nameof(CaseNumber);
                case ZalveroAmsEnumerations.StateRequestEnum.CaseType:
                    return nameof(CaseType);
                case ZalveroAmsEnumerations.StateRequestEnum.Filler:
                    return nameof(Filler);
                case ZalveroAmsEnumerations.StateRequestEnum.VarPortion:
                    return nameof(VarPortion);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match; unknown or null names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case nameof(StateRequestString.CaseNumber):
                    return (short)ZalveroAmsEnumerations.StateRequestEnum.CaseNumber;
                case nameof(StateRequestString.CaseType):
                    return (short)ZalveroAmsEnumerations.StateRequestEnum.CaseType;
                case nameof(StateRequestString.Filler):
                    return (short)ZalveroAmsEnumerations.StateRequestEnum.Filler;
                case nameof(StateRequestString.VarPortion):
                    return (short)ZalveroAmsEnumerations.StateRequestEnum.VarPortion;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets; VarPortion starts at 42, equal to _fixedRecordLength. tRecBuffer
        /// does not read these offsets, so they must be updated by hand when a width changes.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateRequestEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateRequestEnum.CaseNumber:
                    return 0;
                case ZalveroAmsEnumerations.StateRequestEnum.CaseType:
                    return 20;
                case ZalveroAmsEnumerations.StateRequestEnum.Filler:
                    return 22;
                case ZalveroAmsEnumerations.StateRequestEnum.VarPortion:
                    return 42;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateRequestEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateRequestEnum.CaseNumber:
                    return 20;
                case ZalveroAmsEnumerations.StateRequestEnum.CaseType:
                    return 2;
                case ZalveroAmsEnumerations.StateRequestEnum.Filler:
                    return 20;
                case ZalveroAmsEnumerations.StateRequestEnum.VarPortion:
                    // This length is only reported; building and parsing ignore it for VarPortion,
                    // and its setter enforces no limit.
                    return 16342;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateRequestEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateRequestEnum.CaseNumber:
                    return CaseNumber;
                case ZalveroAmsEnumerations.StateRequestEnum.CaseType:
                    return CaseType;
                case ZalveroAmsEnumerations.StateRequestEnum.Filler:
                    return Filler;
                case ZalveroAmsEnumerations.StateRequestEnum.VarPortion:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes go through the properties, so the fixed fields are capped and trimmed or padded;
        /// numbers without a case change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch ((ZalveroAmsEnumerations.StateRequestEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateRequestEnum.CaseNumber:
                    CaseNumber = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateRequestEnum.CaseType:
                    CaseType = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateRequestEnum.Filler:
                    Filler = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateRequestEnum.VarPortion:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Visits numbers 0 through tFieldCount inclusive. The fixed fields become full-width
            // blanks, or empty with auto-trim, VarPortion becomes empty, and a number with no case
            // changes nothing.
            for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a match copies the source's built
                    // record, header and tail together.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy clears every field, the same as assigning an empty
                // record.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Applies only to the fixed fields, and only to values no longer than their width; padding
        /// yields exactly fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads only for a positive length; the getter passes -1, so the tail is never padded here.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length takes exactly that many characters, and -1 takes everything left,
        /// which is how VarPortion receives the tail.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string b = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        b = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor past the end closes the record; after a 42-character header the
                        // cursor is 43, so a 42-character record closes and VarPortion reads
                        // empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        b = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice past the end, or a null record, lands here; the partial text is dropped
                // and later fields, including VarPortion, come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return b;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength with spaces; anything at or above that length,
        /// such as a header with a tail, is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string b = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    b = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    b = _recordToBuild;
                }
            }
            else
            {
                b = _recordToBuild;
            }
            return b;
        }
    }
}
