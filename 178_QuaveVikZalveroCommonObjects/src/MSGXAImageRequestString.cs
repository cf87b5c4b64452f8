using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGXAImageRequestString : IDisposable, IZalveroCommonObject
    {
        #region data members

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// This equals the sum of the field widths, 7+20+20+9+20+2+15+1, and also the start of
        /// field 7 plus its width, 93+1.
        /// </summary>
        private readonly short _fixedRecordLength = 94;
        private readonly int _fieldCount = 8;

        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        #endregion


        #region Constructors

        public MSGXAImageRequestString() { }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Nothing is released here; the flag only records that Dispose ran.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region Auto trim field
        /// <summary>
        /// If <c>true</c> then we are using smaller RecBuffer/ICR text because all of the string fields are automatically 
        /// trimmed. If <c>false</c> then the fields are all properly padded with the correct number of space so the full
        /// size of the RecBuffer/ICR is the exact number of characters specified for the original Record Structure. 
        /// NOTE: Be aware that when setting RecBuffer/ICR and having fields' values placed into the individual fields, it 
        /// is necessary for the separate fields to go through this same process of auto-padding before it sets the combined
        /// RecBuffer/ICR value. This means that if this is set to true when the RecBuffer/ICR is set, it will be a smaller
        /// string than 
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // If we are setting this to any different value then we need to refresh the RecBuffer/ICR so it is accurate.
                // Is is better to just always refresh it even if the same value was set again.
                _autoTrimFields = value;
                // Assigning the buffer to itself rebuilds the 94-character string from the current
                // fields and parses it back, so every field setter runs again under the new mode.
                // Turning auto-trim on trims the stored values, and turning it off pads them to
                // their widths.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #endregion


        #region Generic record code

        /// <summary>
        /// The maximum number of fields that this record contains.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The smallest number of characters that this record could be if fully padded.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets an entire record as a whole string. 
        /// </summary>
        /// <remarks>
        /// The Strings were padded when passed into the actual fields and when being pulled out, we need to trim off the 
        /// forced padding. When we assemble back into a string record, we do not want to make sure we get back the entire
        /// full length of the record.
        /// </remarks>
        public string tRecBuffer
        {
            get
            {
                var s = string.Empty;
                PrepAddToRecord();

                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    // None of the names from tFieldName is "VarPortion", so every field takes the
                    // padded branch.
                    if (tFieldName(fieldIndex) != "VarPortion")
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    else if (tFieldName(fieldIndex) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                }
                // Each field is already padded to its width and the widths add up to 94. GetRecord
                // therefore adds nothing, and the result is always exactly 94 characters, whatever
                // AutoTrimFields is.
                return (GetRecord(tFixedRecLen));

            }
            set
            {
                // A null record fails on the first Substring, so all fields are set empty instead
                // of an exception escaping.
                PrepGetField(value);
                // Only eight fields are read, so characters past position 94 are ignored.
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    else if (tFieldName(fieldIndex) == "VarPortion")
                        tSetFieldValue(fieldIndex, GetField(-1));
                }

            }
        }

        /// <summary>
        /// Returns the name of a field given it's field number.
        /// </summary>
        /// <param name="fieldNumber">The field number (starting with 0).</param>
        /// <returns>If a valid field number is provided, the name of the field is returned. Otherwise an empty string is returned.</returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "xairID";
                case 1: return "xairXAgencyToID";
                case 2: return "xairXAgencyFromID";
                case 3: return "xairImageORI";
                case 4: return "xairCaseNumber";
                case 5: return "xairCaseType";
                case 6: return "xairFileName";
                case 7: return "xairImageType";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the number of a field given the field name.
        /// </summary>
        /// <param name="fieldName">The name of the field.</param>
        /// <returns>If a valid field name is given, it's field number is returned. Otherwise -1 is returned.</returns>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "xairID": return 0;
                case "xairXAgencyToID": return 1;
                case "xairXAgencyFromID": return 2;
                case "xairImageORI": return 3;
                case "xairCaseNumber": return 4;
                case "xairCaseType": return 5;
                case "xairFileName": return 6;
                case "xairImageType": return 7;
            }
            return -1;
        }

        /// <summary>
        /// Returns the starting position of a field within the full record.
        /// </summary>
        /// <param name="fieldNumber">The field number (starting with 0).</param>
        /// <returns>
        /// If a valid field number is provided, the zero-based starting position for that field is returned. Otherwise zero is returned.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {

                // Each start is the previous start plus the previous width, e.g. 7 + 20 = 27 for
                // field 2. An unknown number also returns 0, the same as field 0.
                case 0: return 0;
                case 1: return 7;
                case 2: return 27;
                case 3: return 47;
                case 4: return 56;
                case 5: return 76;
                case 6: return 78;
                case 7: return 93;
            }

            return 0;
        }

        /// <summary>
        /// Returns the fixed length of a field.
        /// </summary>
        /// <param name="fieldNumber">The field number (starting with 0).</param>
        /// <returns>
        /// If a valid field number is provided, the fixed length of the field is returned. Otherwise zero is returned.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 20;
                case 2: return 20;
                case 3: return 9;
                case 4: return 20;
                case 5: return 2;
                case 6: return 15;
                case 7: return 1;
            }

            // Unknown field numbers give width 0, and padding to 0 leaves a value unchanged.
            return 0;
        }

        /// <summary>
        /// Returns the value of a field with the field number specified.
        /// </summary>
        /// <param name="fieldNumber">The index of the field to retrieve.</param>
        /// <returns>Returns the value of the requested field. If there is no field that matches fieldNumber, an empty string is returned.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return xairID;
                case 1: return xairXAgencyToID;
                case 2: return xairXAgencyFromID;
                case 3: return xairImageORI;
                case 4: return xairCaseNumber;
                case 5: return xairCaseType;
                case 6: return xairFileName;
                case 7: return xairImageType;
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets the value of the field with a field number matching that specified.
        /// </summary>
        /// <param name="fieldNumber">The index number of the field to set..</param>
        /// <param name="fieldValue">The value to be set for the field.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                // Unknown field numbers are ignored and leave every field as it was.
                default:
                    break;
                case 0: xairID = fieldValue; break;
                case 1: xairXAgencyToID = fieldValue; break;
                case 2: xairXAgencyFromID = fieldValue; break;
                case 3: xairImageORI = fieldValue; break;
                case 4: xairCaseNumber = fieldValue; break;
                case 5: xairCaseType = fieldValue; break;
                case 6: xairFileName = fieldValue; break;
                case 7: xairImageType = fieldValue; break;
            }
        }

        /// <summary>
        /// Clears out all of the values for all of the fields of this record.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                // Empty values still pass through the setters, so with auto-trim off each cleared
                // field holds its width in spaces.
                this.tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        /// <summary>
        /// Copies the whole record of another object of the same type into this record.
        /// </summary>
        /// <param name="sourceRecObj">The record object to copy from.</param>
        /// <remarks>If the source is missing, of another type or cannot be read, this record is emptied.</remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared. If reading the source's tRecBuffer
                    // fails for any reason, the catch below leaves this record empty.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Image/OpenFox specific implementation

        private string _xairID = string.Empty;
        public string xairID
        {
            get { return _xairID; }
            set
            {
                // The same rule applies to all eight setters. A value longer than the field is cut
                // to the width and kept as is, with no trimming even when auto-trim is on; for
                // example, "ABC" for xairCaseType becomes "AB". Values of the width or shorter are
                // trimmed or padded by GetAutoTrimmedField. A null value throws on Length.
                _xairID = (value.Length > 7
                               ? value.Substring(0, 7)
                               : this.GetAutoTrimmedField(value, 7));
            }
        }

        private string _xairXAgencyToID = string.Empty;
        public string xairXAgencyToID
        {
            get { return _xairXAgencyToID; }
            set
            {
                _xairXAgencyToID = (value.Length > 20
                               ? value.Substring(0, 20)
                               : this.GetAutoTrimmedField(value, 20));
            }
        }

        private string _xairXAgencyFromID = string.Empty;
        public string xairXAgencyFromID
        {
            get { return _xairXAgencyFromID; }
            set
            {
                _xairXAgencyFromID = (value.Length > 20
                               ? value.Substring(0, 20)
                               : this.GetAutoTrimmedField(value, 20));
            }
        }

        private string _xairImageORI = string.Empty;
        public string xairImageORI
        {
            get { return _xairImageORI; }
            set
            {
                _xairImageORI = (value.Length > 9
                               ? value.Substring(0, 9)
                               : this.GetAutoTrimmedField(value, 9));
            }
        }

        private string _xairCaseNumber = string.Empty;
        public string xairCaseNumber
        {
            get { return _xairCaseNumber; }
            set
            {
                _xairCaseNumber = (value.Length > 20
                               ? value.Substring(0, 20)
                               : this.GetAutoTrimmedField(value, 20));
            }
        }

        private string _xairCaseType = string.Empty;
        public string xairCaseType
        {
            get { return _xairCaseType; }
            set
            {
                _xairCaseType = (value.Length > 2
                               ? value.Substring(0, 2)
                               : this.GetAutoTrimmedField(value, 2));
            }
        }

        private string _xairFileName = string.Empty;
        public string xairFileName
        {
            get { return _xairFileName; }
            set
            {
                _xairFileName = (value.Length > 15
                               ? value.Substring(0, 15)
                               : this.GetAutoTrimmedField(value, 15));
            }
        }

        private string _xairImageType = string.Empty;
        public string xairImageType
        {
            get { return _xairImageType; }
            set
            {
                _xairImageType = (value.Length > 1
                               ? value.Substring(0, 1)
                               : this.GetAutoTrimmedField(value, 1));
            }
        }

        #endregion

        #region General code
        /// <summary>
        /// Take "value" passed for a field and auto-trim or pad it to match the specified field length.
        /// </summary>
        /// <param name="fieldValue">Value to set for a field within the record.</param>
        /// <param name="fieldLength">The fixed length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // This function is called by each property that is a String to make sure it is auto-fit correctly.
            if (_autoTrimFields)
            {
                // If auto-trim is true, then we just trim the value.
                return fieldValue.Trim();
            }
            else
            {
                // If auto-trim is false, then we need to make sure the value is exactly the field length.
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord() { _recordToBuild = string.Empty; }
        private void AddToRecord(string field, short fieldLength)
        {
            // Callers in this class pass -1 and pad each field beforehand, so the value is
            // appended unchanged.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions here are 1-based, so GetField subtracts one before calling Substring. A
            // value of -1 means nothing more can be read.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            var retVal = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With exactly 94 characters, the last field moves the position to 95,
                        // past the end, which marks the record as fully read.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // When the record is too short for the current field, Substring throws and that
                // field comes back empty rather than partial. The -1 then stops every later field.
                // For example, a 50-character record fills fields 0 to 2 (positions 0 to 46), but
                // field 3 needs 47 to 55, so fields 3 to 7 are empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return retVal;
        }
        private string GetRecord(short smallestLength)
        {
            var retVal = string.Empty;
            // A build shorter than smallestLength is padded with spaces up to it. A longer build
            // is returned as is and never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
                retVal = _recordToBuild;
            return retVal;
        }


        #endregion
    }
}
