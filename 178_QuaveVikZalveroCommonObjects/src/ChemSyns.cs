using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The ChemSyns object is used to interface with ChemSyns.dat (server application files).
    /// </summary>
    [Serializable]
    public class ChemSyns : IDisposable, IZalveroCommonObject
    {
        #region Fields
        private bool _disposed;
        // Fields.
        private short _fixedRecordLength = 134;
        // Field count.
        private int _fieldCount = 6;
        // Auto field trimming variable.
        private bool _autoTrimFields;
        // Fields.
        private string _chemSyn = string.Empty;
        private string _nOAA = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        // Fields used for building and splitting record.
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        #endregion

        #region Properties
        // Gets or sets AutoTrimFields.
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Rebuilding and re-splitting the buffer sends every stored value back through its
                // setter, so held values are trimmed or re-padded under the new setting at once.
                // Example: turning trimming on turns a NOAA of "12   " into "12".
                _autoTrimFields = value; tRecBuffer = tRecBuffer;
            }

        }
        // Gets field count.
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        // Gets fixed record length.
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        // Gets or sets tRecBuffer.
        public string tRecBuffer
        {
            // Each value is padded to its width. Setters never store more than the width, so the
            // six fields always add up to exactly 134 characters.
            get
            {
                // Prepare to add fields to the record.
                PrepAddToRecord();
                // Add each field to the record.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Only a field named VarPortion would be appended at its own length. None of
                    // these six fields has that name, so every field is padded.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Return the complete record.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Prepare to get fields from the record.
                PrepGetField(value);
                // Get each field in the record.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Fields are read left to right by length in field-number order. A null or
                    // empty line leaves all six fields empty, or padded when AutoTrimFields is
                    // off.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A line too short for a field drops that field whole, along with every
                        // field after it. Example: a 70-character line fills ChemSyn and NOAA (65
                        // characters), and ModifiedDate onward comes back empty because 65 + 8 is
                        // more than 70.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }
        // Gets or sets ChemSyn.
        public string ChemSyn
        {
            get { return _chemSyn; }
            set
            {
                // A name longer than 60 characters is cut to 60 and not trimmed, even with
                // AutoTrimFields on. A shorter one is trimmed or padded. Null is not accepted,
                // because its Length is read.
                if (value.Length > 60) { _chemSyn = value.Substring(0, 60); } else { _chemSyn = GetAutoTrimmedField(value, 60); }
            }
        }
        // Gets or sets NOAA.
        public string NOAA
        {
            get { return _nOAA; }
            set
            {
                if (value.Length > 5) { _nOAA = value.Substring(0, 5); } else { _nOAA = GetAutoTrimmedField(value, 5); }
            }
        }
        // Gets or sets ModifiedDate.
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }
        // Gets or sets ModifiedTime.
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); }
            }
        }
        // Gets or sets ModifiedID.
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); }
            }
        }
        // Gets or sets Filler.
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 50) { _filler = value.Substring(0, 50); } else { _filler = GetAutoTrimmedField(value, 50); }
            }
        }
        #endregion

        // Constructor for ChemSyns.
        public ChemSyns()
        {
        }

        // Uses native Dispose pattern for ChemSyns.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Uses unmanaged Dispose pattern for ChemSyns.
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Gets the field name for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">the field number</param>
        /// <returns>The field name for the specified field number, or an empty string.</returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // ChemSyn is field 0 and NOAA is field 1 here, so NOAA starts at character 60.
                // This switch, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
                // tSetFieldValue must all use the same numbering.
                case 0: return "ChemSyn";
                case 1: return "NOAA";
                case 2: return "ModifiedDate";
                case 3: return "ModifiedTime";
                case 4: return "ModifiedID";
                case 5: return "Filler";
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the field number for the specified field name.
        /// </summary>
        /// <param name="fieldName">the field name</param>
        /// <returns>The field number for the specified field name, or -1.</returns>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                // Names must match exactly, with case, because a string switch compares for
                // ordinal equality. A null name gives -1.
                case "ChemSyn": return 0;
                case "NOAA": return 1;
                case "ModifiedDate": return 2;
                case "ModifiedTime": return 3;
                case "ModifiedID": return 4;
                case "Filler": return 5;
            }
            return -1;
        }

        /// <summary>
        /// Gets the 0-based starting character position of the specified field number.
        /// </summary>
        /// <param name="fieldNumber">the field number</param>
        /// <returns>The 0-based starting character position of the specified field number.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // Each start is the previous start plus the previous length. Example: ModifiedTime
                // starts at 65 + 8 = 73 and Filler at 77 + 7 = 84. These starts are not used for
                // splitting, so they must be kept in step by hand.
                case 0: return 0;
                case 1: return 60;
                case 2: return 65;
                case 3: return 73;
                case 4: return 77;
                case 5: return 84;
            }
            // An unknown number returns 0, the same start as field 0.
            return 0;
        }

        /// <summary>
        /// Gets the length of the specified field number.
        /// </summary>
        /// <param name="fieldNumber">the field number</param>
        /// <returns>The field length of the specified field number.</returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // The lengths add up to 60 + 5 + 8 + 4 + 7 + 50 = 134, which equals tFixedRecLen.
                case 0: return 60;
                case 1: return 5;
                case 2: return 8;
                case 3: return 4;
                case 4: return 7;
                case 5: return 50;
            }
            return 0;
        }

        /// <summary>
        /// Gets the field value for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">the field number</param>
        /// <returns>The field value for the specified field number.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return ChemSyn;
                case 1: return NOAA;
                case 2: return ModifiedDate;
                case 3: return ModifiedTime;
                case 4: return ModifiedID;
                case 5: return Filler;
            }
            return string.Empty;
        }

        // Sets the value for the specified field number.
        /// <summary>Sets the value for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">the field number</param>
        /// <param name="fieldValue">the field value</param>
        public void tSetFieldValue(short fieldNumber,string fieldValue)
        {
            switch (fieldNumber)
            {
                // Unknown field numbers change nothing and raise no error.
                default:break;
                case 0: ChemSyn = fieldValue; break;
                case 1: NOAA = fieldValue; break;
                case 2: ModifiedDate = fieldValue; break;
                case 3: ModifiedTime = fieldValue; break;
                case 4: ModifiedID = fieldValue; break;
                case 5: Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Clears all object values.
        /// </summary>
        public void tClearRec()
        {
            // Each field goes through its setter, so a cleared field holds spaces of its full
            // width, or an empty string when AutoTrimFields is on.
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber,string.Empty);
            }
        }

        /// <summary>
        /// Clones the specified object.
        /// </summary>
        /// <param name="sourceRecObj">the object to clone</param>
        public void tClone(object sourceRecObj)
        {
            // Every path that does not copy sets the buffer to an empty string, which clears the
            // fields the same way tClearRec does.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. The copy passes through the line, so
                    // values are re-split under this object's AutoTrimFields, not the source's.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The tRecBuffer will include the VarPortion and will have already truncated fields that are too long.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Invalid argument object type.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // Invalid argument object.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Access error.
                tRecBuffer = string.Empty;
            }
        }

        // Returns trimmed or untrimmed field value, based on AutoTrimFields property.
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading white space as well as trailing. Example with width 5: " AB"
            // becomes "AB" when trimming and " AB  " otherwise.
            if (_autoTrimFields) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }

        // Prepares object to add fields to record.
        private void PrepAddToRecord()
        {
            // Initialize the buildable record.
            _recordToBuild = string.Empty;
        }

        // Add string field to buildable record.
        private void AddToRecord(string @field, short fieldLength)
        {
            // Callers here always pass -1, so text is appended exactly as given and padding is
            // done before the call.
            if (fieldLength > 0)
            {
                // Add the field to the record with field length specified.
                _recordToBuild += @field.PadRight(fieldLength);
            }
            else
            {
                // Add the field to the record with original length.
                _recordToBuild += field;
            }
        }

        // Prepares object to retrieve fields from a record.
        private void PrepGetField(string entireRecord)
        {
            // Initialize the splittable record.
            _recordToSplit = entireRecord;
            // Initialize the starting field to 1.
            _nextStartField = 1;
        }

        // Get record field based on field length and complete record.
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                // _nextStartField is 1-based, hence the -1 in each Substring. A value of -1 means
                // the line is used up, and every later field comes back empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //Get the next field, based on fields length, to use as return value.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Increment the count of the next starting character location.
                        _nextStartField += fieldLength;
                        // Stop before attempting to reference one past the end of the record.
                        // -1 ends the record!
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else
                    {
                        // Get the rest of the record, after the starting character position, for the final field with no specified field length.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        // -1 ends the record!
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Invalid argument exception.
                _nextStartField = -1;
                // A null line, or a field reaching past the end, throws in Substring. The field is
                // dropped whole, not partly read, and all later fields are empty.
                return string.Empty;
            }
            return returnField;
        }

        // Gets the buildable record, ensuring that the length of the resulting string is not less than the specified minimum value.
        private string GetRecord(short smallestLength)
        {
            string returnedRecord = string.Empty;
            // A shorter record is padded with spaces to 134, and a longer one is returned whole.
            // The widths already sum to 134, so padding only takes effect if the layout changes.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Return a copy of the buildable record, forced to the minimum length specified.
                    returnedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else { returnedRecord = _recordToBuild; }
            }
            else
            {
                // Return a copy of the buildable record.
                returnedRecord = _recordToBuild;
            }
            return returnedRecord;
        }
    }
}
