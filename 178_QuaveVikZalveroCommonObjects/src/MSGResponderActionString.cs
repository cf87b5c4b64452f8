/*
 * Converts a responder action between string properties and one text record: a 31-character header
 * of five fixed-width ra fields, then a VarPortion tail of any length. Reading tRecBuffer pads
 * each ra value to its width from tFieldLength and appends the tail. Writing tRecBuffer slices the
 * text with a one-based cursor in the same order and passes each slice to the matching setter. The
 * setters cap each value at its width and trim or pad shorter ones according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    // CAD OBJECT FILE - MSGResponderActionString
    // Field width, start and length positions all based on the record definition
    [Serializable] 
    public class MSGResponderActionString : IDisposable, IZalveroCommonObject
    {
        #region Properties

        /// <summary>
        /// Dispose sets it, but no member reads it.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Selects trimming (true) or space-padding (false) for values within their width. Changing
        /// it re-parses the current record so that every ra field follows the new setting.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Must be set before the round trip below: reading tRecBuffer serializes the
                // current fields, and assigning it parses them back through the setters. A
                // raCallNumber held as "C77" padded to 20 becomes "C77" when the flag turns on.
                _autoTrimFields = value;
                //Force a update on set of this property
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

        /// <summary>
        /// Get builds the 31-character header plus VarPortion; set overwrites all six fields from
        /// the text.
        /// </summary>
        public string tRecBuffer
        {
            get //to transform the fields in the record object into an ZALVERO record layout
            {
                PrepAddToRecord();

                // Padding here makes each ra field exactly its width, since the setters cap longer
                // values, so the header is always 31 characters.
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                }
                // The header alone reaches tFixedRecLen, so the result is the header followed by
                // VarPortion, never cut.
                return GetRecord(tFixedRecLen);
            }
            set //to transform an ZALVERO File Layout into the record object
            {
                PrepGetField(value);
                // A 40-character record gives the five ra fields and a nine-character VarPortion.
                // A 20-character record fills raID, raUnitType and raActionType (characters 0 to
                // 9), then fails on raCallNumber, which needs characters 10 to 29, so it and the
                // two fields after it come back empty.
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Longer input keeps its first 7 characters untrimmed; shorter input is trimmed or padded
        /// to 7. The other ra setters follow the same rule with their own widths, and a null value
        /// throws on value.Length.
        /// </summary>
        public string raID
        {
            get { return _raID; }
            set
            {
                if (value.Length > 7)
                    _raID = value.Substring(0, 7);
                else
                    _raID = GetAutoTrimmedField(value, 7);
            }
        }

        public string raUnitType
        {
            get { return _raUnitType; }
            set
            {
                if (value.Length > 1)
                    _raUnitType = value.Substring(0, 1);
                else
                    _raUnitType = GetAutoTrimmedField(value, 1);
            }
        }

        public string raActionType
        {
            get { return _raActionType; }
            set
            {
                if (value.Length > 2)
                    _raActionType = value.Substring(0, 2);
                else
                    _raActionType = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Widest field in the header, at characters 10 to 29; anything past 20 characters is cut.
        /// </summary>
        public string raCallNumber
        {
            get { return _raCallNumber; }
            set
            {
                if (value.Length > 20)
                    _raCallNumber = value.Substring(0, 20);
                else
                    _raCallNumber = GetAutoTrimmedField(value, 20);
            }
        }

        public string raActionOKYN
        {
            get { return _raActionOKYN; }
            set
            {
                if (value.Length > 1)
                    _raActionOKYN = value.Substring(0, 1);
                else
                    _raActionOKYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Stored exactly as given, with no cap or trimming, and appended after character 30.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        #endregion Properties

        #region private data members
        /// <summary>
        /// 7+1+2+20+1 = 31, the total of the five ra widths and the start given for VarPortion.
        /// </summary>
        private short _fixedRecordLength = 31;
        /// <summary>
        /// The five ra fields plus VarPortion, numbered 0 to 5 in the tRecBuffer loops.
        /// </summary>
        private int _fieldCount = 6;
        private string _raID = string.Empty;
        private string _raUnitType = string.Empty;
        private string _raActionType = string.Empty;
        private string _raCallNumber = string.Empty;
        private string _raActionOKYN = string.Empty;
        private string _varPortion = string.Empty;
        #endregion private data members

        #region Constructor
        public MSGResponderActionString() { }
        #endregion Constructor

        #region Destructor
        /// <summary>
        /// Marks the object disposed without releasing anything or changing its behaviour.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion Destructor

        #region Methods

        /// <summary>
        /// tRecBuffer tells the tail from the header by comparing these names with "VarPortion".
        /// Other numbers return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                //Retrieves the FieldName (String) for a given fieldNumber
                case 0:
                    return "raID";
                case 1:
                    return "raUnitType";
                case 2:
                    return "raActionType";
                case 3:
                    return "raCallNumber";
                case 4:
                    return "raActionOKYN";
                case 5:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                //Retrieves the field number (Short) of a given field name
                case "raID":
                    return 0;
                case "raUnitType":
                    return 1;
                case "raActionType":
                    return 2;
                case "raCallNumber":
                    return 3;
                case "raActionOKYN":
                    return 4;
                case "VarPortion":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based: each start is the previous start plus its length, so raCallNumber begins at
        /// 8+2=10. Parsing relies on tFieldLength order instead of this table, and unknown numbers
        /// return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                //Retrieves the field start position (Short) of a given field_number)
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 8;
                case 3:
                    return 10;
                case 4:
                    return 30;
                case 5:
                    return 31;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Entries 0 to 4 drive padding and slicing. tRecBuffer never reads entry 5, because it
        /// handles VarPortion by name.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {//Retrieves the field length (Short) of a given field number)
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 20;
                case 4:
                    return 1;
                case 5:
                    return 16353;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                //Allows you to get the field value using a fieldNumber to point to the specific field 
                case 0:
                    return raID;
                case 1:
                    return raUnitType;
                case 2:
                    return raActionType;
                case 3:
                    return raCallNumber;
                case 4:
                    return raActionOKYN;
                case 5:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the property setters, so width caps and AutoTrimFields apply; any index without a
        /// case is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {//Sets the field value (a string) into the requested field
            switch (fieldNumber)
            {
                case 0:
                    raID = fieldValue;
                    break;
                case 1:
                    raUnitType = fieldValue;
                    break;
                case 2:
                    raActionType = fieldValue;
                    break;
                case 3:
                    raCallNumber = fieldValue;
                    break;
                case 4:
                    raActionOKYN = fieldValue;
                    break;
                case 5:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to an empty string, giving blank-padded or empty ra fields depending on
        /// AutoTrimFields, and an empty VarPortion.
        /// </summary>
        public void tClearRec()
        {
            for (short tfNum = 0; tfNum <= tFieldCount; tfNum++)
                tSetFieldValue(tfNum, string.Empty);
        }

        /// <summary>
        /// Round-trips the source's tRecBuffer into this object, so the copy follows this object's
        /// AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {//Used to copy instances of this class into other instances of the same class
            try
            {
                if (sourceRecObj != null)
                {
                    // Matches on the simple type name. A same-named type elsewhere passes this
                    // check, but the reflective read then throws and the catch empties the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);  
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Callers pass only values within the width. Trim also drops leading spaces, while
        /// PadRight fills to fieldLength with trailing spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields
                ? fieldValue.Trim()
                : fieldValue.PadRight(fieldLength);
        }
        #endregion Methods

        #region manipulation of tRecBuffer

        /// <summary>
        /// Text being parsed; assigned by PrepGetField before each parse.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice; -1 stops all further reads.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Header-plus-tail text assembled during a tRecBuffer get; emptied first by
        /// PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With -1, as the getter passes, the text is appended as is; a positive length would pad
        /// it first.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) //we need to pad here.
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length takes that many characters from the cursor and advances it; a zero or
        /// negative length returns everything left, which is how VarPortion is read.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A 31-character record leaves the cursor at 32 after raActionOKYN, past
                        // the end, so VarPortion comes back empty. With 40 characters the cursor
                        // stays at 32, and VarPortion gets the remaining nine.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {//return the rest of the record as the variable length portion.
                        returnField = _recordToSplit.Substring(_nextStartField - 1); // as in the rest
                        _nextStartField = -1;
                    }
                }
                else
                    returnField = string.Empty;
            }
            catch
            {//something unexpected failed, so abort!
                // Reached when Substring runs past the end of the text or the text is null; this
                // field and every later one are returned empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Only pads text shorter than smallestLength; a header with a tail passes through at full
        /// length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {//returns the whole record (padded at the end with blanks to make it a fixed length record if needed)
            string returnRec;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnRec = _recordToBuild;
            }
            else
            {
                if (smallestLength > 0)
                    returnRec = _recordToBuild;
                else
                    returnRec = _recordToBuild;
            }

            return returnRec;
        }

        #endregion manipulation of tRecBuffer

    }//ends class MSGResponderActionString
}//ends namespace QuaveVik.Zalvero.Common.Objects
