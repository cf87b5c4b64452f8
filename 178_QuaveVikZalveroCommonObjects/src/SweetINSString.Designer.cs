namespace QuaveVik.Zalvero.Common.Objects
{
    // QuaveVik.Zalvero.Common.Objects.SweetINSString: SWEET Insurance String Copy Book

    using System;

    [Serializable()]
    public class SweetINSString : IDisposable, IZalveroCommonObject
    {

        #region " Private Class-Level Variables "
        private short _fixedRecordLength = 161;
        private int _fieldCount = 20;

        // Internal Record Fields
        private String _recordType = String.Empty;
        private String _inHouseUse = String.Empty;
        private String _patientNumber = String.Empty;
        private String _insuranceID = String.Empty;
        private String _coverage = String.Empty;
        private String _insuranceScheduleID = String.Empty;
        private String _relationship = String.Empty;
        private String _guarantor = String.Empty;
        private String _insuranceVerifyYN = String.Empty;
        private String _lastStatementDate = String.Empty;
        private String _minimumStatementInterval = String.Empty;
        private String _statementFormID = String.Empty;
        private String _policyNumber = String.Empty;
        private String _insuranceGroupNumber = String.Empty;
        private String _insuranceGroupName = String.Empty;
        private String _insuranceAcccept = String.Empty;
        private String _insurancePaySource = String.Empty;
        private String _eligibility = String.Empty;
        private String _seriesNumber = String.Empty;
        private String _future2 = String.Empty;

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
        public String InHouseUse
        {
            get
            {
                return _inHouseUse;
            }
            set
            {
                if (value.Length > 1) {
                    this._inHouseUse = value.Substring(0, 1);
                } else {
                    this._inHouseUse = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String PatientNumber
        {
            get
            {
                return _patientNumber;
            }
            set
            {
                if (value.Length > 11) {
                    this._patientNumber = value.Substring(0, 11);
                } else {
                    this._patientNumber = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsuranceID
        {
            get
            {
                return _insuranceID;
            }
            set
            {
                if (value.Length > 11) {
                    this._insuranceID = value.Substring(0, 11);
                } else {
                    this._insuranceID = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String Coverage
        {
            get
            {
                return _coverage;
            }
            set
            {
                if (value.Length > 2) {
                    this._coverage = value.Substring(0, 2);
                } else {
                    this._coverage = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsuranceScheduleID
        {
            get
            {
                return _insuranceScheduleID;
            }
            set
            {
                if (value.Length > 11) {
                    this._insuranceScheduleID = value.Substring(0, 11);
                } else {
                    this._insuranceScheduleID = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String Relationship
        {
            get
            {
                return _relationship;
            }
            set
            {
                if (value.Length > 2) {
                    this._relationship = value.Substring(0, 2);
                } else {
                    this._relationship = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String Guarantor
        {
            get
            {
                return _guarantor;
            }
            set
            {
                if (value.Length > 11) {
                    this._guarantor = value.Substring(0, 11);
                } else {
                    this._guarantor = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsuranceVerifyYN
        {
            get
            {
                return _insuranceVerifyYN;
            }
            set
            {
                if (value.Length > 1) {
                    this._insuranceVerifyYN = value.Substring(0, 1);
                } else {
                    this._insuranceVerifyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String LastStatementDate
        {
            get
            {
                return _lastStatementDate;
            }
            set
            {
                if (value.Length > 8) {
                    this._lastStatementDate = value.Substring(0, 8);
                } else {
                    this._lastStatementDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String MinimumStatementInterval
        {
            get
            {
                return _minimumStatementInterval;
            }
            set
            {
                if (value.Length > 5) {
                    this._minimumStatementInterval = value.Substring(0, 5);
                } else {
                    this._minimumStatementInterval = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String StatementFormID
        {
            get
            {
                return _statementFormID;
            }
            set
            {
                if (value.Length > 11) {
                    this._statementFormID = value.Substring(0, 11);
                } else {
                    this._statementFormID = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String PolicyNumber
        {
            get
            {
                return _policyNumber;
            }
            set
            {
                if (value.Length > 20) {
                    this._policyNumber = value.Substring(0, 20);
                } else {
                    this._policyNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsuranceGroupNumber
        {
            get
            {
                return _insuranceGroupNumber;
            }
            set
            {
                if (value.Length > 15) {
                    this._insuranceGroupNumber = value.Substring(0, 15);
                } else {
                    this._insuranceGroupNumber = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsuranceGroupName
        {
            get
            {
                return _insuranceGroupName;
            }
            set
            {
                if (value.Length > 30) {
                    this._insuranceGroupName = value.Substring(0, 30);
                } else {
                    this._insuranceGroupName = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsuranceAcccept
        {
            get
            {
                return _insuranceAcccept;
            }
            set
            {
                if (value.Length > 1) {
                    this._insuranceAcccept = value.Substring(0, 1);
                } else {
                    this._insuranceAcccept = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String InsurancePaySource
        {
            get
            {
                return _insurancePaySource;
            }
            set
            {
                if (value.Length > 2) {
                    this._insurancePaySource = value.Substring(0, 2);
                } else {
                    this._insurancePaySource = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String Eligibility
        {
            get
            {
                return _eligibility;
            }
            set
            {
                if (value.Length > 2) {
                    this._eligibility = value.Substring(0, 2);
                } else {
                    this._eligibility = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String SeriesNumber
        {
            get
            {
                return _seriesNumber;
            }
            set
            {
                if (value.Length > 3) {
                    this._seriesNumber = value.Substring(0, 3);
                } else {
                    this._seriesNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the VariableRecordNameValue
        /// </summary>
        public String Future2
        {
            get
            {
                return _future2;
            }
            set
            {
                if (value.Length > 11) {
                    this._future2 = value.Substring(0, 11);
                } else {
                    this._future2 = GetAutoTrimmedField(value, 11);
                }
            }
        }
        #endregion


        #region " Constructors and Related Methods "
        /// <summary>
        /// Constructs an instance of the INS data exchange format: SWEET Insurance String Copy Book
        /// </summary>
        public SweetINSString()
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
                    return "InHouseUse";
                case 2:
                    return "PatientNumber";
                case 3:
                    return "InsuranceID";
                case 4:
                    return "Coverage";
                case 5:
                    return "InsuranceScheduleID";
                case 6:
                    return "Relationship";
                case 7:
                    return "Guarantor";
                case 8:
                    return "InsuranceVerifyYN";
                case 9:
                    return "LastStatementDate";
                case 10:
                    return "MinimumStatementInterval";
                case 11:
                    return "StatementFormID";
                case 12:
                    return "PolicyNumber";
                case 13:
                    return "InsuranceGroupNumber";
                case 14:
                    return "InsuranceGroupName";
                case 15:
                    return "InsuranceAcccept";
                case 16:
                    return "InsurancePaySource";
                case 17:
                    return "Eligibility";
                case 18:
                    return "SeriesNumber";
                case 19:
                    return "Future2";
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
                case "InHouseUse":
                    return 1;
                case "PatientNumber":
                    return 2;
                case "InsuranceID":
                    return 3;
                case "Coverage":
                    return 4;
                case "InsuranceScheduleID":
                    return 5;
                case "Relationship":
                    return 6;
                case "Guarantor":
                    return 7;
                case "InsuranceVerifyYN":
                    return 8;
                case "LastStatementDate":
                    return 9;
                case "MinimumStatementInterval":
                    return 10;
                case "StatementFormID":
                    return 11;
                case "PolicyNumber":
                    return 12;
                case "InsuranceGroupNumber":
                    return 13;
                case "InsuranceGroupName":
                    return 14;
                case "InsuranceAcccept":
                    return 15;
                case "InsurancePaySource":
                    return 16;
                case "Eligibility":
                    return 17;
                case "SeriesNumber":
                    return 18;
                case "Future2":
                    return 19;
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
                case 2:
                    return 4;
                case 3:
                    return 15;
                case 4:
                    return 26;
                case 5:
                    return 28;
                case 6:
                    return 39;
                case 7:
                    return 41;
                case 8:
                    return 52;
                case 9:
                    return 53;
                case 10:
                    return 61;
                case 11:
                    return 66;
                case 12:
                    return 77;
                case 13:
                    return 97;
                case 14:
                    return 112;
                case 15:
                    return 142;
                case 16:
                    return 143;
                case 17:
                    return 145;
                case 18:
                    return 147;
                case 19:
                    return 150;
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
                    return 1;
                case 2:
                    return 11;
                case 3:
                    return 11;
                case 4:
                    return 2;
                case 5:
                    return 11;
                case 6:
                    return 2;
                case 7:
                    return 11;
                case 8:
                    return 1;
                case 9:
                    return 8;
                case 10:
                    return 5;
                case 11:
                    return 11;
                case 12:
                    return 20;
                case 13:
                    return 15;
                case 14:
                    return 30;
                case 15:
                    return 1;
                case 16:
                    return 2;
                case 17:
                    return 2;
                case 18:
                    return 3;
                case 19:
                    return 11;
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
                    return InHouseUse;
                case 2:
                    return PatientNumber;
                case 3:
                    return InsuranceID;
                case 4:
                    return Coverage;
                case 5:
                    return InsuranceScheduleID;
                case 6:
                    return Relationship;
                case 7:
                    return Guarantor;
                case 8:
                    return InsuranceVerifyYN;
                case 9:
                    return LastStatementDate;
                case 10:
                    return MinimumStatementInterval;
                case 11:
                    return StatementFormID;
                case 12:
                    return PolicyNumber;
                case 13:
                    return InsuranceGroupNumber;
                case 14:
                    return InsuranceGroupName;
                case 15:
                    return InsuranceAcccept;
                case 16:
                    return InsurancePaySource;
                case 17:
                    return Eligibility;
                case 18:
                    return SeriesNumber;
                case 19:
                    return Future2;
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
                    InHouseUse = fieldValue;
                    break;
                case 2:
                    PatientNumber = fieldValue;
                    break;
                case 3:
                    InsuranceID = fieldValue;
                    break;
                case 4:
                    Coverage = fieldValue;
                    break;
                case 5:
                    InsuranceScheduleID = fieldValue;
                    break;
                case 6:
                    Relationship = fieldValue;
                    break;
                case 7:
                    Guarantor = fieldValue;
                    break;
                case 8:
                    InsuranceVerifyYN = fieldValue;
                    break;
                case 9:
                    LastStatementDate = fieldValue;
                    break;
                case 10:
                    MinimumStatementInterval = fieldValue;
                    break;
                case 11:
                    StatementFormID = fieldValue;
                    break;
                case 12:
                    PolicyNumber = fieldValue;
                    break;
                case 13:
                    InsuranceGroupNumber = fieldValue;
                    break;
                case 14:
                    InsuranceGroupName = fieldValue;
                    break;
                case 15:
                    InsuranceAcccept = fieldValue;
                    break;
                case 16:
                    InsurancePaySource = fieldValue;
                    break;
                case 17:
                    Eligibility = fieldValue;
                    break;
                case 18:
                    SeriesNumber = fieldValue;
                    break;
                case 19:
                    Future2 = fieldValue;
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
