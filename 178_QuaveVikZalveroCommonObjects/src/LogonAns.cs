using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This object contains fields that describe a logon security question answer
	/// </summary>
    [Serializable]
    public class LogonAns : IDisposable, IZalveroCommonObject
    {
        #region  Fields
        private bool _disposed;                          // Dispose flag.
        private bool _autoTrimFields;           // As fields are loaded, this controls autotrimming.
        /// <summary>
        /// Must equal the sum of all field widths. The first nine fields take 76 characters and
        /// Filler takes 512, so 76 + 512 = 588.
        /// </summary>
        private short _fixedRecordLength = 588;
        /// <summary>
        /// Must match the field numbers 0 through 9 handled by tFieldName, tFieldLength,
        /// tGetFieldValue and tSetFieldValue.
        /// </summary>
        private int _fieldCount = 10;

        // Field Variables:
        private string _logonID = string.Empty;
        private string _questionIndex = string.Empty;
        private string _answer = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Parse and build state stays on the instance, so one tRecBuffer get or set must finish
        /// before another starts on the same object.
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
			    // The flag is stored before the round trip below because the field setters read it
			    // while re-parsing. Leading spaces removed while trimming are not restored when
			    // padding is turned back on.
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
            // Setters never store more than a field's width, so after padding the built record is
            // exactly 588 characters, 512 of them Filler.
            get
            {
                // prepare to add to the record.
                PrepAddToRecord();

                // Get each field (padded or trimmed (if specified)) and add them to the record.
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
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

            // Fields are read in number order, each taking tFieldLength characters. A 76-character
            // input fills every field but Filler. The position then passes the end after
            // ModifiedTime, so Filler is set to empty. Null input empties every field, and
            // characters past 588 are ignored.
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
        public string LogonID
        {
		    get
		    {
                return _logonID;
		    }

            // Null throws at value.Length. A value longer than 10 is cut to its first 10
            // characters without trimming, even with AutoTrimFields on. A shorter value is padded
            // to 10 or trimmed. The other setters follow the same rule with their own widths.
            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 10)
                    _logonID = value.Substring(0, 10);
                else
                    _logonID = GetAutoTrimmedField(value, 10);
            }
        }

        public string QuestionIndex
        {
		    get
		    {
                return _questionIndex;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 3)
                    _questionIndex = value.Substring(0, 3);
                else
                    _questionIndex = GetAutoTrimmedField(value, 3);
            }
        }

        public string Answer
        {
		    get
		    {
                return _answer;
		    }

            // For example, a 30-character answer keeps only its first 25 characters.
            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 25)
                    _answer = value.Substring(0, 25);
                else
                    _answer = GetAutoTrimmedField(value, 25);
            }
        }

        public string CreatedID
        {
		    get
		    {
                return _createdID;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public string CreatedDate
        {
		    get
		    {
                return _createdDate;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
		    get
		    {
                return _createdTime;
		    }

            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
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

        public string Filler
        {
		    get
		    {
                return _filler;
		    }

            // When padding, an empty Filler is stored as 512 spaces.
            set
            {
        	    // trim or pad passed-in to be the right length.
                if (value.Length > 512)
                    _filler = value.Substring(0, 512);
                else
                    _filler = GetAutoTrimmedField(value, 512);
            }
        }
#endregion

        #region Constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        public LogonAns()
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
            // The field numbers fix the record layout order. A number outside 0 to 9 returns an
            // empty string.
            switch (fieldNumber)
            {
			    case 0:
                    return "LogonID";

			    case 1:
                    return "QuestionIndex";

			    case 2:
                    return "Answer";

			    case 3:
                    return "CreatedID";

			    case 4:
                    return "CreatedDate";

			    case 5:
                    return "CreatedTime";

			    case 6:
                    return "ModifiedID";

			    case 7:
                    return "ModifiedDate";

			    case 8:
                    return "ModifiedTime";

			    case 9:
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tFieldByName is an inefficient way to get a field number based on a given name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. The name here is "LogonID", while LOGON uses
            // "LogOnID", so names do not carry across the two types.
            switch (fieldName)
            {
			    case "LogonID":
                    return 0;

			    case "QuestionIndex":
                    return 1;

			    case "Answer":
                    return 2;

			    case "CreatedID":
                    return 3;

			    case "CreatedDate":
                    return 4;

			    case "CreatedTime":
                    return 5;

			    case "ModifiedID":
                    return 6;

			    case "ModifiedDate":
                    return 7;

			    case "ModifiedTime":
                    return 8;

			    case "Filler":
                    return 9;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// These are zero-based offsets, each the previous start plus the previous width. For
        /// example, Answer starts at 13 because 10 + 3 = 13, and Filler starts at 76. Parsing does
        /// not read these values, so a width change must be copied here by hand. An unknown number
        /// returns 0, the same as field 0.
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
                    return 13; 

			    case 3:
                    return 38; 

			    case 4:
                    return 45; 

			    case 5:
                    return 53; 

			    case 6:
                    return 57; 

			    case 7:
                    return 64; 

			    case 8:
                    return 72; 

			    case 9:
                    return 76; 

                default:
                    return 0;
            }
        }

        /// <summary>
        /// tFieldLength is a read-only method which provides a field length based on the passed in value.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both building and parsing and must sum to tFixedRecLen (588). An
            // unknown number returns 0.
            switch (fieldNumber)
            {
			    case 0:
                    return 10;

			    case 1:
                    return 3;

			    case 2:
                    return 25;

			    case 3:
                    return 7;

			    case 4:
                    return 8;

			    case 5:
                    return 4;

			    case 6:
                    return 7;

			    case 7:
                    return 8;

			    case 8:
                    return 4;

			    case 9:
                    return 512;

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
                    return LogonID;

                case 1:
                    return QuestionIndex;

                case 2:
                    return Answer;

                case 3:
                    return CreatedID;

                case 4:
                    return CreatedDate;

                case 5:
                    return CreatedTime;

                case 6:
                    return ModifiedID;

                case 7:
                    return ModifiedDate;

                case 8:
                    return ModifiedTime;

                case 9:
                    return Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of a field by its field number.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values pass through the property setters, so they are cut, padded or trimmed to
            // width. Null throws, and a number outside 0 to 9 is ignored.
            switch (fieldNumber)
            {
                case 0:
                    LogonID = fieldValue;
                    break;

                case 1:
                    QuestionIndex = fieldValue;
                    break;

                case 2:
                    Answer = fieldValue;
                    break;

                case 3:
                    CreatedID = fieldValue;
                    break;

                case 4:
                    CreatedDate = fieldValue;
                    break;

                case 5:
                    CreatedTime = fieldValue;
                    break;

                case 6:
                    ModifiedID = fieldValue;
                    break;

                case 7:
                    ModifiedDate = fieldValue;
                    break;

                case 8:
                    ModifiedTime = fieldValue;
                    break;

                case 9:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets the entire Record's data to empty sets. 
        /// </summary>
        public void tClearRec()
        {
            // With padding on, each field becomes spaces of its full width; with trimming on, each
            // becomes empty. Either way tRecBuffer then returns 588 spaces.
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Replaces the current contents of this structure (LogonAns)
        /// with the contents of [sourceRecObj].  Note that this copies the 
        /// entire object, including any appendages again.
        /// 
        /// The [sourceRecObj] can be another LogonAns or anything else.  With
        /// anything else, the fields are cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // A null source, a source of another type, and any exception all leave every field
            // empty.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name, so a subclass counts as another type and
                    // clears this record. The source's AutoTrimFields setting is not copied;
                    // fields take this instance's setting.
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
            // already cut the value to width, so PadRight only widens it.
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
            // Positions are 1-based, so GetField subtracts 1 before calling Substring.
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
                        // Substring throws when the field runs past the end. The catch then
                        // returns an empty string instead of the partial text and stops later
                        // reads.
                        returnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        this._nextStartField = (short)(this._nextStartField + fieldLength);

                        // For a 588-character record, reading Filler moves the position to 589,
                        // past the end, so it becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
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
            // one is padded with spaces to 588.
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
