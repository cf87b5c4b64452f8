using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Case transfer record: six fixed fields of 24 + 7 + 2 + 20 + 1 + 2 = 56 characters, then
    /// VarPortion running to the end of the string. The field-number methods share one numbering,
    /// which tRecBuffer uses as the layout order. rctCaseType sits after rctKeepEditFlag, so the
    /// tail starts at 56, not 54.
    /// </summary>
    [Serializable]
    public class MSGRMSCaseTransferString : IDisposable, IZalveroCommonObject
    {
        private Boolean _disposed = false;
        /// <summary>
        /// Length of the fixed fields only. VarPortion always starts at this offset.
        /// </summary>
        private short _fixedRecordLength = 56;
        private int _fieldCount = 7;
        private Boolean _autoTrimFields = false;
        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reassigning the buffer to itself runs every setter again, so the fixed fields pick
            // up the new trimming rule at once. VarPortion is appended and read back whole, so it
            // survives unchanged, except that null becomes empty.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }


 /// <summary>Flags accessed by the GetField and AddToRecord.functions.  They must be shared
 ///   in order to be visible from within the parameterless property that calls the private functions.
 ///   </summary>
        private String _recordToSplit = String.Empty;
        /// <summary>
        /// 1-based read position. -1 means the record is used up, and any further GetField returns
        /// an empty string.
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
                    // Only a field named "VarPortion" skips padding. All other fields are padded
                    // here, and AddToRecord with -1 just appends.
                    if (tFieldName(Ix) != "VarPortion")
                    {
                        // The setters cap each value at its width, so padding alone puts every
                        // field at its tFieldStartPosition.
                        AddToRecord(tGetFieldValue(Ix).PadRight(tFieldLength(Ix)), -1);
                    }
                    else if (tFieldName(Ix) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(Ix), -1);
                    }
                }
                // Never shorter than 56. A 100-character VarPortion gives 156 characters, since
                // nothing is truncated.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //prep GetField to get first field
                PrepGetField(value);
                // The fixed fields consume the first 56 characters, and VarPortion receives
                // everything after them, trailing spaces included. Exactly 56 characters give an
                // empty VarPortion. A shorter record blanks the field it ends in and all later
                // ones. A null record blanks every field.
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
 ///The number of the case to be transferred.  This must be provided in ALL methods of the service.
 ///Right now, the value of this number does not matter in any circumstance.
 ///FUTURE: For NFIRS 5.0, add a value to these strings that indicates whether or not
 ///we need to trace back to the original (CAD1) case number before issuing this call.
 ///</summary>
        private String _rctCaseNumber = String.Empty;
        public String rctCaseNumber
        {
            get { return _rctCaseNumber; }
            set
            {
                // Values over 24 characters are cut without trimming, even with AutoTrimFields on.
                // A null value throws NullReferenceException on Length.
                if (value.Length > 24)
                {
                    _rctCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    _rctCaseNumber = GetAutoTrimmedField(value, 24);
                }
            }
        }


 ///<summary>The ID of the client trying to transfer a case by setting this data block.</summary>
        private String _rctID = String.Empty;
        public String rctID
        {
            get { return _rctID; }
            set
            {
                if (value.Length > 7)
                {
                    _rctID = value.Substring(0, 7);
                }
                else
                {
                    _rctID = GetAutoTrimmedField(value, 7);
                }
            }
        }

 ///<summary>
 ///Service field no longer used.  Retained because of backwards compatibility requirements.
 ///</summary>
        private String _rctViewMode = String.Empty;
        public String rctViewMode
        {
            get { return _rctViewMode; }
            set
            {
                if (value.Length > 2)
                {
                    _rctViewMode = value.Substring(0, 2);
                }
                else
                {
                    _rctViewMode = GetAutoTrimmedField(value, 2);
                }
            }
        }

 ///<summary>
 ///Used for certain interfaces (example, NFIRS).  Allows calling application to tell us to use
 ///this case number rather than trace it back to the original (not implemented at this time).
 ///</summary>
        private String _rctOrigCaseNumber = String.Empty;
        public String rctOrigCaseNumber
        {
            get { return _rctOrigCaseNumber; }
            set
            {
                // For example, "  " followed by 20 digits keeps the two spaces and the first 18
                // digits.
                if (value.Length > 20)
                {
                    _rctOrigCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _rctOrigCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

 ///<summary>
 ///Allows client to tell CHost/CAD that the case to be transferred has been changed and will be
 ///resent later.  This is useful only if CHost is in Edit Mode (but that doesn't stop the service from
 ///accepting the settings and applying them) for those cases.
 ///</summary>
        private String _rctKeepEditFlag = String.Empty;
        public String rctKeepEditFlag
        {
            get { return _rctKeepEditFlag; }
            set
            {
                if (value.Length > 1)
                {
                    _rctKeepEditFlag = value.Substring(0, 1);
                }
                else
                {
                    _rctKeepEditFlag = GetAutoTrimmedField(value, 1);
                }
            }
        }


 ///<summary>
 ///Normally blank, this lets us specify a particular type of case to be created (example: NFIRS).
 ///Needed since SQL Clients can't convert to "Case Source" format.
 ///The contents of this field should match exactly any value that makes sense to a CAD or to Message Switch.
 ///Example values: "RP", "IN", "WF", "SU", "EL", etc.
 ///</summary>
        private String _rctCaseType = String.Empty;
        public String rctCaseType
        {
            get { return _rctCaseType; }
            set
            {
                // Only the first two characters of a longer value are kept.
                if (value.Length > 2)
                {
                    _rctCaseType = value.Substring(0, 2);
                }
                else
                {
                    _rctCaseType = GetAutoTrimmedField(value, 2);
                }
            }
        }


 ///<summary>
 ///Contains the "portable" version of the case to transfer (not "Case Source" format), formatted to either a MDC or ECS
 ///interface specification.  Only NFIRS allows the Case Source (MDC format) to be specified in this field.
 ///</summary>
        private String _varPortion = String.Empty;
        public String VarPortion
        {
            get { return _varPortion; }
            // No truncation, padding or trimming applies here, and null is accepted. A null
            // VarPortion contributes nothing to the buffer, because string concatenation treats
            // null as empty.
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
            // Nothing is released. The flag only records the call, and repeat calls do nothing
            // more.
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
                    return "rctCaseNumber";
                case 1 :
                    return "rctID";
                case 2 :
                    return "rctViewMode";
                case 3 :
                    return "rctOrigCaseNumber";
                case 4 :
                    return "rctKeepEditFlag";
                case 5 :
                    return "rctCaseType";
                // This exact name makes tRecBuffer treat field 6 as the open-ended tail. Under
                // another name it would be padded to 16328 characters and read as a fixed field.
                case 6 :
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
            if (fieldName == "rctCaseNumber")
            {
                return 0;
            }
            else if (fieldName == "rctID")
            {
                return 1;
            }
            else if (fieldName == "rctViewMode")
            {
                return 2;
            }
            else if (fieldName == "rctOrigCaseNumber")
            {
                return 3;
            }
            else if (fieldName == "rctKeepEditFlag")
            {
                return 4;
            }
            else if (fieldName == "rctCaseType")
            {
                return 5;
            }
            else if (fieldName == "VarPortion")
            {
                return 6;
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
                // 53 + 1, right after rctKeepEditFlag.
                case 5 :
                    return 54;
                // 54 + 2 = 56, where the fixed part ends.
                case 6 :
                    return 56;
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
                // These widths must match the limits in the property setters and sum to
                // _fixedRecordLength.
                case 3 :
                    return 20;
                case 4 :
                    return 1;
                case 5 :
                    return 2;
                // 56 + 16328 = 16384. tRecBuffer ignores this width, since VarPortion is written
                // and read whole.
                case 6 :
                    return 16328;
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
                    return rctCaseNumber;
                case 1 :
                    return rctID;
                case 2 :
                    return rctViewMode;
                case 3 :
                    return rctOrigCaseNumber;
                case 4 :
                    return rctKeepEditFlag;
                case 5 :
                    return rctCaseType;
                case 6 :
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
                    rctCaseNumber = fieldValue;

                    break;
                case 1 :
                    rctID = fieldValue;

                    break;
                case 2 :
                    rctViewMode = fieldValue;

                    break;
                case 3 :
                    rctOrigCaseNumber = fieldValue;

                    break;
                case 4 :
                    rctKeepEditFlag = fieldValue;

                    break;
                case 5 :
                    rctCaseType = fieldValue;

                    break;
                case 6 :
                    VarPortion = fieldValue;

                    break;
                // Field numbers outside 0 to 6 are ignored without error.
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
                // With AutoTrimFields off, fixed fields become spaces of their full width, not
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
                    // Only the short type name is compared. The copy re-parses the source's
                    // buffer, so this record's AutoTrimFields setting decides the stored form.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // A different class sharing the name fails in GetValue and falls to the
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
                // A null source, a mismatched type or any failure leaves this record cleared, not
                // unchanged.
                tRecBuffer = String.Empty;
            }
        }

        ///<summary>Trims or right pads a string based on the value of the autotrim setting.</summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes leading as well as trailing whitespace, so " A" is stored as "A"
                // and written to the buffer as "A ".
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
                // PadRight never shortens, so an over-long field would shift every field after it.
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
                        // catch returns an empty field and stops all later reads.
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
                        // Takes everything from the current position to the end, so only the last
                        // field may be read this way.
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
            // Short records are padded with spaces up to smallestLength. Longer ones, such as any
            // with a VarPortion, are returned whole.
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
