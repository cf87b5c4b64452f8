namespace QuaveVik.Zalvero.Common.Objects
{
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// An 11-character fixed head of five fields (4+2+3+1+1) followed by VarPortion, which holds
    /// everything after offset 11. Head widths appear in the setters, tFieldLength,
    /// tFieldStartPosition and _fixedRecordLength, and these must agree.
    /// </summary>
    [System.Serializable]
    public class IbrTsSeg : System.IDisposable, IZalveroCommonObject
    {
        #region    Private fields

        bool _disposed;
        bool _autoTrimFields;
        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;

        /// <summary>
        /// Covers only the fixed head. GetRecord pads up to it but never cuts, so a whole record is
        /// 11 characters plus the VarPortion length.
        /// </summary>
        private short _fixedRecordLength = 11;
        /// <summary>
        /// Field loops run from 0 to 5. The last index must stay VarPortion, because tRecBuffer
        /// treats it by name as the rest of the record.
        /// </summary>
        private int _fieldCount = 6;

        private string _transactionID = string.Empty;   //Array position: 0
        private string _segmentLevel = string.Empty;   //Array position: 1
        private string _segmentSequence = string.Empty;   //Array position: 2
        private string _segmentAction = string.Empty;   //Array position: 3
        private string _transItemActive = string.Empty;   //Array position: 4
        private string _varPortion = string.Empty;   //Array position: 5

        #endregion  Private fields

        #region		Property declarations (Additional)

        /// <summary>
        /// The AutoTrimFields property lets you specify whether C#
        /// should automatically trim trailing spaces on retrieved fields
        /// AutoTrimFields defaults to false
        /// </summary>
        public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }

        /// <summary>
        /// This property displays the number of fields in the record.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// This property displays the fixed length of the record.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        #endregion	Property declarations (Additional)

        #region		Property declarations - Record property

        /// <summary>
        /// This is the main property that concatenates all the field values
        /// and actually serializes the object when serializing the whole object
        /// (or any class containing this object)
        /// </summary>
        /// <value>This will return the fields as a concatenated string</value>
        public string tRecBuffer
        {
            get
            {
                string temp = string.Empty;

                // Clears the previous build; without this each read would append to the last
                // record.
                this.PrepAddToRecord();

                for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Head fields are padded to width. The setters cap them, so VarPortion
                        // always starts at offset 11.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        // VarPortion is added exactly as stored, at any length. A null value adds
                        // nothing, since string concatenation treats null as empty. With
                        // TransactionID "AB" and VarPortion "XYZ", the record is 14 characters.
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }

                // The head always fills 11 characters, so nothing is padded here; the length is 11
                // plus VarPortion.Length.
                return this.GetRecord(this.tFixedRecLen);
            }
            // AutoTrimFields runs this setter on the current record, so the head fields are
            // trimmed or padded again. VarPortion is stored back unchanged.
            set
            {
                // Reading starts at character 1. GetField is 1-based, while tFieldStartPosition is
                // 0-based.
                this.PrepGetField(value);

                for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // A record too short for a head field leaves that field and every later
                        // one empty, VarPortion included.
                        this.tSetFieldValue(@field, this.GetField(this.tFieldLength(@field)));
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        // Takes all text from offset 11 to the end. When the record is exactly 11
                        // characters long, the cursor is already -1 and VarPortion becomes an
                        // empty string.
                        this.tSetFieldValue(@field, this.GetField(-1));
                    }
                }
            }
        }

        #endregion	Property declarations

        #region		Property declarations - Defined fields

        /// <summary>
        /// This property can be used as the regular value for TransactionID
        /// </summary>
        public string TransactionID
        {
            get
            {
                return _transactionID;
            }
            set
            {
                // Input longer than 4 characters keeps its first 4 as they are, even with
                // AutoTrimFields on. Shorter input is trimmed at both ends when AutoTrimFields is
                // on, otherwise padded to 4. A null value throws at value.Length.
                if (value.Length > 4)
                {
                    _transactionID = value.Substring(0, 4);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _transactionID = value.Trim();
                    }
                    else
                    {
                        _transactionID = value.PadRight(4);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for SegmentLevel
        /// </summary>
        public string SegmentLevel
        {
            get
            {
                return _segmentLevel;
            }
            set
            {
                // Same rule at width 2.
                if (value.Length > 2)
                {
                    _segmentLevel = value.Substring(0, 2);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _segmentLevel = value.Trim();
                    }
                    else
                    {
                        _segmentLevel = value.PadRight(2);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for SegmentSequence
        /// </summary>
        public string SegmentSequence
        {
            get
            {
                return _segmentSequence;
            }
            set
            {
                // Same rule at width 3: "1234" keeps "123".
                if (value.Length > 3)
                {
                    _segmentSequence = value.Substring(0, 3);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _segmentSequence = value.Trim();
                    }
                    else
                    {
                        _segmentSequence = value.PadRight(3);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for SegmentAction
        /// </summary>
        public string SegmentAction
        {
            get
            {
                return _segmentAction;
            }
            set
            {
                // Width 1: longer input keeps its first character. An empty value becomes one
                // space, or stays empty with trimming on; tRecBuffer writes one space either way.
                if (value.Length > 1)
                {
                    _segmentAction = value.Substring(0, 1);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _segmentAction = value.Trim();
                    }
                    else
                    {
                        _segmentAction = value.PadRight(1);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for TransItemActive
        /// </summary>
        public string TransItemActive
        {
            get
            {
                return _transItemActive;
            }
            set
            {
                // Same one-character rule as SegmentAction.
                if (value.Length > 1)
                {
                    _transItemActive = value.Substring(0, 1);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _transItemActive = value.Trim();
                    }
                    else
                    {
                        _transItemActive = value.PadRight(1);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for VarPortion
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            // No cutting, padding or trimming, whatever AutoTrimFields says. A null value is
            // stored as null.
            set
            {
                _varPortion = value;
            }
        }

        #endregion	Property declarations

        #region		Constructors

        /// <summary>
        /// Fields start as empty strings, so tRecBuffer gives 11 spaces and no tail.
        /// </summary>
        public IbrTsSeg() { }

        #endregion	Constructors

        #region		Methods - Dispose

        public void Dispose()
        {
            this.Dispose(true);
	        System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion	Methods - Dispose

        #region		Methods - tFieldName

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "TransactionID";
                case 1:
                    return "SegmentLevel";
                case 2:
                    return "SegmentSequence";
                case 3:
                    return "SegmentAction";
                case 4:
                    return "TransItemActive";
                case 5:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        #endregion	Methods - tFieldName

        #region		Methods - tFieldByName

        /// <summary>
        /// Names are matched exactly and are case-sensitive. An unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "TransactionID":
                    return 0;
                case "SegmentLevel":
                    return 1;
                case "SegmentSequence":
                    return 2;
                case "SegmentAction":
                    return 3;
                case "TransItemActive":
                    return 4;
                case "VarPortion":
                    return 5;
                default:
                    return -1;
            }
        }

        #endregion	Methods - tFieldByName

        #region		Methods - tFieldStartPosition

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width. VarPortion starts
        /// at 10 + 1 = 11, right after the head.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 6;
                case 3:
                    return 9;
                case 4:
                    return 10;
                case 5:
                    return 11;
                default:
                    return 0;
            }
        }

        #endregion	Methods - tFieldStartPosition

        #region		Methods - tFieldLength

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 2;
                case 2:
                    return 3;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    // Only reported here. Neither the VarPortion setter nor tRecBuffer cuts to
                    // this length; 11 + 16373 = 16384.
                    return 16373;
                default:
                    return 0;
            }
        }

        #endregion	Methods - tFieldLength

        #region		Methods - tGetFieldValue

        /// <summary>
        /// This method can be used to get the value of any field when the field number is known
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.TransactionID;
                case 1:
                    return this.SegmentLevel;
                case 2:
                    return this.SegmentSequence;
                case 3:
                    return this.SegmentAction;
                case 4:
                    return this.TransItemActive;
                case 5:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        #endregion	Methods - tGetFieldValue

        #region		Methods - tSetFieldValue

        /// <summary>
        /// This method can be used to set the value of any field when the field number is known
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An index with no case is ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.TransactionID = fieldValue;
                    break;
                case 1:
                    this.SegmentLevel = fieldValue;
                    break;
                case 2:
                    this.SegmentSequence = fieldValue;
                    break;
                case 3:
                    this.SegmentAction = fieldValue;
                    break;
                case 4:
                    this.TransItemActive = fieldValue;
                    break;
                case 5:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        #endregion	Methods - tSetFieldValue

        #region		Methods - tClearRec

        /// <summary>
        /// This method can be used to clear all fields to empty strings
        /// </summary>
        public void tClearRec()
        {
            // Head fields become blanks of their width, or empty with AutoTrimFields on.
            // VarPortion becomes an empty string in both modes.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        #endregion	Methods - tClearRec

        #region		Methods - tClone

        /// <summary>
        /// Allows to 'copy' the contents of the 'source' object passed as the parameter
        /// into this object.  All fields are cleared before being set
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named class elsewhere makes
                    // the reflected read throw, and the catch blanks every field.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The tail is copied as it stands; head fields are parsed again under this
                        // object's AutoTrimFields.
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

        #endregion	Methods - tClone

        #region		Methods - Generic private methods frequently used by the above code

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// This method allows you to add a field to a string (that gradually becomes a record).
        /// </summary>
        /// <parameter name="field">The field being added.</parameter>
        /// <parameter name="fieldLength">The length to which the field must be padded - if the value is negative, no padding is done.</parameter>
        private void AddToRecord(string field, short fieldLength)
        {
            // Only a positive length pads; tRecBuffer passes -1, so VarPortion is never padded.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based. GetField sets it to -1 once the record is used up or a slice
            // fails, and later calls return an empty string.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // This throws when the record is null or too short for the full width; the
                        // catch turns that into an empty field.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // With an 11-character record the cursor reaches 12 after TransItemActive
                        // and becomes -1, so VarPortion reads as empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The rest-of-record branch, used here for VarPortion.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        private string GetRecord(short smallestLength)
        {
            //This function returns as much of the entire record as it can.
            //When you add fields, those fields get added, padded if you wanted to pad.
            //This means that all the fields may be added, but the last fields in the file are left blank and therefore, not added.

            //Set smallestLength to the minimum length required, regardless of how much padding occurs.
            //This is useful in case the last fields you add are not padded.

            string returnValue = string.Empty;

            // Only a build shorter than 11 would be padded. A head plus tail is returned whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    //We didn't get to the pad length.  Therefore, pad out to the smallest length.
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }

            return returnValue;
        }

        #endregion Methods - Generic private methods frequently used by the above code
    }
}
