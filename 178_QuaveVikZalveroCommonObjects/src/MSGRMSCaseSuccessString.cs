using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Case success record: five fixed fields of 24 + 7 + 2 + 20 + 1 = 54 characters, then
    /// VarPortion, which runs to the end of the string and has no fixed width in the buffer. All
    /// the field-number methods share one numbering, and tRecBuffer lays out the record in that
    /// order.
    /// </summary>
    [Serializable]
    public class MSGRMSCaseSuccessString : IDisposable, IZalveroCommonObject
    {
        private Boolean _disposed = false;
        /// <summary>
        /// Covers the fixed fields only. VarPortion always begins at this offset.
        /// </summary>
        private short _fixedRecordLength = 54;
        private int _fieldCount = 6;
        private Boolean _autoTrimFields = false;

        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reassigning the buffer to itself re-runs every property setter under the new
            // setting, so stored fixed fields lose or regain their padding. VarPortion comes back
            // as it was, except that null comes back empty.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }


 ///<summary>Flags accessed by the GetField and AddToRecord.functions.  They must be shared
 ///   in order to be visible from within the parameterless property that calls the private functions.
 ///   </summary>
        private String _recordToSplit = String.Empty;
        /// <summary>
        /// 1-based position of the next character to read. -1 marks the end, after which GetField
        /// returns empty strings.
        /// </summary>
        private Int16 _nextStartField = 1;
        private String _recordToBuild = String.Empty;
 /// <summary>Public access indicates the number of fields within this structure.</summary>

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

 /// <summary>Public access indicating the length of the fixed portion of the structure.</summary>

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

 ///<summary>
 ///A property for getting and setting the entire record as a string of consecutive characters.
 ///</summary>

        public String tRecBuffer
        {
            get
            {
                String TempString = String.Empty;

                //prep AddToRecord to assemble an entire record
                PrepAddToRecord();
                //loop through all fields, assembling rec as we go
                for (short Ix = 0; Ix <= tFieldCount - 1; Ix++)
                {
                    // The tail is found by the name "VarPortion" alone and is appended unpadded.
                    // Every other field is padded to its width here, and AddToRecord only appends.
                    if (tFieldName(Ix) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(Ix).PadRight(tFieldLength(Ix)), -1);
                    }
                    else if (tFieldName(Ix) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(Ix), -1);
                    }
                }
                // Never shorter than 54. With a 10-character VarPortion the record is 64
                // characters, since GetRecord does not truncate.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //prep GetField to get first field
                PrepGetField(value);
                // The five fixed fields take the first 54 characters, and VarPortion takes all
                // that remain, trailing spaces included. A record of exactly 54 characters leaves
                // VarPortion empty. A shorter one blanks the field it cuts into and every field
                // after it. A null record blanks them all.
                for (short Ix = 0; Ix <= tFieldCount - 1; Ix++)
                {
                    if (tFieldName(Ix) != "VarPortion")
                    {
                        tSetFieldValue(Ix, GetField(tFieldLength(Ix)));
                    }
                    else if (tFieldName(Ix) == "VarPortion")
                    {
                        tSetFieldValue(Ix, GetField(-1));
                    }
                }
            }
        }

 //Declare fields
 ///<summary>
 ///the case number of the request, etc.
 ///</summary>
        private String _rcsCaseNumber = String.Empty;
        public String rcsCaseNumber
        {
            get { return _rcsCaseNumber; }
            set
            {
                // Values over 24 characters are cut and not trimmed, even with AutoTrimFields on.
                // A null value throws NullReferenceException on Length.
                if (value.Length > 24)
                {
                    _rcsCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    _rcsCaseNumber = GetAutoTrimmedField(value, 24);
                }
            }
        }


 ///<summary>
 ///Accepting client's [case host] ID.
 ///</summary>
        private String _rcsID = String.Empty;
        public String rcsID
        {
            get { return _rcsID; }
            set
            {
                if (value.Length > 7)
                {
                    _rcsID = value.Substring(0, 7);
                }
                else
                {
                    _rcsID = GetAutoTrimmedField(value, 7);
                }
            }
        }


 ///<summary>
 ///echoed Case Type (requirement from web service clients).
 ///</summary>
        private String _rcsCaseType = String.Empty;
        public String rcsCaseType
        {
            get { return _rcsCaseType; }
            set
            {
                if (value.Length > 2)
                {
                    _rcsCaseType = value.Substring(0, 2);
                }
                else
                {
                    _rcsCaseType = GetAutoTrimmedField(value, 2);
                }
            }
        }


 ///<summary>
 ///echoed original number.
 ///</summary>
        private String _rcsCaseOrigNumber = String.Empty;
        public String rcsCaseOrigNumber
        {
            get { return _rcsCaseOrigNumber; }
            set
            {
                // For example, a 25-character original number keeps its first 20 characters,
                // leading spaces included.
                if (value.Length > 20)
                {
                    _rcsCaseOrigNumber = value.Substring(0, 20);
                }
                else
                {
                    _rcsCaseOrigNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }


 ///<summary>not implemented; reserved for use with NFIRS and similar operations.</summary>
        private String _rcsKeepEditFlag = String.Empty;
        public String rcsKeepEditFlag
        {
            get { return _rcsKeepEditFlag; }
            set
            {
                if (value.Length > 1)
                {
                    _rcsKeepEditFlag = value.Substring(0, 1);
                }
                else
                {
                    _rcsKeepEditFlag = GetAutoTrimmedField(value, 1);
                }
            }
        }


 ///<summary>echo of var portion.</summary>
        private String _varPortion = String.Empty;
        public String VarPortion
        {
            get { return _varPortion; }
            // Unlike the fixed fields, this setter neither truncates nor pads, and it accepts
            // null. A null VarPortion adds nothing to the buffer, because string concatenation
            // treats null as empty.
            set { _varPortion = value; }
        }



        ///<summary>Implements the Dispose function as defined in the IDisposable interface.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // Nothing is freed. The flag only records the call, and later calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
 ///<summary>
 ///Returns the field name (if valid) for the given field number.
 ///</summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return "rcsCaseNumber";
                case 1 :
                    return "rcsID";
                case 2 :
                    return "rcsCaseType";
                case 3 :
                    return "rcsCaseOrigNumber";
                case 4 :
                    return "rcsKeepEditFlag";
                case 5 :
                    // This exact name is what makes tRecBuffer treat field 5 as the open-ended
                    // tail. Under another name it would be padded to 16330 characters and read as
                    // a fixed field.
                    return "VarPortion";
                default :
                    return String.Empty;
            }
        }

 ///<summary>
 ///Returns the field number (if valid) for the given field name.
 ///</summary>
        public short tFieldByName(String fieldName)
        {
            if (fieldName == "rcsCaseNumber")
            {
                return 0;
            }
            else if (fieldName == "rcsID")
            {
                return 1;
            }
            else if (fieldName == "rcsCaseType")
            {
                return 2;
            }
            else if (fieldName == "rcsCaseOrigNumber")
            {
                return 3;
            }
            else if (fieldName == "rcsKeepEditFlag")
            {
                return 4;
            }
            else if (fieldName == "VarPortion")
            {
                return 5;
            }
            else
            {
                return -1;
            }
        }

        ///<summary>
        ///Returns the starting position (base 0) of the field for this record (if the number is valid).
        ///</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            //return 0 based start position of fld
            switch (fieldNumber)
            {
                // Unknown numbers return 0, the same as field 0, so validate the number with
                // tFieldName or tFieldByName first.
                case 0 :
                    return 0;
                case 1 :
                    return 24;
                case 2 :
                    return 31;
                case 3 :
                    return 33;
                case 4 :
                    return 53;
                // 54 = 33 + 20 + 1, where the fixed part ends.
                case 5 :
                    return 54;
                default :
                    return 0;
            }
        }

        ///<summary>
        ///Returns the length of the field for this record (if the number is valid).
        ///</summary>
        public short tFieldLength(short fieldNumber)
        {
            //return length of fld
            switch (fieldNumber)
            {
                case 0 :
                    return 24;
                case 1 :
                    return 7;
                case 2 :
                    return 2;
                case 3 :
                    return 20;
                case 4 :
                    return 1;
                case 5 :
                    // 54 + 16330 = 16384. tRecBuffer does not use this width; VarPortion is
                    // written and read whole.
                    return 16330;
                default :
                    return 0;
            }
        }

        ///<summary>
        ///Returns the value of the field referenced by the field number, as a string (if the number is valid).
        ///</summary>
        public String tGetFieldValue(short fieldNumber)
        {
            //return value of fld
            switch (fieldNumber)
            {
                case 0 :
                    return rcsCaseNumber;
                case 1 :
                    return rcsID;
                case 2 :
                    return rcsCaseType;
                case 3 :
                    return rcsCaseOrigNumber;
                case 4 :
                    return rcsKeepEditFlag;
                case 5 :
                    return VarPortion;
                default :
                    return String.Empty;
            }
        }

        ///<summary>
        ///Sets the value of the field referenced by the field number, if the number and le content is valid.
        ///</summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            //set value of fld
            switch (fieldNumber)
            {
                case 0 :
                    rcsCaseNumber = fieldValue;

                    break;
                case 1 :
                    rcsID = fieldValue;

                    break;
                case 2 :
                    rcsCaseType = fieldValue;

                    break;
                case 3 :
                    rcsCaseOrigNumber = fieldValue;

                    break;
                case 4 :
                    rcsKeepEditFlag = fieldValue;

                    break;
                case 5 :
                    VarPortion = fieldValue;

                    break;
                // Field numbers outside 0 to 5 are ignored without error.
                default :

                    break;
            }
        }

        ///<summary>
        ///Sets all record fields to empty string.
        ///</summary>
        public void tClearRec()
        {
            for (short Ix = 0; Ix <= tFieldCount; Ix++)
            {
                // With AutoTrimFields off, fixed fields become spaces of full width rather than
                // empty strings. VarPortion becomes empty.
                tSetFieldValue(Ix, String.Empty);
            }
        }

 ///<summary>
 ///Public function to copy contents from one record to another, IF the variables are of the same type,
 ///and if the source record can be successfully accessed (if it is not, the record will be emptied).
 ///</summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                //if not nothing and other rec is the same type, clone
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. Values are copied by re-parsing the
                    // source's buffer, so this record's AutoTrimFields setting applies, not the
                    // source's.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // A different class with the same name fails in GetValue and ends in the
                        // catch below.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // A null source, a mismatched type or any failure clears this record rather than
                // leaving it as it was.
                tRecBuffer = String.Empty;
            }
        }

 ///<summary>Trims or right pads a string based on the value of the autotrim setting.</summary>

        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim also removes leading spaces, so a value moves to the left edge of its field
                // once written back to the buffer.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

 ///<summary>Clears the buffer that is being used to save record data</summary>

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

 ///<summary>Appends the given field to the record that is being built through calls to AddToRecord.</summary>

        private void AddToRecord(String field, Int16 fieldLength)
        {
            //add field to rec being built
            //if field length is zero, that means field is a lv field and must be added
            //to the end of our record
            //otherwise it is padded to its proper length before appending to the record
            if ((fieldLength > 0))
            {
                // PadRight does not shorten, so a field longer than its width would move every
                // later field.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

 ///<summary>Resets start position and copies the given record to a common "splitter record".</summary>

        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

 ///<summary>
 ///Returns the next fields of length from the record that is currently in the common "splitter record."
 ///</summary>
        private String GetField(Int16 fieldLength)
        {
            String TempString = String.Empty;
            try
            {
                //if field was to be last field, funcs should call with field len = -1
                //only get field that was requested
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch returns an empty field and stops all further reads.
                        TempString = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        //make sure we don't go past end of source string
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                        //else next field was lv and goes to end of record
                    }
                    else
                    {
                        // Reads from the current position to the end of the record, so only the
                        // last field may be read this way.
                        TempString = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }
            return TempString;
        }

 ///<summary>
 ///Returns the record that is being built through calls to AddToRecord, padded to be at least
 ///as long as the length passed in.
 ///</summary>
        private String GetRecord(Int16 smallestLength)
        {
            String recordToReturn = String.Empty;
            // Records shorter than smallestLength get trailing spaces. Longer ones, such as any
            // with a VarPortion, come back whole.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // If SmallestLength was provided, pad the RecordToBuild with spaces up to the
                    // length of the record that we want to return, and then compress the length of the RecordToReturn
                    // so that it matches the length passed in.
                    // Remember, if we're about to return a record because the user wants to set up and then return another record instance,
                    // the padding of the RecordToBuild is going to be necessary.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // If smallestLength wasn't passed in, we don't need to pad the RecordToBuild.
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                //if it is at least as long as smallest length, return it
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }
    }
}
