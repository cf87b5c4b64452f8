namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// One phone-call investigation entry held as 19 fixed-width fields that together make a
    /// 333-character record. Fields are addressed by position 0 to 18 through the tField* methods,
    /// and those tables must stay in step with the width limits in the property setters.
    /// </summary>
    [SerializableAttribute()]
    public class TelInv : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// False by default, so fields are stored right-padded with spaces to their full width.
        /// When true, they are stored with the blanks at both ends removed.
        /// </summary>
        private bool _autoTrimFields = false;

        #region | Private String Variables |

        private string _recordToSplit                           = string.Empty;
        /// <summary>
        /// One-based cursor into _recordToSplit used while parsing. A value of -1 means no more
        /// fields can be read.
        /// </summary>
        private Int16 _nextStartField                           = 1;
        private string _recordToBuild                           = string.Empty;

        #endregion

        #region | Private Variables |

        /// <summary>
        /// Sum of all field widths: 20+5+14+25+40+14+8+4+25+40+3+25+8+4+7+8+4+7+72 = 333. Change it
        /// together with tFieldLength and tFieldStartPosition.
        /// </summary>
        private Int16 _fixedRecordLength                        = 333;
        /// <summary>
        /// Loops run from 0 to tFieldCount - 1, so this must equal the number of cases in the
        /// tField* switches.
        /// </summary>
        private int _fieldCount                                 = 19;
        private string _investigativeNum                        = string.Empty;
        private string _seq                                     = string.Empty;
        private string _tel                                     = string.Empty;
        private string _assocName1                              = string.Empty;
        private string _name1Comments                           = string.Empty;
        private string _telFrom                                 = string.Empty;
        private string _telDate                                 = string.Empty;
        private string _telTime                                 = string.Empty;
        private string _assocName2                              = string.Empty;
        private string _name2Comments                           = string.Empty;
        private string _durationOfCall                          = string.Empty;
        private string _originOfInfo                            = string.Empty;
        private string _createdDate                             = string.Empty;
        private string _createdTime                             = string.Empty;
        private string _createdID                               = string.Empty;
        private string _modifiedDate                            = string.Empty;
        private string _modifiedTime                            = string.Empty;
        private string _modifiedID                              = string.Empty;
        private string _filler                                  = string.Empty;

        #endregion

        #region | Public Properties |

        #region _Field Specific Properties_

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { 
                // The flag is set before the round trip below. Reading tRecBuffer builds the
                // record from the current values, and writing it back sends every field through
                // its setter again, which now applies the new mode. Turning the flag on strips
                // blanks from every stored field; turning it off pads them back to full width.
                _autoTrimFields = value;
                //Re-set tRecBuffer to trim or pad all fields to their specified fixed-length
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen 
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Reading joins the fields, each padded to its width. Writing cuts a record into fields by
        /// walking the widths in order. Neither direction uses tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty; 
                //Prepare to build a new record
                PrepAddToRecord();
                //Loop through all the fields and add their values to the record, truncating to their fixed lengths where required
                for (Int16 x = 0; x <= (tFieldCount - 1); x++)
                {
                    // Every field in this class has a fixed width. Because the setters never store
                    // more than the width, the padded pieces always add up to exactly 333
                    // characters.
                    if (tFieldName(x) != "VarPortion")  
                    {
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);  //Pad the retrieved value to the right with spaces to meet its fixed-length
                    }
                    else if (tFieldName(x) == "VarPortion")  //The last field in a string with a variable portion is not fixed length, so it is excluded from the build above
                    {
                        AddToRecord(tGetFieldValue(x), -1);  //Exclude the call to the PadRight method as this field is variable length, and just add in whatever is in the string
                    }
                }
                // GetRecord only pads a short build; it never cuts a longer one.
                return GetRecord(tFixedRecLen); //Finally, retrieve the built record with length no less than its fixed-length smallest length
            }
            set
            {
                // A record shorter than 333 characters loses the field that crosses its end and
                // every field after it. With 100 characters, fields 0 to 3 (64 characters) are
                // read, and Name1Comments onward come back blank because the 36 characters left
                // cannot fill a 40-character field. Characters past 333 are ignored, and a null
                // value leaves every field blank.
                string recBufferIn = value;
                //Prepare to break apart the incoming record buffer
                PrepGetField(recBufferIn);
                //Loop through all the fields and assign their corresponding fixed-length portions of the incoming string to the class properties
                for (Int16 x = 0; x <= (tFieldCount - 1); x++)
                {
                    if (tFieldName(x) != "VarPortion")  
                    {
                        // GetField does not throw. On failure it returns an empty string, which
                        // the setter then pads or keeps empty according to AutoTrimFields.
                        tSetFieldValue(x, GetField(tFieldLength(x)));  //Retrieve a substring of length equal to the current field's fixed-length
                    }
                    else if (tFieldName(x) == "VarPortion")  //The last field in a string with a variable portion is not fixed length, so it is excluded from the build above
                    {
                        tSetFieldValue(x, GetField(-1));  //Exclude the fixed length parameter and return the rest of the string - there are no more fields left after this point
                    }
                }
            }
        }
        #region _Field Specific Properties_

        public string InvestigativeNum
        {
            //Member type is class
            get { return _investigativeNum; }
            // Values longer than 20 are cut without trimming, even when AutoTrimFields is true, so
            // blanks inside the first 20 characters survive. Shorter values go through
            // GetAutoTrimmedField. A null value throws on value.Length. The limit must match
            // tFieldLength(0).
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 20) { 
                    _investigativeNum = value.Substring(0, 20); 
                } else { 
                    _investigativeNum = GetAutoTrimmedField(value, 20); 
                }
            }
        }

        public string Seq
        {
            //Member type is class
            get { return _seq; }
            // The width of 5 must match tFieldLength(1); the same pattern holds for every setter
            // below.
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 5) { 
                    _seq = value.Substring(0, 5); 
                } else { 
                    _seq = GetAutoTrimmedField(value, 5); 
                }
            }
        }

        public string Tel
        {
            //Member type is class
            get { return _tel; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 14) { 
                    _tel = value.Substring(0, 14); 
                } else { 
                    _tel = GetAutoTrimmedField(value, 14); 
                }
            }
        }

        public string AssocName1
        {
            //Member type is class
            get { return _assocName1; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 25) { 
                    _assocName1 = value.Substring(0, 25); 
                } else { 
                    _assocName1 = GetAutoTrimmedField(value, 25); 
                }
            }
        }

        public string Name1Comments
        {
            //Member type is class
            get { return _name1Comments; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 40) { 
                    _name1Comments = value.Substring(0, 40); 
                } else { 
                    _name1Comments = GetAutoTrimmedField(value, 40); 
                }
            }
        }

        public string TelFrom
        {
            //Member type is class
            get { return _telFrom; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 14) { 
                    _telFrom = value.Substring(0, 14); 
                } else { 
                    _telFrom = GetAutoTrimmedField(value, 14); 
                }
            }
        }

        public string TelDate
        {
            //Member type is class
            get { return _telDate; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 8) { 
                    _telDate = value.Substring(0, 8); 
                } else { 
                    _telDate = GetAutoTrimmedField(value, 8); 
                }
            }
        }

        public string TelTime
        {
            //Member type is class
            get { return _telTime; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 4) { 
                    _telTime = value.Substring(0, 4); 
                } else { 
                    _telTime = GetAutoTrimmedField(value, 4); 
                }
            }
        }

        public string AssocName2
        {
            //Member type is class
            get { return _assocName2; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 25) { 
                    _assocName2 = value.Substring(0, 25); 
                } else { 
                    _assocName2 = GetAutoTrimmedField(value, 25); 
                }
            }
        }

        public string Name2Comments
        {
            //Member type is class
            get { return _name2Comments; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 40) { 
                    _name2Comments = value.Substring(0, 40); 
                } else { 
                    _name2Comments = GetAutoTrimmedField(value, 40); 
                }
            }
        }

        public string DurationOfCall
        {
            //Member type is class
            get { return _durationOfCall; }
            // At 3 characters, "1234" is stored as "123".
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 3) { 
                    _durationOfCall = value.Substring(0, 3); 
                } else { 
                    _durationOfCall = GetAutoTrimmedField(value, 3); 
                }
            }
        }

        public string OriginOfInfo
        {
            //Member type is class
            get { return _originOfInfo; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 25) { 
                    _originOfInfo = value.Substring(0, 25); 
                } else { 
                    _originOfInfo = GetAutoTrimmedField(value, 25); 
                }
            }
        }

        public string CreatedDate
        {
            //Member type is class
            get { return _createdDate; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 8) { 
                    _createdDate = value.Substring(0, 8); 
                } else { 
                    _createdDate = GetAutoTrimmedField(value, 8); 
                }
            }
        }

        public string CreatedTime
        {
            //Member type is class
            get { return _createdTime; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 4) { 
                    _createdTime = value.Substring(0, 4); 
                } else { 
                    _createdTime = GetAutoTrimmedField(value, 4); 
                }
            }
        }

        public string CreatedID
        {
            //Member type is class
            get { return _createdID; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 7) { 
                    _createdID = value.Substring(0, 7); 
                } else { 
                    _createdID = GetAutoTrimmedField(value, 7); 
                }
            }
        }

        public string ModifiedDate
        {
            //Member type is class
            get { return _modifiedDate; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 8) { 
                    _modifiedDate = value.Substring(0, 8); 
                } else { 
                    _modifiedDate = GetAutoTrimmedField(value, 8); 
                }
            }
        }

        public string ModifiedTime
        {
            //Member type is class
            get { return _modifiedTime; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 4) { 
                    _modifiedTime = value.Substring(0, 4); 
                } else { 
                    _modifiedTime = GetAutoTrimmedField(value, 4); 
                }
            }
        }

        public string ModifiedID
        {
            //Member type is class
            get { return _modifiedID; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 7) { 
                    _modifiedID = value.Substring(0, 7); 
                } else { 
                    _modifiedID = GetAutoTrimmedField(value, 7); 
                }
            }
        }

        public string Filler
        {
            //Member type is class
            get { return _filler; }
            // This last field starts at 261 and ends the record at 261 + 72 = 333.
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 72) { 
                    _filler = value.Substring(0, 72); 
                } else { 
                    _filler = GetAutoTrimmedField(value, 72); 
                }
            }
        }

        #endregion

        #endregion

        #region _C'tor_

        /// <summary>
        /// The field initializers bypass the setters, so fields start as empty strings rather than
        /// padded ones. The first tRecBuffer read still yields 333 spaces.
        /// </summary>
        public TelInv()
        {
            //Do nothing explicitly
        }
        #endregion

        #region _IDisposable methods_

        /// <summary>
        /// Disposing only sets _disposed. The class holds nothing but strings, numbers and flags,
        /// so nothing is released.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code.  Use Dispose(ByVal disposing As Boolean) below.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed) {
                this._disposed = true;
            }
        }
        #endregion

        #region _IZalveroCommonObject method implementations_

        /// <summary>
        /// Position to name, in the order the fields appear in the record. Unknown positions give
        /// an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "InvestigativeNum";
                case 1:
                    return "Seq";
                case 2:
                    return "Tel";
                case 3:
                    return "AssocName1";
                case 4:
                    return "Name1Comments";
                case 5:
                    return "TelFrom";
                case 6:
                    return "TelDate";
                case 7:
                    return "TelTime";
                case 8:
                    return "AssocName2";
                case 9:
                    return "Name2Comments";
                case 10:
                    return "DurationOfCall";
                case 11:
                    return "OriginOfInfo";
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
        /// Name to position, matched case-sensitively. Unknown names and null give -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "InvestigativeNum":
                    return 0;
                case "Seq":
                    return 1;
                case "Tel":
                    return 2;
                case "AssocName1":
                    return 3;
                case "Name1Comments":
                    return 4;
                case "TelFrom":
                    return 5;
                case "TelDate":
                    return 6;
                case "TelTime":
                    return 7;
                case "AssocName2":
                    return 8;
                case "Name2Comments":
                    return 9;
                case "DurationOfCall":
                    return 10;
                case "OriginOfInfo":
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
        /// Zero-based offsets. Each one is the previous offset plus the previous width; for
        /// example, Tel starts at 20 + 5 = 25. Unknown positions also give 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 39;
                case 4:
                    return 64;
                case 5:
                    return 104;
                case 6:
                    return 118;
                case 7:
                    return 126;
                case 8:
                    return 130;
                case 9:
                    return 155;
                case 10:
                    return 195;
                case 11:
                    return 198;
                case 12:
                    return 223;
                case 13:
                    return 231;
                case 14:
                    return 235;
                case 15:
                    return 242;
                case 16:
                    return 250;
                case 17:
                    return 254;
                case 18:
                    return 261;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unknown positions give 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 14;
                case 3:
                    return 25;
                case 4:
                    return 40;
                case 5:
                    return 14;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 25;
                case 9:
                    return 40;
                case 10:
                    return 3;
                case 11:
                    return 25;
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
                    return 72;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as stored, padded or trimmed according to AutoTrimFields at the time
        /// it was set. Unknown positions give an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return this.InvestigativeNum;
                case 1:
                    return this.Seq;
                case 2:
                    return this.Tel;
                case 3:
                    return this.AssocName1;
                case 4:
                    return this.Name1Comments;
                case 5:
                    return this.TelFrom;
                case 6:
                    return this.TelDate;
                case 7:
                    return this.TelTime;
                case 8:
                    return this.AssocName2;
                case 9:
                    return this.Name2Comments;
                case 10:
                    return this.DurationOfCall;
                case 11:
                    return this.OriginOfInfo;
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
        /// Goes through the property setters so the width limit and trim mode apply. Unknown
        /// positions are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    this.InvestigativeNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.Tel = fieldValue;
                    break;
                case 3:
                    this.AssocName1 = fieldValue;
                    break;
                case 4:
                    this.Name1Comments = fieldValue;
                    break;
                case 5:
                    this.TelFrom = fieldValue;
                    break;
                case 6:
                    this.TelDate = fieldValue;
                    break;
                case 7:
                    this.TelTime = fieldValue;
                    break;
                case 8:
                    this.AssocName2 = fieldValue;
                    break;
                case 9:
                    this.Name2Comments = fieldValue;
                    break;
                case 10:
                    this.DurationOfCall = fieldValue;
                    break;
                case 11:
                    this.OriginOfInfo = fieldValue;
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
        /// Stores full-width spaces, or empty strings when AutoTrimFields is true. The built record
        /// is 333 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 x = 0; x <= (tFieldCount - 1); x++)
            {
                this.tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's built record and parsing it here, so this instance's
        /// AutoTrimFields decides the stored form. Types are compared by short name only; a
        /// same-named type from another namespace passes the check, fails in GetValue and ends in
        /// the catch. A null source, another type, or any failure clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        this.tRecBuffer = string.Empty;
                    }
                } else {
                    this.tRecBuffer = string.Empty;
                }
            } catch {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region | Private methods |

        #region _Field Auto-Trim_
        /// <summary>
        /// Trim removes blanks at both ends, so " ab " is stored as "ab". PadRight only lengthens,
        /// and callers have already cut values that are over the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)  //If the property is set to true, then automatically trim every field
            {
                return fieldValue.Trim();
            }
            else  //Otherwise, return every field padded to the right if needed
            {
                return fieldValue.PadRight(fieldLength); 
            }
        }
        #endregion

        #region _Build tRecBuffer_
        private void PrepAddToRecord()
        {
            //The record buffer to be built
            _recordToBuild = string.Empty; 
        }

        /// <summary>
        /// A positive length pads the piece; zero or a negative length appends it unchanged.
        /// tRecBuffer always passes -1 after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            //Build the record buffer
            if (fieldLength > 0) // Fixed-length portion of the string
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else // Variable-length portion of the string
            {
                _recordToBuild += field;
            }
        }
        #endregion

        #region _Break Down tRecBuffer_
        /// <summary>
        /// Must run before the first GetField of each parse. The cursor starts at 1 because
        /// GetField subtracts 1 for the Substring index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            //The incoming record buffer to be pulled apart
            _recordToSplit = entireRecord; 

            //Start from the beginning of the string
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next fieldLength characters and advances the cursor. For example, from 1 the
        /// 20-character InvestigativeNum takes indexes 0 to 19 and moves the cursor to 21. If the
        /// record runs out, Substring throws and the catch sets the cursor to -1, so this field and
        /// every later one come back empty instead of partial.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            //Pull pieces of the record buffer apart
            string field = string.Empty;

            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {  // Fixed-length portion of the string
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Consuming the record exactly also ends reading; for example, the cursor
                        // reaches 334 on a 333-character record.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;  // All finished - no more fields
                        }
                    } else {  // Variable-length portion of the string                
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;  // All finished - no more fields
                    }
                }
            } catch {
                _nextStartField = -1;  // Trigger the exiting of the loop
                return string.Empty;
            }
            return field;
        }
        #endregion

        #region _Get Full tRecBuffer_

        /// <summary>
        /// Pads a short build up to smallestLength and returns longer text whole. The Substring
        /// after PadRight leaves the length unchanged.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string entireRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    entireRecord = _recordToBuild;
                }
            } else {
                entireRecord = _recordToBuild;
            }
            return entireRecord;
        }

        #endregion

        #endregion
    }
}
