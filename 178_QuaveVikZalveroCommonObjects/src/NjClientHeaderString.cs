/*
 * Holds a 76-character fixed-width header string as twelve properties and converts between the
 * two. Property setters fit each value to its width, and the numbered protocol methods give each
 * field's name, offset, width and value. tRecBuffer builds the full string from the fields in
 * number order, or splits a given string back into them in that order. Building and splitting
 * share cursor and buffer fields on the instance. Switching AutoTrimFields rewrites all stored
 * values under the new mode with one build-and-split round trip.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each stored value is at most its field's width. Setters read value.Length first, so
    /// assigning null to a field throws instead of clearing it.
    /// </summary>
    [Serializable]
    public class NjClientHeaderString : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Field numbers in header order, 0 to 11; the offsets and widths in the protocol methods
        /// follow this order.
        /// </summary>
        private enum RecordFieldConstants : short
        {
            MessageLength = 0,
            HeaderVersion = 1,
            MessageType = 2,
            MessageKey = 3,
            SegmentNumber = 4,
            LastSegmentIndicator = 5,
            RecordType = 6,
            RecordNumber = 7,
            Priority = 8,
            CorrelationId = 9,
            ClientId = 10,
            ClientMnemonic = 11
        }

        /// <summary>
        /// Total header width, 76, the sum of the twelve widths: 9+10+5+5+5+1+5+5+1+10+10+10.
        /// </summary>
        private readonly short _fixedRecordLength;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec, set to 12 to match the enum; a smaller value
        /// would leave the trailing fields out of both.
        /// </summary>
        private readonly int _fieldCount;
        /// <summary>
        /// Only Dispose(bool) reads this flag.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so values are padded with trailing spaces to full width.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The self-assignment runs a full build and parse, storing each field again under the
            // new setting. With trimming turned on, a Priority of " " becomes "", and a ClientId
            // of C1 followed by eight spaces becomes "C1".
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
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
        /// Reading yields the 76-character header; assigning a string fills every field from it.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer left by any earlier read.
                PrepAddToRecord();

                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // No field here is named VarPortion, so every field takes the first branch and
                    // is padded to its width before being appended; the -1 tells AddToRecord not
                    // to pad again.
                    if (tFieldName(fieldNumber) != "VarPortion") { AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1); }
                    else if (tFieldName(fieldNumber) == "VarPortion") { AddToRecord(tGetFieldValue(fieldNumber), -1); }
                }
                // With each field exactly its width, the text is already 76 long; a shorter build
                // would be padded, and a longer one kept whole.
                return GetRecord(tFixedRecLen);

            }
            set
            {
                // Points the cursor at the first character of the incoming header.
                PrepGetField(value);

                // Example of a short header: a 30-character string fills MessageLength,
                // HeaderVersion, MessageType and MessageKey. SegmentNumber then needs characters
                // 30 to 34, so the read fails, and SegmentNumber and every later field are set
                // from an empty string.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Characters beyond 76 are never read, so a longer string loses its tail
                    // without error.
                    if (tFieldName(fieldNumber) != "VarPortion") { tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber))); }
                    else if (tFieldName(fieldNumber) == "VarPortion") { tSetFieldValue(fieldNumber, GetField(-1)); }
                }
            }
        }
        /// <summary>
        /// Empty initial values mean a fresh header builds as 76 spaces.
        /// </summary>
        private string _messageLength = string.Empty;
        private string _headerVersion = string.Empty;
        private string _messageType = string.Empty;
        private string _messageKey = string.Empty;
        private string _segmentNumber = string.Empty;
        private string _lastSegmentIndicator = string.Empty;
        private string _recordType = string.Empty;
        private string _recordNumber = string.Empty;
        private string _priority = string.Empty;
        private string _correlationId = string.Empty;
        private string _clientId = string.Empty;
        private string _clientMnemonic = string.Empty;
        public string MessageLength
        {
            get { return _messageLength; }
            // A value over 9 characters keeps its first 9, without trimming even when
            // AutoTrimFields is on; a shorter value is padded to 9 or trimmed.
            set{if(value.Length > 9){ _messageLength = value.Substring(0, 9); } else { _messageLength = GetAutoTrimmedField(value, 9); }}
        }
        public string HeaderVersion
        {
            get { return _headerVersion; }
            // Width 10, starting at offset 9, right after MessageLength.
            set{if(value.Length > 10){ _headerVersion = value.Substring(0, 10); } else { _headerVersion = GetAutoTrimmedField(value, 10); }}
        }
        public string MessageType
        {
            get { return _messageType; }
            set{if(value.Length > 5){ _messageType = value.Substring(0, 5); } else { _messageType = GetAutoTrimmedField(value, 5); }}
        }
        public string MessageKey
        {
            get { return _messageKey; }
            set{if(value.Length > 5){ _messageKey = value.Substring(0, 5); } else { _messageKey = GetAutoTrimmedField(value, 5); }}
        }
        public string SegmentNumber
        {
            get { return _segmentNumber; }
            set{if(value.Length > 5){ _segmentNumber = value.Substring(0, 5); } else { _segmentNumber = GetAutoTrimmedField(value, 5); }}
        }
        public string LastSegmentIndicator
        {
            get { return _lastSegmentIndicator; }
            // One-character field: "YES" is stored as "Y", and an empty string as a single space
            // unless trimming is on.
            set{if(value.Length > 1){ _lastSegmentIndicator = value.Substring(0, 1); } else { _lastSegmentIndicator = GetAutoTrimmedField(value, 1); }}
        }
        public string RecordType
        {
            get { return _recordType; }
            set{if(value.Length > 5){ _recordType = value.Substring(0, 5); } else { _recordType = GetAutoTrimmedField(value, 5); }}
        }
        public string RecordNumber
        {
            get { return _recordNumber; }
            set{if(value.Length > 5){ _recordNumber = value.Substring(0, 5); } else { _recordNumber = GetAutoTrimmedField(value, 5); }}
        }
        public string Priority
        {
            get { return _priority; }
            set{if(value.Length > 1){ _priority = value.Substring(0, 1); } else { _priority = GetAutoTrimmedField(value, 1); }}
        }
        public string CorrelationId
        {
            get { return _correlationId; }
            set{if(value.Length > 10){ _correlationId = value.Substring(0, 10); } else { _correlationId = GetAutoTrimmedField(value, 10); }}
        }
        public string ClientId
        {
            get { return _clientId; }
            set{if(value.Length > 10){ _clientId = value.Substring(0, 10); } else { _clientId = GetAutoTrimmedField(value, 10); }}
        }
        public string ClientMnemonic
        {
            get { return _clientMnemonic; }
            // Last field, 10 wide from offset 66, ending at the header width of 76.
            set{if(value.Length > 10){ _clientMnemonic = value.Substring(0, 10); } else { _clientMnemonic = GetAutoTrimmedField(value, 10); }}
        }
        /// <summary>
        /// Sets only the layout totals; field values stay empty and trimming stays off.
        /// </summary>
        public NjClientHeaderString()
            : base()
        {
            _fixedRecordLength = 76;
            _fieldCount = 12;
        }
        /// <summary>
        /// Sets the disposed flag once and suppresses finalization; no other work is done.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Repeat calls do nothing, and the argument is not used.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #region "Protocol Methods"

        /// <summary>
        /// Name for each field number, matching the property names and the strings tFieldByName
        /// accepts; anything outside 0 to 11 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string tByName = string.Empty;
            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.MessageLength:
                    tByName = "MessageLength";
                    break;
                case (short)RecordFieldConstants.HeaderVersion:
                    tByName = "HeaderVersion";
                    break;
                case (short)RecordFieldConstants.MessageType:
                    tByName = "MessageType";
                    break;
                case (short)RecordFieldConstants.MessageKey:
                    tByName = "MessageKey";
                    break;
                case (short)RecordFieldConstants.SegmentNumber:
                    tByName = "SegmentNumber";
                    break;
                case (short)RecordFieldConstants.LastSegmentIndicator:
                    tByName = "LastSegmentIndicator";
                    break;
                case (short)RecordFieldConstants.RecordType:
                    tByName = "RecordType";
                    break;
                case (short)RecordFieldConstants.RecordNumber:
                    tByName = "RecordNumber";
                    break;
                case (short)RecordFieldConstants.Priority:
                    tByName = "Priority";
                    break;
                case (short)RecordFieldConstants.CorrelationId:
                    tByName = "CorrelationId";
                    break;
                case (short)RecordFieldConstants.ClientId:
                    tByName = "ClientId";
                    break;
                case (short)RecordFieldConstants.ClientMnemonic:
                    tByName = "ClientMnemonic";
                    break;
                default:
                    tByName = string.Empty;
                    break;
            }
            return tByName;
        }
        /// <summary>
        /// Exact, case-sensitive lookup from name to number.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "MessageLength":
                    return (short)RecordFieldConstants.MessageLength;
                case "HeaderVersion":
                    return (short)RecordFieldConstants.HeaderVersion;
                case "MessageType":
                    return (short)RecordFieldConstants.MessageType;
                case "MessageKey":
                    return (short)RecordFieldConstants.MessageKey;
                case "SegmentNumber":
                    return (short)RecordFieldConstants.SegmentNumber;
                case "LastSegmentIndicator":
                    return (short)RecordFieldConstants.LastSegmentIndicator;
                case "RecordType":
                    return (short)RecordFieldConstants.RecordType;
                case "RecordNumber":
                    return (short)RecordFieldConstants.RecordNumber;
                case "Priority":
                    return (short)RecordFieldConstants.Priority;
                case "CorrelationId":
                    return (short)RecordFieldConstants.CorrelationId;
                case "ClientId":
                    return (short)RecordFieldConstants.ClientId;
                case "ClientMnemonic":
                    return (short)RecordFieldConstants.ClientMnemonic;
                // Unmatched names, including null, give -1.
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets, each the running total of the earlier widths; CorrelationId at 46
        /// follows Priority, the one-character field at 45.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            short startPosition = 0;
            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.MessageLength:
                    startPosition = 0;
                    break;
                case (short)RecordFieldConstants.HeaderVersion:
                    startPosition = 9;
                    break;
                case (short)RecordFieldConstants.MessageType:
                    startPosition = 19;
                    break;
                case (short)RecordFieldConstants.MessageKey:
                    startPosition = 24;
                    break;
                case (short)RecordFieldConstants.SegmentNumber:
                    startPosition = 29;
                    break;
                case (short)RecordFieldConstants.LastSegmentIndicator:
                    startPosition = 34;
                    break;
                case (short)RecordFieldConstants.RecordType:
                    startPosition = 35;
                    break;
                case (short)RecordFieldConstants.RecordNumber:
                    startPosition = 40;
                    break;
                case (short)RecordFieldConstants.Priority:
                    startPosition = 45;
                    break;
                case (short)RecordFieldConstants.CorrelationId:
                    startPosition = 46;
                    break;
                case (short)RecordFieldConstants.ClientId:
                    startPosition = 56;
                    break;
                case (short)RecordFieldConstants.ClientMnemonic:
                    startPosition = 66;
                    break;
                // Out-of-range numbers also give 0, which is the MessageLength offset.
                default:
                    startPosition = 0;
                    break;
            }
            return startPosition;
        }
        /// <summary>
        /// Widths read by tRecBuffer. Each must equal the cut length in the matching property
        /// setter, or builds and parses would drift out of step.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            short length = 0;
            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.MessageLength:
                    length = 9;
                    break;
                case (short)RecordFieldConstants.HeaderVersion:
                    length = 10;
                    break;
                case (short)RecordFieldConstants.MessageType:
                    length = 5;
                    break;
                case (short)RecordFieldConstants.MessageKey:
                    length = 5;
                    break;
                case (short)RecordFieldConstants.SegmentNumber:
                    length = 5;
                    break;
                case (short)RecordFieldConstants.LastSegmentIndicator:
                    length = 1;
                    break;
                case (short)RecordFieldConstants.RecordType:
                    length = 5;
                    break;
                case (short)RecordFieldConstants.RecordNumber:
                    length = 5;
                    break;
                case (short)RecordFieldConstants.Priority:
                    length = 1;
                    break;
                case (short)RecordFieldConstants.CorrelationId:
                    length = 10;
                    break;
                case (short)RecordFieldConstants.ClientId:
                    length = 10;
                    break;
                case (short)RecordFieldConstants.ClientMnemonic:
                    length = 10;
                    break;
                // Unknown numbers give 0.
                default:
                    length = 0;
                    break;
            }
            return length;
        }
        /// <summary>
        /// Returns the stored value, including any padding the setter added.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.MessageLength:
                    return MessageLength;
                case (short)RecordFieldConstants.HeaderVersion:
                    return HeaderVersion;
                case (short)RecordFieldConstants.MessageType:
                    return MessageType;
                case (short)RecordFieldConstants.MessageKey:
                    return MessageKey;
                case (short)RecordFieldConstants.SegmentNumber:
                    return SegmentNumber;
                case (short)RecordFieldConstants.LastSegmentIndicator:
                    return LastSegmentIndicator;
                case (short)RecordFieldConstants.RecordType:
                    return RecordType;
                case (short)RecordFieldConstants.RecordNumber:
                    return RecordNumber;
                case (short)RecordFieldConstants.Priority:
                    return Priority;
                case (short)RecordFieldConstants.CorrelationId:
                    return CorrelationId;
                case (short)RecordFieldConstants.ClientId:
                    return ClientId;
                case (short)RecordFieldConstants.ClientMnemonic:
                    return ClientMnemonic;
                // Out-of-range numbers give an empty string.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Routes through the property setters so cutting, padding and trimming always apply.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.MessageLength:
                    MessageLength = fieldValue;
                    break;
                case (short)RecordFieldConstants.HeaderVersion:
                    HeaderVersion = fieldValue;
                    break;
                case (short)RecordFieldConstants.MessageType:
                    MessageType = fieldValue;
                    break;
                case (short)RecordFieldConstants.MessageKey:
                    MessageKey = fieldValue;
                    break;
                case (short)RecordFieldConstants.SegmentNumber:
                    SegmentNumber = fieldValue;
                    break;
                case (short)RecordFieldConstants.LastSegmentIndicator:
                    LastSegmentIndicator = fieldValue;
                    break;
                case (short)RecordFieldConstants.RecordType:
                    RecordType = fieldValue;
                    break;
                case (short)RecordFieldConstants.RecordNumber:
                    RecordNumber = fieldValue;
                    break;
                case (short)RecordFieldConstants.Priority:
                    Priority = fieldValue;
                    break;
                case (short)RecordFieldConstants.CorrelationId:
                    CorrelationId = fieldValue;
                    break;
                case (short)RecordFieldConstants.ClientId:
                    ClientId = fieldValue;
                    break;
                case (short)RecordFieldConstants.ClientMnemonic:
                    ClientMnemonic = fieldValue;
                    break;
                // Unknown numbers change nothing.
                default:
                    break;
            }
        }
        /// <summary>
        /// Blanks every field by assigning an empty string through tSetFieldValue: twelve runs of
        /// spaces by default, or empty strings with trimming on.
        /// </summary>
        public void tClearRec()
        {

            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies a header from another object by reading its tRecBuffer and parsing it here; the
        /// result is fitted under this instance's trimming mode.
        /// </summary>
        public void tClone(object sourceRecObj)
        {

            try
            {
                if (sourceRecObj != null)
                {
                    // Matches on the short type name alone.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reflection reads the source's tRecBuffer through this type's property; a
                        // same-named type from another namespace makes this call throw, which
                        // lands in the catch.
                        tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Null or mismatched sources, and any exception, assign an empty string,
                        // and that blanks all twelve fields.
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

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Callers pass values no longer than fieldLength, so the padded form is exactly that
        /// width; the trimmed form loses leading as well as trailing whitespace.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }
        /// <summary>
        /// Split source for the tRecBuffer setter. This field and the two below are shared by every
        /// build and split on the instance, so those calls must not overlap.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position. A value of 0 or less means stop, and -1 is set at the end or
        /// after a failed read.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the header while the getter appends fields.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Pads to fieldLength when it is positive; otherwise appends the text untouched.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Must precede the first GetField; it also restarts the cursor after an earlier parse
        /// ended at -1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Slices fieldLength characters at the cursor and moves on, or takes all that is left when
        /// fieldLength is 0 or less.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempGetField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Subtracting 1 turns the one-based cursor into a Substring index; for
                        // example, HeaderVersion reads from cursor 10, which is index 9.
                        tempGetField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A 76-character header ends with the cursor at 77, past the end, so
                        // reading stops; any string that ends on a field boundary stops the same
                        // way.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Reads the remainder, which also ends reading.
                        tempGetField = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                 // Any failed slice, such as a field running past the end, stops reading and
                 // yields an empty value for this field and every later one.
                 _nextStartField = -1;
                return string.Empty;
            }
            return tempGetField;
        }
        /// <summary>
        /// Raises a short build to smallestLength with trailing spaces and leaves longer ones
        /// whole; for example, a 70-character build comes back as 76.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string currentRecordToBuild = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    currentRecordToBuild = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    currentRecordToBuild = _recordToBuild;
                }
            }
            else
            {
                currentRecordToBuild = _recordToBuild;
            }
            return currentRecordToBuild;
        }

        #endregion

    }
}
