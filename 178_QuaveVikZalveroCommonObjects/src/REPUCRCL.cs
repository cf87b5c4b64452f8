#region Usings

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    //########################################################################
    // QuaveVik.Zalvero.Common.Objects.REPUCRCL
    //########################################################################

    [Serializable]
    public class REPUCRCL : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject     // start class definition
    {
        //************************************************************************
        //	Record Layout Definition Information
        //************************************************************************
        // Comments: Crime Repository Criminal Line
        // The class has access to all fields contained within the record definition.

        #region Private Methods
        private short _fixedRecordLength = 122;
        /// <summary>
        /// The widths returned by tFieldLength add up to this record's fixed length: 4 + 9 + 8 + 8
        /// + 1 + 92 = 122. tFieldCount must equal the number of cases in the field switches,
        /// because tRecBuffer and tClearRec visit indexes 0 through tFieldCount - 1.
        /// </summary>
        private Int32 _fieldCount = 6;
        private string _submissionID = string.Empty;
        private string _oriNumber = string.Empty;
        private string _submissionStartDate = string.Empty;
        private string _submissionEndDate = string.Empty;
        private string _submissionActiveYN = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Scratch state for the tRecBuffer getter and setter. It lives on the instance, so two
        /// tRecBuffer calls running at once on one object share it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// This is the 1-based position of the next character to read. It becomes -1 once the
        /// record is used up or a read fails, and every later GetField then returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        #endregion

        #region Public Properties
        //========================================================================
        // This section defines public members of REPUCRCL

        // AutoTrimFields indicates whether fields should be automatically trimmed *
        // when SubmissionID, OriNumber, SubmissionStartDate, SubmissionEndDate, SubmissionActiveYN, and Filler are
        // being set.

        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The new mode is stored first. The whole record is then read out and written back, so
            // every field passes through its setter under that mode. With trimming turned on, a
            // stored "AB  " becomes "AB". Turned off again, it is padded back to "AB  ". Leading
            // blanks removed by a trim are not restored.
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
                // Fields are appended in field-number order. Each is padded to its width here, and
                // AddToRecord gets -1, so it appends as is. This keeps values stored trimmed at
                // their tFieldStartPosition. An instance whose fields are all empty yields 122
                // blanks.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Setters never store more than a field's width, and each field is padded above.
                // The built string is therefore always exactly 122 characters, and GetRecord
                // returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Each field takes the next tFieldLength characters in field-number order and is
                // stored through its setter, so truncation and AutoTrimFields apply. A value too
                // short for a field blanks that field and every later one. A 10-character value
                // fills SubmissionID only, because OriNumber needs characters 5 through 13.
                // Assigning null blanks every field the same way.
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

        // This section defines public members of REPUCRCL
        // Each field defined in the record definition is defined below. The
        // corresponding private backing field is defined in the private methods
        // region.
        // When AutoTrimFields is true, each field that is not fixed length will be trimmed
        // when assigned a value. If the assigned value is larger than the field
        // length, the value will be truncated to the field length.
        // When AutoTrimFields is false, each field that is not fixed length will be *
        // truncated or padded as necessary.

        public string SubmissionID
        {
            get { return _submissionID; }
            set
            {
                // A value longer than the width is cut to its first 4 characters without trimming,
                // whatever AutoTrimFields says, so "  ABCD" is stored as "  AB". Shorter values
                // are trimmed or padded by GetAutoTrimmedField. A null value throws
                // NullReferenceException when Length is read.
                if (value.Length > 4)
                {
                    _submissionID = value.Substring(0, 4);
                }
                else
                {
                    _submissionID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string OriNumber
        {
            get { return _oriNumber; }
            set
            {
                // Same rule as SubmissionID with width 9. "  ABCDEFGHI" keeps its leading blanks
                // and loses "HI".
                if (value.Length > 9)
                {
                    _oriNumber = value.Substring(0, 9);
                }
                else
                {
                    _oriNumber = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string SubmissionStartDate
        {
            get { return _submissionStartDate; }
            set
            {
                // The date is kept as raw text of up to 8 characters. No date format is checked
                // here.
                if (value.Length > 8)
                {
                    _submissionStartDate = value.Substring(0, 8);
                }
                else
                {
                    _submissionStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string SubmissionEndDate
        {
            get { return _submissionEndDate; }
            set
            {
                if (value.Length > 8)
                {
                    _submissionEndDate = value.Substring(0, 8);
                }
                else
                {
                    _submissionEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string SubmissionActiveYN
        {
            get { return _submissionActiveYN; }
            set
            {
                // Width 1, so any longer value is reduced to its first character. The character is
                // not checked against any set of values.
                if (value.Length > 1)
                {
                    _submissionActiveYN = value.Substring(0, 1);
                }
                else
                {
                    _submissionActiveYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is the last field, 92 wide, starting at position 30, and it ends the
                // record at 122. With AutoTrimFields on it is held as a trimmed string and padded
                // back only when tRecBuffer is read.
                if (value.Length > 92)
                {
                    _filler = value.Substring(0, 92);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 92);
                }
            }
        }




        #endregion
        #region Public Methods
        //************************************************************************
        //	Constructor
        //************************************************************************

        public REPUCRCL()     // Constructor starts here.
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
            // Field numbers are zero-based, and their order here fixes the order of fields in
            // tRecBuffer. Any unknown number yields an empty name.
            switch (fieldNumber)
            {
                case 0: return "SubmissionID";
                case 1: return "OriNumber";
                case 2: return "SubmissionStartDate";
                case 3: return "SubmissionEndDate";
                case 4: return "SubmissionActiveYN";
                case 5: return "Filler";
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
            // A string switch matches names exactly and case-sensitively. Unknown names, including
            // null, return -1.
            switch (fieldName)
            {
                case "SubmissionID": return 0;
                case "OriNumber": return 1;
                case "SubmissionStartDate": return 2;
                case "SubmissionEndDate": return 3;
                case "SubmissionActiveYN": return 4;
                case "Filler": return 5;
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
            // Each start is the previous start plus the previous width: 0, 0 + 4 = 4, 4 + 9 = 13,
            // 13 + 8 = 21, 21 + 8 = 29, 29 + 1 = 30. Splitting and building go only by widths and
            // never read these starts, so changing a width means updating them by hand. An unknown
            // number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 13;
                case 3: return 21;
                case 4: return 29;
                case 5: return 30;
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
            // These widths drive both GetField when splitting and the padding when building. An
            // unknown number returns 0.
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 9;
                case 2: return 8;
                case 3: return 8;
                case 4: return 1;
                case 5: return 92;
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
                case 0: return SubmissionID;
                case 1: return OriNumber;
                case 2: return SubmissionStartDate;
                case 3: return SubmissionEndDate;
                case 4: return SubmissionActiveYN;
                case 5: return Filler;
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
                case 0: SubmissionID = fieldValue; break;
                case 1: OriNumber = fieldValue; break;
                case 2: SubmissionStartDate = fieldValue; break;
                case 3: SubmissionEndDate = fieldValue; break;
                case 4: SubmissionActiveYN = fieldValue; break;
                case 5: Filler = fieldValue; break;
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
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // Each field is set through its setter. With AutoTrimFields off, every field
                // becomes blanks of its width. With it on, every field holds an empty string.
                // tRecBuffer returns 122 blanks either way.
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
                    // Only the simple type name is compared. An object of another class with the
                    // same name passes this test. GetValue with this class's property then throws,
                    // and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the string form. The source's fields are re-split
                        // and re-trimmed under this instance's AutoTrimFields mode, not the
                        // source's.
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
                // On any failure, and for a null or non-matching source, every field ends up blank
                // rather than partly loaded. An empty buffer makes the first GetField fail and all
                // later ones return empty.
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
            // Trimming removes blanks at both ends and never pads, so trimmed values can be
            // shorter than the field. tRecBuffer pads them when building.
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                // Pads on the right only: "AB" with width 4 becomes "AB  ".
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
                        // catch returns empty and sets -1, so the characters that were there are
                        // dropped and all later fields come back empty.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A field ending exactly on the last character also sets -1. For a
                        // 122-character record, the position after Filler is 123, which is more
                        // than 122.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A fieldLength of zero or less takes everything from the current position
                        // to the end.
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
                    // Padding to smallestLength and then cutting to it leaves exactly
                    // smallestLength characters. A longer record skips this branch and is returned
                    // whole.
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
