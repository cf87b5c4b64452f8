#region Usings
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    //########################################################################
    // QuaveVik.Zalvero.Common.Objects.ReqInfo
    //########################################################################

    [Serializable]
    public class ReqInfo : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject     // start class definition
    {
        //************************************************************************
        //	Record Layout Definition Information
        //************************************************************************
        // Comments: Repository Submission Requestor Information Message
        // The class has access to all fields contained within the record definition.

        #region Private Methods
        private short _fixedRecordLength = 41;
        /// <summary>
        /// The fixed widths add up to 4 + 4 + 1 + 8 + 4 + 4 + 8 + 4 + 4 = 41, equal to
        /// tFixedRecLen. VarPortion follows at position 41 with no fixed width in tRecBuffer. Field
        /// 9 must stay last, because the setter hands it everything after the fixed part.
        /// </summary>
        private Int32 _fieldCount = 10;
        private string _reqInfoID = string.Empty;
        private string _newReqID = string.Empty;
        private string _infoType = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _varPortion = string.Empty;

        private string _recordToSplit;
        /// <summary>
        /// This is the 1-based position of the next character to read. It is -1 once the record is
        /// used up or a read fails, after which GetField returns empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        #endregion

        #region Public Properties
        //========================================================================
        // This section defines public members of ReqInfo

        // AutoTrimFields indicates whether fields should be automatically trimmed *
        // when ReqInfoID, NewReqID, InfoType, CreatedDate, CreatedTime, CreatedID, ModifiedDate, ModifiedTime, ModifiedID, and VarPortion are
        // being set.

        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Re-assigning the buffer re-runs all ten setters under the new mode. VarPortion comes
            // back unchanged because its setter neither trims nor pads, so only the nine fixed
            // fields change form.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        // Get the number of fields.

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        // Get the defined record length from the record definition.

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        // If variable length fields are defined as the last portions of the record
        // definition, the tRecBuffer property allows you to get and set an entire
        // record. When getting a record, the minimum length that is returned is the
        // tFixedRecLen value. If the record is greater than the tFixedRecLen value in
        // length, the entire record will be returned. When setting a record, the
        // assigned value will be broken and assigned to all fields.

        public string tRecBuffer
        {
            get
            {
                // The nine fixed fields are padded to their widths, and VarPortion is appended
                // exactly as stored. The built length is 41 plus VarPortion's length: with
                // VarPortion "XYZ" the record is 44 characters. A null VarPortion is concatenated
                // as empty.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // The tail is told apart by its name. If field 9 were renamed in tFieldName,
                    // it would be split at 16343 characters and padded to that width instead of
                    // taking the remainder.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With VarPortion empty, the record is exactly 41 characters. With a tail it is
                // longer and returned whole, since GetRecord never cuts.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The nine fixed fields are read in order, and VarPortion then gets the remainder
                // through GetField(-1). A 41-character value leaves VarPortion empty, because
                // after ModifiedID the position 42 exceeds 41. A 50-character value gives
                // VarPortion its last 9 characters. A value shorter than 41, or null, blanks the
                // field it cuts into, every later fixed field and VarPortion.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        //========================================================================

        // This section defines public members of ReqInfo
        // Each field defined in the record definition is defined below. The
        // corresponding private backing field is defined in the private methods
        // region.
        // When AutoTrimFields is true, each field that is not fixed length will be trimmed
        // when assigned a value. If the assigned value is larger than the field
        // length, the value will be truncated to the field length.
        // When AutoTrimFields is false, each field that is not fixed length will be *
        // truncated or padded as necessary.

        public string ReqInfoID
        {
            get { return _reqInfoID; }
            set
            {
                // A value longer than 4 is cut to its first 4 characters without trimming in
                // either mode. Shorter values go through GetAutoTrimmedField. A null value throws
                // NullReferenceException when Length is read.
                if (value.Length > 4)
                {
                    _reqInfoID = value.Substring(0, 4);
                }
                else
                {
                    _reqInfoID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string NewReqID
        {
            get { return _newReqID; }
            set
            {
                if (value.Length > 4)
                {
                    _newReqID = value.Substring(0, 4);
                }
                else
                {
                    _newReqID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string InfoType
        {
            get { return _infoType; }
            set
            {
                // Width 1, so only the first character is kept. It is not checked against any set
                // of type codes here.
                if (value.Length > 1)
                {
                    _infoType = value.Substring(0, 1);
                }
                else
                {
                    _infoType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Dates and times are stored as raw text, 8 and 4 characters wide. No format is
                // checked.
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

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 4)
                {
                    _createdID = value.Substring(0, 4);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 4);
                }
            }
        }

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

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedID = value.Substring(0, 4);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // VarPortion is stored exactly as given, with no truncation, trimming or padding.
                // Null is accepted because Length is never read. tFieldLength(9) reports 16343,
                // but neither this setter nor tRecBuffer applies that width.
                _varPortion = value;
            }
        }




        #endregion

        #region Public Methods
        //************************************************************************
        //	Constructor
        //************************************************************************

        public ReqInfo()     // Constructor starts here.
        {
        }
        #endregion

        #region Disposal
        //************************************************************************
        //
        //	Dispose
        //
        //	Marks the instance as disposed and takes it off the finalization queue.
        //
        //************************************************************************

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
        }

        //************************************************************************
        //
        //	Dispose
        //
        //	Marks the instance as disposed the first time it is called.
        //
        //************************************************************************
        Boolean _disposed;
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // Indicate that the instance has been disposed.
                _disposed = true;
            }
        }
        #endregion
        #region Additional Public Methods
        //************************************************************************
        //
        //	tFieldName
        //
        //	Returns a field name based on the supplied field number.
        //
        //************************************************************************

        public string tFieldName(short fieldNumber)
        {
            // The order here fixes the order of fields in tRecBuffer, and VarPortion must stay at
            // the end. Unknown numbers yield an empty name.
            switch (fieldNumber)
            {
                case 0: return "ReqInfoID";
                case 1: return "NewReqID";
                case 2: return "InfoType";
                case 3: return "CreatedDate";
                case 4: return "CreatedTime";
                case 5: return "CreatedID";
                case 6: return "ModifiedDate";
                case 7: return "ModifiedTime";
                case 8: return "ModifiedID";
                case 9: return "VarPortion";
                default: return string.Empty;
            }
        }


        //************************************************************************
        //
        //	tFieldByName
        //
        //	Returns the zero-based field number that matches a supplied field name.
        //
        //************************************************************************

        public short tFieldByName(string fieldName)
        {
            // Names match exactly and case-sensitively. Unknown names, including null, return -1.
            switch (fieldName)
            {
                case "ReqInfoID": return 0;
                case "NewReqID": return 1;
                case "InfoType": return 2;
                case "CreatedDate": return 3;
                case "CreatedTime": return 4;
                case "CreatedID": return 5;
                case "ModifiedDate": return 6;
                case "ModifiedTime": return 7;
                case "ModifiedID": return 8;
                case "VarPortion": return 9;
                default: return -1;
            }
        }


        //************************************************************************
        //
        //	tFieldStartPosition
        //
        //	Returns the zero-based position within the fixed length record for the
        //	requested field.
        //
        //************************************************************************

        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous width: 0, 4, 8, 9, 17, 21, 25,
            // 33, 37, and then 37 + 4 = 41 for VarPortion, equal to tFixedRecLen. Splitting and
            // building never read these values, so they must be updated by hand when a width
            // changes. An unknown number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 8;
                case 3: return 9;
                case 4: return 17;
                case 5: return 21;
                case 6: return 25;
                case 7: return 33;
                case 8: return 37;
                case 9: return 41;
                default: return 0;
            }
        }


        //************************************************************************
        //
        //	tFieldLength
        //
        //	Returns the maximum field length based on the supplied field number.
        //
        //************************************************************************

        public short tFieldLength(short fieldNumber)
        {
            // Fixed widths drive splitting and padding. 16343 is only reported here, since
            // VarPortion is always read as the remainder and appended unpadded.
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 4;
                case 2: return 1;
                case 3: return 8;
                case 4: return 4;
                case 5: return 4;
                case 6: return 8;
                case 7: return 4;
                case 8: return 4;
                case 9: return 16343;
                default: return 0;
            }
        }


        //************************************************************************
        //
        //	tGetFieldValue
        //
        //	Returns the field value based on the supplied field number.
        //
        //************************************************************************

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return ReqInfoID;
                case 1: return NewReqID;
                case 2: return InfoType;
                case 3: return CreatedDate;
                case 4: return CreatedTime;
                case 5: return CreatedID;
                case 6: return ModifiedDate;
                case 7: return ModifiedTime;
                case 8: return ModifiedID;
                case 9: return VarPortion;
                default: return string.Empty;
            }
        }


        //************************************************************************
        //
        //	tSetFieldValue
        //
        //	Accepts a supplied value to assign to the requested field using
        //	the supplied field number.
        //
        //************************************************************************

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown field number matches no case and the value is dropped without error.
            switch (fieldNumber)
            {
                case 0: ReqInfoID = fieldValue; break;
                case 1: NewReqID = fieldValue; break;
                case 2: InfoType = fieldValue; break;
                case 3: CreatedDate = fieldValue; break;
                case 4: CreatedTime = fieldValue; break;
                case 5: CreatedID = fieldValue; break;
                case 6: ModifiedDate = fieldValue; break;
                case 7: ModifiedTime = fieldValue; break;
                case 8: ModifiedID = fieldValue; break;
                case 9: VarPortion = fieldValue; break;
            }
        }


        //************************************************************************
        //
        //	tClearRec
        //
        //	Clears the entire record by spacing or zeroing all fields.
        //
        //************************************************************************

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                // The fixed fields become blanks of their width with AutoTrimFields off, or empty
                // strings with it on. VarPortion always becomes an empty string, so tRecBuffer
                // returns exactly 41 blanks afterwards.
                tSetFieldValue(i, string.Empty);
            }
        }


        //************************************************************************
        //
        //	tClone
        //
        //	Loads the sourceRec to the current record instance.
        //
        //************************************************************************

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. An object of another class named
                    // ReqInfo passes, and GetValue then throws on it, so the catch clears this
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the string form, so the source's fixed fields are
                        // re-trimmed or re-padded under this instance's AutoTrimFields mode.
                        // VarPortion is copied as the tail unchanged.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // On any failure, and for a null or non-matching source, all fields including
                // VarPortion end up blank rather than partly loaded.
                tRecBuffer = string.Empty;
            }
        }


        //************************************************************************
        //
        //	GetAutoTrimmedField
        //
        //	Trims field if _autoTrimFields is true or pads field to be
        //	fieldLength if _autoTrimFields is false.
        //
        //************************************************************************

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                // Trimming removes blanks at both ends and never pads. tRecBuffer restores the
                // width when building.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }


        //************************************************************************
        //
        //	PrepAddToRecord
        //
        //	Starts building a new record.
        //
        //************************************************************************

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }


        //************************************************************************
        //
        //	AddToRecord
        //
        //	Appends a field to the record being built, padded to fieldLength
        //	when fieldLength is positive.
        //
        //************************************************************************

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }


        //************************************************************************
        //
        //	PrepGetField
        //
        //	Starts splitting the supplied record into fields.
        //
        //************************************************************************

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        //************************************************************************
        //
        //	GetField
        //
        //	Returns the next field of fieldLength characters from the record
        //	being split, or the rest of the record when fieldLength is not positive.
        //
        //************************************************************************

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch returns empty and sets -1, so that field, all later fixed fields
                        // and VarPortion come back empty.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A field ending on the last character sets -1. For a 41-character record
                        // this happens after ModifiedID, which leaves VarPortion empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Used for VarPortion. It takes every character from the current position
                        // to the end, however long.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }


        //************************************************************************
        //
        //	GetRecord
        //
        //	Returns the built record, padded to at least smallestLength.
        //
        //************************************************************************

        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // A built record shorter than 41 is padded to exactly 41. This only happens if
                    // a fixed field were shorter than its width, which the padding in the getter
                    // prevents.
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
        #endregion

        //########################################################################
        //	Usage Information
        //########################################################################
        //
        //	1- Examples of getting/setting fields by their names.
        //
        //		Here, rec is an instance of a generated class.
        //
        //		rec.FieldName = "Test";
        //		Response.Write(rec.FieldName);
        //
        //	2- Examples of getting/setting fields by their field number.
        //
        //		Here, rec is an instance of a generated class.
        //
        //		rec.tSetFieldValue(0, "Test");
        //		Response.Write(rec.tGetFieldValue(0));
        //
        //		The first field defined in the record definition would have
        //		an index value of 0; the second field defined would have an index
        //		value of 1; and so on.  There is also a function in this class,
        //		called tFieldByName, that will return the unique field
        //		number value of any given field name.
        //
        //	3- Example of setting and getting the entire record at once.
        //
        //		Here, rec is an object instance.
        //
        //		rec.tRecBuffer = "EntireRecordString";
        //		Response.Write(rec.tRecBuffer);
        //
        //	4- tRecBuffer operation detail.
        //
        //		When getting the tRecBuffer property, the entire contents of
        //		all fields will be used to build the record. If the built record
        //		is smaller than the fixed length record size, the built record
        //		will be padded with blanks to be at least the fixed length
        //		record size. If the built record is greater in size than the
        //		fixed length record size, the built record will be returned
        //		in its full length.
        //
        //		When setting the tRecBuffer property, the assigned value will be
        //		broken out and the contents assigned to each field defined
        //		in the record definition.
        //
        //	5- _autoTrimFields operation detail with respect to the tRecBuffer
        //		property.
        //
        //		If _autoTrimFields is True, each field that is not fixed length will be *
        //		trimmed when assigned a value. If the assigned value is larger than the *
        //		field length, the value will be truncated to the field length.
        //
        //		If _autoTrimFields is False, each field that is not fixed length
        //		will be truncated or padded as necessary.
        //
        //
        //########################################################################
    }           // end class definition
}
