/*
 * Holds one fixed-layout text record and converts between its separate fields and a single flat
 * string: sixteen fixed-width string fields come first, followed by a variable-length tail.
 * Reading tRecBuffer walks the field indexes in order, pads each fixed field to its width and
 * appends the tail. Writing tRecBuffer walks the same order and cuts the string apart with a
 * cursor held in _recordToSplit and _nextStartField. The switches keyed by index (tFieldName,
 * tFieldLength, tGetFieldValue, tSetFieldValue) must list fields in the same order, because
 * positions come only from that order and the widths. Each property setter cuts long values to
 * their width, and AutoTrimFields decides whether shorter values are trimmed or padded.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Definition of a StQryRsp record
    /// </summary>
    [Serializable()]
    public class StQryRsp : IZalveroCommonObject, IDisposable
    {
        #region IZalveroCommonObject Members
        //AutoTrimFields Property
        private bool _disposed;
        /// <summary>
        /// Chooses how setters store values that fit their width: trimmed when true, and
        /// right-padded with spaces to the width when false, which is the default.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// String being cut apart by GetField; PrepGetField sets it at the start of each tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next field starts. A value of -1 means
        /// the record is used up, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The mode is stored first, and then the record is read out and parsed back in, so
                // every field passes through its setter again under the new mode. For example,
                // with trimming turned on, an AgencyId held as "AB" plus eight spaces comes back
                // as "AB".
                _autoTrimFields = value;
                // refresh the data
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Width of the fixed part: the sixteen fixed fields add up to 115 (Filler starts at 85 and
        /// is 30 wide), and VarPortion starts right after.
        /// </summary>
        private short _fixedRecordLength = 115;
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Number of indexes, 0 to 16, walked by the tRecBuffer loops; it must match the cases in
        /// the switch tables.
        /// </summary>
        private int _fieldCount = 17;
        /// <summary>
        /// Accumulator for the record built by the tRecBuffer getter; PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;
        public string tRecBuffer
        {
            get
            {
                // Every fixed field is padded to its width, so a value stored trimmed under
                // AutoTrimFields still fills its full column. VarPortion is appended unpadded.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            // The tail has no width, so it is appended as it is, and its length
                            // decides how far the record runs past 115.
                            AddToRecord(tGetFieldValue(i), -1);
                            break;
                        default:
                            // Setters never keep more than the width, so PadRight here only fills
                            // short values and never shifts later columns. Passing -1 makes
                            // AddToRecord append without padding a second time.
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                            break;
                    }
                // With an empty VarPortion the built string is exactly 115 characters. GetRecord
                // pads only a shorter string, and returns any longer one (one with tail text)
                // whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value); // set up for GetField()
                // Fields are taken in index order as the cursor moves forward. Once the string
                // runs out or a Substring fails, the remaining fields get empty strings, which
                // their setters store padded or empty according to AutoTrimFields. Example: a
                // 120-character string fills the fixed fields from characters 1-115 and gives
                // VarPortion the last 5; a 115-character string leaves VarPortion empty.
                for (short i = 0; i <= tFieldCount - 1; i++)
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            // GetField(-1) takes everything from the cursor to the end of the
                            // string.
                            tSetFieldValue(i, GetField(-1));
                            break;
                        default:
                            tSetFieldValue(i, GetField(tFieldLength(i)));
                            break;
                    }
            }
        }

        #endregion
        #region Attributes
        private string _agencyId = string.Empty;
        public string AgencyId
        {
            get { return _agencyId; }
            set
            {
                // A value longer than 10 is cut to its first 10 characters without trimming, even
                // when AutoTrimFields is on. Shorter or equal values go to GetAutoTrimmedField. A
                // null value throws here because Length is read first.
                if (value.Length > 10)
                    _agencyId = value.Substring(0, 10);
                else
                    _agencyId = GetAutoTrimmedField(value, 10);
            }
        }

        private string _correlationId = string.Empty;
        public string CorrelationId
        {
            get { return _correlationId; }
            set
            {
                // Same rule with width 10: a 12-character id keeps its first 10 characters.
                if (value.Length > 10)
                    _correlationId = value.Substring(0, 10);
                else
                    _correlationId = GetAutoTrimmedField(value, 10);
            }
        }

        private string _messageType = string.Empty;
        public string MessageType
        {
            get { return _messageType; }
            set
            {
                if (value.Length > 5)
                    _messageType = value.Substring(0, 5);
                else
                    _messageType = GetAutoTrimmedField(value, 5);
            }
        }

        private string _seq = string.Empty;
        public string Seq
        {
            get { return _seq; }
            set
            {
                // Width 2: with AutoTrimFields off, "7" is stored as "7 ", so the stored value
                // already has the column's width.
                if (value.Length > 2)
                    _seq = value.Substring(0, 2);
                else
                    _seq = GetAutoTrimmedField(value, 2);
            }
        }

        private string _messageKey = string.Empty;
        public string MessageKey
        {
            get { return _messageKey; }
            set
            {
                if (value.Length > 5)
                    _messageKey = value.Substring(0, 5);
                else
                    _messageKey = GetAutoTrimmedField(value, 5);
            }
        }

        private string _officerId = string.Empty;
        public string OfficerId
        {
            get { return _officerId; }
            set
            {
                if (value.Length > 7)
                    _officerId = value.Substring(0, 7);
                else
                    _officerId = GetAutoTrimmedField(value, 7);
            }
        }

        private string _stateORIFrom = string.Empty;
        public string StateORIFrom
        {
            get { return _stateORIFrom; }
            set
            {
                if (value.Length > 10)
                    _stateORIFrom = value.Substring(0, 10);
                else
                    _stateORIFrom = GetAutoTrimmedField(value, 10);
            }
        }

        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Width 8: a longer value keeps only its first 8 characters.
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _createdSec = string.Empty;
        public string CreatedSec
        {
            get { return _createdSec; }
            set
            {
                if (value.Length > 2)
                    _createdSec = value.Substring(0, 2);
                else
                    _createdSec = GetAutoTrimmedField(value, 2);
            }
        }

        private string _responseSentYN = string.Empty;
        public string ResponseSentYN
        {
            get { return _responseSentYN; }
            set
            {
                // Width 1: only the first character of a longer value is kept. With trimming on, a
                // single space is stored as an empty string.
                if (value.Length > 1)
                    _responseSentYN = value.Substring(0, 1);
                else
                    _responseSentYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _embeddedObjectType = string.Empty;
        public string EmbeddedObjectType
        {
            get { return _embeddedObjectType; }
            set
            {
                if (value.Length > 1)
                    _embeddedObjectType = value.Substring(0, 1);
                else
                    _embeddedObjectType = GetAutoTrimmedField(value, 1);
            }
        }

        private string _origDbId = string.Empty;
        public string OrigDbId
        {
            get { return _origDbId; }
            set
            {
                if (value.Length > 9)
                    _origDbId = value.Substring(0, 9);
                else
                    _origDbId = GetAutoTrimmedField(value, 9);
            }
        }

        private string _phantomGroup = string.Empty;
        public string PhantomGroup
        {
            get { return _phantomGroup; }
            set
            {
                if (value.Length > 5)
                    _phantomGroup = value.Substring(0, 5);
                else
                    _phantomGroup = GetAutoTrimmedField(value, 5);
            }
        }

        private string _sessionID = string.Empty;
        public string SessionID
        {
            get { return _sessionID; }
            set
            {
                if (value.Length > 6)
                    _sessionID = value.Substring(0, 6);
                else
                    _sessionID = GetAutoTrimmedField(value, 6);
            }
        }

        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Last fixed field; its width of 30 brings the fixed part to 115.
                if (value.Length > 30)
                    _filler = value.Substring(0, 30);
                else
                    _filler = GetAutoTrimmedField(value, 30);
            }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get { return _varPortion; }
            // No width rule applies to the tail: the value is stored unchanged and is never
            // trimmed or padded, whatever AutoTrimFields says.
            set { _varPortion = value; }
        }

        #endregion
        #region Functions

        #region Constructor / Destructor
        public void Dispose()
        {
            // Dispose(true) only marks the instance as disposed. SuppressFinalize tells the
            // runtime not to run a finalizer for it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) 
        {
            // Repeated calls find the flag already set and do nothing more.
            if(!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Returns the record field name
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to a field name. The tRecBuffer loops rely on index 16 returning
            // "VarPortion" to handle the tail differently. Indexes out of range give an empty
            // string.
            switch (fieldNumber)
            {
                case 0: return "AgencyId";
                case 1: return "CorrelationId";
                case 2: return "MessageType";
                case 3: return "Seq";
                case 4: return "MessageKey";
                case 5: return "OfficerId";
                case 6: return "StateORIFrom";
                case 7: return "CreatedDate";
                case 8: return "CreatedTime";
                case 9: return "CreatedSec";
                case 10: return "ResponseSentYN";
                case 11: return "EmbeddedObjectType";
                case 12: return "OrigDbId";
                case 13: return "PhantomGroup";
                case 14: return "SessionID";
                case 15: return "Filler";
                case 16: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Returns the index of the field
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName. The string match is case-sensitive, and a name not listed
            // returns -1.
            switch (fieldName)
            {
                case "AgencyId": return 0;
                case "CorrelationId": return 1;
                case "MessageType": return 2;
                case "Seq": return 3;
                case "MessageKey": return 4;
                case "OfficerId": return 5;
                case "StateORIFrom": return 6;
                case "CreatedDate": return 7;
                case "CreatedTime": return 8;
                case "CreatedSec": return 9;
                case "ResponseSentYN": return 10;
                case "EmbeddedObjectType": return 11;
                case "OrigDbId": return 12;
                case "PhantomGroup": return 13;
                case "SessionID": return 14;
                case "Filler": return 15;
                case "VarPortion": return 16;
                default: return -1;
            }
        }

        /// <summary>
        /// Returns the start position of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets in the flat record; each equals the previous offset plus the
            // previous width, for example MessageKey at 27 = Seq at 25 + 2. tRecBuffer does not
            // read this table, so it has to be kept in step with tFieldLength by hand.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 20;
                case 3: return 25;
                case 4: return 27;
                case 5: return 32;
                case 6: return 39;
                case 7: return 49;
                case 8: return 57;
                case 9: return 61;
                case 10: return 63;
                case 11: return 64;
                case 12: return 65;
                case 13: return 74;
                case 14: return 79;
                case 15: return 85;
                case 16: return 115;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the length of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths used both when building and when cutting the record; changing one moves every
            // later column. Unknown indexes give 0.
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 10;
                case 2: return 5;
                case 3: return 2;
                case 4: return 5;
                case 5: return 7;
                case 6: return 10;
                case 7: return 8;
                case 8: return 4;
                case 9: return 2;
                case 10: return 1;
                case 11: return 1;
                case 12: return 9;
                case 13: return 5;
                case 14: return 6;
                case 15: return 30;
                // Nominal width of the tail. tRecBuffer does not use it, because the VarPortion
                // case bypasses widths.
                case 16: return 16269;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the specified field value given the field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which may be shorter than its width when trimming is on;
            // indexes outside 0-16 give an empty string.
            switch (fieldNumber)
            {
                case 0: return AgencyId;
                case 1: return CorrelationId;
                case 2: return MessageType;
                case 3: return Seq;
                case 4: return MessageKey;
                case 5: return OfficerId;
                case 6: return StateORIFrom;
                case 7: return CreatedDate;
                case 8: return CreatedTime;
                case 9: return CreatedSec;
                case 10: return ResponseSentYN;
                case 11: return EmbeddedObjectType;
                case 12: return OrigDbId;
                case 13: return PhantomGroup;
                case 14: return SessionID;
                case 15: return Filler;
                case 16: return VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the public properties so the width and trim rules apply; an index
            // with no case is ignored.
            switch (fieldNumber)
            {
                case 0:
                    AgencyId = fieldValue;
                    break;
                case 1:
                    CorrelationId = fieldValue;
                    break;
                case 2:
                    MessageType = fieldValue;
                    break;
                case 3:
                    Seq = fieldValue;
                    break;
                case 4:
                    MessageKey = fieldValue;
                    break;
                case 5:
                    OfficerId = fieldValue;
                    break;
                case 6:
                    StateORIFrom = fieldValue;
                    break;
                case 7:
                    CreatedDate = fieldValue;
                    break;
                case 8:
                    CreatedTime = fieldValue;
                    break;
                case 9:
                    CreatedSec = fieldValue;
                    break;
                case 10:
                    ResponseSentYN = fieldValue;
                    break;
                case 11:
                    EmbeddedObjectType = fieldValue;
                    break;
                case 12:
                    OrigDbId = fieldValue;
                    break;
                case 13:
                    PhantomGroup = fieldValue;
                    break;
                case 14:
                    SessionID = fieldValue;
                    break;
                case 15:
                    Filler = fieldValue;
                    break;
                case 16:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// clears the values of all fields in the structure
        /// </summary>
        public void tClearRec()
        {
            // Runs i from 0 through tFieldCount. The last index, 17, has no case in
            // tSetFieldValue, so nothing happens for it. Each fixed field ends up as an empty
            // string or as spaces of its width, depending on AutoTrimFields.
            for (short i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, string.Empty);
        }


        //Clone Structure
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple Name only. The source's tRecBuffer is read
                    // through reflection and then parsed into this instance, which replaces every
                    // field.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer =
                            (string)
                            GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure in the lookup or the parse gives the same result as assigning an
                // empty buffer: every field is set again from an empty string.
                tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region AutoTrim

        //AutoTrim Functions
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Reached only for values no longer than the width. With trimming, "  AB " becomes
            // "AB"; without it, "AB" is padded with spaces up to fieldLength.
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }

        //End of Autotrim

        //tRecBuffer Functions

        #region Tokenizer
        private void PrepAddToRecord(){ _recordToBuild = string.Empty; }

        /// <summary>
        /// Pads only when given a positive width. The getter always passes -1 because it pads
        /// beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor counts from 1, unlike tFieldStartPosition, so GetField subtracts one
            // before each Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if the string ends inside this field; for example, a 50-character
                        // record when CreatedDate needs characters 50-57. The catch below then
                        // ends the parse.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching past the end sets -1, so the following fields read as empty
                        // instead of throwing.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed cut returns an empty string and stops all later fields from reading;
                // this includes a null record.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the buffer with the length at least as large as smallestLength
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            var result = string.Empty;
            // A build shorter than smallestLength is padded; the Substring after PadRight to the
            // same length leaves it unchanged. Builds at or over that length, and a length that is
            // not positive, are returned as they are.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
                result = _recordToBuild;
            return result;
        }


        #endregion

        #endregion
    }
}
