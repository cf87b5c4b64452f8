using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Request record of three fixed fields, 24 + 7 + 2 = 33 characters, with no variable tail.
    /// tFieldName, tFieldLength, tFieldStartPosition, tGetFieldValue, tSetFieldValue and
    /// tFieldByName must all use one numbering, because tRecBuffer lays out the record in that
    /// order.
    /// </summary>
    [Serializable]
    public class MSGRMSCaseRequestString : IDisposable, IZalveroCommonObject
    {
        private Boolean _disposed = false;
        /// <summary>
        /// Equals the sum of the field widths (24 + 7 + 2). The buffer getter never returns less
        /// than this.
        /// </summary>
        private short _fixedRecordLength = 33;
        private int _fieldCount = 3;
        private Boolean _autoTrimFields = false;
        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reassigning the buffer to itself runs every property setter again under the new
            // setting. Switching on strips the padding from stored values; switching off pads them
            // back to full width.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }


 ///<summary>Flags accessed by the GetField and AddToRecord.functions.  They must be shared
 ///   in order to be visible from within the parameterless property that calls the private functions.
 ///   </summary>
        private String _recordToSplit = String.Empty;
        /// <summary>
        /// 1-based read position into _recordToSplit. -1 marks the end, after which every GetField
        /// returns an empty string.
        /// </summary>
        private Int16 _nextStartField = 1;
        private String _recordToBuild = String.Empty;
 ///<summary>Public access indicates the number of fields within this structure.</summary>

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

 ///<summary>Public access indicating the length of the fixed portion of the structure.</summary>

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
                    // The tail is recognised only by the name "VarPortion". This record has no
                    // such field, so every field takes the fixed-width branch.
                    if (tFieldName(Ix) != "VarPortion")
                    {
                        // The value is padded here, and AddToRecord is called with -1 so it only
                        // appends. The setters cap each value at its width, so every field lands
                        // exactly at its tFieldStartPosition.
                        AddToRecord(tGetFieldValue(Ix).PadRight(tFieldLength(Ix)), -1);
                    }
                    else if (tFieldName(Ix) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(Ix), -1);
                    }
                }
                // The fixed fields already total 33 characters, so the result is exactly 33 long.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //prep GetField to get first field
                PrepGetField(value);
                // Characters past the 33rd are ignored, since no field reads to the end. A record
                // too short for a field blanks that field and all after it: a 30-character record
                // keeps rcrCaseNumber and blanks rcrID and rcrViewMode. A null record blanks every
                // field.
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
 ///General Case Number.
 ///</summary>
        private String _rcrCaseNumber = String.Empty;
        public String rcrCaseNumber
        {
            get { return _rcrCaseNumber; }
            set
            {
                // Longer values are cut to 24 characters and are not trimmed, even with
                // AutoTrimFields on. A null value throws NullReferenceException on Length.
                if (value.Length > 24)
                {
                    _rcrCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    _rcrCaseNumber = GetAutoTrimmedField(value, 24);
                }
            }
        }


 ///<summary>
 ///ID of client in "record mode" to process for them.
 ///</summary>
        private String _rcrID = String.Empty;
        public String rcrID
        {
            get { return _rcrID; }
            set
            {
                // For example "  ABC12345" becomes "  ABC12", keeping its leading spaces whatever
                // AutoTrimFields says.
                if (value.Length > 7)
                {
                    _rcrID = value.Substring(0, 7);
                }
                else
                {
                    _rcrID = GetAutoTrimmedField(value, 7);
                }
            }
        }


 ///<summary>
 ///New case and needed by new web services to simulate view mode, which is no longer used.
 ///</summary>
        private String _rcrViewMode = String.Empty;
        public String rcrViewMode
        {
            get { return _rcrViewMode; }
            set
            {
                if (value.Length > 2)
                {
                    _rcrViewMode = value.Substring(0, 2);
                }
                else
                {
                    _rcrViewMode = GetAutoTrimmedField(value, 2);
                }
            }
        }



        ///<summary>Implements the Dispose function as defined in the IDisposable interface.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // Nothing is released. The flag only records the call, and repeated calls change
            // nothing.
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
            // The order here defines the record layout. Returning "VarPortion" for a number would
            // make tRecBuffer append and read that field whole instead of at a fixed width.
            switch (fieldNumber)
            {
                case 0 :
                    return "rcrCaseNumber";
                case 1 :
                    return "rcrID";
                case 2 :
                    return "rcrViewMode";
                default :
                    return String.Empty;
            }
        }

 ///<summary>
 ///Returns the field number (if valid) for the given field name.
 ///</summary>
        public short tFieldByName(String fieldName)
        {
            if (fieldName == "rcrCaseNumber")
            {
                return 0;
            }
            else if (fieldName == "rcrID")
            {
                return 1;
            }
            else if (fieldName == "rcrViewMode")
            {
                return 2;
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
                // Each start is the sum of the earlier widths: 24 for rcrID, 24 + 7 = 31 for
                // rcrViewMode. Unknown numbers also return 0, the same as field 0, so check the
                // number with tFieldName first.
                case 0 :
                    return 0;
                case 1 :
                    return 24;
                case 2 :
                    return 31;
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
                // tRecBuffer slices and pads by these widths. They must equal the limits in the
                // property setters and add up to _fixedRecordLength.
                case 0 :
                    return 24;
                case 1 :
                    return 7;
                case 2 :
                    return 2;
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
                    return rcrCaseNumber;
                case 1 :
                    return rcrID;
                case 2 :
                    return rcrViewMode;
                default :
                    return String.Empty;
            }
        }

 ///<summary>
 ///Sets the value of the field referenced by the field number, if the number andle content is valid.
 ///</summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            //set value of fld
            switch (fieldNumber)
            {
                case 0 :
                    rcrCaseNumber = fieldValue;

                    break;
                case 1 :
                    rcrID = fieldValue;

                    break;
                case 2 :
                    rcrViewMode = fieldValue;

                    break;
                // Numbers outside 0 to 2 are ignored without error.
                default :

                    break;
            }
        }

 ///<summary>
 ///Sets all record fields to empty string.
 ///</summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes spaces of its full width rather than an
            // empty string.
            for (short Ix = 0; Ix <= tFieldCount - 1; Ix++)
            {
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
                    // Only the short type name is compared. The copy goes through tRecBuffer, so
                    // source values are re-parsed under this record's AutoTrimFields setting, not
                    // the source's.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // A different class that shares the name makes GetValue throw, which ends
                        // in the catch below.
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
                // A null source, a type mismatch or any failure leaves this record cleared rather
                // than unchanged.
                tRecBuffer = String.Empty;
            }
        }

 ///<summary>Trims or right pads a string based on the value of the autotrim setting.</summary>

        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            // Trim removes leading as well as trailing whitespace. For example, " 7" in
            // rcrViewMode is stored as "7" and written back to the buffer as "7 ".
            if (_autoTrimFields)
            {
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
                // PadRight never shortens, so a field longer than its width would push every later
                // field out of position.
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
                    // Substring throws when fewer than fieldLength characters remain. The catch
                    // turns that into an empty field and stops further reads.
                    if ((fieldLength > 0))
                    {
                        TempString = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        //make sure we don't go past end of source string
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            // Reaching exactly the end also stops reads, so later fields come back
                            // empty instead of failing in Substring.
                            _nextStartField = -1;
                        }
                        //else next field was lv and goes to end of record
                    }
                    else
                    {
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
            // Shorter records are padded with spaces up to smallestLength. Longer ones are
            // returned whole and never truncated.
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
