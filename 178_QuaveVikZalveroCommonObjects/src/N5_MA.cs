namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-length record object.
    /// </summary>
    [System.Serializable]
    public class N5_MA : System.IDisposable, IZalveroCommonObject
    {

        #region [ Private Member Variable Declarations ]

        private bool _disposed = false;
        private bool _autoTrimFields = false;

        private string _recordToSplit = "";
        private short _nextStartField = 0;
        private string _recordToBuild = "";
        
        #endregion

        #region [ Constructors/Destructor ]
        
        /// <summary>
        /// Class Constructor.
        /// </summary>
        public N5_MA()
        {
        }

        #endregion

        #region [ Public Members ]

        #region [ Methods ]

        #region [ Public ]

        /// <summary>
        /// Performs actions deterministic to the garbage collector.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method accepts a 0-based field number and returns the corresponding field name.
        /// </summary>
        /// <param name="fieldNumber">Zero-based integer indicating the field</param>
        /// <returns>string indicating the field name</returns>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers run 0 to 18 and must match the cases in tFieldStartPosition,
            // tFieldLength, tGetFieldValue, tSetFieldValue and _fieldCount. A number outside that
            // range returns an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "Exposure";
                case 4:
                    return "Critical";
                case 5:
                    return "Mobile";
                case 6:
                    return "InsuranceCo";
                case 7:
                    return "TotalAmt";
                case 8:
                    return "Stolen";
                case 9:
                    return "Tier";
                case 10:
                    return "NumEntries";
                case 11:
                    return "Suit";
                case 12:
                    return "CreatedDate";
                case 13:
                    return "CreatedTime";
                case 14:
                    return "CreatedID";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "ModifiedID";
                case 18:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// This method accepts a field name and returns the corresponding 0-based index position of that field.
        /// </summary>
        /// <param name="fieldName">String indicating the field</param>
        /// <returns>Zero-based integer indicating the field position. -1 indicates an invalid field Name</returns>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive, so "deptstate" returns -1.
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "Critical":
                    return 4;
                case "Mobile":
                    return 5;
                case "InsuranceCo":
                    return 6;
                case "TotalAmt":
                    return 7;
                case "Stolen":
                    return 8;
                case "Tier":
                    return 9;
                case "NumEntries":
                    return 10;
                case "Suit":
                    return 11;
                case "CreatedDate":
                    return 12;
                case "CreatedTime":
                    return 13;
                case "CreatedID":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "ModifiedID":
                    return 17;
                case "Filler":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// This method accepts a field number and returns the corresponding 0-based starting position of that field.
        /// </summary>
        /// <param name="fieldNumber">Zero-based integer indicating the field</param>
        /// <returns>Zero-based integer indicating the field's starting position in the fixed-length string</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the sum of the lengths before it. For example, Exposure starts at 27
            // because 2 + 5 + 20 = 27. An unknown field number returns 0, the same start as
            // DeptState, so callers must check the number first.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 31;
                case 6:
                    return 32;
                case 7:
                    return 57;
                case 8:
                    return 67;
                case 9:
                    return 68;
                case 10:
                    return 70;
                case 11:
                    return 73;
                case 12:
                    return 75;
                case 13:
                    return 83;
                case 14:
                    return 87;
                case 15:
                    return 94;
                case 16:
                    return 102;
                case 17:
                    return 106;
                case 18:
                    return 113;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// This method accepts a field number and returns the corresponding field length.
        /// </summary>
        /// <param name="fieldNumber">Zero-based integer indicating the field</param>
        /// <returns>Integer indicating the length of the field. -1 indicates variable-length</returns>
        public short tFieldLength(short fieldNumber)
        {
            // The 19 lengths add up to 275, which is _fixedRecordLength. If one length changes,
            // every later start position and the fixed length must change with it. An unknown
            // field number returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 25;
                case 7:
                    return 10;
                case 8:
                    return 1;
                case 9:
                    return 2;
                case 10:
                    return 3;
                case 11:
                    return 2;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 162;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// This method accepts a field number and returns the value of the field.
        /// </summary>
        /// <param name="fieldNumber">Zero-based integer indicating the field</param>
        /// <returns>string indicating the value of the indicated field</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // With AutoTrimFields on, the stored value can be shorter than the field width. The
            // tRecBuffer getter pads it back out. An unknown field number returns an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;
                case 1:
                    return this.DeptFDID;
                case 2:
                    return this.IncidentNum;
                case 3:
                    return this.Exposure;
                case 4:
                    return this.Critical;
                case 5:
                    return this.Mobile;
                case 6:
                    return this.InsuranceCo;
                case 7:
                    return this.TotalAmt;
                case 8:
                    return this.Stolen;
                case 9:
                    return this.Tier;
                case 10:
                    return this.NumEntries;
                case 11:
                    return this.Suit;
                case 12:
                    return this.CreatedDate;
                case 13:
                    return this.CreatedTime;
                case 14:
                    return this.CreatedID;
                case 15:
                    return this.ModifiedDate;
                case 16:
                    return this.ModifiedTime;
                case 17:
                    return this.ModifiedID;
                case 18:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// This method allows the caller to set the value of an individual field within the object.
        /// </summary>
        /// <param name="fieldNumber">Zero-based integer indicating the field</param>
        /// <param name="fieldValue">string containing the value of the field</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown field number is ignored and nothing changes. A null fieldValue throws
            // inside the property setter when it reads Length.
            switch (fieldNumber)
            {
                case 0:
                    this.DeptState = fieldValue;
                    break;
                case 1:
                    this.DeptFDID = fieldValue;
                    break;
                case 2:
                    this.IncidentNum = fieldValue;
                    break;
                case 3:
                    this.Exposure = fieldValue;
                    break;
                case 4:
                    this.Critical = fieldValue;
                    break;
                case 5:
                    this.Mobile = fieldValue;
                    break;
                case 6:
                    this.InsuranceCo = fieldValue;
                    break;
                case 7:
                    this.TotalAmt = fieldValue;
                    break;
                case 8:
                    this.Stolen = fieldValue;
                    break;
                case 9:
                    this.Tier = fieldValue;
                    break;
                case 10:
                    this.NumEntries = fieldValue;
                    break;
                case 11:
                    this.Suit = fieldValue;
                    break;
                case 12:
                    this.CreatedDate = fieldValue;
                    break;
                case 13:
                    this.CreatedTime = fieldValue;
                    break;
                case 14:
                    this.CreatedID = fieldValue;
                    break;
                case 15:
                    this.ModifiedDate = fieldValue;
                    break;
                case 16:
                    this.ModifiedTime = fieldValue;
                    break;
                case 17:
                    this.ModifiedID = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear all fields in the RecBuffer
        /// </summary>
        public void tClearRec()
        {
            // With auto-trim off, each field becomes spaces at its full width; DeptFDID, for
            // example, becomes five spaces. With auto-trim on, each field becomes empty.
            for (short indx = 0; indx <= this.tFieldCount - 1; indx++)
            {
                this.tSetFieldValue(indx, string.Empty);
            }
        }

        /// <summary>
        /// This method replaces the record buffer contents with those of another IZalveroCommonObject.
        /// </summary>
        /// <param name="sourceRecObj">IZalveroCommonObject source object.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a different type name, or any exception all end in the same
                // state. An empty buffer fails on the first field read, so every field is cleared.
                if (sourceRecObj != null)
                {
                    // Check to ensure the object is of the same class.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's values are parsed again through this object's setters. The
                        // result follows this object's AutoTrimFields, not the source's.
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

        #endregion // [ Public ]

        #region [ Private ]

        ///<summary>
        /// Marks the object as disposed.
        ///</summary>
        ///<param name="disposing">bool</param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        ///<summary>
        /// Gets the auto trimmed field.
        ///</summary>
        ///<param name="fieldValue">string</param>
        ///<param name="fieldLength">short</param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trim on, spaces are removed from both ends and the result may be shorter than
            // the field or empty. With trim off, the value is padded to the field width. For Tier,
            // " 7" becomes "7" with trim on and stays " 7" with trim off.
            return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        ///<summary>
        /// Preps the record to add.
        ///</summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = "";
        }

        ///<summary>
        /// Adds the field to add to the record.
        ///</summary>
        ///<param name="field">string</param>
        ///<param name="fieldLength">short</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field to that width. Zero or -1 appends the text
            // unchanged. The tRecBuffer getter pads each field first and then passes -1.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        ///<summary>
        /// Preps the field to get back from the record.
        ///</summary>
        ///<param name="entireRecord">string</param>
        private void PrepGetField(string entireRecord)
        {
            // The cursor is 1-based and starts at column 1 here, so every parse begins at the
            // first character whatever an earlier parse left behind.
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        ///<summary>
        /// Gets the field to get back from the record.
        ///</summary>
        ///<param name="fieldLength">short</param>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                // Once the cursor is -1, each later call returns an empty string and reads
                // nothing.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so Substring receives cursor - 1. A field that
                        // runs past the end throws and comes back blank, not partial. For example,
                        // on a 100-character line ModifiedDate needs indexes 94 to 101. It and
                        // every field after it come back empty, even though six of its characters
                        // were present.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        
                        // On a line of exactly 275 characters, the cursor reaches 276 after Filler
                        // and is set to -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes everything from the cursor to the end of the
                        // line as one field.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // This also catches a null record, so assigning null to tRecBuffer clears every
                // field.
                this._nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        ///<summary>
        /// Gets the record.
        ///</summary>
        ///<param name="smallestLength">short</param>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;

            // A shorter build is padded up to the fixed length. A longer one is returned whole and
            // not cut. The setters cap each value at its width and the getter pads each one, so
            // the build is normally exactly 275 characters.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = this._recordToBuild;
                }
            }
            else
            {
                recordToReturn = this._recordToBuild;
            }

            return recordToReturn;
        }

        #endregion //[ Private]

        #endregion [ Methods ]
        #region [ Properties ]

        #region [ Public Properties ]

        ///<summary>
        /// Indicates whether to auto-trim fields when setting their values.
        ///</summary>
        public bool AutoTrimFields
        {
            set
            {
                // The flag must be set before the buffer round trip. Each value is re-parsed
                // through its setter under the new setting. For example, DeptState "A " becomes
                // "A" when trim is turned on and goes back to "A " when it is turned off.
                this._autoTrimFields = value;

                // Sets the record buffer to force a re-assignment of all fields according
                //  to the new trim settings.
                this.tRecBuffer = this.tRecBuffer;
            }
            get
            {
                return this._autoTrimFields;
            }
        }

        ///<summary>
        /// Indicates the number of fields within the object.
        ///</summary>
        public int tFieldCount
        {
            // This must equal the number of cases in the field switch tables, because every loop
            // over fields runs from 0 to this value minus 1.
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Gets the fixed length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        ///<summary>
        /// Gets or sets all record data as a single fixed-length string.
        ///</summary>
        public string tRecBuffer
        {
            get
            {
                // The build string is shared instance state and is reset before each build. Two
                // overlapping builds on one instance would mix their output.
                this.PrepAddToRecord();

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each field is padded to its width here so that values shortened by
                        // auto-trim still sit in their own columns. For example, a trimmed Tier
                        // "7" is written as "7 ".
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);

                for (short indx = 0; indx <= this.tFieldCount - 1; indx++)
                {
                    if (this.tFieldName(indx) != "VarPortion")
                    {
                        // Parsed text goes through the property setters, so the current trim or
                        // pad rule applies to values read from a line.
                        this.tSetFieldValue(indx, this.GetField(this.tFieldLength(indx)));
                    }
                    else if (this.tFieldName(indx) == "VarPortion")
                    {
                        this.tSetFieldValue(indx, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// This field represents the state where the department is(Field 1).
        /// </summary>
        public string DeptState
        {
            get
            {
                return this._deptState;
            }
            set
            {
                // Like every field setter, this throws on null. An over-long value is cut to the
                // width without trimming, even with auto-trim on. For example, "  TX" becomes two
                // spaces.
                if (value.Length > 2)
                {
                    this._deptState = value.Substring(0, 2);
                }
                else
                {
                    this._deptState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 2
        /// </summary>
        public string DeptFDID
        {
            get
            {
                return this._deptFDID;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._deptFDID = value.Substring(0, 5);
                }
                else
                {
                    this._deptFDID = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// This field uniquely indicates the incident. It is used to cross-reference
        /// the Medication to all other record-types using the same Incident Number
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return this._incidentNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._incidentNum = value.Substring(0, 20);
                }
                else
                {
                    this._incidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// This field uniquely indicates the incident number within a given department.
        /// </summary>
        public string Exposure
        {
            get
            {
                return this._exposure;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._exposure = value.Substring(0, 3);
                }
                else
                {
                    this._exposure = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Patient critical indicator. (Y/N)
        /// </summary>
        public string Critical
        {
            get
            {
                return this._critical;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._critical = value.Substring(0, 1);
                }
                else
                {
                    this._critical = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Indiciate whether or not a mobile software was used during the time of the incident.
        /// 1. YES Mobile software was used during the time of the incident
        /// 2. NO Mobile software was not used during the time of the incident
        /// </summary>
        public string Mobile
        {
            get
            {
                return this._mobile;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._mobile = value.Substring(0, 1);
                }
                else
                {
                    this._mobile = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Records the insurance company on the patient if the patient was in an accident.
        /// </summary>
        public string InsuranceCo
        {
            get
            {
                return this._insuranceCo;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._insuranceCo = value.Substring(0, 25);
                }
                else
                {
                    this._insuranceCo = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Total amount of fire loss in dollars.
        /// </summary>
        public string TotalAmt
        {
            get
            {
                return this._totalAmt;
            }
            set
            {
                if (value.Length > 10)
                {
                    // TotalAmt is stored as text. An 11-digit amount keeps only its first 10
                    // characters, with no rounding and no error.
                    this._totalAmt = value.Substring(0, 10);
                }
                else
                {
                    this._totalAmt = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Indicate whether or not the property was thought to be stolen.
        /// 1. YES The property was thought to be stolen
        /// 2. NO The property was not thought to be stolen
        /// </summary>
        public string Stolen
        {
            get
            {
                return this._stolen;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._stolen = value.Substring(0, 1);
                }
                else
                {
                    this._stolen = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Patients payment tier number as indicated by the vendor from 1-99
        /// </summary>
        public string Tier
        {
            get
            {
                return this._tier;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._tier = value.Substring(0, 2);
                }
                else
                {
                    this._tier = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Indicates the number of occurances in the free-format segment
        /// </summary>
        public string NumEntries
        {
            get
            {
                return this._numEntries;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._numEntries = value.Substring(0, 3);
                }
                else
                {
                    this._numEntries = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// This field is updated when we access the database for this incident for MA. Should be 01.
        /// </summary>
        public string Suit
        {
            get
            {
                return this._suit;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._suit = value.Substring(0, 2);
                }
                else
                {
                    this._suit = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// The date this record was created (updated YYYYMMDD format).
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// The time this created(updated) in MILITARY military time format.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// The name of the person who created the record.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// The date this record was modified (updated YYYYMMDD format).
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// The time the modified(updated) in military format.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// The name of the last person to modify the record.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Available field for the client.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Filler is the last field. It fills columns 113 to 274, and 113 + 162 = 275 ends
                // the record.
                if (value.Length > 162)
                {
                    this._filler = value.Substring(0, 162);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 162);
                }
            }
        }
        #endregion // [ Public Properties ]

        #endregion // [ Properties ]
        #endregion // [ Public Members ]

        #region [ Private Member Variable Definitions ]

        /// <summary>
        /// 275 is the sum of the 19 field lengths. tRecBuffer pads shorter builds up to this
        /// length.
        /// </summary>
        private short _fixedRecordLength = 275;
        private int _fieldCount = 19;

        /// <summary>
        /// All fields start empty, not padded. Even so, the tRecBuffer getter returns 275 spaces
        /// before any field is set.
        /// </summary>
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _critical = string.Empty;
        private string _mobile = string.Empty;
        private string _insuranceCo = string.Empty;
        private string _totalAmt = string.Empty;
        private string _stolen = string.Empty;
        private string _tier = string.Empty;
        private string _numEntries = string.Empty;
        private string _suit = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion // [ Private Member Variable Definitions ]
    }
}
