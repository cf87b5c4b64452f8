namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-length record object.
    /// </summary>
    [System.Serializable]
    public class N5_MC : System.IDisposable, IZalveroCommonObject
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
        public N5_MC()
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
            // Field numbers run 0 to 10 and must match the cases in the start, length, get and set
            // tables and _fieldCount. A number outside that range returns an empty name.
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
                    return "SeqDate";
                case 5:
                    return "SeqTime";
                case 6:
                    return "Module";
                case 7:
                    return "Section";
                case 8:
                    return "Field";
                case 9:
                    return "Code";
                case 10:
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
            // The match is exact and case-sensitive. An unknown name returns -1.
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
                case "SeqDate":
                    return 4;
                case "SeqTime":
                    return 5;
                case "Module":
                    return 6;
                case "Section":
                    return 7;
                case "Field":
                    return 8;
                case "Code":
                    return 9;
                case "Filler":
                    return 10;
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
            // Each start is the sum of the lengths before it. For example, Code starts at 50
            // because 2 + 5 + 20 + 3 + 8 + 6 + 2 + 2 + 2 = 50. An unknown field number returns 0,
            // the same start as DeptState.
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
                    return 38;
                case 6:
                    return 44;
                case 7:
                    return 46;
                case 8:
                    return 48;
                case 9:
                    return 50;
                case 10:
                    return 60;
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
            // The 11 lengths add up to 260, which is _fixedRecordLength. If one length changes,
            // every later start and the fixed length must change too.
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
                    return 8;
                case 5:
                    return 6;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 2;
                case 9:
                    return 10;
                case 10:
                    return 200;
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
                    return this.SeqDate;
                case 5:
                    return this.SeqTime;
                case 6:
                    return this.Module;
                case 7:
                    return this.Section;
                case 8:
                    return this.Field;
                case 9:
                    return this.Code;
                case 10:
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
            // An unknown field number is ignored. A null fieldValue throws inside the property
            // setter.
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
                    this.SeqDate = fieldValue;
                    break;
                case 5:
                    this.SeqTime = fieldValue;
                    break;
                case 6:
                    this.Module = fieldValue;
                    break;
                case 7:
                    this.Section = fieldValue;
                    break;
                case 8:
                    this.Field = fieldValue;
                    break;
                case 9:
                    this.Code = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear all fields in the RecBuffer
        /// </summary>
        public void tClearRec()
        {
            // With auto-trim off, each field becomes spaces at its full width; Code, for example,
            // becomes ten spaces. With trim on, each field becomes empty.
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
                // A null source, a different type name, or any exception all clear every field,
                // because an empty buffer fails on the first read.
                if (sourceRecObj != null)
                {
                    // Check to ensure the object is of the same class.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's values are parsed again under this object's AutoTrimFields
                        // setting.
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
            // With trim on, both ends are trimmed and the result may be shorter than the field.
            // With trim off, the value is padded to the width. For SeqTime, "930" becomes "930"
            // with trim on and "930   " with trim off.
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
            // The cursor is 1-based and is reset so that every parse starts at column 1.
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
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A field that runs past the end throws and comes back blank, and every
                        // later field is skipped. For example, on a 60-character line Code ends
                        // exactly at column 60, the cursor becomes 61 and is set to -1, and Filler
                        // comes back empty.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // This also catches a null record, which leaves every field empty.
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

            // A shorter build is padded to 260 characters. A longer one is returned without
            // cutting. With capped setters and padded fields, the build is normally exactly 260.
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
                // The flag must change before the buffer round trip so that each field is
                // re-parsed under the new trim rule.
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
                this.PrepAddToRecord();

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Padding to the width keeps trimmed values in their columns. For example, a
                    // trimmed Module "A" is written as "A ".
                    if (this.tFieldName(i) != "VarPortion")
                    {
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
                        // Parsed text passes through the property setters, so trim or pad rules
                        // apply to values read from a line.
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
        /// the Incident Complement to all other record-types using the same Incident Number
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
        /// Date that the CAD was called.
        /// </summary>
        public string SeqDate
        {
            get
            {
                return this._seqDate;
            }
            set
            {
                // SeqDate is eight characters. A longer value keeps only its first eight
                // characters, with no trimming.
                if (value.Length > 8)
                {
                    this._seqDate = value.Substring(0, 8);
                }
                else
                {
                    this._seqDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Time that the CAD was called.
        /// </summary>
        public string SeqTime
        {
            get
            {
                return this._seqTime;
            }
            set
            {
                // SeqTime is six characters wide, unlike the four-character time fields in N5_MA.
                if (value.Length > 6)
                {
                    this._seqTime = value.Substring(0, 6);
                }
                else
                {
                    this._seqTime = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// The module in which the code appears affected.
        /// </summary>
        public string Module
        {
            get
            {
                return this._module;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._module = value.Substring(0, 2);
                }
                else
                {
                    this._module = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// The segment in which the code appears affected.
        /// </summary>
        public string Section
        {
            get
            {
                return this._section;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._section = value.Substring(0, 2);
                }
                else
                {
                    this._section = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// The edited fields as indicated from the segment breakdown.
        /// </summary>
        public string Field
        {
            get
            {
                return this._field;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._field = value.Substring(0, 2);
                }
                else
                {
                    this._field = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// The unique code assigned during edits.
        /// </summary>
        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._code = value.Substring(0, 10);
                }
                else
                {
                    this._code = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// A separate field that stores the code detail or the incident detail.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Filler fills columns 60 to 259, and 60 + 200 = 260 ends the record.
                if (value.Length > 200)
                {
                    this._filler = value.Substring(0, 200);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 200);
                }
            }
        }
        #endregion // [ Public Properties ]

        #endregion // [ Properties ]
        #endregion // [ Public Members ]

        #region [ Private Member Variable Definitions ]

        /// <summary>
        /// 260 is the sum of the 11 field lengths.
        /// </summary>
        private short _fixedRecordLength = 260;
        private int _fieldCount = 11;

        /// <summary>
        /// All fields start empty, but the tRecBuffer getter still returns 260 spaces before any
        /// field is set.
        /// </summary>
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _module = string.Empty;
        private string _section = string.Empty;
        private string _field = string.Empty;
        private string _code = string.Empty;
        private string _filler = string.Empty;

        #endregion // [ Private Member Variable Definitions ]
    }
}
