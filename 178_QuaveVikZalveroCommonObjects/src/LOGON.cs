using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This object contains fields that describe a logon record
	/// </summary>
    [Serializable]
    public class LOGON : IDisposable, IZalveroCommonObject
    {
        #region  Fields
        private bool _disposed;                          // Dispose flag.
        private bool _autoTrimFields;           // As fields are loaded, this controls autotrimming.
        /// <summary>
        /// Must equal the sum of all field widths, which is also where the last field ends.
        /// LogonUUID starts at 104 and is 10 wide, so 104 + 10 = 114. GetRecord pads built records
        /// to this length.
        /// </summary>
        private short _fixedRecordLength = 114;
        /// <summary>
        /// Must match the 18 field numbers, 0 through 17, handled by tFieldName, tFieldLength,
        /// tGetFieldValue and tSetFieldValue. Every loop runs from 0 to this count minus 1.
        /// </summary>
        private int _fieldCount = 18;

        // Field Variables:
        private string _logOnID = string.Empty;
        private string _password = string.Empty;
        private string _expDate = string.Empty;
        private string _enabledYN = string.Empty;
        private string _activeYN = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _forcePasswordChangeYN = string.Empty;
        private string _useStrongPasswordYN = string.Empty;
        private string _accountLockedYN = string.Empty;
        private string _lastLogonDate = string.Empty;
        private string _numberOfConsecutiveFailures = string.Empty;
        private string _updateServerYN = string.Empty;
        private string _lastQuestionIndex = string.Empty;
        private string _useQuestionsYN = string.Empty;
        private string _logonUID = string.Empty;
        private string _logonUUID = string.Empty;

        /// <summary>
        /// Parse and build state stays on the instance between calls, so one tRecBuffer get or set
        /// must finish before another starts on the same object.
        /// </summary>
        private string _recordToSplit;           // Used by GetField.
        private short _nextStartField;           // Used by GetField.
        private string _recordToBuild;           // Used by AddToRecord.
        #endregion

        #region Properties
        /// <summary>
	    /// AutoTrimFields
	    /// If set to false (default) - field values will be PADDED to their proper length.
	    ///		This would allow a complete round trip; ie.  Get a record, then Set it back.
	    /// If set to true - field values will have LEADING and TRAILING SPACES removed.
	    /// </summary>
	    public bool AutoTrimFields
	    {
		    get { return _autoTrimFields; }
		    set
		    {
			    // The flag is stored before the round trip below because re-parsing goes through
			    // the field setters, which read it. The getter pads every field back to full
			    // width, so turning trimming off restores the widths. Leading spaces removed while
			    // trimming stay removed.
			    _autoTrimFields = value;

			    // Refresh all fields based on new setting.
			    tRecBuffer = tRecBuffer;
		    }
	    }
	    /// <summary>
	    /// tFieldCount (Read-Only)
	    /// Returns count of fields.
	    /// </summary>
	    public int tFieldCount
	    {
		    get
		    {
			    return _fieldCount;
		    }
	    }

	    public short tFixedRecLen 
	    {
		    get
		    {
			    return _fixedRecordLength;
		    }
	    }

	    /// <summary>
	    /// RecBuffer 
	    /// When 'Get'ting, this returns the entire record, fixed and variable.
	    /// When 'Set'ting, this takes the passed string and builds the record fields.
	    /// </summary>
	    public string tRecBuffer
		{
            // Each field is padded to its tFieldLength, and the setters never store more than that
            // width. The built record is therefore always exactly 114 characters, in field-number
            // order.
            get
            {
                // prepare to add to the record.
                PrepAddToRecord();

                // Get each field (padded or trimmed (if specified)) and add them to the record.
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    // Every name tFieldName returns here is a fixed-width field, so each field
                    // takes this branch.
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // For each fixed-length field, pad it and send it to the record builder.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // Send the variable portion to the record builder.
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                // Return the record.  The GetRecord method below will make sure the record is long enough.
                return GetRecord(tFixedRecLen);
            }

            // Fields are read in number order, each taking tFieldLength characters from what is
            // left. If the input ends inside a field, that field and all later ones are set to
            // empty. For example, a 50-character input fills LogOnID through ActiveYN, which ends
            // at 45, and empties ModifiedDate onward. Null input empties every field, and
            // characters past position 114 are ignored.
            set
            {
                // prepare to get each field from the record.
                PrepGetField(value);

                // Set each fixed-length field and set the variable portion.
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Get each fixed length field (padded or trimmed (if specified)) and set it into this object.
                        tSetFieldValue(counter, this.GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // Get the variable portion and set it into this object.
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Field Accessors
        public string LogOnID
        {
		    get
		    {
                return _logOnID;
		    }

            // Null throws at value.Length. A value longer than 10 is cut to its first 10
            // characters and kept as cut, even with AutoTrimFields on. A shorter value is padded
            // or trimmed, so "ADMIN" becomes "ADMIN     " when padding and "ADMIN" when trimming.
            // The other field setters follow the same rule with their own widths.
            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 10)
                    _logOnID = value.Substring(0, 10);
                else
                    _logOnID = GetAutoTrimmedField(value, 10);
            }
        }

        public string Password
        {
		    get
		    {
                return _password;
		    }

            // Same rule as LogOnID, with a width of 25.
            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 25)
                    _password = value.Substring(0, 25);
                else
                    _password = GetAutoTrimmedField(value, 25);
            }
        }

        public string ExpDate
        {
		    get
		    {
                return _expDate;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 8)
                    _expDate = value.Substring(0, 8);
                else
                    _expDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string EnabledYN
        {
		    get
		    {
                return _enabledYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _enabledYN = value.Substring(0, 1);
                else
                    _enabledYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string ActiveYN
        {
		    get
		    {
                return _activeYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);
                else
                    _activeYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string ModifiedDate
        {
		    get
		    {
                return _modifiedDate;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
		    get
		    {
                return _modifiedTime;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
		    get
		    {
                return _modifiedID;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ForcePasswordChangeYN
        {
		    get
		    {
                return _forcePasswordChangeYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _forcePasswordChangeYN = value.Substring(0, 1);
                else
                    _forcePasswordChangeYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string UseStrongPasswordYN
        {
		    get
		    {
                return _useStrongPasswordYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _useStrongPasswordYN = value.Substring(0, 1);
                else
                    _useStrongPasswordYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string AccountLockedYN
        {
		    get
		    {
                return _accountLockedYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _accountLockedYN = value.Substring(0, 1);
                else
                    _accountLockedYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string LastLogonDate
        {
		    get
		    {
                return _lastLogonDate;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 8)
                    _lastLogonDate = value.Substring(0, 8);
                else
                    _lastLogonDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string NumberOfConsecutiveFailures
        {
		    get
		    {
                return _numberOfConsecutiveFailures;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _numberOfConsecutiveFailures = value.Substring(0, 1);
                else
                    _numberOfConsecutiveFailures = GetAutoTrimmedField(value, 1);
            }
        }

        public string UpdateServerYN
        {
		    get
		    {
                return _updateServerYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _updateServerYN = value.Substring(0, 1);
                else
                    _updateServerYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string LastQuestionIndex
        {
		    get
		    {
                return _lastQuestionIndex;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 3)
                    _lastQuestionIndex = value.Substring(0, 3);
                else
                    _lastQuestionIndex = GetAutoTrimmedField(value, 3);
            }
        }

        public string UseQuestionsYN
        {
		    get
		    {
                return _useQuestionsYN;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 1)
                    _useQuestionsYN = value.Substring(0, 1);
                else
                    _useQuestionsYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string LogonUID
        {
		    get
		    {
                return _logonUID;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 23)
                    _logonUID = value.Substring(0, 23);
                else
                    _logonUID = GetAutoTrimmedField(value, 23);
            }
        }

        public string LogonUUID
        {
		    get
		    {
                return _logonUUID;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 10)
                    _logonUUID = value.Substring(0, 10);
                else
                    _logonUUID = GetAutoTrimmedField(value, 10);
            }
        }
#endregion

        #region Constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        public LOGON()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// IDisposable implementation - handles deallocation of memory and resources.
        /// </summary>
        public void Dispose()
        {
            // Disposing only sets the flag; field values stay readable and settable afterward.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method called by the IDisposable.Dispose method.
        /// </summary>
        /// <param name="disposing">Dispose managed resources on true.</param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// tFieldName is a read-only method which provides a field name based on the passed in value.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // The field numbers fix the order in which fields are laid out in the record. A number
            // outside 0 to 17 returns an empty string.
            switch (fieldNumber)
            {
			    case 0:
                    return "LogOnID";

			    case 1:
                    return "Password";

			    case 2:
                    return "ExpDate";

			    case 3:
                    return "EnabledYN";

			    case 4:
                    return "ActiveYN";

			    case 5:
                    return "ModifiedDate";

			    case 6:
                    return "ModifiedTime";

			    case 7:
                    return "ModifiedID";

			    case 8:
                    return "ForcePasswordChangeYN";

			    case 9:
                    return "UseStrongPasswordYN";

			    case 10:
                    return "AccountLockedYN";

			    case 11:
                    return "LastLogonDate";

			    case 12:
                    return "NumberOfConsecutiveFailures";

			    case 13:
                    return "UpdateServerYN";

			    case 14:
                    return "LastQuestionIndex";

			    case 15:
                    return "UseQuestionsYN";

			    case 16:
                    return "LogonUID";

			    case 17:
                    return "LogonUUID";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tFieldByName is an inefficient way to get a field number based on a given name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so "logonid" returns -1. These names must stay
            // in step with tFieldName.
            switch (fieldName)
            {
			    case "LogOnID":
                    return 0;

			    case "Password":
                    return 1;

			    case "ExpDate":
                    return 2;

			    case "EnabledYN":
                    return 3;

			    case "ActiveYN":
                    return 4;

			    case "ModifiedDate":
                    return 5;

			    case "ModifiedTime":
                    return 6;

			    case "ModifiedID":
                    return 7;

			    case "ForcePasswordChangeYN":
                    return 8;

			    case "UseStrongPasswordYN":
                    return 9;

			    case "AccountLockedYN":
                    return 10;

			    case "LastLogonDate":
                    return 11;

			    case "NumberOfConsecutiveFailures":
                    return 12;

			    case "UpdateServerYN":
                    return 13;

			    case "LastQuestionIndex":
                    return 14;

			    case "UseQuestionsYN":
                    return 15;

			    case "LogonUID":
                    return 16;

			    case "LogonUUID":
                    return 17;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// These are zero-based offsets where each start is the previous start plus the previous
        /// width. For example, Password starts at 10 because LogOnID is 10 wide. Parsing and
        /// building walk the widths in order and do not read these values, so a width change must
        /// be copied here by hand. An unknown number returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
			    case 0:
                    return 0; 

			    case 1:
                    return 10; 

			    case 2:
                    return 35; 

			    case 3:
                    return 43; 

			    case 4:
                    return 44; 

			    case 5:
                    return 45; 

			    case 6:
                    return 53; 

			    case 7:
                    return 57; 

			    case 8:
                    return 64; 

			    case 9:
                    return 65; 

			    case 10:
                    return 66; 

			    case 11:
                    return 67; 

			    case 12:
                    return 75; 

			    case 13:
                    return 76; 

			    case 14:
                    return 77; 

			    case 15:
                    return 80; 

			    case 16:
                    return 81; 

			    case 17:
                    return 104; 

                default:
                    return 0;
            }
        }

        /// <summary>
        /// tFieldLength is a read-only method which provides a field length based on the passed in value.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both building and parsing, so they must sum to tFixedRecLen
            // (114). An unknown number returns 0.
            switch (fieldNumber)
            {
			    case 0:
                    return 10;

			    case 1:
                    return 25;

			    case 2:
                    return 8;

			    case 3:
                    return 1;

			    case 4:
                    return 1;

			    case 5:
                    return 8;

			    case 6:
                    return 4;

			    case 7:
                    return 7;

			    case 8:
                    return 1;

			    case 9:
                    return 1;

			    case 10:
                    return 1;

			    case 11:
                    return 8;

			    case 12:
                    return 1;

			    case 13:
                    return 1;

			    case 14:
                    return 3;

			    case 15:
                    return 1;

			    case 16:
                    return 23;

			    case 17:
                    return 10;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets the value of a field by its field number.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return LogOnID;

                case 1:
                    return Password;

                case 2:
                    return ExpDate;

                case 3:
                    return EnabledYN;

                case 4:
                    return ActiveYN;

                case 5:
                    return ModifiedDate;

                case 6:
                    return ModifiedTime;

                case 7:
                    return ModifiedID;

                case 8:
                    return ForcePasswordChangeYN;

                case 9:
                    return UseStrongPasswordYN;

                case 10:
                    return AccountLockedYN;

                case 11:
                    return LastLogonDate;

                case 12:
                    return NumberOfConsecutiveFailures;

                case 13:
                    return UpdateServerYN;

                case 14:
                    return LastQuestionIndex;

                case 15:
                    return UseQuestionsYN;

                case 16:
                    return LogonUID;

                case 17:
                    return LogonUUID;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of a field by its field number.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values go through the property setters, so they are cut, padded or trimmed to width.
            // Null throws, and a number outside 0 to 17 is ignored.
            switch (fieldNumber)
            {
                case 0:
                    LogOnID = fieldValue;
                    break;

                case 1:
                    Password = fieldValue;
                    break;

                case 2:
                    ExpDate = fieldValue;
                    break;

                case 3:
                    EnabledYN = fieldValue;
                    break;

                case 4:
                    ActiveYN = fieldValue;
                    break;

                case 5:
                    ModifiedDate = fieldValue;
                    break;

                case 6:
                    ModifiedTime = fieldValue;
                    break;

                case 7:
                    ModifiedID = fieldValue;
                    break;

                case 8:
                    ForcePasswordChangeYN = fieldValue;
                    break;

                case 9:
                    UseStrongPasswordYN = fieldValue;
                    break;

                case 10:
                    AccountLockedYN = fieldValue;
                    break;

                case 11:
                    LastLogonDate = fieldValue;
                    break;

                case 12:
                    NumberOfConsecutiveFailures = fieldValue;
                    break;

                case 13:
                    UpdateServerYN = fieldValue;
                    break;

                case 14:
                    LastQuestionIndex = fieldValue;
                    break;

                case 15:
                    UseQuestionsYN = fieldValue;
                    break;

                case 16:
                    LogonUID = fieldValue;
                    break;

                case 17:
                    LogonUUID = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets the entire Record's data to empty sets. 
        /// </summary>
        public void tClearRec()
        {
            // With padding on, every field ends up as spaces of its full width; with trimming on,
            // each is an empty string. Either way tRecBuffer then returns 114 spaces.
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Replaces the current contents of this structure (LOGON)
        /// with the contents of [sourceRecObj].  Note that this copies the 
        /// entire object, including any appendages again.
        /// 
        /// The [sourceRecObj] can be another LOGON or anything else.  With
        /// anything else, the fields are cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // A null source, a source of another type, and any exception all leave every field
            // empty rather than keeping the old values.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name, so a subclass of LOGON counts as another
                    // type and clears this record. The copy goes through the text buffer, so the
                    // source's AutoTrimFields setting is not carried over. Copied fields take this
                    // instance's setting.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                }
                else
                { //Not object
                    tRecBuffer = string.Empty; //so clear it
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private utility methods
        /// <summary>
        /// This utility method will trim or pad the passed in field value to be the length specified.
        /// </summary>
        /// <param name="fieldValue">Passed in field value.</param>
        /// <param name="fieldLength">Desired length.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes all leading and trailing white space, not only spaces. Callers have
            // already cut the value to the field width, so PadRight here only widens it.
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region FixedRecord Manipulation Methods
        /// <summary>
        /// Initalize this for this record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add characters to the record being built.
        /// </summary>
        /// <param name="field">Piece of this record.</param>
        /// <param name="fieldLength">Set to > 0 to pad the record to the specified length.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Callers here pass -1 and pad each piece themselves before adding it.
            if (fieldLength > 0)
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            else
                this._recordToBuild = this._recordToBuild + field;
        }

        /// <summary>
        /// Prepare to get each field from this record.
        /// </summary>
        /// <param name="entireRecord">String containing the entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            // Positions are 1-based, so GetField subtracts 1 before calling Substring. Each parse
            // restarts at the beginning of the new string.
            this._recordToSplit = entireRecord;   //Keep track of the whole string.

            //Keep track of where the next field should start in the whole record.
            this._nextStartField = 1; //positions begin at 1, not 0
        }

        /// <summary>
        /// Gets a field from a record and advances the starting position pointer.
        /// </summary>
        /// <param name="fieldLength">Set to > 0 to indicate the length of the field to extract (advances the next pointer).  Set to -1 to get the rest of the record.</param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                // IF we are trying to get the field AT or BEFORE the end of the original record, make the attempt.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the field runs past the end of the record. The
                        // catch below then returns an empty string instead of the partial text and
                        // stops all later reads.
                        returnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        this._nextStartField = (short)(this._nextStartField + fieldLength);

                        // Reading the last character ends parsing. For a 114-character record,
                        // LogonUUID moves the position to 115, which is past the end, so the
                        // position becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // Takes everything from the current position to the end of the record.
                        returnField = this._recordToSplit.Substring(this._nextStartField - 1);

                        // This indicates we are done with this record - no need to attempt another GetField.
						this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Setting -1 makes every later GetField on this record return an empty string
                // without reading.
                this._nextStartField = -1;

                return string.Empty;
            }

            return returnField;
        }

        /// <summary>
        /// Retrieve the record, padded if needed.
        /// </summary>
        /// <param name="smallestLength">Smallest length allowed for a record (ie. Fixed Length of the record).</param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            string pRecord = string.Empty;

            // A record at or over the minimum length is returned unchanged, never cut. A shorter
            // one is padded with spaces; the Substring after PadRight does not change its length.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    pRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    pRecord = this._recordToBuild;
            }
            else
            {
                pRecord = this._recordToBuild;
            }

            return pRecord;
        }
        #endregion
    }
}
