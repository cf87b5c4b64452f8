/*
 * Maps a fixed-layout text record to three string fields and back. The fields are a 20-character
 * AccidentNum, a 490-character Filler, and a VarPortion holding whatever follows character 510.
 * Reading tRecBuffer walks the fields by index through the t-prefixed lookup methods and joins
 * them with PrepAddToRecord, AddToRecord and GetRecord. Writing it splits the string with
 * PrepGetField and successive GetField calls in the same field order. The builder and splitter
 * keep their progress in instance fields shared between calls, so each Prep call must come before
 * its sequence.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class AcCond : IZalveroCommonObject, IDisposable
    {
        /// <summary>
        /// Minimum length that GetRecord pads a built record to; it equals the start position of
        /// VarPortion.
        /// </summary>
        private short _fixedRecordLength = 510;
        private int _fieldCount = 3;

        private bool _autoTrimFields;
        private bool _disposed;

        public AcCond()
        {
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the current fields through the record so the new trim setting is
                // reapplied to every stored value: with trimming on, a padded 20-character
                // AccidentNum comes back trimmed.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // The fixed fields are padded to their declared widths and VarPortion is
                    // appended as is, so the built record always reaches at least 510 characters.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fixed fields take exactly their width from the running position, and
                    // VarPortion takes the rest. In a record too short for a field, GetField
                    // returns empty for that field and every later one.
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the disposed flag the first time it runs; nothing else is released here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "AccidentNum";
                case 1: return "Filler";
                case 2: return "VarPortion";
                default: return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum": return 0;
                case "Filler": return 1;
                case "VarPortion": return 2;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets that agree with tFieldLength: 0+20 gives 20, and 20+490 gives 510.
        /// Unknown numbers also return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 510;
                default: return 0;
            }
        }

        /// <summary>
        /// The 15874 for VarPortion is not used when building or splitting, which pass -1 for that
        /// field instead.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 490;
                case 2: return 15874;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return AccidentNum;
                case 1: return Filler;
                case 2: return VarPortion;
                default: return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: AccidentNum = fieldValue; break;
                case 1: Filler = fieldValue; break;
                case 2: VarPortion = fieldValue; break;
                default: return;
            }
        }

        /// <summary>
        /// Setting each field to empty still stores 20 and 490 spaces for the fixed fields when
        /// AutoTrimFields is off, because their setters pad.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Matches by type name rather than type identity and reads the source's tRecBuffer through
        /// reflection. A null source, a different name or any exception instead resets this record
        /// by parsing an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else tRecBuffer = string.Empty;
                }
                else tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Either trims the value or pads it to the width. Values longer than the width never reach
        /// here, because the setters cut them first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else return fieldValue.PadRight(fieldLength);
        }

        private string _accidentNum = string.Empty;

        private string _filler = string.Empty;

        private string _varPortion = string.Empty;


        public string AccidentNum
        {
            get { return _accidentNum; }
            set
            {
                // Longer input is cut to its first 20 characters and kept untrimmed even when
                // AutoTrimFields is on; for example, a 25-character value keeps characters 1 to
                // 20.
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 490)
                {
                    _filler = value.Substring(0, 490);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 490);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Stored as given, with no length limit or trimming.
                _varPortion = value;
            }
        }
        private string _recordToBuild = string.Empty;
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next character to read; -1 marks the record as used up.
        /// </summary>
        private short _nextStartField;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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
        /// Example: for a 600-character record, widths 20 and 490 move the position 1 → 21 → 511,
        /// and the -1 call returns the last 90 characters. A width running past the end throws
        /// inside Substring; the throw is caught, returns empty and stops further reads. An exactly
        /// 510-character record reaches 511 and leaves VarPortion empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var tmpField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tmpField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        tmpField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return tmpField;
        }

        /// <summary>
        /// Pads a shorter record to smallestLength. Records that are already long enough pass
        /// through whole, so VarPortion is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var tmpResult = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tmpResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tmpResult = _recordToBuild;
                }
            }
            else
            {
                tmpResult = _recordToBuild;
            }

            return tmpResult;
        }
    }
}
