/*
 * Holds a record with one field, DFSD, one character wide, and converts it to and from a string
 * buffer through tRecBuffer. Reading tRecBuffer pads the field to its width, appends it to
 * _recordToBuild and pads the result to tFixedRecLen. Writing tRecBuffer slices _recordToSplit
 * with a 1-based cursor and passes each slice through tSetFieldValue to the DFSD setter. The
 * tField methods map field numbers to names, widths and values, so the buffer loops need no
 * field-specific code.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SEKLJHFSDLKJHString : IDisposable, IZalveroCommonObject
    {
        #region Members

        private bool _disposed = false;
        /// <summary>
        /// When true, setters store values trimmed instead of right-padded. The buffer getter pads
        /// them back, so the buffer layout stays the same.
        /// </summary>
        private bool _autoTrimFields = false;

        private string _recordToSplit;
        /// <summary>
        /// 1-based read position in _recordToSplit. It becomes -1 once the record is used up or a
        /// slice fails, and after that GetField returns empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        private short _fixedRecordLength = 1;
        private int _fieldCount = 1;

        private string _dFSD = string.Empty;

        #endregion
        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reading the buffer and assigning it back sends the current value through the DFSD
            // setter again, so it is trimmed or padded under the new mode at once.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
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
                this.PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    else if (this.tFieldName(i) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                }

                // A fresh record has DFSD empty, which is padded to one space here, so the buffer
                // is " ".
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, this.GetField(-1));
                }
            }
        }

        public string DFSD
        {
            get { return _dFSD; }
            set
            {
                int _fieldLength = 1;
                // A longer value keeps only its first character and is not trimmed. A shorter one,
                // such as "", becomes " ", or stays "" with AutoTrimFields on. A null value throws
                // at value.Length.
                if (value.Length > _fieldLength)
                    _dFSD = value.Substring(0, _fieldLength);
                else
                    _dFSD = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        #endregion
        #region Constructors

        public SEKLJHFSDLKJHString() : base()
        {
        }

        #endregion
        #region Methods

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets _disposed. The record holds nothing but strings and flags.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "DFSD";
                default: return String.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DFSD": return 0;
                default: return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                default: return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 1;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.DFSD;
                default: return String.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.DFSD = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Each field goes through its setter, so it ends up as spaces unless AutoTrimFields is
            // on.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the type names are compared. The property is then read by reflection
                    // from the source, and if that read throws, the catch clears this record with
                    // an empty buffer.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch { this.tRecBuffer = string.Empty; }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Callers here pass -1, so the text is appended exactly as given and must already be
        /// padded.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// With record "AB", GetField(1) returns "A" and moves the cursor to 2. A request past the
        /// end makes Substring throw, and the catch returns empty with the cursor at -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        returnString = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return String.Empty;
            }
            return returnString;
        }

        private string GetRecord(short smallestLength)
        {
            string returnString = String.Empty;
            // A shorter record is padded to smallestLength. A longer one is returned whole, not
            // cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnString = this._recordToBuild;
            }
            else
                returnString = this._recordToBuild;
            return returnString;
        }

        #endregion
    }
}
