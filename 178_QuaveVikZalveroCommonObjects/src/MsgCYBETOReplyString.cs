/*
 * Holds the fields of a reply message and converts them to and from a record of 91 fixed-width
 * characters followed by a free-length tail kept in VarPortion. The eight fixed fields are capped
 * at their widths by their setters, then trimmed or space-padded according to AutoTrimFields;
 * VarPortion is stored exactly as given. Reading tRecBuffer pads the fixed fields and appends
 * VarPortion unchanged. Writing it slices the fixed fields by width with a shared cursor and gives
 * whatever remains to VarPortion. Every conversion walks field numbers 0 to 8, so the name,
 * position and width tables must stay aligned with tGetFieldValue and tSetFieldValue.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MsgCYBETOReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the eight fixed widths (7+20+10+10+11+2+30+1 = 91); VarPortion is not counted, so
        /// a built record is 91 characters plus the length of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 91;
        /// <summary>
        /// Counts VarPortion as field 8, the ninth entry.
        /// </summary>
        private int _fieldCount = 9;
        private bool _disposed;

        private bool _autoTrimFields;

        private string _drmnID = string.Empty;
        private string _drmnAgencyID = string.Empty;
        private string _drmnXARefID = string.Empty;
        private string _drmnStateCorrelationID = string.Empty;
        private string _drmnSSN = string.Empty;
        private string _drmnOLNState = string.Empty;
        private string _drmnOLNNumber = string.Empty;
        private string _drmnAllowCaseReqYN = string.Empty;
        /// <summary>
        /// Holds everything after character 91; nothing caps its length or trims it.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Parsing state for the tRecBuffer setter; the cursor is 1-based, and -1 means nothing is
        /// left to read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public MsgCYBETOReplyString()
        {

        }

        #region Constructors and

        public void Dispose()
        {
            // Later calls have no further effect, since the flag is set only once.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds and re-parses the record so the fixed fields take on the new trim or
                // pad mode; VarPortion comes back as the same text, because it is appended and
                // sliced unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {

            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so reads never accumulate.
                PrepAddToRecord();
                for (short FieldNumber = 0; FieldNumber <= (tFieldCount - 1); FieldNumber++)
                {
                    // Fields 0 to 7 are padded to their widths here; field 8 is the only one named
                    // VarPortion and is appended raw, which lets the record grow past 91
                    // characters.
                    if (tFieldName(FieldNumber) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(FieldNumber).PadRight(tFieldLength(FieldNumber)), -1);
                    }
                    else if (tFieldName(FieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(FieldNumber), -1);
                    }
                }
                // The fixed part already fills 91 characters, so GetRecord adds nothing and the
                // record keeps the length VarPortion gives it.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // A null value makes the first slice fail inside GetField, so every field,
                // VarPortion included, receives an empty string.
                PrepGetField(value);
                for (short FieldNumber = 0; FieldNumber <= (tFieldCount - 1); FieldNumber++)
                {
                    if (tFieldName(FieldNumber) != "VarPortion")
                    {
                        // Example: a 95-character input fills fields 0 to 7 from characters 1 to
                        // 91, leaving the cursor at 92.
                        tSetFieldValue(FieldNumber, GetField(tFieldLength(FieldNumber)));
                    }
                    else if (tFieldName(FieldNumber) == "VarPortion")
                    {
                        // -1 tells GetField to return everything from the cursor: the last 4
                        // characters of that 95-character input. With exactly 91 characters the
                        // cursor is already -1, so VarPortion becomes empty.
                        tSetFieldValue(FieldNumber, GetField(-1));
                    }
                }
            }
        }

        public string drmnID
        {
            get { return _drmnID; }
            set
            {
                // Longer values are cut to 7 characters without trimming; shorter ones go through
                // GetAutoTrimmedField. A null value throws NullReferenceException at this check.
                // The other fixed-field setters follow the same pattern with their own widths.
                if (value.Length > 7)
                {
                    _drmnID = value.Substring(0, 7);
                }
                else
                {
                    _drmnID = GetAutoTrimmedField(value, 7);
                }
               

            }
        }
        public string drmnAgencyID
        {
            get { return _drmnAgencyID; }
            set
            {
                // This width of 20 must match tFieldLength(1); otherwise every later slice in
                // tRecBuffer shifts.
                if (value.Length > 20)
                {
                    _drmnAgencyID = value.Substring(0, 20);
                }
                else
                {
                    _drmnAgencyID = GetAutoTrimmedField(value, 20);
                }
                
            }
        }
        public string drmnXARefID
        {
            get { return _drmnXARefID; }
            set
            {
                if (value.Length > 10)
                {
                    _drmnXARefID = value.Substring(0, 10);
                }
                else
                {
                    _drmnXARefID = GetAutoTrimmedField(value, 10);
                }
                
            }
        }
        public string drmnStateCorrelationID
        {
            get { return _drmnStateCorrelationID; }
            set
            {
                if (value.Length > 10)
                {
                    _drmnStateCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _drmnStateCorrelationID = GetAutoTrimmedField(value, 10);
                }
                
            }
        }
        public string drmnSSN
        {
            get { return _drmnSSN; }
            set
            {
                if (value.Length > 11)
                {
                    _drmnSSN = value.Substring(0, 11);
                }
                else
                {
                    _drmnSSN = GetAutoTrimmedField(value, 11);
                }
               
            }
        }
        public string drmnOLNState
        {
            get { return _drmnOLNState; }
            set
            {
                if (value.Length > 2)
                {
                    _drmnOLNState = value.Substring(0, 2);
                }
                else
                {
                    _drmnOLNState = GetAutoTrimmedField(value, 2);
                }
                
            }
        }
        public string drmnOLNNumber
        {
            get { return _drmnOLNNumber; }
            set
            {
                if (value.Length > 30)
                {
                    _drmnOLNNumber = value.Substring(0, 30);
                }
                else
                {
                    _drmnOLNNumber = GetAutoTrimmedField(value, 30);
                }
               
            }
        }
        public string drmnAllowCaseReqYN
        {
            get { return _drmnAllowCaseReqYN; }
            set
            {
                if (value.Length > 1)
                {
                    _drmnAllowCaseReqYN = value.Substring(0, 1);
                }
                else
                {
                    _drmnAllowCaseReqYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string VarPortion
        {
            get { return _varPortion; }
            // Accepts any value with no width cap or trimming, and AutoTrimFields does not affect
            // it; a null value adds nothing when the record is built.
            set { _varPortion = value; }
        }
        #endregion

        #region PublicMethods

        /// <summary>
        /// The name returned for field 8 is the marker the tRecBuffer loops test; if it changed
        /// here alone, field 8 would be padded and sliced by its tFieldLength value like a fixed
        /// field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "drmnID";
                case 1:
                    return "drmnAgencyID";
                case 2:
                    return "drmnXARefID";
                case 3:
                    return "drmnStateCorrelationID";
                case 4:
                    return "drmnSSN";
                case 5:
                    return "drmnOLNState";
                case 6:
                    return "drmnOLNNumber";
                case 7:
                    return "drmnAllowCaseReqYN";
                case 8:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        

        /// <summary>
        /// Inverse of tFieldName; matching is case-sensitive, and a null or unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "drmnID":
                    return 0;
                case "drmnAgencyID":
                    return 1;
                case "drmnXARefID":
                    return 2;
                case "drmnStateCorrelationID":
                    return 3;
                case "drmnSSN":
                    return 4;
                case "drmnOLNState":
                    return 5;
                case "drmnOLNNumber":
                    return 6;
                case "drmnAllowCaseReqYN":
                    return 7;
                case "VarPortion":
                    return 8;
                default:
                    return -1;
            }
        }

       

        /// <summary>
        /// Zero-based offsets built from the widths; field 8 starts at 91, immediately after the
        /// fixed part. Unknown numbers give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 27;
                case 3:
                    return 37;
                case 4:
                    return 47;
                case 5:
                    return 58;
                case 6:
                    return 60;
                case 7:
                    return 90;
                case 8:
                    return 91;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// The widths for fields 0 to 7 drive building and parsing; the value for field 8 is never
        /// used by tRecBuffer, which takes the VarPortion path by name.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 20;
                case 2:
                    return 10;
                case 3:
                    return 10;
                case 4:
                    return 11;
                case 5:
                    return 2;
                case 6:
                    return 30;
                case 7:
                    return 1;
                case 8:
                    return 16293;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Out-of-range numbers give an empty string; fixed fields may carry trailing padding.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {

                case 0:
                    return drmnID;
                case 1:
                    return drmnAgencyID;
                case 2:
                    return drmnXARefID;
                case 3:
                    return drmnStateCorrelationID;
                case 4:
                    return drmnSSN;
                case 5:
                    return drmnOLNState;
                case 6:
                    return drmnOLNNumber;
                case 7:
                    return drmnAllowCaseReqYN;
                case 8:
                    return VarPortion;
                default:
                    return string.Empty;

            }

        }

        /// <summary>
        /// Fields 0 to 7 pass through the capping setters, field 8 is stored as given, and numbers
        /// outside 0 to 8 change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {

                case 0:
                    drmnID = fieldValue;
                    break;
                case 1:
                    drmnAgencyID = fieldValue;
                    break;
                case 2:
                    drmnXARefID = fieldValue;
                    break;
                case 3:
                    drmnStateCorrelationID = fieldValue;
                    break;
                case 4:
                    drmnSSN = fieldValue;
                    break;
                case 5:
                    drmnOLNState = fieldValue;
                    break;
                case 6:
                    drmnOLNNumber = fieldValue;
                    break;
                case 7:
                    drmnAllowCaseReqYN = fieldValue;
                    break;
                case 8:
                    VarPortion = fieldValue;
                    break;

            }
        }

        public void tClearRec()
        {

            // Runs through field numbers 0 to 9; number 9 matches no case in tSetFieldValue and
            // changes nothing. With AutoTrimFields false, the fixed fields become spaces to their
            // widths and VarPortion becomes empty.
            for (short FieldNumber = 0; FieldNumber <= tFieldCount; FieldNumber++)
            {
                tSetFieldValue(FieldNumber, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {

                    // Compares simple names only; a same-named type from another namespace makes
                    // GetValue below throw, and the catch clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies through the source's full record text, so its VarPortion arrives
                        // intact and its fixed fields are re-parsed under this instance's trim
                        // mode.
                        var sourceRecBuf = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        tRecBuffer = sourceRecBuf;
                    }
                    else
                    {
                        // An empty record fails on the first slice, so every field ends up empty
                        // or blank-padded.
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

                // Any exception during the copy ends with this record cleared.
                tRecBuffer = string.Empty;

            }

        }


        #endregion

        #region Private Methods

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trimming strips spaces at both ends; padding adds only trailing spaces up to
            // fieldLength. Example: "X" at width 2 becomes "X " when padded.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Prepares for adding fields to a record
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds the current field to the current record
        /// </summary>
        /// <remarks>Call this once for each field in the record.
        /// Call them in the order of the fields in the record. </remarks> 
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1, so text is appended as it arrives.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Prepares to split a record into fields
        /// </summary>
        /// <remarks>
        /// Must use this BEFORE calls to getField()
        /// </remarks> 
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at position 1; GetField subtracts one for the zero-based Substring index.
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the next field from the current record
        /// </summary>
        /// <returns>Value of the next field from the record</returns>
        /// <remarks>
        /// Call this once for each field in the record.
        /// Call them in the order of the fields in the record.
        /// </remarks> 
        private string GetField(short fieldLength)
        {

            var result = string.Empty;
            try
            {

                // When the cursor is -1, the call returns an empty string without reading.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain, so a
                        // partial fixed field is dropped whole. Example: a 50-character input
                        // fails at field 4, which needs characters 48 to 58.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Marks the record used up once the cursor passes the end, so later
                        // fields, VarPortion included, come back empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string for VarPortion and ends parsing.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice stops parsing for all remaining fields.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            var result = string.Empty;

            // Only a build shorter than smallestLength gets padded; longer builds, such as any
            // with a non-empty VarPortion, are returned whole.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;

        }

        #endregion

    }
}
