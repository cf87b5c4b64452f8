namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Connection settings for a messaging link, held as 7 fixed-width fields in a 315-character
    /// record and addressed by position 0 to 6.
    /// </summary>
    [SerializableAttribute()]
    public class TellusConnConfigString : IDisposable, IZalveroCommonObject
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
        /// 10 + 50 + 50 + 150 + 50 + 4 + 1 = 315. Keep it in step with tFieldLength and
        /// tFieldStartPosition.
        /// </summary>
        private Int16 _fixedRecordLength                        = 315;
        /// <summary>
        /// Loops run from 0 to 6, so this must match the switch cases.
        /// </summary>
        private int _fieldCount                                 = 7;
        private string _logLevel                                = string.Empty;
        private string _token                                   = string.Empty;
        private string _secret                                  = string.Empty;
        private string _uRI                                     = string.Empty;
        private string _listenPrefix                            = string.Empty;
        private string _heartbeat                               = string.Empty;
        private string _useTwoWayYN                             = string.Empty;

        #endregion

        #region | Public Properties |

        #region _Field Specific Properties_

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { 
                // Set before the round trip below so that re-parsing every field applies the new
                // mode: blanks are stripped when turned on and padded back when turned off.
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
        /// Reading pads every field to its width and joins them. Writing cuts a record by the same
        /// widths in order; the start offsets are not consulted.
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
                // The setters cap each field, so the join is exactly 315 characters and GetRecord
                // returns it unchanged.
                return GetRecord(tFixedRecLen); //Finally, retrieve the built record with length no less than its fixed-length smallest length
            }
            set
            {
                // A record shorter than 315 characters loses the field crossing its end and all
                // fields after it. At 200 characters, LogLevel, Token and Secret are read (110
                // characters), then URI needs 150 more and fails, so URI, ListenPrefix, Heartbeat
                // and UseTwoWayYN come back blank. A null value blanks every field.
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

        public string LogLevel
        {
            //Member type is class
            get { return _logLevel; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 10) { 
                    _logLevel = value.Substring(0, 10); 
                } else { 
                    _logLevel = GetAutoTrimmedField(value, 10); 
                }
            }
        }

        public string Token
        {
            //Member type is class
            get { return _token; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 50) { 
                    _token = value.Substring(0, 50); 
                } else { 
                    _token = GetAutoTrimmedField(value, 50); 
                }
            }
        }

        public string Secret
        {
            //Member type is class
            get { return _secret; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 50) { 
                    _secret = value.Substring(0, 50); 
                } else { 
                    _secret = GetAutoTrimmedField(value, 50); 
                }
            }
        }

        public string URI
        {
            //Member type is class
            get { return _uRI; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 150) { 
                    _uRI = value.Substring(0, 150); 
                } else { 
                    _uRI = GetAutoTrimmedField(value, 150); 
                }
            }
        }

        public string ListenPrefix
        {
            //Member type is class
            get { return _listenPrefix; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 50) { 
                    _listenPrefix = value.Substring(0, 50); 
                } else { 
                    _listenPrefix = GetAutoTrimmedField(value, 50); 
                }
            }
        }

        public string Heartbeat
        {
            //Member type is class
            get { return _heartbeat; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 4) { 
                    _heartbeat = value.Substring(0, 4); 
                } else { 
                    _heartbeat = GetAutoTrimmedField(value, 4); 
                }
            }
        }

        public string UseTwoWayYN
        {
            //Member type is class
            get { return _useTwoWayYN; }
            set { 
                // Auto-trim field member based on class.autoTrimFields property value
                if (value.Length > 1) { 
                    _useTwoWayYN = value.Substring(0, 1); 
                } else { 
                    _useTwoWayYN = GetAutoTrimmedField(value, 1); 
                }
            }
        }

        #endregion

        #endregion

        #region _C'tor_

        /// <summary>
        /// The initializers skip the setters, so fields hold empty strings until they are first
        /// set.
        /// </summary>
        public TellusConnConfigString()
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
                    return "LogLevel";
                case 1:
                    return "Token";
                case 2:
                    return "Secret";
                case 3:
                    return "URI";
                case 4:
                    return "ListenPrefix";
                case 5:
                    return "Heartbeat";
                case 6:
                    return "UseTwoWayYN";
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
                case "LogLevel":
                    return 0;
                case "Token":
                    return 1;
                case "Secret":
                    return 2;
                case "URI":
                    return 3;
                case "ListenPrefix":
                    return 4;
                case "Heartbeat":
                    return 5;
                case "UseTwoWayYN":
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets. URI starts at 60 + 50 = 110, and UseTwoWayYN at 310 + 4 = 314, the
        /// last index of a 315-character record. Unknown positions give 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 60;
                case 3:
                    return 110;
                case 4:
                    return 260;
                case 5:
                    return 310;
                case 6:
                    return 314;
                default:
                    return 0;
            }
        }

        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 10;
                case 1:
                    return 50;
                case 2:
                    return 50;
                case 3:
                    return 150;
                case 4:
                    return 50;
                case 5:
                    return 4;
                case 6:
                    return 1;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return this.LogLevel;
                case 1:
                    return this.Token;
                case 2:
                    return this.Secret;
                case 3:
                    return this.URI;
                case 4:
                    return this.ListenPrefix;
                case 5:
                    return this.Heartbeat;
                case 6:
                    return this.UseTwoWayYN;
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
                    this.LogLevel = fieldValue;
                    break;
                case 1:
                    this.Token = fieldValue;
                    break;
                case 2:
                    this.Secret = fieldValue;
                    break;
                case 3:
                    this.URI = fieldValue;
                    break;
                case 4:
                    this.ListenPrefix = fieldValue;
                    break;
                case 5:
                    this.Heartbeat = fieldValue;
                    break;
                case 6:
                    this.UseTwoWayYN = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Leaves 315 spaces in the built record, whatever the trim mode.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 x = 0; x <= (tFieldCount - 1); x++)
            {
                this.tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies the source's built record rather than its stored values, so this instance's trim
        /// mode applies. Types are compared by short name only. A null source, another type, or a
        /// failed read clears every field.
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
        /// Trim strips both ends, and padding only lengthens.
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
        /// The cursor is one-based, so a start of 1 maps to Substring index 0. A failed Substring
        /// sets the cursor to -1, so all later fields read as empty instead of partial.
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
