/*
 * Holds a record of ten fixed-width text fields followed by VarPortion, text of any length, and
 * converts it to and from one flat string. The fixed part of that string is 566 characters. Each
 * fixed field's setter keeps it within its width, trimmed or right-padded according to
 * AutoTrimFields. VarPortion is stored exactly as given. tRecBuffer visits indexes 0–10 through
 * the numbered accessors: the fixed fields are padded or sliced by width, and VarPortion is
 * appended as it is or takes everything after character 566. Building and splitting share cursor
 * fields, so each pass starts with its Prep call.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class PcrNarr : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part only (20+5+8+4+7+8+4+7+3+500 = 566), which is also the offset
        /// where VarPortion begins.
        /// </summary>
        private short _fixedRecordLength = 566;
        /// <summary>
        /// Ten fixed fields, plus VarPortion at index 10.
        /// </summary>
        private int _fieldCount = 11;
        private bool _disposed;
        private string _pcrNum = string.Empty;
        private string _narrType = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedInSystem = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Holds text that no setter cuts, pads or trims.
        /// </summary>
        private string _varPortion = string.Empty;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the buffer to re-trim or re-pad the fixed fields. VarPortion is
                // appended raw and read back raw, so it comes through unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                string _ = string.Empty;
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Indexes 0–9 take this branch. Only index 10 is named "VarPortion".
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        short num = tFieldLength(fieldNumber);
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(num), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is appended without padding, so the flat string is 566
                        // characters plus its length. The width tFieldLength lists for it plays no
                        // part here.
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // With an empty VarPortion the pieces total exactly 566; a longer result is
                // returned in full.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // A length of -1 makes GetField take everything after the fixed part. A
                        // string of exactly 566 characters has already ended the parse, so
                        // VarPortion becomes empty. From a 600-character string, VarPortion gets
                        // the last 34 characters.
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        public string PcrNum
        {
            get
            {
                return _pcrNum;
            }
            set
            {
                // Cut to 20 characters when longer, and left untrimmed in that case.
                if (value.Length > 20)
                {
                    _pcrNum = value.Substring(0, 20);
                }
                else
                {
                    _pcrNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string NarrType
        {
            get
            {
                return _narrType;
            }
            set
            {
                // Width 5, so "ABCDEFG" is stored as "ABCDE".
                if (value.Length > 5)
                {
                    _narrType = value.Substring(0, 5);
                }
                else
                {
                    _narrType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// tFieldName returns this lowercase spelling and tFieldByName expects it, so a lookup of
        /// "ModifiedDate" returns -1.
        /// </summary>
        public string modifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string modifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string modifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string modifiedInSystem
        {
            get
            {
                return _modifiedInSystem;
            }
            set
            {
                // Width 3, the last field before filler, at offsets 63–65.
                if (value.Length > 3)
                {
                    _modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    _modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Covers offsets 66–565, the end of the fixed part.
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // The value is stored with no length check. A null here becomes an empty addition
                // when the buffer is built, because string concatenation treats null as empty.
                _varPortion = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; nothing else in the class reads it.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index 10 returns "VarPortion", the name tRecBuffer compares against to switch to
        /// unpadded handling.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "NarrType";
                case 2:
                    return "CreatedDate";
                case 3:
                    return "CreatedTime";
                case 4:
                    return "CreatedID";
                case 5:
                    return "modifiedDate";
                case 6:
                    return "modifiedTime";
                case 7:
                    return "modifiedID";
                case 8:
                    return "modifiedInSystem";
                case 9:
                    return "filler";
                case 10:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive, so the lowercase names for indexes 5–9 must be passed exactly as
        /// spelled.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PcrNum":
                    return 0;
                case "NarrType":
                    return 1;
                case "CreatedDate":
                    return 2;
                case "CreatedTime":
                    return 3;
                case "CreatedID":
                    return 4;
                case "modifiedDate":
                    return 5;
                case "modifiedTime":
                    return 6;
                case "modifiedID":
                    return 7;
                case "modifiedInSystem":
                    return 8;
                case "filler":
                    return 9;
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets are 0-based. VarPortion's 566 equals tFixedRecLen: filler starts at 66, and 66 +
        /// 500 = 566.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 33;
                case 4:
                    return 37;
                case 5:
                    return 44;
                case 6:
                    return 52;
                case 7:
                    return 56;
                case 8:
                    return 63;
                case 9:
                    return 66;
                case 10:
                    return 566;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The fixed widths mirror the setters' cut limits. Index 10 is read by neither tRecBuffer
        /// path.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 3;
                case 9:
                    return 500;
                case 10:
                    return 15818;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Index 10 returns VarPortion exactly as stored.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return PcrNum;
                case 1:
                    return NarrType;
                case 2:
                    return CreatedDate;
                case 3:
                    return CreatedTime;
                case 4:
                    return CreatedID;
                case 5:
                    return modifiedDate;
                case 6:
                    return modifiedTime;
                case 7:
                    return modifiedID;
                case 8:
                    return modifiedInSystem;
                case 9:
                    return filler;
                case 10:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Index 10 writes VarPortion with no width handling.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    PcrNum = fieldValue;
                    break;
                case 1:
                    NarrType = fieldValue;
                    break;
                case 2:
                    CreatedDate = fieldValue;
                    break;
                case 3:
                    CreatedTime = fieldValue;
                    break;
                case 4:
                    CreatedID = fieldValue;
                    break;
                case 5:
                    modifiedDate = fieldValue;
                    break;
                case 6:
                    modifiedTime = fieldValue;
                    break;
                case 7:
                    modifiedID = fieldValue;
                    break;
                case 8:
                    modifiedInSystem = fieldValue;
                    break;
                case 9:
                    filler = fieldValue;
                    break;
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // The loop runs up to tFieldCount (11) inclusive. tSetFieldValue has no case for 11,
            // so that pass changes nothing, and indexes 0–10 are the ones cleared.
            for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies through the flat string, so VarPortion is copied along with the fixed part. A
        /// null source, a different type Name, or any exception clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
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
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trims both ends, so a fixed field can end up shorter than its width or empty.
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// tRecBuffer always passes -1, so this appends each piece as given.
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
            // Cursor positions are 1-based; the first field starts at position 1.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end, later fixed fields and VarPortion read
                        // as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The VarPortion path takes the remainder from the cursor and ends the
                        // parse.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Too few characters left for a fixed field empties that field and every field
                // after it, including VarPortion.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string result;
            // Pads only when shorter than 566. VarPortion text beyond the fixed part is always
            // kept.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }
    }
}
