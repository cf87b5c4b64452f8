namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Person test record of 8 fixed-width fields in a 200-character record, addressed by position
    /// 0 to 7.
    /// </summary>
    [SerializableAttribute()]
    public class Test : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        private bool _autoTrimFields = false;

        #region | Private String Variables |

        private string _recordToSplit                           = string.Empty;
        private Int16 _nextStartField                           = 1;
        private string _recordToBuild                           = string.Empty;

        #endregion

        #region | Private Variables |

        /// <summary>
        /// 9 + 20 + 20 + 30 + 8 + 1 + 12 + 100 = 200. Keep it in step with tFieldLength and
        /// tFieldStartPosition.
        /// </summary>
        private Int16 _fixedRecordLength                        = 200;
        /// <summary>
        /// Loops run from 0 to 7, so this must match the switch cases.
        /// </summary>
        private int _fieldCount                                 = 8;
        private string _sSn                                     = string.Empty;
        private string _firstName                               = string.Empty;
        private string _middleName                              = string.Empty;
        private string _lastName                                = string.Empty;
        private string _dOB                                     = string.Empty;
        private string _gender                                  = string.Empty;
        private string _phoneNumber                             = string.Empty;
        private string _filler                                  = string.Empty;

        #endregion

        #region | Public Properties |

        #region _Field Specific Properties_

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { 
                // Set first so the tRecBuffer round trip below re-parses every field under the new
                // mode.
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
        /// Reading pads each field to its width and joins them. Writing cuts a record by the same
        /// widths in order and does not use the start offsets.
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
                    if (tFieldName(x) != "VarPortion")  
                    {
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);  //Pad the retrieved value to the right with spaces to meet its fixed-length
                    }
                    else if (tFieldName(x) == "VarPortion")  //The last field in a string with a variable portion is not fixed length, so it is excluded from the build above
                    {
                        AddToRecord(tGetFieldValue(x), -1);  //Exclude the call to the PadRight method as this field is variable length, and just add in whatever is in the string
                    }
                }
                // The setters cap every field, so the join is exactly 200 characters.
                return GetRecord(tFixedRecLen); //Finally, retrieve the built record with length no less than its fixed-length smallest length
            }
            set
            {
                // A 100-character record fills fields 0 to 6 exactly; the cursor then passes the
                // end and Filler comes back blank. At 50 characters, LastName needs indexes 49 to
                // 78 and fails, so LastName onward are blank. A null value blanks every field.
                string recBufferIn = value;
                //Prepare to break apart the incoming record buffer
                PrepGetField(recBufferIn);
                //Loop through all the fields and assign their corresponding fixed-length portions of the incoming string to the class properties
                for (Int16 x = 0; x <= (tFieldCount - 1); x++)
                {
                    if (tFieldName(x) != "VarPortion")  
                    {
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

        public string SSn
        {
            //Member type is class
            get { return _sSn; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 9) { 
                    _sSn = value.Substring(0, 9); 
                } else { 
                    _sSn = GetAutoTrimmedField(value, 9); 
                }
            }
        }

        public string FirstName
        {
            //Member type is class
            get { return _firstName; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 20) { 
                    _firstName = value.Substring(0, 20); 
                } else { 
                    _firstName = GetAutoTrimmedField(value, 20); 
                }
            }
        }

        public string MiddleName
        {
            //Member type is class
            get { return _middleName; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 20) { 
                    _middleName = value.Substring(0, 20); 
                } else { 
                    _middleName = GetAutoTrimmedField(value, 20); 
                }
            }
        }

        public string LastName
        {
            //Member type is class
            get { return _lastName; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 30) { 
                    _lastName = value.Substring(0, 30); 
                } else { 
                    _lastName = GetAutoTrimmedField(value, 30); 
                }
            }
        }

        public string DOB
        {
            //Member type is class
            get { return _dOB; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 8) { 
                    _dOB = value.Substring(0, 8); 
                } else { 
                    _dOB = GetAutoTrimmedField(value, 8); 
                }
            }
        }

        public string Gender
        {
            //Member type is class
            get { return _gender; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 1) { 
                    _gender = value.Substring(0, 1); 
                } else { 
                    _gender = GetAutoTrimmedField(value, 1); 
                }
            }
        }

        public string PhoneNumber
        {
            //Member type is class
            get { return _phoneNumber; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 12) { 
                    _phoneNumber = value.Substring(0, 12); 
                } else { 
                    _phoneNumber = GetAutoTrimmedField(value, 12); 
                }
            }
        }

        public string Filler
        {
            //Member type is class
            get { return _filler; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 100) { 
                    _filler = value.Substring(0, 100); 
                } else { 
                    _filler = GetAutoTrimmedField(value, 100); 
                }
            }
        }

        #endregion

        #endregion

        #region _C'tor_

        /// <summary>
        /// The initializers skip the setters, so fields hold empty strings until they are first
        /// set. A first read of tRecBuffer still gives 200 spaces.
        /// </summary>
        public Test()
        {
            //Do nothing explicitly
        }
        #endregion

        #region _IDisposable methods_

        /// <summary>
        /// Disposing only sets _disposed, and nothing is released.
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

        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "SSn";
                case 1:
                    return "FirstName";
                case 2:
                    return "MiddleName";
                case 3:
                    return "LastName";
                case 4:
                    return "DOB";
                case 5:
                    return "Gender";
                case 6:
                    return "PhoneNumber";
                case 7:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matched case-sensitively. Unknown names and null give -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "SSn":
                    return 0;
                case "FirstName":
                    return 1;
                case "MiddleName":
                    return 2;
                case "LastName":
                    return 3;
                case "DOB":
                    return 4;
                case "Gender":
                    return 5;
                case "PhoneNumber":
                    return 6;
                case "Filler":
                    return 7;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets. DOB starts at 49 + 30 = 79, Gender at 79 + 8 = 87 and PhoneNumber at
        /// 88. Unknown positions give 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 9;
                case 2:
                    return 29;
                case 3:
                    return 49;
                case 4:
                    return 79;
                case 5:
                    return 87;
                case 6:
                    return 88;
                case 7:
                    return 100;
                default:
                    return 0;
            }
        }

        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 9;
                case 1:
                    return 20;
                case 2:
                    return 20;
                case 3:
                    return 30;
                case 4:
                    return 8;
                case 5:
                    return 1;
                case 6:
                    return 12;
                case 7:
                    return 100;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return this.SSn;
                case 1:
                    return this.FirstName;
                case 2:
                    return this.MiddleName;
                case 3:
                    return this.LastName;
                case 4:
                    return this.DOB;
                case 5:
                    return this.Gender;
                case 6:
                    return this.PhoneNumber;
                case 7:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unknown positions are ignored; the others go through the setters.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    this.SSn = fieldValue;
                    break;
                case 1:
                    this.FirstName = fieldValue;
                    break;
                case 2:
                    this.MiddleName = fieldValue;
                    break;
                case 3:
                    this.LastName = fieldValue;
                    break;
                case 4:
                    this.DOB = fieldValue;
                    break;
                case 5:
                    this.Gender = fieldValue;
                    break;
                case 6:
                    this.PhoneNumber = fieldValue;
                    break;
                case 7:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Leaves 200 spaces in the built record, whatever the trim mode.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 x = 0; x <= (tFieldCount - 1); x++)
            {
                this.tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies the source's built record, so this instance's trim mode decides the stored form.
        /// Types are compared by short name only. A null source, another type, or any failure
        /// clears every field.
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
        /// Trim strips both ends, so " ab " becomes "ab". Padding only lengthens.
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
        private void PrepGetField(string entireRecord)
        {
            //The incoming record buffer to be pulled apart
            _recordToSplit = entireRecord; 

            //Start from the beginning of the string
            _nextStartField = 1;
        }

        /// <summary>
        /// The cursor is one-based: from 1, SSn takes indexes 0 to 8 and moves the cursor to 10. A
        /// failed Substring sets the cursor to -1, so later fields read as empty.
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
        /// Only a short build is padded; longer text is returned whole.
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
