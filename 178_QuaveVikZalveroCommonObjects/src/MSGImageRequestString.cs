using System;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width request record: five fields filling exactly 47 characters, with no variable
    /// part.
    /// </summary>
    [Serializable()]
    public class MSGImageRequestString : IDisposable, IZalveroCommonObject
    {

        bool _disposed=false;

        // Use AutoTrimFields to fix field problems when the ZalveroObject is created in memory (rather than
        // having a User give it its data).
        // AutoTrimFields may be set to TRUE when you know the data for the fields may have been built using INCORRECT field lengths.
        // Use AutoTrimFields = TRUE if there is a possibilty that the fields are not the correct length.
        bool _autoTrimFields=false;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Set before the round trip below, which re-parses the current values through the
                // setters. TRUE strips the padding from stored values, and FALSE restores it to
                // full field length.
                _autoTrimFields = value;
                // This reapplies the current AutoTrimFields setting to all fields
                // by rebuilding and re-parsing tRecBuffer.
                tRecBuffer = tRecBuffer;
            }
        }

        // ZalveroObject Standard Properties
        short _fixedRecordLength =  47;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Must match indices 0 to 4, which every switch below handles in record order.
        /// </summary>
        int _fieldCount =  5;
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Reading always gives exactly 47 characters, since each field is at most its length and
        /// is padded to it.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Use the GetField private method to parse the tRecBuffer to generate
                // the field data.
                PrepGetField(value);
                // Characters past position 47 are ignored. A string shorter than 47 leaves the
                // field it ends in, and every later field, empty before the setters pad them. A
                // null string clears all five.
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the instance disposed; repeated calls do nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Dispose of resources held by this
                // instance.
                this._disposed = true;
            }
        }

        /// <summary>
        /// Names must match tFieldByName. An unknown index gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "irImageORI";
                case 1:
                    return "irImageCaseNumber";
                case 2:
                    return "irImageFileName";
                case 3:
                    return "irImageDiskNum";
                case 4:
                    return "irImageType";
                default:
                    return string.Empty;
            }
        }

        // Given the name of the field, returns the field ID
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "irImageORI":
                    return 0;
                case "irImageCaseNumber":
                    return 1;
                case "irImageFileName":
                    return 2;
                case "irImageDiskNum":
                    return 3;
                case "irImageType":
                    return 4;
                default:
                    return -1;
            }
        }

        // Returns the starting position of the specified field in the fixed portion of the record
        // For variable length fields, returns the end of the fixed portion of the record, i.e. 
        // fixed length of a variable length object
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based running sums of the lengths: disk number starts at 9 + 20 + 15 = 44. The
            // first 44 characters share their layout with MSGImageDataString, which puts a
            // 9-character size here and moves disk number to 53. GetField counts from 1 and does
            // not read these values.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 9;
                case 2:
                    return 29;
                case 3:
                    return 44;
                case 4:
                    return 46;
                default:
                    return 0;
            }
        }

        // Returns the length of the specified field
        // For variable length fields, returns 0
        public short tFieldLength(short fieldNumber)
        {
            // The five lengths total 47, which must equal _fixedRecordLength. An unknown index
            // gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 9;
                case 1:
                    return 20;
                case 2:
                    return 15;
                case 3:
                    return 2;
                case 4:
                    return 1;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return irImageORI;
                case 1:
                    return irImageCaseNumber;
                case 2:
                    return irImageFileName;
                case 3:
                    return irImageDiskNum;
                case 4:
                    return irImageType;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Values pass through the property setters, so long input is cut and short input padded or
        /// trimmed. A null value throws in the setter. An index outside 0 to 4 is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    irImageORI = fieldValue;
                    break;
                case 1:
                    irImageCaseNumber = fieldValue;
                    break;
                case 2:
                    irImageFileName = fieldValue;
                    break;
                case 3:
                    irImageDiskNum = fieldValue;
                    break;
                case 4:
                    irImageType = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Fields become spaces of their full length unless AutoTrimFields is TRUE.
            for (short aField = 0; aField <= (tFieldCount - 1); aField++)
            {
                tSetFieldValue(aField, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            // If the sourceRecObj is not the same kind of ZalveroObject
            // this will fail, resulting in an empty ZalveroObject
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named class from another
                    // namespace makes GetValue throw, and the catch leaves this record cleared.
                    // Fields are re-parsed under this instance's AutoTrimFields.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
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
            catch (Exception aGenericException)
            {
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only for values no longer than fieldLength. TRUE trims both ends, and FALSE pads
        /// to exactly fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }


        // Private methods
        string _recordToBuild = string.Empty;
        // Prepares the record value for add to record operation
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        // Use this function to add the individual portions of the record.
        // Returns the entire record buffer from the fixedRecordLength (for speed in
        // case the last fields are not used, i.e. ....|00|-|-|-|-|.
        // Only the 123|00| portion of the string will be returned.
        // GetRecord automatically readjust the returned record to have a length at least equal to
        // the parameter passed in, pads the Record buffer if necessary.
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

        // Prepares the record value for field by field splitting of the record buffer
        // The record must be stored in _recordToSplit field member
        string _recordToSplit = string.Empty;
        short _nextStartField = 1;
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        // Splits the record from the starting position to specified length, automatically
        // increments the next starting position
        // Pass -1 as the length to automatically split the remainder of the record buffer,
        // this is how to use GetField to split off variable length fields
        private string GetField(short fieldLength)
        {
            string aField = string.Empty;
            try
            {
                // _nextStartField is 1-based, and -1 means the string is used up. After ORI it is
                // 10, so the case number is Substring(9, 20).
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        aField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception aGenericException)
            {
                // A field past the end throws in Substring. Its partial text is dropped, and later
                // fields read empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return aField;
        }

        private string GetRecord(short smallestLength)
        {
            string sRecord=string.Empty;

            // Pads a shorter record to exactly smallestLength and never cuts a longer one.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    sRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    sRecord = _recordToBuild;
                }
            }
            else
            {
                sRecord = _recordToBuild;
            }
            return sRecord;
        }

        /* FIELDS -------------------------------------------------- */
        string _irImageORI = string.Empty;
        public string irImageORI
        {
            get
            {
                return _irImageORI;
            }
            set
            {
                // Longer values keep their first 9 characters untrimmed; shorter ones go through
                // GetAutoTrimmedField. The other setters follow this with their own lengths.
                if (value.Length > 9)
                {
                    _irImageORI = value.Substring(0, 9);
                }
                else
                {
                    _irImageORI = GetAutoTrimmedField(value, 9);
                }
            }
        }

        string _irImageCaseNumber = string.Empty;
        public string irImageCaseNumber
        {
            get
            {
                return _irImageCaseNumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    _irImageCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _irImageCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        string _irImageFileName = string.Empty;
        public string irImageFileName
        {
            get
            {
                return _irImageFileName;
            }
            set
            {
                if (value.Length > 15)
                {
                    _irImageFileName = value.Substring(0, 15);
                }
                else
                {
                    _irImageFileName = GetAutoTrimmedField(value, 15);
                }
            }
        }

        string _irImageDiskNum = string.Empty;
        public string irImageDiskNum
        {
            get
            {
                return _irImageDiskNum;
            }
            set
            {
                if (value.Length > 2)
                {
                    _irImageDiskNum = value.Substring(0, 2);
                }
                else
                {
                    _irImageDiskNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        string _irImageType = string.Empty;
        public string irImageType
        {
            get
            {
                return _irImageType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _irImageType = value.Substring(0, 1);
                }
                else
                {
                    _irImageType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /* CONSTRUCTORS -------------------------------------------------- */
        /// <summary>
        ///  Constructor for MSGImageRequestString class.
        /// </summary>

        public MSGImageRequestString()
        {
        }
    }
}
