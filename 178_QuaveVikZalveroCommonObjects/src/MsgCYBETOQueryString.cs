/*
 * Holds the nine text fields of a query message and converts them to and from one fixed-width
 * record of 111 characters. Each property setter caps its value at the field width, then trims it
 * or pads it with spaces according to AutoTrimFields. Reading tRecBuffer pads every value to its
 * width and joins the values in field-number order. Writing tRecBuffer walks the string with a
 * shared cursor and passes each slice back through tSetFieldValue to the same setters. Both
 * directions loop over field numbers 0 to 8, so the name, position and width tables must stay in
 * step with the switch cases in tGetFieldValue and tSetFieldValue.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MsgCYBETOQueryString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the nine widths in tFieldLength (7+20+20+10+10+11+2+30+1 = 111); the
        /// tRecBuffer getter passes it to GetRecord as the minimum length of the result.
        /// </summary>
        private short _fixedRecordLength = 111;
        /// <summary>
        /// Bounds every loop over fields in this class; the lookup switches have cases 0 to 8, so
        /// this must equal their case count.
        /// </summary>
        private int _fieldCount = 9;
        private bool _disposed;

        /// <summary>
        /// False by default, so setters pad short values with trailing spaces to full width; true
        /// makes them store trimmed values instead.
        /// </summary>
        private bool _autoTrimFields;

        private string _dqmnID = string.Empty;
        private string _dqmnXAgencyToID = string.Empty;
        private string _dqmnXAgencyFromID = string.Empty;
        private string _dqmnXARefID = string.Empty;
        private string _dqmnStateCorrelationID = string.Empty;
        private string _dqmnSSN = string.Empty;
        private string _dqmnOLNState = string.Empty;
        private string _dqmnOLNNumber = string.Empty;
        private string _dqmnNightModeYN = string.Empty;
        /// <summary>
        /// Parsing state set by PrepGetField and advanced by GetField; _nextStartField is a 1-based
        /// position, and -1 means the record is used up, so later fields come back empty.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Rebuilt from empty on every read of tRecBuffer.
        /// </summary>
        private string _recordToBuild;

        public MsgCYBETOQueryString()
        {
        }

        #region Constructors and Destructors

        public void Dispose()
        {
            // A second call does nothing more, because Dispose(bool) sets the flag only once.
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
                // Round-trips the current values: the getter pads each value to its width, and the
                // setter re-parses the record, so every field passes through its setter again
                // under the new mode. Example: with trimming off, dqmnID holds "AB" padded to 7
                // characters; turning trimming on re-reads that 7-character slice and stores "AB".
                // The flag must be assigned first for this to work.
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
                // Clears the build buffer so each read produces a fresh record instead of
                // appending to the previous one.
                PrepAddToRecord();
                for (short FieldNumber = 0; FieldNumber <= (tFieldCount - 1); FieldNumber++)
                {
                    // No field of this message is named VarPortion, so every field takes this
                    // branch; padding happens here, which is why AddToRecord gets -1 and appends
                    // the text as given.
                    if (tFieldName(FieldNumber) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(FieldNumber).PadRight(tFieldLength(FieldNumber)), -1);
                    }
                    else if (tFieldName(FieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(FieldNumber), -1);
                    }
                }
                // Setters cap each value at its width, and the loop pads it up to that width, so
                // the joined string is normally exactly 111 characters; GetRecord only pads a
                // shorter result and never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the cursor at position 1 of the incoming string; a null value makes the
                // first Substring throw inside GetField, so every field receives an empty string.
                PrepGetField(value);
                for (short FieldNumber = 0; FieldNumber <= (tFieldCount - 1); FieldNumber++)
                {
                    if (tFieldName(FieldNumber) != "VarPortion")
                    {
                        // Slices follow consecutive widths, not tFieldStartPosition. Example: a
                        // 50-character input fills fields 0 to 2 (47 characters). The 10-character
                        // slice for field 3 would then run past the end, so GetField returns
                        // empty, and fields 3 to 8 become empty or blank-padded.
                        tSetFieldValue(FieldNumber, GetField(tFieldLength(FieldNumber)));
                    }
                    else if (tFieldName(FieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(FieldNumber, GetField(-1));
                    }
                }
            }
        }

        public string dqmnID
        {
            get { return _dqmnID; }
            set
            {
                // Longer values are cut to their first 7 characters and stored as cut, without
                // trimming even when AutoTrimFields is true; shorter values go through
                // GetAutoTrimmedField. A null value throws NullReferenceException here. The other
                // setters follow the same pattern with their own width.
                if (value.Length > 7)
                {
                    _dqmnID = value.Substring(0, 7);
                }
                else
                {
                    _dqmnID = GetAutoTrimmedField(value, 7);
                }
                
            }
        }
        public string dqmnXAgencyToID
        {
            get { return _dqmnXAgencyToID; }
            set
            {
                // This width of 20 must match tFieldLength(1); if one changes without the other,
                // every later slice in tRecBuffer shifts.
                if (value.Length > 20)
                {
                    _dqmnXAgencyToID = value.Substring(0, 20);
                }
                else
                {
                    _dqmnXAgencyToID = GetAutoTrimmedField(value, 20);
                }
               
            }
        }
        public string dqmnXAgencyFromID
        {
            get { return _dqmnXAgencyFromID; }
            set
            {
                if (value.Length > 20)
                {
                    _dqmnXAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _dqmnXAgencyFromID =  GetAutoTrimmedField(value, 20);
                }
               
            }
        }
        public string dqmnXARefID
        {
            get { return _dqmnXARefID; }
            set
            {
                if (value.Length > 10)
                {
                    _dqmnXARefID = value.Substring(0, 10);
                }
                else
                {
                    _dqmnXARefID = GetAutoTrimmedField(value, 10);
                }
                
            }
        }
        public string dqmnStateCorrelationID
        {
            get { return _dqmnStateCorrelationID; }
            set
            {
                if (value.Length > 10)
                {
                    _dqmnStateCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _dqmnStateCorrelationID = GetAutoTrimmedField(value, 10);
                }
                
            }
        }
        public string dqmnSSN
        {
            get { return _dqmnSSN; }
            set
            {
                if (value.Length > 11)
                {
                    _dqmnSSN = value.Substring(0, 11);
                }
                else
                {
                    _dqmnSSN = GetAutoTrimmedField(value, 11);
                }
                
            }
        }
        public string dqmnOLNState
        {
            get { return _dqmnOLNState; }
            set
            {
                if (value.Length > 2)
                {
                    _dqmnOLNState = value.Substring(0, 2);
                }
                else
                {
                    _dqmnOLNState = GetAutoTrimmedField(value, 2);
                }
               
            }
        }
        public string dqmnOLNNumber
        {
            get { return _dqmnOLNNumber; }
            set
            {
                if (value.Length > 30)
                {
                    _dqmnOLNNumber = value.Substring(0, 30);
                }
                else
                {
                    _dqmnOLNNumber = GetAutoTrimmedField(value, 30);
                }
               
            }
        }
        public string dqmnNightModeYN
        {
            get { return _dqmnNightModeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _dqmnNightModeYN = value.Substring(0, 1);
                }
                else
                {
                    _dqmnNightModeYN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Maps numbers 0 to 8 to property names and anything else to an empty string; the
        /// tRecBuffer loops compare the result with "VarPortion" to choose how a field is written
        /// or read.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "dqmnID";
                case 1:
                    return "dqmnXAgencyToID";
                case 2:
                    return "dqmnXAgencyFromID";
                case 3:
                    return "dqmnXARefID";
                case 4:
                    return "dqmnStateCorrelationID";
                case 5:
                    return "dqmnSSN";
                case 6:
                    return "dqmnOLNState";
                case 7:
                    return "dqmnOLNNumber";
                case 8:
                    return "dqmnNightModeYN";
                default:
                    return string.Empty;
            }
        }

        

        /// <summary>
        /// Inverse of tFieldName; the match is case-sensitive, and a null or unknown name falls to
        /// the default and returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "dqmnID":
                    return 0;
                case "dqmnXAgencyToID":
                    return 1;
                case "dqmnXAgencyFromID":
                    return 2;
                case "dqmnXARefID":
                    return 3;
                case "dqmnStateCorrelationID":
                    return 4;
                case "dqmnSSN":
                    return 5;
                case "dqmnOLNState":
                    return 6;
                case "dqmnOLNNumber":
                    return 7;
                case "dqmnNightModeYN":
                    return 8;
                default:
                    return -1;
            }
        }

       

        /// <summary>
        /// Zero-based offsets, each being the previous offset plus the previous width (27 + 20 = 47
        /// for field 3); record conversion never reads them, so they must be kept consistent by
        /// hand. Unknown numbers give 0.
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
                    return 47;
                case 4:
                    return 57;
                case 5:
                    return 67;
                case 6:
                    return 78;
                case 7:
                    return 80;
                case 8:
                    return 110;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// These widths drive both building and parsing of tRecBuffer and must sum to tFixedRecLen
        /// (111); an unknown number gives 0.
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
                    return 20;
                case 3:
                    return 10;
                case 4:
                    return 10;
                case 5:
                    return 11;
                case 6:
                    return 2;
                case 7:
                    return 30;
                case 8:
                    return 1;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Returns the stored value, which already carries trailing spaces when AutoTrimFields is
        /// false; out-of-range numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {

                case 0:
                    return dqmnID;
                case 1:
                    return dqmnXAgencyToID;
                case 2:
                    return dqmnXAgencyFromID;
                case 3:
                    return dqmnXARefID;
                case 4:
                    return dqmnStateCorrelationID;
                case 5:
                    return dqmnSSN;
                case 6:
                    return dqmnOLNState;
                case 7:
                    return dqmnOLNNumber;
                case 8:
                    return dqmnNightModeYN;
                default:
                    return string.Empty;

            }

        }

        /// <summary>
        /// Routes through the public setters so that width capping and trim or pad rules apply; a
        /// number outside 0 to 8 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {

                case 0:
                    dqmnID = fieldValue;
                    break;
                case 1:
                    dqmnXAgencyToID = fieldValue;
                    break;
                case 2:
                    dqmnXAgencyFromID = fieldValue;
                    break;
                case 3:
                    dqmnXARefID = fieldValue;
                    break;
                case 4:
                    dqmnStateCorrelationID = fieldValue;
                    break;
                case 5:
                    dqmnSSN = fieldValue;
                    break;
                case 6:
                    dqmnOLNState = fieldValue;
                    break;
                case 7:
                    dqmnOLNNumber = fieldValue;
                    break;
                case 8:
                    dqmnNightModeYN = fieldValue;
                    break;

            }
        }

        public void tClearRec()
        {

            for (short FieldNumber = 0; FieldNumber <= (tFieldCount - 1); FieldNumber++)
            {
                // Goes through each setter, so with AutoTrimFields false a cleared field holds
                // spaces to its width rather than an empty string.
                tSetFieldValue(FieldNumber, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {

                    // Only the simple type name is compared, so a same-named type from another
                    // namespace passes; GetValue then throws because the PropertyInfo belongs to
                    // this class, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies through the source's record text, so its values are re-parsed
                        // under this instance's AutoTrimFields setting.
                        var sourceRecBuf = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        tRecBuffer = sourceRecBuf;
                    }
                    else
                    {
                        // An empty record makes the first slice fail inside GetField, which leaves
                        // every field empty or blank-padded, as tClearRec would.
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
            // Trim removes spaces at both ends, while PadRight only adds trailing spaces and keeps
            // leading ones. Example: " AB" at width 7 becomes "AB" when trimming and " AB    "
            // otherwise.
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
            // tRecBuffer always passes -1, so values arrive already padded and are appended
            // unchanged.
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
            // The position is 1-based; GetField subtracts one before calling Substring.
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

                // A cursor of -1 skips straight to returning the empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, so a
                        // short final piece is dropped whole. Example: cursor 48 on a 50-character
                        // record asks for 10 characters from index 47, but only 3 exist.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the last character, later calls return empty
                        // without touching the string; a 111-character record leaves the cursor at
                        // 112 after field 8.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes the rest of the string and ends parsing.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice also ends parsing, so every later field is empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            var result = string.Empty;

            // Shorter builds are padded with spaces up to smallestLength, and longer ones are
            // returned whole. Example: a 100-character build comes back as 111 characters.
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
