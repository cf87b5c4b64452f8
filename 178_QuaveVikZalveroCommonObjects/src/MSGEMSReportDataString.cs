/*
 * Converts a flat text record to string properties and back: five fixed-width fields fill offsets
 * 0 to 30, and everything from offset 31 on is held in VarPortion. Switches keyed by field number
 * give each field's name, start, width and value. tRecBuffer loops over them to join the padded
 * values, or to slice an assigned string with a moving cursor. Parsed slices go through the
 * property setters, which cut values to width and then pad or trim them according to
 * AutoTrimFields.
 */
using System;

// ReSharper disable RedundantPropertyCountingForLoopCondition

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGEMSReportDataString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 7 + 20 + 2 + 1 + 1 = 31, the width of the fixed part and VarPortion's start offset.
        /// </summary>
        private short _fixedRecordLength = 31;
        private int _fieldCount = 6;

            #region IDisposable Support

        private bool _disposed;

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

        #endregion

        /// <summary>
        /// tRecBuffer checks this name to give field 5, VarPortion, variable length; any other
        /// number yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "erdID";
                case 1:
                    return "erdCaseNumber";
                case 2:
                    return "erdCaseType";
                case 3:
                    return "erdViewMode";
                case 4:
                    return "erdDPIImageYN";
                case 5:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "erdID":
                    return 0;
                case "erdCaseNumber":
                    return 1;
                case "erdCaseType":
                    return 2;
                case "erdViewMode":
                    return 3;
                case "erdDPIImageYN":
                    return 4;
                case "VarPortion":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// erdViewMode (29) and erdDPIImageYN (30) are one character each, so VarPortion starts at
        /// 31. Unknown numbers return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 27;
                case 3:
                    return 29;
                case 4:
                    return 30;
                case 5:
                    return 31;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 20;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 16353;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return erdID;
                case 1:
                    return erdCaseNumber;
                case 2:
                    return erdCaseType;
                case 3:
                    return erdViewMode;
                case 4:
                    return erdDPIImageYN;
                case 5:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    erdID = fieldValue;
                    break;
                case 1:
                    erdCaseNumber = fieldValue;
                    break;
                case 2:
                    erdCaseType = fieldValue;
                    break;
                case 3:
                    erdViewMode = fieldValue;
                    break;
                case 4:
                    erdDPIImageYN = fieldValue;
                    break;
                case 5:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off, clearing leaves erdViewMode and erdDPIImageYN as one space each
        /// and erdCaseNumber as 20 spaces; with it on, all of them become empty.
        /// </summary>
        public void tClearRec()
        {
            for (short z = 0; z <= tFieldCount; z++)
            {
                tSetFieldValue(z, string.Empty);
            }
        }

        /// <summary>
        /// Reads the source's tRecBuffer by reflection and parses it here. A null source, a
        /// different short type name or any exception clears this record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
            catch (Exception)
            {
                tRecBuffer = string.Empty;
            }
        }

        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round trip through getter and setter: with the flag on, an erdCaseType stored as
                // "A " is trimmed to "A"; with it off, it is padded back to 2 characters.
                tRecBuffer = tRecBuffer; // Refresh our fixed-length string
            }
        }

        /// <summary>
        /// Only reached for values within the width; Trim removes whitespace at both ends, not just
        /// trailing padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Shared build and parse state for tRecBuffer; every read or assignment of tRecBuffer
        /// resets it and overwrites it.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Slices the next fieldLength characters from the one-based cursor, or the remainder when
        /// the length is not positive. A slice past the end makes this read and all later ones
        /// return empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _returnField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // A 31-character record ends with erdDPIImageYN at position 31. The cursor
                        // goes to 32 and becomes -1, so VarPortion parses as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // For a 40-character record the cursor is at 32, so 40 - 32 + 1 = 9
                        // characters are taken from index 31.
                        _returnField = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return _returnField;
        }

        /// <summary>
        /// Short builds are space-padded to smallestLength; longer ones, which carry a VarPortion
        /// tail, are returned intact.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _returnRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnRecord = _recordToBuild;
                }
            }
            else
            {
                _returnRecord = _recordToBuild;
            }

            return _returnRecord;
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string _returnRecord = string.Empty;

                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding to width keeps erdCaseNumber at offset 7 even when erdID holds
                        // fewer than 7 characters.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                _returnRecord = GetRecord(tFixedRecLen);

                return _returnRecord;
            }
            set
            {
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A 25-character input fills erdID but lacks the 20 characters
                        // erdCaseNumber needs from offset 7, so erdCaseNumber and every later
                        // field become empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes whatever remains after offset 31, at any length.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }



        /// <summary>
        /// Fixed-field setters cut longer values to width without trimming, and otherwise pad or
        /// trim them by AutoTrimFields; a null value throws on value.Length.
        /// </summary>
        private string _erdID = string.Empty;

        public string erdID
        {
            get { return _erdID; }
            set
            {
                if (value.Length > 7)
                {
                    _erdID = value.Substring(0, 7);
                }
                else
                {
                    _erdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _erdCaseNumber = string.Empty;

        public string erdCaseNumber
        {
            get { return _erdCaseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _erdCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _erdCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _erdCaseType = string.Empty;

        public string erdCaseType
        {
            get { return _erdCaseType; }
            set
            {
                if (value.Length > 2)
                {
                    _erdCaseType = value.Substring(0, 2);
                }
                else
                {
                    _erdCaseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _erdViewMode = string.Empty;

        /// <summary>
        /// One-character field: "XY" is stored as "X", and an empty value becomes one space unless
        /// AutoTrimFields is on.
        /// </summary>
        public string erdViewMode
        {
            get { return _erdViewMode; }
            set
            {
                if (value.Length > 1)
                {
                    _erdViewMode = value.Substring(0, 1);
                }
                else
                {
                    _erdViewMode = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _erdDPIImageYN = string.Empty;

        public string erdDPIImageYN
        {
            get { return _erdDPIImageYN; }
            set
            {
                if (value.Length > 1)
                {
                    _erdDPIImageYN = value.Substring(0, 1);
                }
                else
                {
                    _erdDPIImageYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// No width limit and no padding; appended after the 31 fixed characters as held.
        /// </summary>
        private string _varPortion = string.Empty;

        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
    }

}
