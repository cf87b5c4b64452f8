using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Citation request record: six fixed fields of 10 + 3 + 3 + 7 + 7 + 20 = 50 characters and no
    /// variable tail. The field-number methods share one numbering, which tRecBuffer uses as the
    /// layout order.
    /// </summary>
    [Serializable]
    public class MSGRMSECitRequestString : IDisposable, IZalveroCommonObject
    {
        private Boolean _disposed = false;
        /// <summary>
        /// Equals the sum of the six widths, so a built record is always exactly 50 characters.
        /// </summary>
        private short _fixedRecordLength = 50;
        private int _fieldCount = 6;
        private Boolean _autoTrimFields = false;
        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Round-trips through tRecBuffer so each setter runs again. Turning trimming on strips
            // padding from the stored values; turning it off pads them back to width.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }


 ///<summary>Flags accessed by the GetField and AddToRecord.functions.  They must be shared
 ///   in order to be visible from within the parameterless property that calls the private functions.
 ///   </summary>
        private String _recordToSplit = String.Empty;
        /// <summary>
        /// 1-based read position. -1 means reading has stopped, and any further GetField yields an
        /// empty string.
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
                    // No field here is named "VarPortion", so every field takes this fixed-width
                    // branch.
                    if (tFieldName(Ix) != "VarPortion")
                    {
                        // Padding is done here, and AddToRecord only appends. Each setter caps its
                        // value at its width, so each field starts exactly at its
                        // tFieldStartPosition.
                        AddToRecord(tGetFieldValue(Ix).PadRight(tFieldLength(Ix)), -1);
                    }
                    else if (tFieldName(Ix) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(Ix), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //prep GetField to get first field
                PrepGetField(value);
                // Anything past the 50th character is ignored. If the record ends inside a field,
                // that field and all after it come back blank: a 40-character record keeps
                // ForAgency through ByOfficer and blanks CallNumber. A null record blanks every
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
        private String _forAgency = String.Empty;
        public String ForAgency
        {
            get { return _forAgency; }
            set
            {
                // Longer values are cut to 10 characters without trimming, even with
                // AutoTrimFields on. A null value throws NullReferenceException on Length.
                if (value.Length > 10)
                {
                    _forAgency = value.Substring(0, 10);
                }
                else
                {
                    _forAgency = GetAutoTrimmedField(value, 10);
                }
            }
        }


        private String _forTroop = String.Empty;
        public String ForTroop
        {
            get { return _forTroop; }
            set
            {
                // For example, "  12" becomes "  1", keeping its leading spaces.
                if (value.Length > 3)
                {
                    _forTroop = value.Substring(0, 3);
                }
                else
                {
                    _forTroop = GetAutoTrimmedField(value, 3);
                }
            }
        }


        private String _forBarracks = String.Empty;
        public String ForBarracks
        {
            get { return _forBarracks; }
            set
            {
                if (value.Length > 3)
                {
                    _forBarracks = value.Substring(0, 3);
                }
                else
                {
                    _forBarracks = GetAutoTrimmedField(value, 3);
                }
            }
        }


        private String _forOfficer = String.Empty;
        public String ForOfficer
        {
            get { return _forOfficer; }
            set
            {
                // Cut to 7 characters. Shorter values are trimmed or padded to 7 according to
                // AutoTrimFields.
                if (value.Length > 7)
                {
                    _forOfficer = value.Substring(0, 7);
                }
                else
                {
                    _forOfficer = GetAutoTrimmedField(value, 7);
                }
            }
        }


        private String _byOfficer = String.Empty;
        public String ByOfficer
        {
            get { return _byOfficer; }
            set
            {
                if (value.Length > 7)
                {
                    _byOfficer = value.Substring(0, 7);
                }
                else
                {
                    _byOfficer = GetAutoTrimmedField(value, 7);
                }
            }
        }


        private String _callNumber = String.Empty;
        public String CallNumber
        {
            get { return _callNumber; }
            set
            {
                // Values up to 20 characters are trimmed, or padded to 20, according to
                // AutoTrimFields.
                if (value.Length > 20)
                {
                    _callNumber = value.Substring(0, 20);
                }
                else
                {
                    _callNumber = GetAutoTrimmedField(value, 20);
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
            // Nothing is released. The flag only records the call, and later calls change nothing.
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
            // The numbering here fixes the record layout, since the buffer code walks fields 0 to
            // 5 in this order.
            switch (fieldNumber)
            {
                case 0 :
                    return "ForAgency";
                case 1 :
                    return "ForTroop";
                case 2 :
                    return "ForBarracks";
                case 3 :
                    return "ForOfficer";
                case 4 :
                    return "ByOfficer";
                case 5 :
                    return "CallNumber";
                default :
                    return String.Empty;
            }
        }

 ///<summary>
 ///Returns the field number (if valid) for the given field name.
 ///</summary>
        public short tFieldByName(String fieldName)
        {
            if (fieldName == "ForAgency")
            {
                return 0;
            }
            else if (fieldName == "ForTroop")
            {
                return 1;
            }
            else if (fieldName == "ForBarracks")
            {
                return 2;
            }
            else if (fieldName == "ForOfficer")
            {
                return 3;
            }
            else if (fieldName == "ByOfficer")
            {
                return 4;
            }
            else if (fieldName == "CallNumber")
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
                // Each start is the sum of the preceding widths, e.g. 10 + 3 + 3 + 7 + 7 = 30 for
                // CallNumber. Unknown numbers also return 0, like field 0, so check the number
                // with tFieldName first.
                case 0 :
                    return 0;
                case 1 :
                    return 10;
                case 2 :
                    return 13;
                case 3 :
                    return 16;
                case 4 :
                    return 23;
                case 5 :
                    return 30;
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
                // These widths must equal the limits in the property setters and add up to
                // _fixedRecordLength.
                case 0 :
                    return 10;
                case 1 :
                    return 3;
                case 2 :
                    return 3;
                case 3 :
                    return 7;
                case 4 :
                    return 7;
                case 5 :
                    return 20;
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
                    return ForAgency;
                case 1 :
                    return ForTroop;
                case 2 :
                    return ForBarracks;
                case 3 :
                    return ForOfficer;
                case 4 :
                    return ByOfficer;
                case 5 :
                    return CallNumber;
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
                    ForAgency = fieldValue;

                    break;
                case 1 :
                    ForTroop = fieldValue;

                    break;
                case 2 :
                    ForBarracks = fieldValue;

                    break;
                case 3 :
                    ForOfficer = fieldValue;

                    break;
                case 4 :
                    ByOfficer = fieldValue;

                    break;
                case 5 :
                    CallNumber = fieldValue;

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
            for (short Ix = 0; Ix <= tFieldCount - 1; Ix++)
            {
                // With AutoTrimFields off, each field becomes spaces of its full width, not an
                // empty string.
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
                // A null source, a type mismatch or any failure leaves this record cleared rather
                // than unchanged.
                tRecBuffer = String.Empty;
            }
        }

 ///<summary>Trims or right pads a string based on the value of the autotrim setting.</summary>

        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes leading spaces too, so " 5" is stored as "5" and written back as "5
                // " in a 3-character field.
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
                // PadRight does not shorten, so an over-long field would shift all later fields.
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
                        // catch returns an empty field and stops further reads.
                        TempString = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        //make sure we don't go past end of source string
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            // On a 50-character record the position passes the end after
                            // CallNumber, and reading stops there.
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
            // Short records get trailing spaces up to smallestLength. Longer ones are returned
            // whole, never cut.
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
