namespace QuaveVik.Zalvero.Common.Objects
{
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// Fixed-width record of ten fields, 145 characters in all (4+9+12+8+4+4+2+1+1+100). Each width
    /// appears in the property setter, tFieldLength, tFieldStartPosition and _fixedRecordLength,
    /// and all four must agree.
    /// </summary>
    [System.Serializable]
    public class IbrTsCtl : System.IDisposable, IZalveroCommonObject
    {
        #region    Private fields

        bool _disposed;
        bool _autoTrimFields;
        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;

        /// <summary>
        /// Must equal the sum of the field widths; Filler alone takes 100 of them. GetRecord pads a
        /// shorter build to this length but never cuts a longer one.
        /// </summary>
        private short _fixedRecordLength = 145;
        /// <summary>
        /// Field loops run from 0 to 9, so this must match the cases in the field switches.
        /// </summary>
        private int _fieldCount = 10;

        private string _transactionID = string.Empty;   //Array position: 0
        private string _oriNumber = string.Empty;   //Array position: 1
        private string _caseNumber = string.Empty;   //Array position: 2
        private string _transactionDate = string.Empty;   //Array position: 3
        private string _transactionTime = string.Empty;   //Array position: 4
        private string _submissionID = string.Empty;   //Array position: 5
        private string _transactionOrigin = string.Empty;   //Array position: 6
        private string _transactionEnabled = string.Empty;   //Array position: 7
        private string _containsErrorsYN = string.Empty;   //Array position: 8
        private string _filler = string.Empty;   //Array position: 9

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
                        // Padding happens here and AddToRecord gets -1, so it adds the text
                        // unchanged. The setters cap each value at its width, so the padded value
                        // is exactly that width and later fields keep their offsets.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }

                // Ten padded fields already come to 145 characters, so nothing is added here.
                return this.GetRecord(this.tFixedRecLen);
            }
            // AutoTrimFields runs this setter on the current record, so each value is applied
            // again under the new mode. With trimming on, a TransactionID read as "AB  " is stored
            // as "AB".
            set
            {
                // Reading starts at character 1. GetField is 1-based, while tFieldStartPosition is
                // 0-based.
                this.PrepGetField(value);

                for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Fields 0 to 8 take the first 45 characters. Any record shorter than 145
                        // characters cannot supply the 100-character Filler, so Filler comes back
                        // blank while earlier fields that fit are filled. If a field overruns the
                        // record, it and every later field come back empty. Characters past 145
                        // are ignored.
                        this.tSetFieldValue(@field, this.GetField(this.tFieldLength(@field)));
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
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
                // on, otherwise padded to 4: "AB" becomes "AB" or "AB  ". A null value throws at
                // value.Length.
                if (value.Length > 4)
                {
                    _transactionID = value.Substring(0, 4);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        // Trim removes leading spaces too, so a right-aligned value shifts to the
                        // left when the record is rebuilt.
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
        /// This property can be used as the regular value for OriNumber
        /// </summary>
        public string OriNumber
        {
            get
            {
                return _oriNumber;
            }
            set
            {
                // Same rule at width 9.
                if (value.Length > 9)
                {
                    _oriNumber = value.Substring(0, 9);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _oriNumber = value.Trim();
                    }
                    else
                    {
                        _oriNumber = value.PadRight(9);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for CaseNumber
        /// </summary>
        public string CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                // Same rule at width 12: a 15-character value keeps its first 12.
                if (value.Length > 12)
                {
                    _caseNumber = value.Substring(0, 12);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _caseNumber = value.Trim();
                    }
                    else
                    {
                        _caseNumber = value.PadRight(12);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for TransactionDate
        /// </summary>
        public string TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                // Width 8. A 10-character value keeps its first 8; no format is checked here.
                if (value.Length > 8)
                {
                    _transactionDate = value.Substring(0, 8);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _transactionDate = value.Trim();
                    }
                    else
                    {
                        _transactionDate = value.PadRight(8);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for TransactionTime
        /// </summary>
        public string TransactionTime
        {
            get
            {
                return _transactionTime;
            }
            set
            {
                // Width 4, with no format check; longer input is cut, not rejected.
                if (value.Length > 4)
                {
                    _transactionTime = value.Substring(0, 4);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _transactionTime = value.Trim();
                    }
                    else
                    {
                        _transactionTime = value.PadRight(4);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for SubmissionID
        /// </summary>
        public string SubmissionID
        {
            get
            {
                return _submissionID;
            }
            set
            {
                // Same rule at width 4.
                if (value.Length > 4)
                {
                    _submissionID = value.Substring(0, 4);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _submissionID = value.Trim();
                    }
                    else
                    {
                        _submissionID = value.PadRight(4);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for TransactionOrigin
        /// </summary>
        public string TransactionOrigin
        {
            get
            {
                return _transactionOrigin;
            }
            set
            {
                // Same rule at width 2.
                if (value.Length > 2)
                {
                    _transactionOrigin = value.Substring(0, 2);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _transactionOrigin = value.Trim();
                    }
                    else
                    {
                        _transactionOrigin = value.PadRight(2);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for TransactionEnabled
        /// </summary>
        public string TransactionEnabled
        {
            get
            {
                return _transactionEnabled;
            }
            set
            {
                // Width 1: longer input keeps only its first character. An empty value becomes one
                // space, or stays empty with AutoTrimFields on; tRecBuffer writes one space either
                // way.
                if (value.Length > 1)
                {
                    _transactionEnabled = value.Substring(0, 1);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _transactionEnabled = value.Trim();
                    }
                    else
                    {
                        _transactionEnabled = value.PadRight(1);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for ContainsErrorsYN
        /// </summary>
        public string ContainsErrorsYN
        {
            get
            {
                return _containsErrorsYN;
            }
            set
            {
                // Same one-character rule as TransactionEnabled.
                if (value.Length > 1)
                {
                    _containsErrorsYN = value.Substring(0, 1);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _containsErrorsYN = value.Trim();
                    }
                    else
                    {
                        _containsErrorsYN = value.PadRight(1);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for Filler
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 100, at offset 45 to 144. It is the last field, so a record with less than
                // 100 characters left at that point gives an empty Filler.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _filler = value.Trim();
                    }
                    else
                    {
                        _filler = value.PadRight(100);
                    }
                }
            }
        }

        #endregion	Property declarations

        #region		Constructors

        /// <summary>
        /// Fields start as empty strings. tRecBuffer still yields 145 spaces, but the properties
        /// return an empty string until they are set.
        /// </summary>
        public IbrTsCtl() { }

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

        /// <summary>
        /// An index outside 0 to 9 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "TransactionID";
                case 1:
                    return "OriNumber";
                case 2:
                    return "CaseNumber";
                case 3:
                    return "TransactionDate";
                case 4:
                    return "TransactionTime";
                case 5:
                    return "SubmissionID";
                case 6:
                    return "TransactionOrigin";
                case 7:
                    return "TransactionEnabled";
                case 8:
                    return "ContainsErrorsYN";
                case 9:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        #endregion	Methods - tFieldName

        #region		Methods - tFieldByName

        /// <summary>
        /// Names are matched exactly and are case-sensitive. An unknown name gives -1, which the
        /// other lookups treat as no field.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "TransactionID":
                    return 0;
                case "OriNumber":
                    return 1;
                case "CaseNumber":
                    return 2;
                case "TransactionDate":
                    return 3;
                case "TransactionTime":
                    return 4;
                case "SubmissionID":
                    return 5;
                case "TransactionOrigin":
                    return 6;
                case "TransactionEnabled":
                    return 7;
                case "ContainsErrorsYN":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }

        #endregion	Methods - tFieldByName

        #region		Methods - tFieldStartPosition

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: 25 + 8 = 33 for
        /// TransactionTime, and 45 + 100 = 145 closes the record. An unknown index also returns 0,
        /// the same as TransactionID.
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
                    return 13;
                case 3:
                    return 25;
                case 4:
                    return 33;
                case 5:
                    return 37;
                case 6:
                    return 41;
                case 7:
                    return 43;
                case 8:
                    return 44;
                case 9:
                    return 45;
                default:
                    return 0;
            }
        }

        #endregion	Methods - tFieldStartPosition

        #region		Methods - tFieldLength

        /// <summary>
        /// An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 12;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 4;
                case 6:
                    return 2;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 100;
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
                    return this.OriNumber;
                case 2:
                    return this.CaseNumber;
                case 3:
                    return this.TransactionDate;
                case 4:
                    return this.TransactionTime;
                case 5:
                    return this.SubmissionID;
                case 6:
                    return this.TransactionOrigin;
                case 7:
                    return this.TransactionEnabled;
                case 8:
                    return this.ContainsErrorsYN;
                case 9:
                    return this.Filler;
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
                    this.OriNumber = fieldValue;
                    break;
                case 2:
                    this.CaseNumber = fieldValue;
                    break;
                case 3:
                    this.TransactionDate = fieldValue;
                    break;
                case 4:
                    this.TransactionTime = fieldValue;
                    break;
                case 5:
                    this.SubmissionID = fieldValue;
                    break;
                case 6:
                    this.TransactionOrigin = fieldValue;
                    break;
                case 7:
                    this.TransactionEnabled = fieldValue;
                    break;
                case 8:
                    this.ContainsErrorsYN = fieldValue;
                    break;
                case 9:
                    this.Filler = fieldValue;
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
            // Each field is set through its setter, so it becomes blanks of its width, or an empty
            // string with AutoTrimFields on.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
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
                    // Only the simple type name is compared. A same-named class from another
                    // namespace passes this test, but reading its tRecBuffer through this type's
                    // property throws, and the catch blanks every field.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source text is parsed under this object's AutoTrimFields.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty record makes every slice fail, which resets each field to
                        // blank.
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
            // Only a positive length pads. PadRight never truncates, so a longer field is added
            // whole.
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
            // fails, and every later call returns an empty string.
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
                        // With an exact 145-character record the cursor reaches 146 after Filler
                        // and is set to -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes the rest of the record.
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

            // Only a shorter build is padded, and then to exactly smallestLength. A longer build
            // is returned whole.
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
