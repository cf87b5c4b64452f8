using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The ChemRID object is used to interface with ChemRID.dat (server application files).
    /// </summary>
    [Serializable]
    public class ChemRID : IDisposable, IZalveroCommonObject
    {
        #region Fields
        private bool _disposed;
        // Fields.
        private short _fixedRecordLength = 683;
        // Field count.
        private int _fieldCount = 5;
        // Auto field trimming variable.
        private bool _autoTrimFields;
        // Fields.
        private string _nOAA = string.Empty;
        private string _table = string.Empty;
        private string _seq = string.Empty;
        private string _textLine = string.Empty;
        private string _varPortion = string.Empty;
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
                // Re-splitting re-formats the fixed fields under the new setting. VarPortion comes
                // back as it was, because its setter neither trims nor pads.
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
            // The fixed fields are padded to 5, 2, 1 and 675 characters, 683 in all, and
            // VarPortion follows at its own length. The record is therefore never shorter than 683
            // and grows with VarPortion.
            get
            {
                // Prepare to add fields to the record.
                PrepAddToRecord();
                // Add each field to the record.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is appended unpadded. A null value adds nothing, because
                        // concatenating null yields the other string.
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Return the complete record.
                return GetRecord(tFixedRecLen);
            }
            // A line of exactly 683 characters leaves VarPortion empty, because after TextLine the
            // position runs past the end and is set to -1.
            set
            {
                // Prepare to get fields from the record.
                PrepGetField(value);
                // Get each field in the record.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A line shorter than 683 cannot hold TextLine whole, so TextLine and
                        // VarPortion are both set empty while NOAA, Table and Seq keep what was
                        // read. Example: a 600-character line fails at Substring(8, 675).
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion takes everything from character 683 to the end of the line,
                        // however long.
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }
        // Gets or sets NOAA.
        public string NOAA
        {
            get { return _nOAA; }
            set
            {
                // A longer value is cut to 5 characters and not trimmed, and a shorter one is
                // trimmed or padded. Null is not accepted, because its Length is read.
                if (value.Length > 5) { _nOAA = value.Substring(0, 5); } else { _nOAA = GetAutoTrimmedField(value, 5); }
            }
        }
        // Gets or sets Table.
        public string Table
        {
            get { return _table; }
            set
            {
                if (value.Length > 2) { _table = value.Substring(0, 2); } else { _table = GetAutoTrimmedField(value, 2); }
            }
        }
        // Gets or sets Seq.
        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 1) { _seq = value.Substring(0, 1); } else { _seq = GetAutoTrimmedField(value, 1); }
            }
        }
        // Gets or sets TextLine.
        public string TextLine
        {
            get { return _textLine; }
            set
            {
                // Text beyond 675 characters is cut off here and does not move into VarPortion.
                if (value.Length > 675) { _textLine = value.Substring(0, 675); } else { _textLine = GetAutoTrimmedField(value, 675); }
            }
        }
        // Gets or sets VarPortion.
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // No width applies: the value is stored as given, untrimmed and unpadded, whatever
                // AutoTrimFields says.
                _varPortion = value;
            }
        }
        #endregion

        // Constructor for ChemRID.
        public ChemRID()
        {
        }

        // Uses native Dispose pattern for ChemRID.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Uses unmanaged Dispose pattern for ChemRID.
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
            // VarPortion must keep the last number, because it reads to the end of the line and
            // stops all further splitting.
            switch (fieldNumber)
            {
                case 0: return "NOAA";
                case 1: return "Table";
                case 2: return "Seq";
                case 3: return "TextLine";
                case 4: return "VarPortion";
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
                case "NOAA": return 0;
                case "Table": return 1;
                case "Seq": return 2;
                case "TextLine": return 3;
                case "VarPortion": return 4;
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
                case 0: return 0;
                case 1: return 5;
                case 2: return 7;
                case 3: return 8;
                // VarPortion starts right after the fixed part: 8 + 675 = 683, equal to
                // tFixedRecLen.
                case 4: return 683;
            }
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
                case 0: return 5;
                case 1: return 2;
                case 2: return 1;
                case 3: return 675;
                // This length is only reported here. Splitting reads VarPortion to the end of the
                // line, and its setter accepts any length. 683 + 15701 = 16384 characters in all.
                case 4: return 15701;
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
                case 0: return NOAA;
                case 1: return Table;
                case 2: return Seq;
                case 3: return TextLine;
                case 4: return VarPortion;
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
                // Unknown numbers fall to the default and change nothing.
                default:break;
                case 0: NOAA = fieldValue; break;
                case 1: Table = fieldValue; break;
                case 2: Seq = fieldValue; break;
                case 3: TextLine = fieldValue; break;
                case 4: VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Clears all object values.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
            {
                // After clearing, VarPortion is an empty string and the fixed fields are padded or
                // empty depending on AutoTrimFields.
                tSetFieldValue(fieldNumber,string.Empty);
            }
        }

        /// <summary>
        /// Clones the specified object.
        /// </summary>
        /// <param name="sourceRecObj">the object to clone</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The copied line includes VarPortion, so whole records of any length are
                    // copied. Only the short type name is compared.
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
            // Trim removes leading white space as well as trailing. Example with width 2: " A"
            // becomes "A" when trimming and " A" otherwise.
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
                // _nextStartField is 1-based, and -1 means the line is used up, so later fields
                // come back empty.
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
                // dropped whole, and every later field, including VarPortion, comes back empty.
                return string.Empty;
            }
            return returnField;
        }

        // Gets the buildable record, ensuring that the length of the resulting string is not less than the specified minimum value.
        private string GetRecord(short smallestLength)
        {
            string returnedRecord = string.Empty;
            // The fixed part alone is already 683 characters, so padding only takes effect if the
            // layout changes. A record carrying VarPortion is longer and is returned whole.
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
