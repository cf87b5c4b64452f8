/*
 * Holds one error record as ten string properties. Nine fixed-width fields make up a 173-character
 * fixed portion, followed by a VarPortion of any length. Setters for the fixed fields cut a longer
 * value to its width and otherwise trim or right-pad it according to AutoTrimFields; VarPortion is
 * stored as given. The tFunctions region maps indexes 0 to 9 to names, offsets, widths and
 * accessors. tRecBuffer walks them in order: reading pads each fixed field and appends VarPortion
 * unpadded, and assigning cuts the fixed fields by width and gives the remaining text to
 * VarPortion.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// DAL Object for Submit Checker Message SubmitER
    /// </summary>
    [Serializable]
    public class SubmitEr : IZalveroCommonObject, IDisposable
    {
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Builds the record and parses it back, so every fixed-field setter reruns under
                // the new mode. VarPortion comes back unchanged, since its setter neither trims
                // nor pads.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Ten indexes, 0 to 9, with VarPortion last; the buffer loops depend on this order.
        /// </summary>
        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fields 0 to 8 are padded to their widths here; only index 9 matches
                    // "VarPortion" and takes the other branch.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended without padding or cutting, so the record grows
                        // by its length, and a null VarPortion adds nothing.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The fixed portion already totals 173, so the result is 173 plus the length of
                // VarPortion; for example, a 20-character VarPortion gives 193.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fixed fields are cut from the input left to right by width. For example,
                        // a 100-character input fills fields 0 to 7 (73 characters). Field 8 then
                        // asks for 100 characters at offset 73, fails, and comes back empty, and
                        // VarPortion is empty too.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes all text after offset 172. An input of exactly 173 characters
                        // closes the cursor after Filler, so VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Width of the fixed portion only: 32+3+8+4+7+8+4+7+100 = 173. VarPortion is added on top
        /// of it.
        /// </summary>
        private short _fixedRecordLength = 173;
        private int _fieldCount = 10;
        private bool _autoTrimFields;
        private bool _disposed;

        public SubmitEr() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                //already disposed
                return;
            }

            _disposed = true;
        }

        #region properties

        /// <summary>
        /// Starts empty; tRecBuffer pads it to 32 when building.
        /// </summary>
        private string _submissionId = string.Empty;
        /// <summary>
        /// Original failed UTC submission id
        /// </summary>
        public string SubmissionId
        {
            get => _submissionId;
            set
            {
                // A value longer than 32 is cut and stored without trimming, and a null value
                // throws NullReferenceException at this length check. The other fixed-width
                // setters follow the same pattern.
                if (value.Length > 32)
                {
                    _submissionId = value.Substring(0, 32);
                    return;
                }

                _submissionId = GetAutoTrimmedField(value, 32);
            }
        }
        private string _errorType = string.Empty;
        /// <summary>
        /// Error number
        /// </summary>
        public string ErrorType
        {
            get => _errorType;
            set
            {
                if (value.Length > 3)
                {
                    _errorType = value.Substring(0, 3);
                    return;
                }

                // For example, "7" is stored as "7" in trim mode, or as "7" plus two spaces
                // otherwise.
                _errorType = GetAutoTrimmedField(value, 3);
            }
        }
        private string _createdDate = string.Empty;
        /// <summary>
        /// Error created date
        /// </summary>
        public string CreatedDate
        {
            get => _createdDate;
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }

                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        private string _createdTime = string.Empty;
        /// <summary>
        /// Error created time
        /// </summary>
        public string CreatedTime
        {
            get => _createdTime;
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }

                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        private string _createdID = string.Empty;
        /// <summary>
        /// Error created ID
        /// </summary>
        public string CreatedID
        {
            get => _createdID;
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }

                _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Error modified date
        /// </summary>
        public string ModifiedDate
        {
            get => _modifiedDate;
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }

                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Error modified time
        /// </summary>
        public string ModifiedTime
        {
            get => _modifiedTime;
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }

                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Error modified ID
        /// </summary>
        public string ModifiedID
        {
            get => _modifiedID;
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }

                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        private string _filler = string.Empty;
        /// <summary>
        /// Reserved field
        /// </summary>
        public string Filler
        {
            get => _filler;
            set
            {
                // Filler fills offsets 73 to 172 and ends the fixed portion.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                    return;
                }

                _filler = GetAutoTrimmedField(value, 100);
            }
        }
        private string _varPortion = string.Empty;
        /// <summary>
        /// Variable error
        /// </summary>
        public string VarPortion
        {
            get => _varPortion;
            // Unlike the other setters, there is no length limit, trimming or padding, so the
            // value is kept exactly as assigned.
            set => _varPortion = value;
        }
        #endregion

        #region tFunctions

        /// <summary> Returns the field name at the given index </summary>
        public string tFieldName(short fieldNumber)
        {
            // Index 9 returns "VarPortion", the name tRecBuffer checks to switch to unpadded
            // handling; other out-of-range indexes return empty.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "SubmissionId";
                    }

                case 1:
                    {
                        return "ErrorType";
                    }

                case 2:
                    {
                        return "CreatedDate";
                    }

                case 3:
                    {
                        return "CreatedTime";
                    }

                case 4:
                    {
                        return "CreatedID";
                    }

                case 5:
                    {
                        return "ModifiedDate";
                    }

                case 6:
                    {
                        return "ModifiedTime";
                    }

                case 7:
                    {
                        return "ModifiedID";
                    }

                case 8:
                    {
                        return "Filler";
                    }

                case 9:
                    {
                        return "VarPortion";
                    }

                default:
                    {
                        break;
                    }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the field index given the field name 
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // An exact, case-sensitive match; for example, "SubmissionID" returns -1 because the
            // name here is "SubmissionId".
            switch (fieldName)
            {
                case "SubmissionId":
                    {
                        return 0;
                    }

                case "ErrorType":
                    {
                        return 1;
                    }

                case "CreatedDate":
                    {
                        return 2;
                    }

                case "CreatedTime":
                    {
                        return 3;
                    }

                case "CreatedID":
                    {
                        return 4;
                    }

                case "ModifiedDate":
                    {
                        return 5;
                    }

                case "ModifiedTime":
                    {
                        return 6;
                    }

                case "ModifiedID":
                    {
                        return 7;
                    }

                case "Filler":
                    {
                        return 8;
                    }

                case "VarPortion":
                    {
                        return 9;
                    }

                default:
                    {
                        break;
                    }
            }

            return -1;
        }

        /// <summary>
        /// Returns the index in the record-buffer for the given field index_Method 
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are 0-based, and each is the previous start plus the previous width.
            // VarPortion starts at 173, right after Filler (73 + 100). Out-of-range indexes return
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }

                case 1:
                    {
                        return 32;
                    }

                case 2:
                    {
                        return 35;
                    }

                case 3:
                    {
                        return 43;
                    }

                case 4:
                    {
                        return 47;
                    }

                case 5:
                    {
                        return 54;
                    }

                case 6:
                    {
                        return 62;
                    }

                case 7:
                    {
                        return 66;
                    }

                case 8:
                    {
                        return 73;
                    }

                case 9:
                    {
                        return 173;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the fieldlength for fields with the given index 
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 32;
                    }

                case 1:
                    {
                        return 3;
                    }

                case 2:
                    {
                        return 8;
                    }

                case 3:
                    {
                        return 4;
                    }

                case 4:
                    {
                        return 7;
                    }

                case 5:
                    {
                        return 8;
                    }

                case 6:
                    {
                        return 4;
                    }

                case 7:
                    {
                        return 7;
                    }

                case 8:
                    {
                        return 100;
                    }

                case 9:
                    {
                        // This width is only reported to callers; tRecBuffer neither pads nor
                        // slices VarPortion by it.
                        return 16211;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the field value at the given fieldnumber index 
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return SubmissionId;
                    }

                case 1:
                    {
                        return ErrorType;
                    }

                case 2:
                    {
                        return CreatedDate;
                    }

                case 3:
                    {
                        return CreatedTime;
                    }

                case 4:
                    {
                        return CreatedID;
                    }

                case 5:
                    {
                        return ModifiedDate;
                    }

                case 6:
                    {
                        return ModifiedTime;
                    }

                case 7:
                    {
                        return ModifiedID;
                    }

                case 8:
                    {
                        return Filler;
                    }

                case 9:
                    {
                        return VarPortion;
                    }

                default:
                    {
                        break;
                    }
            }

            return string.Empty;
        }


        /// <summary>
        /// Sets the field value for the field at the index
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the setters, so fixed fields are cut or padded and VarPortion is stored
            // as given; unmatched indexes are ignored.
            switch (fieldNumber)
            {
                case 0:
                    {
                        SubmissionId = fieldValue;
                        break;
                    }

                case 1:
                    {
                        ErrorType = fieldValue;
                        break;
                    }

                case 2:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }

                case 3:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }

                case 4:
                    {
                        CreatedID = fieldValue;
                        break;
                    }

                case 5:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }

                case 6:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }

                case 7:
                    {
                        ModifiedID = fieldValue;
                        break;
                    }

                case 8:
                    {
                        Filler = fieldValue;
                        break;
                    }
                case 9:
                    {
                        VarPortion = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the value of each field in the record to an empty string 
        /// </summary>
        public void tClearRec()
        {
            // The loop runs up to tFieldCount inclusive; index 10 has no case in tSetFieldValue
            // and does nothing, so fields 0 to 9 are cleared.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, "");
            }
        }

        /// <summary>
        /// Copies the field values of the source record into this record 
        /// </summary>
        /// <remarks>Source Object must be of same type and be NOT NULL or All fields will be set to string.Empty</remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a failure reading the property from
                    // the source falls into the catch and clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies through the source's record string, so this object's trim mode
                        // applies to the copied fixed fields and VarPortion carries over whole.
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
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips both ends, and PadRight never shortens, so the setters cut values to
            // width before calling this.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #endregion

        #region New PrepAddToRecord, AddToRecord, PrepGetField, GetField, GetRecord Methods

        /// <summary>
        /// Parse state for the tRecBuffer setter: the input string, plus a 1-based cursor that
        /// becomes -1 once the input is used up.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Scratch string for tRecBuffer reads; PrepAddToRecord resets it before each build.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            //checks for passage of true length of field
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

        private string GetField(short fieldLength)
        {
            var returnString = string.Empty;

            try
            {
                if (_nextStartField <= 0) return returnString;

                if (fieldLength > 0)
                {
                    // Throws when fewer than fieldLength characters remain, so a short fixed field
                    // comes back empty through the catch instead of partial.
                    returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField += fieldLength;
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    // The VarPortion path takes everything from the cursor on and then closes the
                    // cursor.
                    returnString = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            }
            catch
            {
                // A null input record also ends up here, leaving every field empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        private string GetRecord(short smallestLength)
        {
            var returnString = string.Empty;
            //this just means the object needs to be altered/padded for conversion over
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Only reached when the built record is under the length; the padded fixed
                    // fields already make at least 173 characters, and longer records are returned
                    // in full.
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }

            return returnString;
        }

        #endregion

    }
}
