using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// NoteHead
    /// </summary>
    [Serializable]
    public class NoteHead : IDisposable, IZalveroCommonObject
    {
        #region Private members for internal use

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// The fixed length must equal the end of the last field: Filler starts at 130 and is 22
        /// long, and 130 + 22 = 152. GetRecord pads a shorter build up to this value but never
        /// shortens a longer one. So a larger value here adds trailing blanks, and a smaller one
        /// has no effect.
        /// </summary>
        private short _fixedRecordLength = 152;
        /// <summary>
        /// Must equal the number of cases in the index switches. tClearRec and tRecBuffer only
        /// visit indexes 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 14;
        private string _recordToSplit = null;
        /// <summary>
        /// Position in _recordToSplit is 1-based and starts at 1 in PrepGetField, unlike the
        /// 0-based tFieldStartPosition. A value of -1 means the record is used up, and later
        /// GetField calls return an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild = null;

        #endregion Private members for internal use

        #region Public accessors to the private fields

        private string _iD = string.Empty;
        private string _seq = string.Empty;
        private string _noteDate = string.Empty;
        private string _followUpDate = string.Empty;
        private string _followUpTime = string.Empty;
        private string _completeYN = string.Empty;
        private string _subject = string.Empty;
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
        /// Only the flag changes. Nothing else reads _disposed, so the object keeps working after
        /// Dispose.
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
            // Indexes outside 0 to 13, including the -1 from tFieldByName, return an empty string.
            // These names must match the cases in tFieldByName exactly.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";

                case 1:
                    return "Seq";

                case 2:
                    return "NoteDate";

                case 3:
                    return "FollowUpDate";

                case 4:
                    return "FollowUpTime";

                case 5:
                    return "CompleteYN";

                case 6:
                    return "Subject";

                case 7:
                    return "CreatedDate";

                case 8:
                    return "CreatedTime";

                case 9:
                    return "CreatedID";

                case 10:
                    return "ModifiedDate";

                case 11:
                    return "ModifiedTime";

                case 12:
                    return "ModifiedID";

                case 13:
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
            // Matching is case-sensitive, and a null name falls to default. Any unknown name gives
            // -1, which the other index methods treat as out of range: empty name, zero start and
            // length, and a set that does nothing.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Seq":
                    return 1;
                case "NoteDate":
                    return 2;
                case "FollowUpDate":
                    return 3;
                case "FollowUpTime":
                    return 4;
                case "CompleteYN":
                    return 5;
                case "Subject":
                    return 6;
                case "CreatedDate":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "CreatedID":
                    return 9;
                case "ModifiedDate":
                    return 10;
                case "ModifiedTime":
                    return 11;
                case "ModifiedID":
                    return 12;
                case "Filler":
                    return 13;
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
            // Each start is the sum of the lengths before it, e.g. Subject starts at 7+4+8+8+4+1 =
            // 32. tRecBuffer never reads this table; it lays fields end to end by length. Changing
            // a length therefore means shifting every later start here by hand.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 7;

                case 2:
                    return 11;

                case 3:
                    return 19;

                case 4:
                    return 27;

                case 5:
                    return 31;

                case 6:
                    return 32;

                case 7:
                    return 92;

                case 8:
                    return 100;

                case 9:
                    return 104;

                case 10:
                    return 111;

                case 11:
                    return 119;

                case 12:
                    return 123;

                case 13:
                    return 130;

                default:
                    // An unknown index returns 0, the same as the real start of ID. Use
                    // tFieldLength, which gives 0 for unknown indexes, to tell them apart.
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
            // These lengths must agree with each setter's cap and with _fixedRecordLength. Parsing
            // takes exactly this many characters per field, in index order.
            switch (fieldNumber)
            {
                case 0:
                    return 7;

                case 1:
                    return 4;

                case 2:
                    return 8;

                case 3:
                    return 8;

                case 4:
                    return 4;

                case 5:
                    return 1;

                case 6:
                    return 60;

                case 7:
                    return 8;

                case 8:
                    return 4;

                case 9:
                    return 7;

                case 10:
                    return 8;

                case 11:
                    return 4;

                case 12:
                    return 7;

                case 13:
                    return 22;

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
                    return Seq;

                case 2:
                    return NoteDate;

                case 3:
                    return FollowUpDate;

                case 4:
                    return FollowUpTime;

                case 5:
                    return CompleteYN;

                case 6:
                    return Subject;

                case 7:
                    return CreatedDate;

                case 8:
                    return CreatedTime;

                case 9:
                    return CreatedID;

                case 10:
                    return ModifiedDate;

                case 11:
                    return ModifiedTime;

                case 12:
                    return ModifiedID;

                case 13:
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
            // Unknown indexes are ignored. Each value goes through its property setter, so it is
            // cut, padded or trimmed as a direct set would be. A null value throws at
            // value.Length.
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;

                case 1:
                    Seq = fieldValue;
                    break;

                case 2:
                    NoteDate = fieldValue;
                    break;

                case 3:
                    FollowUpDate = fieldValue;
                    break;

                case 4:
                    FollowUpTime = fieldValue;
                    break;

                case 5:
                    CompleteYN = fieldValue;
                    break;

                case 6:
                    Subject = fieldValue;
                    break;

                case 7:
                    CreatedDate = fieldValue;
                    break;

                case 8:
                    CreatedTime = fieldValue;
                    break;

                case 9:
                    CreatedID = fieldValue;
                    break;

                case 10:
                    ModifiedDate = fieldValue;
                    break;

                case 11:
                    ModifiedTime = fieldValue;
                    break;

                case 12:
                    ModifiedID = fieldValue;
                    break;

                case 13:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears this object by assigning empty values to all of its fields.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set to an empty string through its setter. With AutoTrimFields off,
            // every field becomes blanks of its full length, e.g. ID becomes seven spaces. With it
            // on, the fields stay empty.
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
            // The copy goes through the fixed-width string rather than field by field. Each value
            // is therefore padded or trimmed by this object's AutoTrimFields, not the source's.
            // Every path that cannot copy, including an exception, loads an empty buffer, which
            // blanks all fields.
            try
            {
                string sourceRecBuffer;

                // Only the simple class name is compared. A different class with the same name
                // passes that check, but GetValue then throws because the source is not a
                // NoteHead, and the catch clears this record.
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
                // An empty buffer makes the first GetField fail inside its own catch, so all 14
                // fields receive an empty string.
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
                // The flag must be stored before the re-parse below so that the new mode applies
                // to every field.
                _autoTrimFields = value;
                // Rebuilds the record from the current values and parses it back, pushing each
                // field through its setter again. Turning trimming on shortens "AB     " to "AB";
                // turning it off pads "AB" back to seven characters.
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
                // Each value is padded to its field length and appended in index order, so every
                // field lands at its tFieldStartPosition. The setters never store a value longer
                // than its field, so the result is exactly 152 characters. Leading spaces removed
                // by auto-trimming are not restored; only trailing blanks come back.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                retVal = GetRecord(tFixedRecLen);


                return retVal;
            }

            set
            {
                PrepGetField(value);
                // Fields are read strictly in sequence by length. A record shorter than 152 fills
                // the fields it fully covers, and the field it ends inside plus all later fields
                // get an empty string. For example, with 95 characters CreatedDate would need
                // positions 92 to 99, so it and the six fields after it come back empty.
                // Characters past 152 are ignored, and a null value leaves every field empty.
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

            // Precondition: value must not be null, since value.Length is read first.
            set
            {
                //ID is of length 7; truncate here.
                if (value.Length > 7)
                {
                    // Returning here skips GetAutoTrimmedField, so an overlong value is stored
                    // untrimmed even with AutoTrimFields on: "  AB12345" becomes "  AB123". Every
                    // setter in this class follows the same rule.
                    _iD = value.Substring(0, 7);
                    return;
                }

                _iD = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Used to identify which note.
        /// </summary>
        public string Seq
        {
            get { return _seq; }

            set
            {
                //Seq is of length 4; truncate here.
                if (value.Length > 4)
                {
                    _seq = value.Substring(0, 4);
                    return;
                }

                _seq = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Note's date completed.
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
        /// Note complete y or no.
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
        /// Subject of the note.
        /// </summary>
        public string Subject
        {
            get { return _subject; }

            set
            {
                //Subject is of length 60; truncate here.
                if (value.Length > 60)
                {
                    _subject = value.Substring(0, 60);
                    return;
                }

                _subject = GetAutoTrimmedField(value, 60);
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
                //Filler is of length 22; truncate here.
                if (value.Length > 22)
                {
                    _filler = value.Substring(0, 22);
                    return;
                }

                _filler = GetAutoTrimmedField(value, 22);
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
            // With trimming on, spaces go from both ends and no padding is added, so stored
            // lengths vary until tRecBuffer pads them. With it off, a short value gets trailing
            // blanks, e.g. "12" in Seq becomes "12  ".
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

        /// <summary>
        /// A positive length pads the field; zero or a negative length appends it unchanged.
        /// tRecBuffer passes -1 because it pads each value before the call.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
            // Resetting here lets one object parse any number of records in turn. The first field
            // is read from Substring(0, ...).
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var retValue = string.Empty;

            try
            {
                // Once _nextStartField is -1, every further call returns an empty string without
                // touching the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // record is null. The catch turns that into an empty field and ends the
                        // parse, so a partial field is never returned. NoteDate, for example,
                        // reads Substring(11, 8) with _nextStartField at 12.
                        retValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Convert.ToInt16 throws OverflowException above 32767, which the catch
                        // would also absorb. A 152-character record stays far below that.
                        _nextStartField = Convert.ToInt16(_nextStartField + fieldLength);

                        // After the record is consumed exactly, e.g. Filler ending at 152 leaves
                        // _nextStartField at 153, the parse is marked finished.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes everything from the current position to the
                        // end.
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

            // Here smallestLength is tFixedRecLen (152). A non-positive value returns the build
            // unchanged, and a build at or above the minimum is never cut.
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
