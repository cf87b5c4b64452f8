using System;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width record for returned image data. Six fixed fields fill the first 56 characters,
    /// and VarPortion runs from there to the end of the string. Each field is held in its own
    /// property, and the record string is rebuilt or parsed on every access of tRecBuffer.
    /// </summary>
    [Serializable()]
    public class MSGImageDataString : IDisposable, IZalveroCommonObject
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
                // The flag must be set before the round trip below, which re-parses the current
                // values through the field setters under the new setting. With TRUE, a
                // right-aligned size "    12345" is stored as "12345" and written back as "12345
                // ".
                _autoTrimFields = value;
                // This reapplies the current AutoTrimFields setting to all fields
                // by rebuilding and re-parsing tRecBuffer.
                tRecBuffer = tRecBuffer;
            }
        }

        // ZalveroObject Standard Properties
        short _fixedRecordLength =  56;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Covers the six fixed fields plus VarPortion, so every index switch below must handle 0
        /// to 6 in the same order.
        /// </summary>
        int _fieldCount =  7;
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Reading always gives 56 characters plus VarPortion's length, because each fixed field is
        /// at most its length and is padded to it. A 100-character VarPortion gives a 156-character
        /// record.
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
                        // Padding here keeps later fields at their offsets even when
                        // AutoTrimFields has stored a value trimmed.
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }
                // GetRecord only pads and never cuts, so VarPortion survives past position 56.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Use the GetField private method to parse the tRecBuffer to generate
                // the field data.
                PrepGetField(value);
                // Fields are read in index order, so the switch cases must follow record
                // positions. A string that ends inside a field leaves that field and all later
                // ones empty before the setters pad them. For 50 characters, ORI, case number and
                // file name are read, and size, disk number, type and VarPortion are not. A null
                // string clears every field the same way.
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // Takes the rest of the string. A record of exactly 56 characters yields
                        // an empty VarPortion.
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
        /// Names must match tFieldByName and the "VarPortion" checks in tRecBuffer. An unknown
        /// index gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "idImageORI";
                case 1:
                    return "idImageCaseNumber";
                case 2:
                    return "idImageFileName";
                case 3:
                    return "idImageSize";
                case 4:
                    return "idImageDiskNum";
                case 5:
                    return "idImageType";
                case 6:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        // Given the name of the field, returns the field ID
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "idImageORI":
                    return 0;
                case "idImageCaseNumber":
                    return 1;
                case "idImageFileName":
                    return 2;
                case "idImageSize":
                    return 3;
                case "idImageDiskNum":
                    return 4;
                case "idImageType":
                    return 5;
                case "VarPortion":
                    return 6;
                default:
                    return -1;
            }
        }

        // Returns the starting position of the specified field in the fixed portion of the record
        // For variable length fields, returns the end of the fixed portion of the record, i.e. 
        // fixed length of a variable length object
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the sum of the earlier lengths: file name starts at 9 + 20
            // = 29. GetField counts from 1 and does not read these values.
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
                    return 53;
                case 5:
                    return 55;
                case 6:
                    return 56;
                default:
                    return 0;
            }
        }

        // Returns the length of the specified field
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 9;
                case 1:
                    return 20;
                case 2:
                    return 15;
                case 3:
                    return 9;
                case 4:
                    return 2;
                case 5:
                    return 1;
                case 6:
                    // 56 + 16328 = 16384. tRecBuffer neither pads nor cuts VarPortion to this
                    // length.
                    return 16328;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return idImageORI;
                case 1:
                    return idImageCaseNumber;
                case 2:
                    return idImageFileName;
                case 3:
                    return idImageSize;
                case 4:
                    return idImageDiskNum;
                case 5:
                    return idImageType;
                case 6:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Values pass through the property setters, so long input is cut and short input padded or
        /// trimmed. A null value throws in the setter. An index outside 0 to 6 is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    idImageORI = fieldValue;
                    break;
                case 1:
                    idImageCaseNumber = fieldValue;
                    break;
                case 2:
                    idImageFileName = fieldValue;
                    break;
                case 3:
                    idImageSize = fieldValue;
                    break;
                case 4:
                    idImageDiskNum = fieldValue;
                    break;
                case 5:
                    idImageType = fieldValue;
                    break;
                case 6:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Fixed fields become spaces of their full length unless AutoTrimFields is TRUE;
        /// VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short aField = 0; aField <= tFieldCount; aField++)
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
                    // Only the simple type name is compared, so a same-named class from another
                    // namespace passes. GetValue then throws on it, and the catch leaves this
                    // record cleared. The copy goes through the record string, so fields are
                    // re-parsed under this instance's AutoTrimFields, not the source's.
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
        /// Called only for values no longer than fieldLength. TRUE trims spaces at both ends. FALSE
        /// pads to exactly fieldLength, so "AB" in a 9-character field gets seven trailing spaces.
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
                // _nextStartField is 1-based, and -1 means the string is used up, after which
                // every call returns empty. After the 9-character ORI it is 10, so the case number
                // comes from Substring(9, 20).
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
                // A field that runs past the end throws in Substring. Its partial text is dropped,
                // and all later fields read empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return aField;
        }

        private string GetRecord(short smallestLength)
        {
            string sRecord=string.Empty;

            // A shorter record is padded to exactly smallestLength; a longer one is returned
            // whole. A length of zero or less leaves the record as built.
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
        string _idImageORI = string.Empty;
        public string idImageORI
        {
            get
            {
                return _idImageORI;
            }
            set
            {
                // Longer values keep their first 9 characters with no trimming; shorter ones go
                // through GetAutoTrimmedField. Every fixed field setter below follows this rule
                // with its own length.
                if (value.Length > 9)
                {
                    _idImageORI = value.Substring(0, 9);
                }
                else
                {
                    _idImageORI = GetAutoTrimmedField(value, 9);
                }
            }
        }

        string _idImageCaseNumber = string.Empty;
        public string idImageCaseNumber
        {
            get
            {
                return _idImageCaseNumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    _idImageCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _idImageCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        string _idImageFileName = string.Empty;
        public string idImageFileName
        {
            get
            {
                return _idImageFileName;
            }
            set
            {
                if (value.Length > 15)
                {
                    _idImageFileName = value.Substring(0, 15);
                }
                else
                {
                    _idImageFileName = GetAutoTrimmedField(value, 15);
                }
            }
        }

        string _idImageSize = string.Empty;
        public string idImageSize
        {
            get
            {
                return _idImageSize;
            }
            set
            {
                if (value.Length > 9)
                {
                    _idImageSize = value.Substring(0, 9);
                }
                else
                {
                    _idImageSize = GetAutoTrimmedField(value, 9);
                }
            }
        }

        string _idImageDiskNum = string.Empty;
        public string idImageDiskNum
        {
            get
            {
                return _idImageDiskNum;
            }
            set
            {
                if (value.Length > 2)
                {
                    _idImageDiskNum = value.Substring(0, 2);
                }
                else
                {
                    _idImageDiskNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        string _idImageType = string.Empty;
        public string idImageType
        {
            get
            {
                return _idImageType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _idImageType = value.Substring(0, 1);
                }
                else
                {
                    _idImageType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        string _varPortion = string.Empty;

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored unchanged, with no cut, trim or pad.
                _varPortion = value;
            }
        }

        /* CONSTRUCTORS -------------------------------------------------- */
        /// <summary>
        ///  Constructor for MSGImageDataString class.
        /// </summary>

        public MSGImageDataString()
        {
        }
    }
}
