namespace QuaveVik.Zalvero.Common.Objects
{
    // QuaveVik.Zalvero.Common.Objects.SweetHDRString: SWEET Header String Copy Book

    using System;

    [Serializable()]
    public class SweetHDRString : IDisposable, IZalveroCommonObject
    {
        #region " Private Class-Level Variables "
        private short _fixedRecordLength = 9;
        private int _fieldCount = 2;

        // Internal Record Fields
        private String _recordType = String.Empty;
        private String _batchNumber = String.Empty;

        // Internally Used Fields
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        #endregion

        #region " Public Auto-Trimming Control "
        /// <summary>
        /// Set to True to automatically trim record field values when using the <see cref="tRecBuffer"/> property.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;

                // Refresh all values from the current record field contents.
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region " Value From Get: INFO: Record Format Attributes "
        /// <summary>
        /// Gets the number of fields in this data structure.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Gets the length of fixed-length portions of this data structure.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        #endregion

        #region " Record Buffer "
        /// <summary>
        /// <para>It is not usually necessary to work with this property to use this data structure.</para>
        /// <para>It is, however, available for applications that need it.</para>
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Build the record from its component parts.

                // Call PrepAddToRecord to start a new record buffer.
                this.PrepAddToRecord();

                // Add each field to the record buffer.
                short i;
                for (i = 0; i <= (tFieldCount - 1); i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    } else if (this.tFieldName(i) == "VarPortion") {
                        // Add Variable-Length field to record
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Include all the fields and sub-portions in the result buffer.
                return this.GetRecord(tFixedRecLen);
            }

            set
            {
                // Dismantle the record into its component parts.

                // Call GetField to do its initializing dance.
                this.PrepGetField(value);

                short i;
                for (i = 0; i <= (tFieldCount - 1); i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    } else if (this.tFieldName(i) == "VarPortion") {
                        // Variable-Length field
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region " Value From Get/Assigned via Set: InternalRec "
        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String RecordType
        {
            get
            {
                return _recordType;
            }
            set
            {
                if (value.Length > 3) {
                    this._recordType = value.Substring(0, 3);
                } else {
                    this._recordType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String BatchNumber
        {
            get
            {
                return _batchNumber;
            }
            set
            {
                if (value.Length > 6) {
                    this._batchNumber = value.Substring(0, 6);
                } else {
                    this._batchNumber = GetAutoTrimmedField(value, 6);
                }
            }
        }
        #endregion


        #region " Constructors and Related Methods "
        /// <summary>
        /// Constructs an instance of the HDR data exchange format: SWEET Header String Copy Book
        /// </summary>
        public SweetHDRString()
        {
            // Fields are already initialized at class level.  No need to do it here.
        }


        /// <summary>
        /// Deallocates resources used by this object
        /// </summary>
        public void Dispose()
        {
            // Do not change this code.
            // Put objects/disposal cleanup code in Dispose(bool disposing), below.
            Dispose(true);

            // Use SupressFinalize in case a subclass of this type implements a finalizer.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed) {
                // If disposing is true, many objects that are referenced within the 
                // current instance can be disposed as well.

                // Release the unmanaged resources used by this component here.
            }
            // It is important that subclasses call the shared Dispose(bool) method, and then exit this method immediately afterwords in order to prevent exceptions from terminating the application in the event that Dispose was called more than once.
            this._disposed = true;
        }
        #endregion

        #region " Field Name, Length, Value Resources "
        /// <summary>
        /// Gets the name of the field at ordinal position <paramref name="fieldNumber"/> (zero-based).
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "RecordType";
                case 1:
                    return "BatchNumber";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the ordinal position of the named field (-1 if no field by that name exists in this structure).
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName) {
                case "RecordType":
                    return 0;
                case "BatchNumber":
                    return 1;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gets the starting position of the field at ordinal position <paramref name="fieldNumber"/> (zero-based).
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets the length of the field at ordinal position <paramref name="fieldNumber"/> (zero-based).
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 3;
                case 1:
                    return 6;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Retrieves the value of the field at ordinal position <paramref name="fieldNumber"/> (zero-based).
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return RecordType;
                case 1:
                    return BatchNumber;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the field at ordinal position <paramref name="fieldNumber"/> (zero-based).
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    RecordType = fieldValue;
                    break;
                case 1:
                    BatchNumber = fieldValue;
                    break;
            }
        }
        #endregion

        #region " Interface Implementation: IZalveroCommonObject "
        /// <summary>
        /// Initializes all record fields to an empty state (empty string or zero, as appropriate to each field).
        /// </summary>
        public void tClearRec()
        {
            short i;
            for (i = 0; i <= (tFieldCount - 1); i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies the current state from an object of this same type.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // Not the same kind of object. Clear target.
                        this.tRecBuffer = string.Empty;
                    }
                } else {
                    // If sourceRecObj is nothing, clear target.
                    this.tRecBuffer = string.Empty;
                }
            } catch {
                // No need for real error processing.
                // If the value passed could not be parsed, just clear it.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region " Internal Resources: Record Parsing "
        // Record Parsing Resources: Any resources needed to put data elements in order to build the record.
        // Normally private.
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Enhances the footprint, but makes for a more flexible data-volume management solution.
            if (this._autoTrimFields) {
                // Do an automatically trimming property value set operation to prevent storing empty space in the data file.
                return fieldValue.Trim();
            } else {
                // If auto-trimming is disabled, return a padded string.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                this._recordToBuild += field.PadRight(fieldLength);
            } else {
                // The variable-length portion.
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string tempResult = string.Empty;

            try {
                if (this._nextStartField > 0) {
                    if (fieldLength > 0) {
                        tempResult = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length) {
                            // This might be the last piece; mark it.
                            this._nextStartField = -1;
                        }
                    } else {
                        // It must be the end of record portion.
                        tempResult = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }

            } catch {
                this._nextStartField = -1;

                // No ereor handling; just return an empty string.
                return String.Empty;
            }

            return tempResult;
        }

        private string GetRecord(short smallestLength)
        {
            string tempResult = string.Empty;

            if (this._recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // Force the full length requested.
                    tempResult = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    // Just return what we have.
                    tempResult = this._recordToBuild;
                }
            } else {
                tempResult = this._recordToBuild;
            }

            return tempResult;
        }
        #endregion
    }
}
