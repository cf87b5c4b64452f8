namespace QuaveVik.Zalvero.Common.Objects
{
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// Fixed-width record of seven fields, 40 characters in all (9+12+3+2+2+2+10). Each width is
    /// stated in four places that must agree: the property setter, tFieldLength,
    /// tFieldStartPosition and _fixedRecordLength.
    /// </summary>
    [System.Serializable]
    public class IbrSgTbl : System.IDisposable, IZalveroCommonObject
    {
        #region    Private fields

        bool _disposed;
        bool _autoTrimFields;
        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;

        /// <summary>
        /// Must equal the sum of the field widths. GetRecord pads a shorter build up to this length
        /// but never cuts a longer one.
        /// </summary>
        private short _fixedRecordLength = 40;
        /// <summary>
        /// Every field loop runs from 0 to this count minus 1, so it must match the cases in the
        /// field switches.
        /// </summary>
        private int _fieldCount = 7;

        private string _oriNumber = string.Empty;   //Array position: 0
        private string _caseNumber = string.Empty;   //Array position: 1
        private string _segmentSequence = string.Empty;   //Array position: 2
        private string _segmentLevel = string.Empty;   //Array position: 3
        private string _fieldName = string.Empty;   //Array position: 4
        private string _sequence = string.Empty;   //Array position: 5
        private string _value = string.Empty;   //Array position: 6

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
            // Each value is padded to its width here. The setters never store more than the width,
            // and PadRight never shortens, so each field lands at its tFieldStartPosition.
            get
            {
                string temp = string.Empty;

                // Clears the buffer from the previous read; without this the new record would be
                // appended to the last one.
                this.PrepAddToRecord();

                for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // The caller pads, so AddToRecord gets -1 and adds the text as it is. A
                        // trimmed OriNumber of "AB" goes out as "AB" followed by 7 spaces.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }

                // Seven padded fields already make 40 characters, so the build comes back
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            // AutoTrimFields reads this property and writes it back, so every stored value goes
            // through the setters again under the new mode.
            set
            {
                // Reading starts at character 1. GetField counts from 1, while tFieldStartPosition
                // counts from 0.
                this.PrepGetField(value);

                for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Each slice passes through the property setter, so it is trimmed or
                        // padded according to AutoTrimFields. If the record is too short for a
                        // field, that field and every later one come back empty. A 35-character
                        // record fills the first six fields and leaves Value blank rather than
                        // partly filled. Characters past 40 are ignored.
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
        /// This property can be used as the regular value for OriNumber
        /// </summary>
        public string OriNumber
        {
            get
            {
                return _oriNumber;
            }
            // Input longer than 9 characters keeps its first 9 as they are, even with
            // AutoTrimFields on. Shorter input is trimmed at both ends when AutoTrimFields is on,
            // otherwise padded to 9: "  AB" becomes "AB" or "  AB     ". A null value throws at
            // value.Length.
            set
            {
                if (value.Length > 9)
                {
                    _oriNumber = value.Substring(0, 9);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        // Trim also removes leading spaces, so a right-aligned value moves to the
                        // left edge when the record is rebuilt.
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
            // Same rule at width 12: a 15-character case number keeps its first 12 characters.
            set
            {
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
        /// This property can be used as the regular value for SegmentSequence
        /// </summary>
        public string SegmentSequence
        {
            get
            {
                return _segmentSequence;
            }
            // Width 3. The setters below follow the same rule at widths 2, 2, 2 and 10.
            set
            {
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
        /// This property can be used as the regular value for FieldName
        /// </summary>
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                if (value.Length > 2)
                {
                    _fieldName = value.Substring(0, 2);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _fieldName = value.Trim();
                    }
                    else
                    {
                        _fieldName = value.PadRight(2);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for Sequence
        /// </summary>
        public string Sequence
        {
            get
            {
                return _sequence;
            }
            set
            {
                if (value.Length > 2)
                {
                    _sequence = value.Substring(0, 2);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _sequence = value.Trim();
                    }
                    else
                    {
                        _sequence = value.PadRight(2);
                    }
                }
            }
        }

        /// <summary>
        /// This property can be used as the regular value for Value
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (value.Length > 10)
                {
                    _value = value.Substring(0, 10);
                }
                else
                {
                    if (_autoTrimFields == true)
                    {
                        _value = value.Trim();
                    }
                    else
                    {
                        _value = value.PadRight(10);
                    }
                }
            }
        }

        #endregion	Property declarations

        #region		Constructors

        /// <summary>
        /// Fields start as empty strings, not as blanks of their width. tRecBuffer still yields 40
        /// spaces, but a field read before any set returns an empty string.
        /// </summary>
        public IbrSgTbl() { }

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
        /// An index outside 0 to 6 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "OriNumber";
                case 1:
                    return "CaseNumber";
                case 2:
                    return "SegmentSequence";
                case 3:
                    return "SegmentLevel";
                case 4:
                    return "FieldName";
                case 5:
                    return "Sequence";
                case 6:
                    return "Value";
                default:
                    return string.Empty;
            }
        }

        #endregion	Methods - tFieldName

        #region		Methods - tFieldByName

        /// <summary>
        /// Names are matched exactly and are case-sensitive. An unknown name gives -1, and the
        /// other lookups return 0 or an empty string for -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "OriNumber":
                    return 0;
                case "CaseNumber":
                    return 1;
                case "SegmentSequence":
                    return 2;
                case "SegmentLevel":
                    return 3;
                case "FieldName":
                    return 4;
                case "Sequence":
                    return 5;
                case "Value":
                    return 6;
                default:
                    return -1;
            }
        }

        #endregion	Methods - tFieldByName

        #region		Methods - tFieldStartPosition

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: 0 + 9 = 9 for
        /// CaseNumber, 21 + 3 = 24 for SegmentLevel. An unknown index also returns 0, the same as
        /// field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 9;
                case 2:
                    return 21;
                case 3:
                    return 24;
                case 4:
                    return 26;
                case 5:
                    return 28;
                case 6:
                    return 30;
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
                    return 9;
                case 1:
                    return 12;
                case 2:
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 2;
                case 5:
                    return 2;
                case 6:
                    return 10;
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
                    return this.OriNumber;
                case 1:
                    return this.CaseNumber;
                case 2:
                    return this.SegmentSequence;
                case 3:
                    return this.SegmentLevel;
                case 4:
                    return this.FieldName;
                case 5:
                    return this.Sequence;
                case 6:
                    return this.Value;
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
                    this.OriNumber = fieldValue;
                    break;
                case 1:
                    this.CaseNumber = fieldValue;
                    break;
                case 2:
                    this.SegmentSequence = fieldValue;
                    break;
                case 3:
                    this.SegmentLevel = fieldValue;
                    break;
                case 4:
                    this.FieldName = fieldValue;
                    break;
                case 5:
                    this.Sequence = fieldValue;
                    break;
                case 6:
                    this.Value = fieldValue;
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
            // Clearing goes through the setters, so each field becomes blanks of its width, or an
            // empty string when AutoTrimFields is on.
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
                    // Only the simple type name is compared, so a class with the same name in
                    // another namespace passes this test. Reading its tRecBuffer through this
                    // type's property then throws, and the catch blanks every field.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source record is read again under this object's AutoTrimFields, not
                        // the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty record makes every slice fail, so each field is reset to blank.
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
            // fails, and every later call then returns an empty string.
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
                        // This throws when the record is null or shorter than the slice needs; the
                        // catch turns that into an empty field.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // With an exact 40-character record the cursor reaches 41 after Value and
                        // is set to -1.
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
