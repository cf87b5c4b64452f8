using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The ChemPen object is used to interface with ChemPen.dat (server application files).
    /// </summary>
    [Serializable]
    public class ChemPen : IDisposable, IZalveroCommonObject
    {
        #region Fields
        private bool _disposed;
        // Fields.
        private short _fixedRecordLength = 81;
        // Field count.
        private int _fieldCount = 11;
        // Auto field trimming variable.
        private bool _autoTrimFields;
        // Fields.
        private string _nOAA = string.Empty;
        private string _materialCode = string.Empty;
        private string _matrixB = string.Empty;
        private string _fabric = string.Empty;
        private string _gloves = string.Empty;
        private string _boots = string.Empty;
        private string _faceshield = string.Empty;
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
                // setter, so values already held are re-formatted under the new setting at once.
                // Example: turning trimming on changes a NOAA of "12   " to "12"; turning it off
                // pads "12" back to "12   ".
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
            // eleven fields always add up to exactly 81 characters.
            get
            {
                // Prepare to add fields to the record.
                PrepAddToRecord();
                // Add each field to the record.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Only a field named VarPortion would be appended at its own length. No field
                    // in this layout has that name, so every field is padded.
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
            // Splits the line left to right by field length in field-number order, so that order
            // must match the file layout. A null or empty line leaves every field empty, or padded
            // to its width when AutoTrimFields is off.
            set
            {
                // Prepare to get fields from the record.
                PrepGetField(value);
                // Get each field in the record.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A line too short for a field drops that field whole, and every field
                        // after it is set empty. Example: a 40-character line fills fields 0 to 9
                        // (31 characters) and leaves Filler empty, since 31 + 50 is more than 40.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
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
                // A value longer than the width is cut to the width and is not trimmed, even with
                // AutoTrimFields on. A shorter value is trimmed or padded. Example: "ABCDEFG" is
                // stored as "ABCDE". Null is not accepted, because its Length is read.
                if (value.Length > 5) { _nOAA = value.Substring(0, 5); } else { _nOAA = GetAutoTrimmedField(value, 5); }
            }
        }
        // Gets or sets MaterialCode.
        public string MaterialCode
        {
            get { return _materialCode; }
            set
            {
                if (value.Length > 2) { _materialCode = value.Substring(0, 2); } else { _materialCode = GetAutoTrimmedField(value, 2); }
            }
        }
        // Gets or sets MatrixB.
        public string MatrixB
        {
            get { return _matrixB; }
            set
            {
                if (value.Length > 1) { _matrixB = value.Substring(0, 1); } else { _matrixB = GetAutoTrimmedField(value, 1); }
            }
        }
        // Gets or sets Fabric.
        public string Fabric
        {
            get { return _fabric; }
            set
            {
                if (value.Length > 1) { _fabric = value.Substring(0, 1); } else { _fabric = GetAutoTrimmedField(value, 1); }
            }
        }
        // Gets or sets Gloves.
        public string Gloves
        {
            get { return _gloves; }
            set
            {
                if (value.Length > 1) { _gloves = value.Substring(0, 1); } else { _gloves = GetAutoTrimmedField(value, 1); }
            }
        }
        // Gets or sets Boots.
        public string Boots
        {
            get { return _boots; }
            set
            {
                if (value.Length > 1) { _boots = value.Substring(0, 1); } else { _boots = GetAutoTrimmedField(value, 1); }
            }
        }
        // Gets or sets Faceshield.
        public string Faceshield
        {
            get { return _faceshield; }
            set
            {
                if (value.Length > 1) { _faceshield = value.Substring(0, 1); } else { _faceshield = GetAutoTrimmedField(value, 1); }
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

        // Constructor for ChemPen.
        public ChemPen()
        {
        }

        // Uses native Dispose pattern for ChemPen.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Uses unmanaged Dispose pattern for ChemPen.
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
            // Numbers 0 to 10 set the order of the fields in the line. This switch, tFieldByName,
            // tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue must all use
            // the same numbering.
            switch (fieldNumber)
            {
                case 0: return "NOAA";
                case 1: return "MaterialCode";
                case 2: return "MatrixB";
                case 3: return "Fabric";
                case 4: return "Gloves";
                case 5: return "Boots";
                case 6: return "Faceshield";
                case 7: return "ModifiedDate";
                case 8: return "ModifiedTime";
                case 9: return "ModifiedID";
                case 10: return "Filler";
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
            // Names must match exactly, with case, because a string switch compares for ordinal
            // equality. A null name matches nothing and gives -1.
            switch (fieldName)
            {
                case "NOAA": return 0;
                case "MaterialCode": return 1;
                case "MatrixB": return 2;
                case "Fabric": return 3;
                case "Gloves": return 4;
                case "Boots": return 5;
                case "Faceshield": return 6;
                case "ModifiedDate": return 7;
                case "ModifiedTime": return 8;
                case "ModifiedID": return 9;
                case "Filler": return 10;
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
            // Each start is the previous start plus the previous length. Example: ModifiedTime
            // starts at 12 + 8 = 20 and Filler at 24 + 7 = 31. Splitting and building use only the
            // lengths, so these starts must be updated by hand when a length changes.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 5;
                case 2: return 7;
                case 3: return 8;
                case 4: return 9;
                case 5: return 10;
                case 6: return 11;
                case 7: return 12;
                case 8: return 20;
                case 9: return 24;
                case 10: return 31;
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
            // The lengths add up to 5 + 2 + 5 × 1 + 8 + 4 + 7 + 50 = 81, which equals
            // tFixedRecLen.
            switch (fieldNumber)
            {
                case 0: return 5;
                case 1: return 2;
                case 2: return 1;
                case 3: return 1;
                case 4: return 1;
                case 5: return 1;
                case 6: return 1;
                case 7: return 8;
                case 8: return 4;
                case 9: return 7;
                case 10: return 50;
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
                case 1: return MaterialCode;
                case 2: return MatrixB;
                case 3: return Fabric;
                case 4: return Gloves;
                case 5: return Boots;
                case 6: return Faceshield;
                case 7: return ModifiedDate;
                case 8: return ModifiedTime;
                case 9: return ModifiedID;
                case 10: return Filler;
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
                case 0: NOAA = fieldValue; break;
                case 1: MaterialCode = fieldValue; break;
                case 2: MatrixB = fieldValue; break;
                case 3: Fabric = fieldValue; break;
                case 4: Gloves = fieldValue; break;
                case 5: Boots = fieldValue; break;
                case 6: Faceshield = fieldValue; break;
                case 7: ModifiedDate = fieldValue; break;
                case 8: ModifiedTime = fieldValue; break;
                case 9: ModifiedID = fieldValue; break;
                case 10: Filler = fieldValue; break;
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
                    // Only the short type name is compared, so the namespace is not checked. The
                    // copy passes through the line, so values are re-split under this object's
                    // AutoTrimFields, not the source's.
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
            // Callers here always pass -1, so text is appended exactly as given and any padding is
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
                // _nextStartField is 1-based, which is why each Substring subtracts 1. A value of
                // -1 means the line is used up, and every later field comes back empty.
                if (_nextStartField > 0)
                {
                    // When a field ends exactly at the end of the line, the position becomes -1,
                    // so the fields after it are returned empty without calling Substring.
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
                // A null line, or a field that reaches past the end, throws in Substring. The
                // field is dropped whole rather than partly read, and all later fields are empty.
                return string.Empty;
            }
            return returnField;
        }

        // Gets the buildable record, ensuring that the length of the resulting string is not less than the specified minimum value.
        private string GetRecord(short smallestLength)
        {
            string returnedRecord = string.Empty;
            // A shorter record is padded with spaces to the fixed length, and a longer one is
            // returned whole, never cut. The widths already sum to 81, so padding only takes
            // effect if the layout changes.
            if (_recordToBuild.Length < smallestLength)
            {
                // The record is shorter than smallestLength here, so PadRight gives exactly
                // smallestLength characters and the Substring leaves them unchanged.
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
