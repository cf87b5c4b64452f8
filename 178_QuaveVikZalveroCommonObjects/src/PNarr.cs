/*
 * Maps a 1024-character fixed-width record with a variable tail to five string properties and
 * back. CaseNum, ID, Seq and Variable take 20, 7, 3 and 994 characters, which add up to the 1024
 * in _fixedRecordLength, and VarPortion takes whatever follows. Reading tRecBuffer pads and joins
 * the fields. Assigning it slices a string in field order with PrepGetField/GetField and passes
 * each slice through the property setters, which cut, pad or trim it. The index-based t-methods
 * describe each field and read or write it by number.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class PNarr : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Floor for tRecBuffer's length and VarPortion's offset: 20 + 7 + 3 + 994 = 1024.
        /// </summary>
        private short _fixedRecordLength = 1024;
        /// <summary>
        /// Five fields including VarPortion; the loop bounds come from this.
        /// </summary>
        private int _fieldCount = 5;
        private string _caseNum = string.Empty;
        private string _iD = string.Empty;
        private string _seq = string.Empty;
        private string _variable = string.Empty;
        /// <summary>
        /// Everything past offset 1024, kept as given with no width limit.
        /// </summary>
        private string _varPortion = string.Empty;

        //constructor
        public PNarr()
        {
            //nothing to construct
        }

        /// <summary>
        /// Sets only _disposed; the object stays usable after this.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!(_disposed))
            {
                _disposed = true;
            }
        }




        /// <summary>
        /// Setting it reparses the current buffer so stored values match the new mode at once; Seq
        /// "7  " becomes "7" under true.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                //force string length conforms to this setting
                tRecBuffer = tRecBuffer;
            }
        }




        #region Constant Methods
        #region Remote Procedure Call(RPC) Members
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        #endregion
        #endregion

        #region Client-side Methods
        #region Client-side Members
        /// <summary>
        /// The getter gives at least 1024 characters: the four fixed fields padded to width, then
        /// VarPortion. The setter never throws; a null, empty or short string leaves the unread
        /// fields empty.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string _tRecBuffer = string.Empty;
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding keeps every offset fixed when trim mode has shortened a stored
                        // value, so Variable stored as "note" is written as "note" plus 990
                        // spaces.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // The fixed fields already make 1024 characters, so GetRecord only guarantees that
                // floor and keeps VarPortion's tail.
                _tRecBuffer = this.GetRecord(this.tFixedRecLen);
                return _tRecBuffer;
            }

            set
            {
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Fixed slices are read in order. A 40-character record fills CaseNum, ID
                        // and Seq (positions 1-30), but Variable's 994-character slice fails, so
                        // Variable and VarPortion come back empty.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A record of exactly 1024 characters gives an empty VarPortion; an
                        // 1100-character one gives it the last 76.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }




        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                // Longer values are cut to their first 20 characters without trimming. Shorter
                // ones are padded to 20, or trimmed when AutoTrimFields is on. The other fixed
                // setters work the same way with their own widths.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Variable
        {
            get { return _variable; }
            set
            {
                // Variable is the wide field; text past 994 characters is dropped.
                if (value.Length > 994)
                {
                    _variable = value.Substring(0, 994);
                }
                else
                {
                    _variable = GetAutoTrimmedField(value, 994);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Unlike the fixed fields, no length check, padding or trimming is applied.
                _varPortion = value;
            }
        }
        #endregion

        #region Client-side Methods
        /// <summary>
        /// Index order is record order; tRecBuffer tests the name returned for index 4 to choose
        /// the read-to-end case.
        /// </summary>
        public string tFieldName(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "ID";
                case 2:
                    return "Seq";
                case 3:
                    return "Variable";
                case 4:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName; other names return -1.
        /// </summary>
        public System.Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "ID":
                    return 1;
                case "Seq":
                    return 2;
                case "Variable":
                    return 3;
                case "VarPortion":
                    return 4;
                default:
                    return -1;
            }
        }




        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width: Seq at 27 = ID at
        /// 20 + 7, and Variable at 30 = 27 + 3.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 27;
                case 3:
                    return 30;
                case 4:
                    return 1024;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths 0-3 must equal the property setter limits and sum to 1024. tRecBuffer reads
        /// VarPortion to the end rather than by its entry here.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 994;
                case 4:
                    return 15360;
                default:
                    return 0;
            }
        }




        public string tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;
                case 1:
                    return ID;
                case 2:
                    return Seq;
                case 3:
                    return Variable;
                case 4:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the setters, so cutting, padding and trimming apply; an index without a
        /// case does nothing.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CaseNum = fieldValue;
                    break;
                case 1:
                    this.ID = fieldValue;
                    break;
                case 2:
                    this.Seq = fieldValue;
                    break;
                case 3:
                    this.Variable = fieldValue;
                    break;
                case 4:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        #endregion
        #endregion

        #region Member Methods and Helpers
        /// <summary>
        /// Empties each field through its setter; by default CaseNum ends as 20 spaces and
        /// VarPortion as an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies a same-named object's tRecBuffer into this one. A null source, a different type
        /// name or a failure leaves all fields empty or blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Member Helpers
        /// <summary>
        /// Pads to fieldLength, or trims when AutoTrimFields is set; callers pass only values no
        /// longer than fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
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
        #endregion

        #region Private Helpers
        //record to build
        private string _recordToBuild;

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

        //record to split
        private string _recordToSplit;

        //1-based position to start getting (-1 = error)
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns an empty string when the cursor is already -1. It also returns one when a slice
        /// overruns the record, and in that case sets the cursor to -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _getField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    //get fixed-length field
                    if (fieldLength > 0)
                    {
                        _getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    //get remainder of string to last character
                    else
                    {
                        _getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _getField;
        }

        /// <summary>
        /// Pads to smallestLength with spaces but never shortens; a build of 1030 characters comes
        /// back unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _record = _recordToBuild;
                }
            }
            else
            {
                _record = _recordToBuild;
            }
            return _record;
        }
        #endregion
    }
}
