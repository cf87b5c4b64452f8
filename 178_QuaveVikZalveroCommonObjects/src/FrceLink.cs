/*
 * Holds one link record as eleven named string fields and converts it to and from a 400-character
 * fixed-width line, using the same table-driven scheme as the case record. Switch tables map field
 * numbers to names, zero-based offsets, widths and properties, and tRecBuffer walks numbers 0 to
 * 10 through them. Casenumber, OfficerID, SubjectID and SubjectSSN lead the line, followed by the
 * created and modified stamps and a 292-character filler. Setters cut each value to its width and
 * then pad or trim it according to AutoTrimFields. The parse and build passes keep their cursor
 * and buffer in instance fields reset at the start of each pass.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the class is serializable, the parse and build scratch fields are serialized along
    /// with the field values.
    /// </summary>
    [Serializable()]
    public class FrceLink : IDisposable, IZalveroCommonObject
    {
        #region Constructors and Destructors   

        /// <summary>
        /// constructor
        /// </summary>
        public FrceLink()
        {

        }

        /// <summary>
        /// dispose - see .Net Microsoft Compact Framework documentation for an
        /// explanation of this stuff
        /// </summary>
        public void Dispose()
        {

            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// dispose - see .Net Microsoft Compact Framework documentation for an
        /// explanation of this stuff
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing) 
        {

            // Disposal only sets _disposed and releases nothing. No other member checks the flag,
            // so the record keeps working after Dispose.
            if (!_disposed) 
            {
                
                // Indicate that the instance has been disposed.
                _disposed = true;

            }

        }  

        #endregion
        
        #region Private Variables

        private bool _disposed = false; 
        /// <summary>
        /// False by default, so setters pad short values with trailing spaces. True makes them trim
        /// whitespace from both ends.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The widths in tFieldLength add up to this value (20+7+32+11+8+4+7+8+4+7+292 = 400), so a
        /// built line is exactly this long. Change the two together.
        /// </summary>
        private short _fixedRecordLength = 400;
        /// <summary>
        /// This bounds every per-field loop and must match the number of cases in the switch
        /// tables.
        /// </summary>
        private int _fieldCount = 11;

        private string _casenumber = string.Empty;
        private string _officerID = string.Empty;
        private string _subjectID = string.Empty;
        private string _subjectSSN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        private string _recordToSplit;
        /// <summary>
        /// The cursor is one-based, with -1 meaning the input is used up. PrepGetField resets it
        /// and GetField advances it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the outgoing line. PrepAddToRecord empties it and AddToRecord appends to it.
        /// </summary>
        private string _recordToBuild;


        #endregion

        #region Public Properties
        /// <summary>
        /// tRecBuffer - manipulates the entire record, as a string
        /// </summary>
        public string tRecBuffer
        {

            // Each field number takes its fixed-width slice in ascending order. Worked example
            // with a 70-character line: Casenumber takes 0-19, OfficerID 20-26, SubjectID 27-58
            // and SubjectSSN 59-69. The cursor then sits at 71, past the length, so it is marked
            // finished and the remaining seven fields are set to empty.
            set
            {

                this.PrepGetField(value);

                for (short iCounter = 0; iCounter <= (this.tFieldCount - 1); iCounter++)
                {

                    if (this.tFieldName(iCounter) != "VarPortion")
                    {
                        this.tSetFieldValue(iCounter, this.GetField(this.tFieldLength(iCounter)));
                    }
                    else if (this.tFieldName(iCounter) == "VarPortion")
                    {
                        this.tSetFieldValue(iCounter, this.GetField(-1));
                    }

                }

            }

            // Every value is right-padded to its width before appending, so offsets hold even when
            // trimming is on. Setters never store more than the width, so the line is always 400
            // characters.
            get
            {

                this.PrepAddToRecord();

                for (short iCounter = 0; iCounter <= (this.tFieldCount - 1); iCounter++)
                {

                    if (this.tFieldName(iCounter) != "VarPortion")
                    {
                        // The -1 stops AddToRecord from padding again, because PadRight has
                        // already applied the field width.
                        this.AddToRecord(this.tGetFieldValue(iCounter).PadRight(this.tFieldLength(iCounter)), -1);
                    }
                    else if (this.tFieldName(iCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(iCounter), -1);
                    }

                }

                return (GetRecord(this.tFixedRecLen));

            }

        }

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
        /// Casenumber - get/set property for casenumber
        /// </summary>
        public string Casenumber
        {
            get { return _casenumber; }
            set 
            {
                // A value longer than 20 characters is cut to its first 20 without trimming. A
                // shorter value is padded to 20, or trimmed when AutoTrimFields is on. A null
                // value throws because Length is read first. Every setter below follows this
                // pattern, and its width must equal the field's entry in tFieldLength.
                if (value.Length > 20)
                {
                    _casenumber = value.Substring(0, 20);
                }
                else
                {
                    _casenumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// OfficerID - get/set property for officerid
        /// </summary>
        public string OfficerID
        {
            get { return _officerID; }
            set 
            {
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }
                else
                {
                    _officerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// SubjectID - get/set property for subjectid
        /// </summary>
        public string SubjectID
        {
            get { return _subjectID; }
            set 
            {
                // This is the widest named field. A longer value keeps its first 32 characters,
                // and a shorter one is padded to 32 or trimmed.
                if (value.Length > 32)
                {
                    _subjectID = value.Substring(0, 32);
                }
                else
                {
                    _subjectID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// SubjectSSN - get/set property for subjectssn
        /// </summary>
        public string SubjectSSN
        {
            get { return _subjectSSN; }
            set 
            {
                // Every character of the value counts toward the 11, and a longer value keeps its
                // first 11.
                if (value.Length > 11)
                {
                    _subjectSSN = value.Substring(0, 11);
                }
                else
                {
                    _subjectSSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// CreatedDate - get/set property for createddate
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// CreatedTime - get/set property for createdtime
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set 
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// CreatedID - get/set property for createdid
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set 
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// ModifiedDate - get/set property for modifieddate
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// ModifiedTime - get/set property for modifiedtime
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set 
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// ModifiedID - get/set property for modifiedid
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set 
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Filler - get/set property for filler
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                // Filler is the last field, filling the line from offset 108 to its end at 400.
                // With trimming on, a blank filler is stored as an empty string.
                if (value.Length > 292)
                {
                    _filler = value.Substring(0, 292);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 292);
                }
            }
        }

        #endregion

        #region Indexers and Methods
        /// <summary>
        /// Autotrimfields - if true, then string type fields are trimmed to their actual length;
        /// this decreases the record length probably below the fixed record length;
        /// if false (default), then string type fields' lengths are as defined by their field length
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // The flag is set first and then the record is rebuilt through tRecBuffer, so
                // every stored value is padded or trimmed again under the new setting. Swapping
                // the steps would re-store the values under the old setting.
                this.tRecBuffer = this.tRecBuffer;  // recalc
            }
        
        }

        /// <summary>
        /// tFieldName - returns the name of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>string</returns>
        public string tFieldName(short fieldNumber)
        {
            // Numbers 0 to 10 give the property names in line order. Any other number gives an
            // empty string.
            switch (fieldNumber)
            {
              case 0: 
                return "Casenumber";
              case 1: 
                return "OfficerID";
              case 2: 
                return "SubjectID";
              case 3: 
                return "SubjectSSN";
              case 4: 
                return "CreatedDate";
              case 5: 
                return "CreatedTime";
              case 6: 
                return "CreatedID";
              case 7: 
                return "ModifiedDate";
              case 8: 
                return "ModifiedTime";
              case 9: 
                return "ModifiedID";
              case 10: 
                return "Filler";
              default:
                return string.Empty;
            }
        }

        /// <summary>
        /// tFieldByName - returns the number of the specified field
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns>short</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, and an unknown name or null gives -1.
            switch (fieldName)
            {
                case "Casenumber": 
                    return 0;
                case "OfficerID": 
                    return 1;
                case "SubjectID": 
                    return 2;
                case "SubjectSSN": 
                    return 3;
                case "CreatedDate": 
                    return 4;
                case "CreatedTime": 
                    return 5;
                case "CreatedID": 
                    return 6;
                case "ModifiedDate": 
                    return 7;
                case "ModifiedTime": 
                    return 8;
                case "ModifiedID": 
                    return 9;
                case "Filler": 
                    return 10;
                default:
                    return - 1;
            }
        }

        /// <summary>
        /// tFieldStartPosition - returns the starting position of the specified
        /// field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>short</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each equals the previous start plus the previous width;
            // for example, field 3 starts at 59 = 27 + 32. tRecBuffer walks widths instead of
            // reading this table, so the two must be kept in step by hand. An unknown number gives
            // 0.
            switch (fieldNumber)
            {
                case 0: 
                    return 0;
                case 1: 
                    return 20;
                case 2: 
                    return 27;
                case 3: 
                    return 59;
                case 4: 
                    return 70;
                case 5: 
                    return 78;
                case 6: 
                    return 82;
                case 7: 
                    return 89;
                case 8: 
                    return 97;
                case 9: 
                    return 101;
                case 10: 
                    return 108;
                default:
                    return  0;
            }
        }

        /// <summary>
        /// tFieldLength - returns the length of the specifed field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>short</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both tRecBuffer passes and sum to tFixedRecLen. An unknown number
            // gives 0.
            switch (fieldNumber)
            {
                case 0: 
                    return 20;
                case 1: 
                    return 7;
                case 2: 
                    return 32;
                case 3: 
                    return 11;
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
                    return 7;
                case 10: 
                    return 292;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tGetFieldValue - returns the value of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>string</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // An unknown number gives an empty string. The value comes back padded or trimmed
            // according to the setting in force when it was assigned.
            switch (fieldNumber)
            {
                case 0: 
                    return this.Casenumber;
                case 1: 
                    return this.OfficerID;
                case 2: 
                    return this.SubjectID;
                case 3: 
                    return this.SubjectSSN;
                case 4: 
                    return this.CreatedDate;
                case 5: 
                    return this.CreatedTime;
                case 6: 
                    return this.CreatedID;
                case 7: 
                    return this.ModifiedDate;
                case 8: 
                    return this.ModifiedTime;
                case 9: 
                    return this.ModifiedID;
                case 10: 
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tSetFieldValue - sets the value of the specifed field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            // Assignments go through the property setters, so values are cut and padded or trimmed
            // as with direct assignment. An unknown number is ignored.
            switch (fieldNumber)
            {
                case 0: 
                    this.Casenumber = fieldValue;
                    break;
                case 1: 
                    this.OfficerID = fieldValue;
                    break;
                case 2: 
                    this.SubjectID = fieldValue;
                    break;
                case 3: 
                    this.SubjectSSN = fieldValue;
                    break;
                case 4: 
                    this.CreatedDate = fieldValue;
                    break;
                case 5: 
                    this.CreatedTime = fieldValue;
                    break;
                case 6: 
                    this.CreatedID = fieldValue;
                    break;
                case 7: 
                    this.ModifiedDate = fieldValue;
                    break;
                case 8: 
                    this.ModifiedTime = fieldValue;
                    break;
                case 9: 
                    this.ModifiedID = fieldValue;
                    break;
                case 10: 
                    this.Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// tClearRec - sets all of this record's fields to their default or
        /// blank values
        /// </summary>
        public void tClearRec()
        {

            // Each field ends up as spaces of its width when trimming is off, or as an empty
            // string when it is on.
            for (short iCounter = 0; iCounter <= (this.tFieldCount - 1); iCounter++)
            {
                this.tSetFieldValue(iCounter, string.Empty);
            }

        }

        /// <summary>
        /// tClone - re-creates this object as a copy of the passed-in object
        /// </summary>
        /// <param name="sourceRecObj">The object from which to build this object</param>
        public void tClone(object sourceRecObj)
        {

            // Any exception here, including one from the reflection call, lands in the catch,
            // which clears the record by parsing an empty line.
            try
            {
            
                if (sourceRecObj != null)
                {
            
                    // Only simple type names are compared, so a differently named type clears this
                    // record. A same-named type from another namespace makes GetValue throw, which
                    // also clears it. The copy follows this object's AutoTrimFields setting.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
            
                        // try for the tRecBuffer property of the passed-in object
                       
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

        #endregion

        #region Private Methods

        /// <summary>
        /// Trim removes leading and trailing whitespace. Without trimming, the value is padded on
        /// the right to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) 
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// A positive fieldLength pads without cutting, and zero or negative appends the field
        /// unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) // pad it to length
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else // don't do anything to it
            {
                _recordToBuild = _recordToBuild + field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;    // string index 
        }
        /// <summary>
        /// An out-of-range slice, or a null line, throws inside the try, and the catch returns an
        /// empty string and finishes the cursor. A partial last field is therefore dropped, and
        /// every later call also returns empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {

                        tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // After a 400-character line, Filler moves the cursor to 401, which is
                        // past the length, so it is marked finished.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tempField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch 
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return tempField;
        }

        /// <summary>
        /// A shorter buffer is padded with spaces to smallestLength. A buffer of that length or
        /// longer is returned unchanged, never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tempRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0) // pad it to length
                {
                    tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else // don't do anything to it
                {
                    tempRecord = _recordToBuild;
                }
            }
            else
            {
                tempRecord = _recordToBuild;
            }

            return tempRecord; 
        }

        #endregion
    
    }
}
