/*
 * Converts between a 70-character fixed-width record and fourteen string properties, in both
 * directions. Parallel switch tables indexed 0–13 give each field's name, start, width, getter and
 * setter. tRecBuffer walks those tables in index order: reading it pads every property to its
 * width and joins them, and writing it moves a cursor through the incoming string and passes each
 * slice to the matching property setter. The property setters truncate long values and then pad or
 * trim short ones, depending on AutoTrimFields. The build buffer and the split cursor are instance
 * fields that each tRecBuffer call resets before it uses them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGFMSHazInquiryString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Dispose sets this flag, but no member reads it, so a disposed instance still builds and
        /// splits records normally.
        /// </summary>
        private bool _disposed;

        #region "Resulting Object Backgrounders"

        /// <summary>
        /// Width of the whole record. The fourteen widths in tFieldLength add up to exactly this:
        /// 7+3+6+25+4+8+8+1+1+1+1+1+2+2 = 70. Reading tRecBuffer pads its result up to this length.
        /// </summary>
        private short _fixedRecordLength = 70;
        /// <summary>
        /// Number of indexes the loops visit, 0 through 13. It must match the cases in every switch
        /// table, because an index with no case reads as an empty name, a zero width and an empty
        /// value.
        /// </summary>
        private Int32 _fieldCount = 14;

        /// <summary>
        /// Read by GetAutoTrimmedField on every property assignment. It is false by default, so
        /// values are space-padded to their field width until trimming is turned on.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region "Split Record, Build Record, and AutoTrim Properties"

        #region "AutoTrimFields"

        public bool AutoTrimFields
        { 
            get {return _autoTrimFields;}
            set 
            { 
                // The flag has to change before the self-assignment that follows. That
                // self-assignment builds the record from the current values and splits it again,
                // so every property setter re-applies the new mode. With trimming turned on, hiJur
                // "AB " becomes "AB"; with it turned off, it goes back to "AB ".
                _autoTrimFields = value;
                //Refresh fields
                tRecBuffer = tRecBuffer; 
            }
        }

        #endregion 

        #region "tFieldCount"

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        #endregion

        #region "tFixedRecLen"

        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        #endregion

        #region "tRecBuffer (Property)"


        /// <summary>
        /// Reading builds a record from the properties, and writing splits a string into them.
        /// AutoTrimFields and tClone both depend on this round trip.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string rtnRecord = string.Empty;

                // Clears the build buffer first; without this, each read would append to the
                // previous read's result.
                PrepAddToRecord();

                for (System.Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // None of the fourteen names in tFieldName is VarPortion, so every field takes
                    // this padded branch.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    { 
                        // PadRight restores trimmed values to full width, so the record layout is
                        // the same in either trim mode. PadRight never shortens a value, but the
                        // property setters have already capped each value at its width.
                        // AddToRecord gets -1 because the piece is already padded.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                         
                }

                // The joined fields are normally exactly 70 characters long. GetRecord only
                // lengthens a shorter result and never cuts a longer one.
                rtnRecord = GetRecord(tFixedRecLen);

                return rtnRecord;
            }
            set
            {
                // Puts the cursor at position 1 of value. A null value fails on the first
                // Substring inside GetField, which catches the failure, so every field is then set
                // from an empty string.
                PrepGetField(value);

                //NOTE: Assuming fixed file layout for now.
                for (System.Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // For a 70-character record, hiID gets characters 1–7, hiJur 8–10,
                        // hiStreetNum 11–16, and so on up to hiStreetPostDir at 69–70, after which
                        // the cursor passes the end. For a 12-character record, hiID and hiJur are
                        // filled, hiStreetNum's slice fails, and it and every later field are set
                        // from empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                     
                }
            }
        }
        
        #endregion

        #endregion

        #region "Properties"

        private string _hiID = string.Empty;
        /// <summary>
        /// All field setters here follow this pattern. A value longer than the width is cut to its
        /// first N characters, untrimmed even when AutoTrimFields is on. Otherwise
        /// GetAutoTrimmedField trims it or pads it to N. With trimming off, "12345678" becomes
        /// "1234567" and "123" becomes "123    ". A null value throws on the Length check.
        /// </summary>
        public string hiID
        {
            get { return _hiID; }
            set 
            {
                //Just in case 
                if (value.Length > 7)
                { _hiID = value.Substring(0, 7); }
                else
                { _hiID = GetAutoTrimmedField(value, 7); }

            }
        }

        private string _hiJur = string.Empty;
        public string hiJur
        {
            get { return _hiJur; }
            set 
            {
                //Just in case 
                if (value.Length > 3)
                { _hiJur = value.Substring(0, 3); }
                else
                { _hiJur = GetAutoTrimmedField(value, 3); }
            }
        }

        private string _hiStreetNum = string.Empty;
        public string hiStreetNum
        {
            get { return _hiStreetNum; }
            set 
            {
                //Just in case 
                if (value.Length > 6)
                { _hiStreetNum = value.Substring(0, 6); }
                else
                { _hiStreetNum = GetAutoTrimmedField(value, 6); }

            }
        }

        private string _hiStreetName = string.Empty;
        public string hiStreetName
        {
            get { return _hiStreetName; }
            set 
            {
                //Just in case 
                if (value.Length > 25)
                { _hiStreetName = value.Substring(0, 25); }
                else
                { _hiStreetName = GetAutoTrimmedField(value, 25); }

            }
        }

        private string _hiStreetSuf = string.Empty;
        public string hiStreetSuf
        {
            get { return _hiStreetSuf; }
            set 
            {
                //Just in case 
                if (value.Length > 4)
                { _hiStreetSuf = value.Substring(0, 4); }
                else
                { _hiStreetSuf = GetAutoTrimmedField(value, 4); }
                
            }
        }

        /// <summary>
        /// Stored as any 8 characters; nothing checks the content for a date format, and the same
        /// holds for hiToDate.
        /// </summary>
        private string _hiFromDate = string.Empty;
        public string hiFromDate
        {
            get { return _hiFromDate; }
            set 
            {
                //Just in case 
                if (value.Length > 8)
                { _hiFromDate = value.Substring(0, 8); }
                else
                { _hiFromDate = GetAutoTrimmedField(value, 8); }
                
            }
        }

        private string _hiToDate = string.Empty;
        public string hiToDate
        {
            get { return _hiToDate; }
            set 
            {
                //Just in case 
                if (value.Length > 8)
                { _hiToDate = value.Substring(0, 8); }
                else
                { _hiToDate = GetAutoTrimmedField(value, 8); }

            }
        }

        private string _hiPermitsYN = string.Empty;
        /// <summary>
        /// Any single character is kept. The YN fields do not restrict the value to particular
        /// letters.
        /// </summary>
        public string hiPermitsYN
        {
            get { return _hiPermitsYN; }
            set 
            {
                //Just in case 
                if (value.Length > 1)
                { _hiPermitsYN = value.Substring(0, 1); }
                else
                { _hiPermitsYN = GetAutoTrimmedField(value, 1); }

            }
        }

        private string _hiInspectionsYN = string.Empty;
        public string hiInspectionsYN
        {
            get { return _hiInspectionsYN; }
            set
            {
                //Just in case 
                if (value.Length > 1)
                { _hiInspectionsYN = value.Substring(0, 1); }
                else
                { _hiInspectionsYN = GetAutoTrimmedField(value, 1); }

            }
        }

        private string _hiComplaintsYN = string.Empty;
        public string hiComplaintsYN
        {
            get { return _hiComplaintsYN; }
            set 
            {
                //Just in case 
                if (value.Length > 1)
                { _hiComplaintsYN = value.Substring(0, 1); }
                else
                { _hiComplaintsYN = GetAutoTrimmedField(value, 1); }

            }
        }

        private string _hiViolationsYN = string.Empty;
        public string hiViolationsYN
        {
            get { return _hiViolationsYN; }
            set 
            {
                //Just in case 
                if (value.Length > 1)
                { _hiViolationsYN = value.Substring(0, 1); }
                else
                { _hiViolationsYN = GetAutoTrimmedField(value, 1); }

            }
        }

        private string _hiFireIncidentsYN = string.Empty;
        public string hiFireIncidentsYN
        {
            get { return _hiFireIncidentsYN; }
            set 
            {
                //Just in case 
                if (value.Length > 1)
                { _hiFireIncidentsYN = value.Substring(0, 1); }
                else
                { _hiFireIncidentsYN = GetAutoTrimmedField(value, 1); }

            }
        }

        private string _hiStreetPreDir = string.Empty;
        public string hiStreetPreDir
        {
            get { return _hiStreetPreDir; }
            set 
            {
                //Just in case 
                if (value.Length > 2)
                { _hiStreetPreDir = value.Substring(0, 2); }
                else
                { _hiStreetPreDir = GetAutoTrimmedField(value, 2); }

            }
        }

        private string _hiStreetPostDir = string.Empty;
        public string hiStreetPostDir
        {
            get { return _hiStreetPostDir; }
            set 
            {
                //Just in case 
                if (value.Length > 2)
                { _hiStreetPostDir = value.Substring(0, 2); }
                else
                { _hiStreetPostDir = GetAutoTrimmedField(value, 2); }

            }
        }

        #endregion

        #region "Constructors / Destructors"

        /// <summary>
        /// The fields start as unpadded empty strings, yet the first read of tRecBuffer still
        /// returns 70 spaces, because the getter pads each field.
        /// </summary>
        public MSGFMSHazInquiryString()
        {
        }

        /// <summary>
        /// Only marks the instance disposed; there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private  void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region "Record Buffer Helper Methods"

        #region "tFieldName"

        /// <summary>
        /// Maps an index to a name in record order. Indexes outside 0–13 return an empty string.
        /// </summary>
        public string tFieldName(System.Int16 fieldNumber)
        {
            string rtnVal = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = "hiID";
                    break;
                case 1:
                    rtnVal = "hiJur";
                    break;
                case 2:
                    rtnVal = "hiStreetNum";
                    break;
                case 3:
                    rtnVal = "hiStreetName";
                    break;
                case 4:
                    rtnVal = "hiStreetSuf";
                    break;
                case 5:
                    rtnVal = "hiFromDate";
                    break;
                case 6:
                    rtnVal = "hiToDate";
                    break;
                case 7:
                    rtnVal = "hiPermitsYN";
                    break;
                case 8:
                    rtnVal = "hiInspectionsYN";
                    break;
                case 9:
                    rtnVal = "hiComplaintsYN";
                    break;
                case 10:
                    rtnVal = "hiViolationsYN";
                    break;
                case 11:
                    rtnVal = "hiFireIncidentsYN";
                    break;
                case 12:
                    rtnVal = "hiStreetPreDir";
                    break;
                case 13:
                    rtnVal = "hiStreetPostDir";
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldByName"

        /// <summary>
        /// Inverse of tFieldName. The string switch is case-sensitive, so an unknown name or a name
        /// with different casing returns -1.
        /// </summary>
        public System.Int16 tFieldByName(string fieldName)
        {
            System.Int16 rtnVal = -1;

            switch (fieldName)
            {
                case "hiID":
                    rtnVal = 0;
                    break;
                case "hiJur":
                    rtnVal = 1;
                    break;
                case "hiStreetNum":
                    rtnVal = 2;
                    break;
                case "hiStreetName":
                    rtnVal = 3;
                    break;
                case "hiStreetSuf":
                    rtnVal = 4;
                    break;
                case "hiFromDate":
                    rtnVal = 5;
                    break;
                case "hiToDate":
                    rtnVal = 6;
                    break;
                case "hiPermitsYN":
                    rtnVal = 7;
                    break;
                case "hiInspectionsYN":
                    rtnVal = 8;
                    break;
                case "hiComplaintsYN":
                    rtnVal = 9;
                    break;
                case "hiViolationsYN":
                    rtnVal = 10;
                    break;
                case "hiFireIncidentsYN":
                    rtnVal = 11;
                    break;
                case "hiStreetPreDir":
                    rtnVal = 12;
                    break;
                case "hiStreetPostDir":
                    rtnVal = 13;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldStartPosition"

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width
        /// (hiStreetName: 10 + 6 = 16). GetField keeps its own one-based cursor and does not read
        /// this table. A layout change must therefore keep this table, tFieldLength, the widths in
        /// the property setters and _fixedRecordLength in step.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            System.Int16 rtnVal = 0;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = 0;
                    break;
                case 1:
                    rtnVal = 7;
                    break;
                case 2:
                    rtnVal = 10;
                    break;
                case 3:
                    rtnVal = 16;
                    break;
                case 4:
                    rtnVal = 41;
                    break;
                case 5:
                    rtnVal = 45;
                    break;
                case 6:
                    rtnVal = 53;
                    break;
                case 7:
                    rtnVal = 61;
                    break;
                case 8:
                    rtnVal = 62;
                    break;
                case 9:
                    rtnVal = 63;
                    break;
                case 10:
                    rtnVal = 64;
                    break;
                case 11:
                    rtnVal = 65;
                    break;
                case 12:
                    rtnVal = 66;
                    break;
                case 13:
                    rtnVal = 68;
                    break;
            }


            return rtnVal;
        }

        #endregion

        #region "tFieldLength"

        /// <summary>
        /// The same widths are used to slice incoming records and to pad outgoing ones. Unknown
        /// indexes return 0.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            System.Int16 rtnVal = 0;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = 7;
                    break;
                case 1:
                    rtnVal = 3;
                    break;
                case 2:
                    rtnVal = 6;
                    break;
                case 3:
                    rtnVal = 25;
                    break;
                case 4:
                    rtnVal = 4;
                    break;
                case 5:
                    rtnVal = 8;
                    break;
                case 6:
                    rtnVal = 8;
                    break;
                case 7:
                    rtnVal = 1;
                    break;
                case 8:
                    rtnVal = 1;
                    break;
                case 9:
                    rtnVal = 1;
                    break;
                case 10:
                    rtnVal = 1;
                    break;
                case 11:
                    rtnVal = 1;
                    break;
                case 12:
                    rtnVal = 2;
                    break;
                case 13:
                    rtnVal = 2;
                    break;
            }


            return rtnVal;
        }

        #endregion

        #region "tGetFieldValue"

        /// <summary>
        /// Returns the stored value, which may be padded or trimmed depending on the trim mode in
        /// force when it was set. Unknown indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(System.Int16 fieldNumber)
        {
            string rtnVal = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = hiID;
                    break;
                case 1:
                    rtnVal = hiJur;
                    break;
                case 2:
                    rtnVal = hiStreetNum;
                    break;
                case 3:
                    rtnVal = hiStreetName;
                    break;
                case 4:
                    rtnVal = hiStreetSuf;
                    break;
                case 5:
                    rtnVal = hiFromDate;
                    break;
                case 6:
                    rtnVal = hiToDate;
                    break;
                case 7:
                    rtnVal = hiPermitsYN;
                    break;
                case 8:
                    rtnVal = hiInspectionsYN;
                    break;
                case 9:
                    rtnVal = hiComplaintsYN;
                    break;
                case 10:
                    rtnVal = hiViolationsYN;
                    break;
                case 11:
                    rtnVal = hiFireIncidentsYN;
                    break;
                case 12:
                    rtnVal = hiStreetPreDir;
                    break;
                case 13:
                    rtnVal = hiStreetPostDir;
                    break;
            }


            return rtnVal;
        }

        #endregion

        #region "tSetFieldValue"

        /// <summary>
        /// Assigns through the property setters so the truncate, pad and trim rules apply. Unknown
        /// indexes are ignored.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    hiID = fieldValue;
                    break;
                case 1:
                    hiJur = fieldValue;
                    break;
                case 2:
                    hiStreetNum = fieldValue;
                    break;
                case 3:
                    hiStreetName = fieldValue;
                    break;
                case 4:
                    hiStreetSuf = fieldValue;
                    break;
                case 5:
                    hiFromDate = fieldValue;
                    break;
                case 6:
                    hiToDate = fieldValue;
                    break;
                case 7:
                    hiPermitsYN = fieldValue;
                    break;
                case 8:
                    hiInspectionsYN = fieldValue;
                    break;
                case 9:
                    hiComplaintsYN = fieldValue;
                    break;
                case 10:
                    hiViolationsYN = fieldValue;
                    break;
                case 11:
                    hiFireIncidentsYN = fieldValue;
                    break;
                case 12:
                    hiStreetPreDir = fieldValue;
                    break;
                case 13:
                    hiStreetPostDir = fieldValue;
                    break;
            }


        }

        #endregion

        #region "tClearRec"

        /// <summary>
        /// Empties every field. With trimming off, the setters turn each one into spaces of full
        /// width; with it on, each stays empty.
        /// </summary>
        public void tClearRec()
        {
            for (System.Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        #endregion

        #region "tClone"

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and splitting that string into this
        /// one. The check compares only the short type name. A null source, a source with a
        /// different name, or a failure inside the try all clear this record by assigning an empty
        /// buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source. A
                        // source of a different type that shares the short name makes GetValue
                        // throw, which drops into the catch.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty string fails the first slice in GetField, so every field is set
                        // from empty.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch (System.Exception)
            {
                tRecBuffer = string.Empty;
            }
        }
        
        #endregion

        #endregion

        #region "Custom Methods"

        #region "GetAutoTrimmedField"

        /// <summary>
        /// Only called for values no longer than fieldLength. Trim removes whitespace at both ends,
        /// so " 12 " is stored as "12" when trimming is on. PadRight only lengthens.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
        {
            //If to be autotrimmed, just return the value trimmed.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                //NOT autotrimmed - return the field value padded to the current fieldlength.
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion

        #endregion

        #region "Record Buffer - Split and Build"


        /// <summary>
        /// _recordToSplit holds the string being split. _nextStartField is the one-based position
        /// of the next unread character, or -1 once the end has been passed or a slice has failed.
        /// </summary>
        private string _recordToSplit;
        private System.Int16 _nextStartField;

        #region "PrepAddToRecord"
        /// <summary>
        /// Collects the outgoing record between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        #endregion

        #region "AddToRecord"

        /// <summary>
        /// A positive fieldLength pads the piece; zero or a negative value appends it as given,
        /// which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, System.Int16 fieldLength)
        {
            if (fieldLength > 0)
            { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); }
            else
            { _recordToBuild = _recordToBuild + field; }
        }

        #endregion 

        #region "PrepGetField"
        //Need to call first when using...
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts one when it slices.
            _nextStartField = 1;
        }

        #endregion

        #region "GetField"

        //NOTE: Make sure _recordToSplit is NOT Nothing

        private string GetField(System.Int16 fieldLength)
        {
            string rtnString = string.Empty;

            try
            {

                // Once the cursor is -1, every later call returns an empty string without touching
                // the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain. The catch then
                        // returns an empty string and stops the cursor.
                        rtnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Convert.ToInt16 throws if the sum exceeds 32767, and that also ends in
                        // the catch.
                        _nextStartField = System.Convert.ToInt16(_nextStartField + fieldLength);

                        // On a 70-character record, reading the last 2-character field moves the
                        // cursor from 69 to 71, which stops it.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A fieldLength of zero or less reads everything from the cursor to the
                        // end.
                        rtnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return rtnString;
        }

        #endregion

        #region "GetRecord"

        /// <summary>
        /// Only lengthens: a 60-character build becomes 70 characters with ten trailing spaces,
        /// while an 80-character build is returned whole.
        /// </summary>
        private string GetRecord(System.Int16 smallestLength)
        {
            string returnedRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                { returnedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else
                { returnedRecord = _recordToBuild; }
            }
            else
            { returnedRecord = _recordToBuild; }

            return returnedRecord;
        }

        #endregion


        #endregion
    }
}
