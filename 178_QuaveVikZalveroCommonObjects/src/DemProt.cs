using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one protocol row as 12 fixed-width fields filling 664 characters, with no variable
    /// part. Values are cut to their field length on assignment and, unless AutoTrimFields is set,
    /// right-padded with spaces to it.
    /// </summary>
    [Serializable()]
    public class DemProt : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Must equal the sum of the field lengths: 10+10+100+5+1+8+4+7+8+4+7+500 = 664.
        /// </summary>
        private Int16 _fixedRecordLength = 664;
        /// <summary>
        /// Index 11 (Filler) is the last field; the record loops run 0 through tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 12;
        private string _agencyCode = String.Empty;
        private string _protocolID = String.Empty;
        private string _description = String.Empty;
        private string _nemsisCode = String.Empty;
        private string _activeYN = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Parse state shared by PrepGetField and GetField. The cursor is 1-based, and -1 means the
        /// end of the record has been reached.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Automatically trims the leading and trailing spaces of field values.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so stored values take the new form: padded to full length
                // when trimming is off, trimmed when it is on. The flag must be assigned before
                // this line.
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // No field here is named "VarPortion", so every field takes the padded branch and
                // the built record is always 664 characters.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads but does not cut, since the property setters already hold values to
                        // their lengths.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at the first character. A null or empty value leaves every
                // field empty (spaces of full length unless AutoTrimFields is set), because each
                // Substring fails and GetField returns an empty string.
                PrepGetField(value);
                // Only the first 664 characters are read. Anything after Filler is dropped and
                // does not come back out of the getter.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A field that runs past the end of the value is lost whole. A
                        // 130-character value fills AgencyCode through ActiveYN, but CreatedDate
                        // needs characters 127-134, so it and every later field come back empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// NIMS agency identifier of DEM training protocol program. Foreign key defined as DepartmentCode + AgencyCode in AGENCY.
        /// </summary>
        public string AgencyCode
        {
            get
            {
                return _agencyCode;
            }
            set
            {
                // Over-long values are cut to 10 characters and stored without trimming or
                // padding, whatever AutoTrimFields says; shorter ones go through
                // GetAutoTrimmedField. A null value throws. Every field below follows the same
                // rule with its own length.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Unique identifier for training protocol defined by agency. Foreign key defined as AgencyCode + ProtocolID in DEM Protocols.
        /// </summary>
        public string ProtocolID
        {
            get
            {
                return _protocolID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _protocolID = value.Substring(0, 10);
                }
                else
                {
                    _protocolID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// The protocol name as defined in Documentation's ePCR.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value.Length > 100)
                {
                    _description = value.Substring(0, 100);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// The NEMSIS coded value for the protocol (1-18)
        /// </summary>
        public string NemsisCode
        {
            get
            {
                return _nemsisCode;
            }
            set
            {
                if (value.Length > 5)
                {
                    _nemsisCode = value.Substring(0, 5);
                }
                else
                {
                    _nemsisCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Defines whether protocol is active.
        /// </summary>
        public string ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Date record was created.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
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
        /// Time of day record was created, stored in 24hr military format (HHMM).
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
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
        /// User ID that the record was created with.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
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
        /// Date record was last modified.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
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
        /// Time of day record was last modified, stored in 24hr military format (HHMM).
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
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
        /// Last user ID to modifiy the record.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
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
        /// Padding to fill fixed part of DEM Protocol Training Library to 664 bytes.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // 500 is what remains of 664 after the 164 characters of the fields before it. A
                // change to any length above means this one and _fixedRecordLength must change
                // with it.
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }

        /// <summary>
        /// Explicitly call Dispose to free up any resources owned by this instance.
        /// </summary>
        public void Dispose()
        {
            // The class holds no resources. This only sets _disposed, which nothing else reads, so
            // the object stays usable after disposal and repeated calls do nothing.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }


        /// <summary>
        /// Returns the name of the specified field.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// Field name is returned, an empty string if field does not exist.
        /// </returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Indexes outside 0-11 give an empty string. The names match the property names.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return "AgencyCode";
                case 1: //ProtocolID
                    return "ProtocolID";
                case 2: //Description
                    return "Description";
                case 3: //NemsisCode
                    return "NemsisCode";
                case 4: //ActiveYN
                    return "ActiveYN";
                case 5: //CreatedDate
                    return "CreatedDate";
                case 6: //CreatedTime
                    return "CreatedTime";
                case 7: //CreatedID
                    return "CreatedID";
                case 8: //ModifiedDate
                    return "ModifiedDate";
                case 9: //ModifiedTime
                    return "ModifiedTime";
                case 10: //ModifiedID
                    return "ModifiedID";
                case 11: //Filler
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns the field number of the specified field.
        /// </summary>
        /// <param name="fieldName">
        /// A String variable holding the name of the desired field.
        /// </param>
        /// <returns>
        /// The zero based index value of the field name is returned, -1 if field does not exist.
        /// </returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive; a null or unknown name returns -1.
            switch (fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "ProtocolID":
                    return 1;
                case "Description":
                    return 2;
                case "NemsisCode":
                    return 3;
                case "ActiveYN":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the starting position of a field within the raw record.  The record
        /// starts at position zero (0).
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// The value of the raw record position that the specified field starts.  If fieldNumber
        /// does not exist 0 is returned.
        /// </returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Positions are zero-based, while GetField counts from 1. Each start is the previous
            // start plus the previous length, e.g. NemsisCode at 20 + 100 = 120. An unknown index
            // also returns 0, the same as AgencyCode.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return 0;
                case 1: //ProtocolID
                    return 10;
                case 2: //Description
                    return 20;
                case 3: //NemsisCode
                    return 120;
                case 4: //ActiveYN
                    return 125;
                case 5: //CreatedDate
                    return 126;
                case 6: //CreatedTime
                    return 134;
                case 7: //CreatedID
                    return 138;
                case 8: //ModifiedDate
                    return 145;
                case 9: //ModifiedTime
                    return 153;
                case 10: //ModifiedID
                    return 157;
                case 11: //Filler
                    return 164;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the fixed length of a field within the raw record given the
        /// zero-based index number.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// The fixed length of the field.  If fieldNumber does not exist 0 is returned
        /// </returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These lengths drive both the padding and the slicing in tRecBuffer, and must match
            // the Substring limits in each property setter.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return 10;
                case 1: //ProtocolID
                    return 10;
                case 2: //Description
                    return 100;
                case 3: //NemsisCode
                    return 5;
                case 4: //ActiveYN
                    return 1;
                case 5: //CreatedDate
                    return 8;
                case 6: //CreatedTime
                    return 4;
                case 7: //CreatedID
                    return 7;
                case 8: //ModifiedDate
                    return 8;
                case 9: //ModifiedTime
                    return 4;
                case 10: //ModifiedID
                    return 7;
                case 11: //Filler
                    return 500;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value of a field of this record.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// The value of the field is returned.  If fieldNumber does not exist an empty string is returned
        /// </returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return AgencyCode;
                case 1: //ProtocolID
                    return ProtocolID;
                case 2: //Description
                    return Description;
                case 3: //NemsisCode
                    return NemsisCode;
                case 4: //ActiveYN
                    return ActiveYN;
                case 5: //CreatedDate
                    return CreatedDate;
                case 6: //CreatedTime
                    return CreatedTime;
                case 7: //CreatedID
                    return CreatedID;
                case 8: //ModifiedDate
                    return ModifiedDate;
                case 9: //ModifiedTime
                    return ModifiedTime;
                case 10: //ModifiedID
                    return ModifiedID;
                case 11: //Filler
                    return Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Sets the value of a field within the raw record stored within this class
        /// instance.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <param name="fieldValue">
        /// A String to be assigned to the field specified.
        /// </param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so values are cut and padded or trimmed just as
            // with direct assignment. Unknown indexes are ignored, and a null value throws.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    AgencyCode = fieldValue;
                    break;
                case 1: //ProtocolID
                    ProtocolID = fieldValue;
                    break;
                case 2: //Description
                    Description = fieldValue;
                    break;
                case 3: //NemsisCode
                    NemsisCode = fieldValue;
                    break;
                case 4: //ActiveYN
                    ActiveYN = fieldValue;
                    break;
                case 5: //CreatedDate
                    CreatedDate = fieldValue;
                    break;
                case 6: //CreatedTime
                    CreatedTime = fieldValue;
                    break;
                case 7: //CreatedID
                    CreatedID = fieldValue;
                    break;
                case 8: //ModifiedDate
                    ModifiedDate = fieldValue;
                    break;
                case 9: //ModifiedTime
                    ModifiedTime = fieldValue;
                    break;
                case 10: //ModifiedID
                    ModifiedID = fieldValue;
                    break;
                case 11: //Filler
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the Raw record portion of this class instance.
        /// </summary>
        public void tClearRec()
        {
            // Each field becomes spaces of its full length, or an empty string when AutoTrimFields
            // is set.
            for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Uses reflection to copy to this class instance the RecBuffer
        /// of the source data object.  It does not copy the whole instance.
        /// </summary>
        /// <param name="sourceRecObj">
        /// The object that is to be cloned.  It must be of the same type as this class instance.
        /// If it is not, this record is cleared.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            // Only the record text is copied, then parsed under this instance's own
            // AutoTrimFields. A null source, a type with another name, or any exception during the
            // copy leaves this record cleared.
            try
            {
                if (sourceRecObj == null)
                {
                    tRecBuffer = String.Empty;
                }
                else
                {
                    // Compares only the short type name. A same-named class from another namespace
                    // passes, then fails in the reflection call, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {

                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        /*
         * Non Interface functions
         */
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // With trimming, " AB " is stored as "AB"; without it, "AB" becomes "AB" plus 8 spaces
            // for a length of 10.
            if (_autoTrimFields)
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
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A length of zero or less appends the text as is; tRecBuffer always passes -1 after
            // padding the value itself.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less takes the rest. After the cursor reaches -1, every call returns an empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string field = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After the 500-character Filler of a 664-character record the cursor is
                        // 665, so it is marked as past the end.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws on a null record or one too short for the field. The partial
                // field is dropped, and every field after it reads as empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return field;
        }

        /// <summary>
        /// smallestLength is a minimum: a shorter record is padded with spaces up to it, and a
        /// longer one is returned whole.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string record = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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
    }
}
