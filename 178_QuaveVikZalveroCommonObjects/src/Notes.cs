using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Notes
    /// </summary>
    [Serializable]
    public class Notes : IDisposable, IZalveroCommonObject
    {
        #region Private members for internal use

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Must equal the end of the last field: Filler starts at 383 and is 12 long, and 383 + 12
        /// = 395. GetRecord pads a shorter build up to this value but never shortens a longer one.
        /// So raising it adds trailing blanks, and lowering it changes nothing.
        /// </summary>
        private short _fixedRecordLength = 395;
        /// <summary>
        /// Must equal the number of cases in each index switch (0 to 17). tClearRec and tRecBuffer
        /// loop only up to tFieldCount - 1, so a field beyond that is neither built, parsed nor
        /// cleared.
        /// </summary>
        private int _fieldCount = 18;
        private string _recordToSplit = null;
        /// <summary>
        /// A 1-based read position into _recordToSplit, set to 1 by PrepGetField. The value -1
        /// marks the record as exhausted, after which GetField returns only empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild = null;

        #endregion Private members for internal use

        #region Public accessors to the private fields

        private string _iD = string.Empty;
        private string _locationNum = string.Empty;
        private string _contactNum = string.Empty;
        private string _noteDate = string.Empty;
        private string _reason = string.Empty;
        private string _seq = string.Empty;
        private string _noteTakerID = string.Empty;
        private string _followUpDate = string.Empty;
        private string _followUpTime = string.Empty;
        private string _completeYN = string.Empty;
        private string _noteLine = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion Public accessors to the private fields

        #region Create and Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the flag changes. No member reads _disposed, so fields and tRecBuffer behave the
        /// same after Dispose.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }

        #endregion Create and Dispose

        #region Methods

        /// <summary>
        /// Gets the field name based on a 0-based index
        /// </summary>
        /// <param name="fieldNumber">the 0-based index</param>
        /// <returns>the field name based on the index</returns>
        public string tFieldName(short fieldNumber)
        {
            // Indexes outside 0 to 17, including -1 from tFieldByName, give an empty string. Each
            // name must match its case in tFieldByName exactly, so the two maps stay inverse.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";

                case 1:
                    return "LocationNum";

                case 2:
                    return "ContactNum";

                case 3:
                    return "NoteDate";

                case 4:
                    return "Reason";

                case 5:
                    return "Seq";

                case 6:
                    return "NoteTakerID";

                case 7:
                    return "FollowUpDate";

                case 8:
                    return "FollowUpTime";

                case 9:
                    return "CompleteYN";

                case 10:
                    return "NoteLine";

                case 11:
                    return "CreatedDate";

                case 12:
                    return "CreatedTime";

                case 13:
                    return "CreatedID";

                case 14:
                    return "ModifiedDate";

                case 15:
                    return "ModifiedTime";

                case 16:
                    return "ModifiedID";

                case 17:
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the field's number based on the its name.
        /// </summary>
        /// <param name="fieldName">the name of the field</param>
        /// <returns>the 0-based number of the field based on its name</returns>
        public short tFieldByName(string fieldName)
        {
            // The comparison is case-sensitive and a null name falls to default. Any unknown name
            // yields -1, which the other index methods treat as out of range.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "LocationNum":
                    return 1;
                case "ContactNum":
                    return 2;
                case "NoteDate":
                    return 3;
                case "Reason":
                    return 4;
                case "Seq":
                    return 5;
                case "NoteTakerID":
                    return 6;
                case "FollowUpDate":
                    return 7;
                case "FollowUpTime":
                    return 8;
                case "CompleteYN":
                    return 9;
                case "NoteLine":
                    return 10;
                case "CreatedDate":
                    return 11;
                case "CreatedTime":
                    return 12;
                case "CreatedID":
                    return 13;
                case "ModifiedDate":
                    return 14;
                case "ModifiedTime":
                    return 15;
                case "ModifiedID":
                    return 16;
                case "Filler":
                    return 17;
                default:
                    return -1; //default if invalid fieldName is provided
            }
        }

        /// <summary>
        /// Returns the starting position of a field based on a 0-based field index number.
        /// </summary>
        /// <param name="fieldNumber">the 0-based index</param>
        /// <returns>the field's starting position based on its 0-based index</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the running total of the earlier lengths. NoteLine starts at
            // 7+2+4+8+2+2+7+8+4+1 = 45, and CreatedDate at 45 + 300 = 345. tRecBuffer parses by
            // length alone, so a changed length needs every later start here updated by hand.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 7;

                case 2:
                    return 9;

                case 3:
                    return 13;

                case 4:
                    return 21;

                case 5:
                    return 23;

                case 6:
                    return 25;

                case 7:
                    return 32;

                case 8:
                    return 40;

                case 9:
                    return 44;

                case 10:
                    return 45;

                case 11:
                    return 345;

                case 12:
                    return 353;

                case 13:
                    return 357;

                case 14:
                    return 364;

                case 15:
                    return 372;

                case 16:
                    return 376;

                case 17:
                    return 383;

                default:
                    // An unknown index gives 0, indistinguishable from the real start of ID.
                    // tFieldLength, which returns 0 for unknown indexes, tells them apart.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the length of a field based on a 0-based field index number.
        /// </summary>
        /// <param name="fieldNumber">the 0-based index</param>
        /// <returns>the field's length based on its 0-based index</returns>
        public short tFieldLength(short fieldNumber)
        {
            // Lengths must match each setter's cap and add up to _fixedRecordLength. Parsing
            // consumes exactly these counts in index order, so one wrong length shifts every later
            // field.
            switch (fieldNumber)
            {
                case 0:
                    return 7;

                case 1:
                    return 2;

                case 2:
                    return 4;

                case 3:
                    return 8;

                case 4:
                    return 2;

                case 5:
                    return 2;

                case 6:
                    return 7;

                case 7:
                    return 8;

                case 8:
                    return 4;

                case 9:
                    return 1;

                case 10:
                    return 300;

                case 11:
                    return 8;

                case 12:
                    return 4;

                case 13:
                    return 7;

                case 14:
                    return 8;

                case 15:
                    return 4;

                case 16:
                    return 7;

                case 17:
                    return 12;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Retrieves the value of a field for this object based on a 0-based field index number.
        /// </summary>
        /// <param name="fieldNumber">the 0-based index</param>
        /// <returns>the value of the specified field</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ID;

                case 1:
                    return LocationNum;

                case 2:
                    return ContactNum;

                case 3:
                    return NoteDate;

                case 4:
                    return Reason;

                case 5:
                    return Seq;

                case 6:
                    return NoteTakerID;

                case 7:
                    return FollowUpDate;

                case 8:
                    return FollowUpTime;

                case 9:
                    return CompleteYN;

                case 10:
                    return NoteLine;

                case 11:
                    return CreatedDate;

                case 12:
                    return CreatedTime;

                case 13:
                    return CreatedID;

                case 14:
                    return ModifiedDate;

                case 15:
                    return ModifiedTime;

                case 16:
                    return ModifiedID;

                case 17:
                    return Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set the value of a field for this object based on a 0-based field index number.
        /// </summary>
        /// <param name="fieldNumber">the 0-based index</param>
        /// <param name="fieldValue">the new value to be assigned to the field</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown index does nothing. Values pass through the property setters, so cutting,
            // padding and trimming apply as with a direct set. A null value throws at
            // value.Length.
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;

                case 1:
                    LocationNum = fieldValue;
                    break;

                case 2:
                    ContactNum = fieldValue;
                    break;

                case 3:
                    NoteDate = fieldValue;
                    break;

                case 4:
                    Reason = fieldValue;
                    break;

                case 5:
                    Seq = fieldValue;
                    break;

                case 6:
                    NoteTakerID = fieldValue;
                    break;

                case 7:
                    FollowUpDate = fieldValue;
                    break;

                case 8:
                    FollowUpTime = fieldValue;
                    break;

                case 9:
                    CompleteYN = fieldValue;
                    break;

                case 10:
                    NoteLine = fieldValue;
                    break;

                case 11:
                    CreatedDate = fieldValue;
                    break;

                case 12:
                    CreatedTime = fieldValue;
                    break;

                case 13:
                    CreatedID = fieldValue;
                    break;

                case 14:
                    ModifiedDate = fieldValue;
                    break;

                case 15:
                    ModifiedTime = fieldValue;
                    break;

                case 16:
                    ModifiedID = fieldValue;
                    break;

                case 17:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears this object by assigning empty values to all of its fields.
        /// </summary>
        public void tClearRec()
        {
            // Fields are cleared through their setters. With AutoTrimFields off each becomes
            // blanks of full width, e.g. NoteLine becomes 300 spaces. With it on, each stays an
            // empty string.
            for (short i = 0; i <= tFieldCount - 1; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies the contents of the fields of a source object of the exact same type
        /// into this object's fields.
        /// </summary>
        /// <param name="sourceRecObj">The source object whose contents are to be copied</param>
        /// <remarks>
        /// The source object must be of the exact same type (class). Otherwise, an empty string is assigned to the tRecBuffer.
        /// Example usage:
        /// VB.NET: thisObject.tClone(objectToCopy)
        /// C#.NET: thisObject.tClone(objectToCopy);
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            // Copying goes through the fixed-width string, so this object's AutoTrimFields decides
            // padding or trimming, not the source's. Every failing path, including an exception,
            // loads an empty buffer and so blanks all 18 fields.
            try
            {
                string sourceRecBuffer;

                // Only the simple class name is compared. A different class also named Notes
                // passes, but GetValue then throws because the source is not this type, and the
                // catch clears this record.
                if (sourceRecObj != null)
                {
                    //Only act if the types (classes) are the same.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // tRecBuffer will return you the contaminated version of the object
                        // when autotrim is set to false.
                        sourceRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        tRecBuffer = sourceRecBuffer;
                    }
                    else
                    {
                        //This was a different type, so tRecBuffer = string.empty
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    //This was a null object, so tRecBuffer = string.empty
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // An empty buffer makes the first GetField fail inside its own catch, and each
                // field then gets an empty string.
                tRecBuffer = string.Empty;
            }
        }

        #endregion Methods

        #region AddToRecord, GetField, GetRecord, etc.

        /// <summary>
        /// Automatically trims the field value of this object whenever it's set; default value is false.
        /// </summary>
        /// <remarks>
        /// Although setting the field values automatically trims the values, the property, tRecBuffer, will
        /// still return the original version of the object including the spaces that were removed. The
        /// trimming only affects the individual fields, not tRecBuffer.
        /// Example usage:
        /// VB.NET: thisObject.AutoTrimFields = true
        /// C#.NET: thisObject.AutoTrimFields = true;
        /// </remarks>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Store the flag first so that the re-parse below uses the new mode.
                _autoTrimFields = value;
                // Rebuilds the record and parses it back so every field passes through its setter
                // under the new mode. Switching on turns LocationNum "7 " into "7"; switching off
                // pads it back to "7 ".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Provides the count of how many fields this object contains.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Provides the length of the fixed portion of this object.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the object's contents as a single string. Can also be use to bulk-load
        /// the object's field values.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                //always return a fixed length record

                var retVal = string.Empty;

                PrepAddToRecord();
                // Values are padded to their lengths and joined in index order, so each sits at
                // its tFieldStartPosition. Setters cap every value, so the build is exactly 395
                // characters. Leading spaces removed by auto-trimming are lost; only trailing
                // blanks are restored.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                // GetRecord pads a build shorter than 395 and returns a longer one untouched.
                retVal = GetRecord(tFixedRecLen);


                return retVal;
            }

            set
            {
                PrepGetField(value);
                // Fields are read one after another by length. A short record fills the fields it
                // covers fully, while the field it ends inside and all later ones get an empty
                // string. With 200 characters, for example, the first ten fields fill positions 0
                // to 44, but NoteLine needs positions 45 to 344, so NoteLine and the seven fields
                // after it come back empty. A 345-character record fills through NoteLine only.
                // Text past 395 is ignored, and a null record leaves every field empty.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// a Agency's unique identifier.
        /// </summary>
        public string ID
        {
            get { return _iD; }

            // Precondition: value must not be null, because value.Length is read before anything
            // else.
            set
            {
                //ID is of length 7; truncate here.
                if (value.Length > 7)
                {
                    // The early return bypasses GetAutoTrimmedField, so an overlong value keeps
                    // its spaces even with AutoTrimFields on: "  AB12345" becomes "  AB123". All
                    // setters here share this rule.
                    _iD = value.Substring(0, 7);
                    return;
                }

                _iD = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Location's unqie number
        /// </summary>
        public string LocationNum
        {
            get { return _locationNum; }

            set
            {
                //LocationNum is of length 2; truncate here.
                if (value.Length > 2)
                {
                    _locationNum = value.Substring(0, 2);
                    return;
                }

                _locationNum = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Person Responsible contact number
        /// </summary>
        public string ContactNum
        {
            get { return _contactNum; }

            set
            {
                //ContactNum is of length 4; truncate here.
                if (value.Length > 4)
                {
                    _contactNum = value.Substring(0, 4);
                    return;
                }

                _contactNum = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Date of note
        /// </summary>
        public string NoteDate
        {
            get { return _noteDate; }

            set
            {
                //NoteDate is of length 8; truncate here.
                if (value.Length > 8)
                {
                    _noteDate = value.Substring(0, 8);
                    return;
                }

                _noteDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Note subject from Master file - subject
        /// </summary>
        public string Reason
        {
            get { return _reason; }

            set
            {
                //Reason is of length 2; truncate here.
                if (value.Length > 2)
                {
                    _reason = value.Substring(0, 2);
                    return;
                }

                _reason = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Subject sequence.
        /// </summary>
        public string Seq
        {
            get { return _seq; }

            set
            {
                //Seq is of length 2; truncate here.
                if (value.Length > 2)
                {
                    _seq = value.Substring(0, 2);
                    return;
                }

                _seq = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Custom Staff ID, Staff unique number and link to the Staff number in the notetaker field.
        /// </summary>
        public string NoteTakerID
        {
            get { return _noteTakerID; }

            set
            {
                //NoteTakerID is of length 7; truncate here.
                if (value.Length > 7)
                {
                    _noteTakerID = value.Substring(0, 7);
                    return;
                }

                _noteTakerID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Date note is to be followed up 'optional field
        /// </summary>
        public string FollowUpDate
        {
            get { return _followUpDate; }

            set
            {
                //FollowUpDate is of length 8; truncate here.
                if (value.Length > 8)
                {
                    _followUpDate = value.Substring(0, 8);
                    return;
                }

                _followUpDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Time to Follow up optional field
        /// </summary>
        public string FollowUpTime
        {
            get { return _followUpTime; }

            set
            {
                //FollowUpTime is of length 4; truncate here.
                if (value.Length > 4)
                {
                    _followUpTime = value.Substring(0, 4);
                    return;
                }

                _followUpTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Marks note Complete or not.
        /// </summary>
        public string CompleteYN
        {
            get { return _completeYN; }

            set
            {
                //CompleteYN is of length 1; truncate here.
                if (value.Length > 1)
                {
                    _completeYN = value.Substring(0, 1);
                    return;
                }

                _completeYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Note Data
        /// </summary>
        public string NoteLine
        {
            get { return _noteLine; }

            set
            {
                //NoteLine is of length 300; truncate here.
                if (value.Length > 300)
                {
                    // A 301-character line keeps its first 300 characters as they are, leading
                    // spaces included, whatever AutoTrimFields says.
                    _noteLine = value.Substring(0, 300);
                    return;
                }

                _noteLine = GetAutoTrimmedField(value, 300);
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }

            set
            {
                //CreatedDate is of length 8; truncate here.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }

                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }

            set
            {
                //CreatedTime is of length 4; truncate here.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }

                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedID
        {
            get { return _createdID; }

            set
            {
                //CreatedID is of length 7; truncate here.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }

                _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }

            set
            {
                //ModifiedDate is of length 8; truncate here.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }

                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }

            set
            {
                //ModifiedTime is of length 4; truncate here.
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }

                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }

            set
            {
                //ModifiedID is of length 7; truncate here.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }

                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string Filler
        {
            get { return _filler; }

            set
            {
                //Filler is of length 12; truncate here.
                if (value.Length > 12)
                {
                    _filler = value.Substring(0, 12);
                    return;
                }

                _filler = GetAutoTrimmedField(value, 12);
            }
        }

        /// <summary>
        /// Used to ensure a given value doesn't exceed its allocated size; also trims the value if
        /// the AutoTrimFields property has been set to true.
        /// </summary>
        /// <param name="fieldValue">the value to be inserted.</param>
        /// <param name="fieldLength">the maximum number of characters allowed for the given field.</param>
        /// <returns>the value to be inserted and also ensures the value length will not exceed its size</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trimming on, spaces are cut from both ends and the value is left short;
            // tRecBuffer pads it again when building. With it off, the value is padded to the
            // field, e.g. "5" in Seq becomes "5 ".
            if (_autoTrimFields)
                return fieldValue.Trim();


            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Prepares a string for appending into a record, hence the name: PrepAddToRecord.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads; zero or a negative length appends as given. tRecBuffer
            // passes -1 because each value is already padded.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Assigns a string value to the string that will be split to separte
        ///  out individual fields from the entire record.
        /// </summary>
        /// <param name="entireRecord">the record to be split.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The parse starts over at the first character, so an instance can load several
            // records in turn.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var retValue = string.Empty;

            try
            {
                // After _nextStartField becomes -1, calls return an empty string and leave the
                // record alone.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain or the
                        // record is null. The catch then returns an empty field and stops the
                        // parse, so no partial field is kept. For NoteLine, _nextStartField is 46
                        // and this reads Substring(45, 300).
                        retValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Convert.ToInt16 throws OverflowException above 32767, which the catch
                        // would absorb. A 395-character record stays well below that.
                        _nextStartField = Convert.ToInt16(_nextStartField + fieldLength);

                        // A record consumed exactly, e.g. Filler ending at 395 leaving
                        // _nextStartField at 396, is marked finished.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the remainder of the record from the current
                        // position.
                        retValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }


            return retValue;
        }

        /// <summary>
        /// Takes the 'built' record and gets whatever portion is filled. If the len of the string is
        /// less than smallestLength then it's padded accoridingly. Used mainly for IncidentStatus types
        /// of records which have an x amount of guaranteed values fixedRecordLength.
        /// </summary>
        /// <param name="smallestLength">the lenght of the string if it's less than this value it will be padded up to this value.</param>
        /// <returns>the built record, padded up to smallestLength if needed.</returns>
        private string GetRecord(short smallestLength)
        {
            //if smallestLength = -9999 then min length = Length.
            var retVal = string.Empty;

            // smallestLength is tFixedRecLen (395) here. A non-positive value returns the build as
            // is, and a build at or above the minimum is never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal =
                        (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }


            return retVal;
        }

        #endregion AddToRecord, GetField, GetRecord, etc.
    }
}
