/*
 * Holds a record of fifteen fixed-width text fields and converts it to and from one flat string of
 * 681 characters. Each field has a property whose setter cuts longer input to the field's width.
 * Shorter input is then trimmed or right-padded, depending on AutoTrimFields. The numbered
 * accessors map indexes 0–14 to those properties, and tRecBuffer walks the indexes in order to
 * build or split the flat string. Building appends into _recordToBuild and splitting moves a
 * cursor over _recordToSplit, so each pass must start with its Prep call.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class PcrNJ : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the fifteen widths (20+1+1+1+10+50+10+50+8+4+7+8+4+7+500 = 681). The tRecBuffer
        /// getter pads a built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 681;
        /// <summary>
        /// Number of indexes the loops visit, 0 through 14. It has to agree with the cases in every
        /// tField switch below.
        /// </summary>
        private int _fieldCount = 15;
        private bool _disposed;
        /// <summary>
        /// Values start as empty strings, not blanks. They only reach their full width once a
        /// setter runs while AutoTrimFields is false.
        /// </summary>
        private string _pcrNum = string.Empty;
        private string _lightsOnScene = string.Empty;
        private string _mICUYN = string.Empty;
        private string _medevacYN = string.Empty;
        private string _mICUUnitCode = string.Empty;
        private string _mICUDisposition = string.Empty;
        private string _medevacUnitCode = string.Empty;
        private string _medevacDisposition = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// False by default, so setters right-pad values to their widths until this is switched on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parse state for the tRecBuffer setter: the string being split, then the 1-based position
        /// of the next field. The position becomes -1 once the end is passed or a read fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the string the tRecBuffer getter builds; PrepAddToRecord empties it
        /// before each build.
        /// </summary>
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
                // Reading the buffer and assigning it back reruns every setter, so stored values
                // are re-trimmed or re-padded under the new mode. For example, a PcrNum of "AB"
                // becomes "AB" plus 18 spaces when the flag is cleared, and goes back to "AB" when
                // it is set again.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// Flat form of the record. The getter joins the fields, each padded to its width, and the
        /// setter slices a string back into the fields in the same order.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string _ = string.Empty;
                PrepAddToRecord();
                // Fields are appended in index order, which is why each tFieldStartPosition equals
                // the sum of the widths before it.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // None of the names tFieldName returns here is "VarPortion", so every index
                    // takes this padded branch.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        short num = tFieldLength(fieldNumber);
                        // The setters already keep values no longer than num, so PadRight makes
                        // each piece exactly num characters. It passes -1 so that AddToRecord
                        // appends the piece without padding it again.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(num), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // The fifteen pieces already total 681 characters, so GetRecord returns them
                // unchanged here.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1. Without it, a second assignment would start
                // with the cursor at -1 and set every field to empty.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Each call consumes the next tFieldLength characters. A string shorter
                        // than 681 leaves the field that runs past its end, and every later field,
                        // empty. For a 30-character string, indexes 0–3 read positions 1–23. Index
                        // 4 needs 10 characters from position 24, so it comes back empty, and so
                        // does everything after it.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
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
                // Longer input is cut to 20 characters and kept untrimmed even when AutoTrimFields
                // is set. Input of 20 characters or fewer is trimmed or padded to 20. Reading
                // Length throws if value is null.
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

        /// <summary>
        /// Width 1, so "Yes" is stored as "Y", while " " becomes "" when trimming is on.
        /// </summary>
        public string LightsOnScene
        {
            get
            {
                return _lightsOnScene;
            }
            set
            {
                if (value.Length > 1)
                {
                    _lightsOnScene = value.Substring(0, 1);
                }
                else
                {
                    _lightsOnScene = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MICUYN
        {
            get
            {
                return _mICUYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _mICUYN = value.Substring(0, 1);
                }
                else
                {
                    _mICUYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MedevacYN
        {
            get
            {
                return _medevacYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medevacYN = value.Substring(0, 1);
                }
                else
                {
                    _medevacYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 10, using the same cut-then-trim-or-pad rule as the other fixed fields.
        /// </summary>
        public string MICUUnitCode
        {
            get
            {
                return _mICUUnitCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _mICUUnitCode = value.Substring(0, 10);
                }
                else
                {
                    _mICUUnitCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 50. A 60-character text keeps its first 50 characters, with any spaces among them
        /// left in place.
        /// </summary>
        public string MICUDisposition
        {
            get
            {
                return _mICUDisposition;
            }
            set
            {
                if (value.Length > 50)
                {
                    _mICUDisposition = value.Substring(0, 50);
                }
                else
                {
                    _mICUDisposition = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string MedevacUnitCode
        {
            get
            {
                return _medevacUnitCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _medevacUnitCode = value.Substring(0, 10);
                }
                else
                {
                    _medevacUnitCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string MedevacDisposition
        {
            get
            {
                return _medevacDisposition;
            }
            set
            {
                if (value.Length > 50)
                {
                    _medevacDisposition = value.Substring(0, 50);
                }
                else
                {
                    _medevacDisposition = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Width 8. The setter stores any text it is given and does not check whether it holds a
        /// date.
        /// </summary>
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

        /// <summary>
        /// Width 4, sliced from offsets 151–154 of the flat string.
        /// </summary>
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

        public string ModifiedDate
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

        public string ModifiedTime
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

        public string ModifiedID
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

        /// <summary>
        /// The widest field at 500 characters, taking offsets 181–680, the end of the record.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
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

        /// <summary>
        /// Only sets the disposed flag. No finalizer is declared, so SuppressFinalize has nothing
        /// to skip.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing further. No other member in the
            // class reads it.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name. Any index outside 0–14 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "LightsOnScene";
                case 2:
                    return "MICUYN";
                case 3:
                    return "MedevacYN";
                case 4:
                    return "MICUUnitCode";
                case 5:
                    return "MICUDisposition";
                case 6:
                    return "MedevacUnitCode";
                case 7:
                    return "MedevacDisposition";
                case 8:
                    return "CreatedDate";
                case 9:
                    return "CreatedTime";
                case 10:
                    return "CreatedID";
                case 11:
                    return "ModifiedDate";
                case 12:
                    return "ModifiedTime";
                case 13:
                    return "ModifiedID";
                case 14:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PcrNum":
                    return 0;
                case "LightsOnScene":
                    return 1;
                case "MICUYN":
                    return 2;
                case "MedevacYN":
                    return 3;
                case "MICUUnitCode":
                    return 4;
                case "MICUDisposition":
                    return 5;
                case "MedevacUnitCode":
                    return 6;
                case "MedevacDisposition":
                    return 7;
                case "CreatedDate":
                    return 8;
                case "CreatedTime":
                    return 9;
                case "CreatedID":
                    return 10;
                case "ModifiedDate":
                    return 11;
                case "ModifiedTime":
                    return 12;
                case "ModifiedID":
                    return 13;
                case "Filler":
                    return 14;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the 0-based character offset of a field in the flat string. Each offset is the
        /// previous offset plus the previous width; for example, index 5 starts at 23 + 10 = 33.
        /// Unknown indexes return 0, the same as index 0. GetField uses its own 1-based cursor and
        /// does not call this.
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
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 23;
                case 5:
                    return 33;
                case 6:
                    return 83;
                case 7:
                    return 93;
                case 8:
                    return 143;
                case 9:
                    return 151;
                case 10:
                    return 155;
                case 11:
                    return 162;
                case 12:
                    return 170;
                case 13:
                    return 174;
                case 14:
                    return 181;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths equal the setters' cut limits, which keeps building and splitting aligned.
        /// Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 10;
                case 5:
                    return 50;
                case 6:
                    return 10;
                case 7:
                    return 50;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 500;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which can be shorter than the width when AutoTrimFields is on.
        /// That is why the tRecBuffer getter pads it.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return PcrNum;
                case 1:
                    return LightsOnScene;
                case 2:
                    return MICUYN;
                case 3:
                    return MedevacYN;
                case 4:
                    return MICUUnitCode;
                case 5:
                    return MICUDisposition;
                case 6:
                    return MedevacUnitCode;
                case 7:
                    return MedevacDisposition;
                case 8:
                    return CreatedDate;
                case 9:
                    return CreatedTime;
                case 10:
                    return CreatedID;
                case 11:
                    return ModifiedDate;
                case 12:
                    return ModifiedTime;
                case 13:
                    return ModifiedID;
                case 14:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so cutting and trimming apply. Indexes outside 0–14
        /// match no case and change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    PcrNum = fieldValue;
                    break;
                case 1:
                    LightsOnScene = fieldValue;
                    break;
                case 2:
                    MICUYN = fieldValue;
                    break;
                case 3:
                    MedevacYN = fieldValue;
                    break;
                case 4:
                    MICUUnitCode = fieldValue;
                    break;
                case 5:
                    MICUDisposition = fieldValue;
                    break;
                case 6:
                    MedevacUnitCode = fieldValue;
                    break;
                case 7:
                    MedevacDisposition = fieldValue;
                    break;
                case 8:
                    CreatedDate = fieldValue;
                    break;
                case 9:
                    CreatedTime = fieldValue;
                    break;
                case 10:
                    CreatedID = fieldValue;
                    break;
                case 11:
                    ModifiedDate = fieldValue;
                    break;
                case 12:
                    ModifiedTime = fieldValue;
                    break;
                case 13:
                    ModifiedID = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty. With AutoTrimFields off this stores blanks of full width;
        /// with it on, it stores empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its flat string and parsing it into this object. A null
        /// source, or one whose type Name differs, clears this record instead. So does any
        /// exception during the copy: assigning an empty buffer makes each GetField call fail and
        /// return empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Assigning here reruns this object's setters, so this object's
                        // AutoTrimFields value decides the trimming, not the source's.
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

        /// <summary>
        /// Trimming removes spaces at both ends and may leave a value shorter than the width, or
        /// empty. Otherwise the value is right-padded to exactly fieldLength. Callers have already
        /// cut longer values, so this never has to shorten anything.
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
        /// A positive fieldLength pads the piece before appending it. Zero or a negative value
        /// appends the piece as it is.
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

        /// <summary>
        /// Starts a parse. The cursor is 1-based, which is why GetField subtracts 1 before calling
        /// Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next field at the cursor. A positive length takes exactly that many characters
        /// and advances the cursor. A length of 0 or less takes the rest of the string and ends the
        /// parse. Once the cursor is -1, every call returns an empty string.
        /// </summary>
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
                        // Passing the last character ends the parse. After all 681 characters of a
                        // full record, the cursor reaches 682 and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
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
                // Substring throws when too few characters remain or the record is null. The field
                // then comes back empty instead of partly filled, and the parse stops.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Right-pads the built string to smallestLength when it is shorter. A longer string is
        /// returned whole and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already gives exactly smallestLength characters, so the Substring
                    // keeps the whole padded string.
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
