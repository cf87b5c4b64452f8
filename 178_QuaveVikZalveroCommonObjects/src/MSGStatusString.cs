/*
 * Maps a text record onto a 20-character tmsRefID, a 5-character tmsStatusCode and a VarPortion of
 * any length. Reading tRecBuffer pads the two fixed fields to their widths and appends VarPortion.
 * Writing tRecBuffer slices the input with a one-based cursor and passes each piece to the
 * matching setter, which cuts it to width and then pads or trims it according to AutoTrimFields.
 * The index-keyed lookup methods define the field order that both directions follow.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Build and parse state lives in instance fields, so one instance should not build and parse
    /// records concurrently.
    /// </summary>
    [Serializable()]
    public class MSGStatusString : IDisposable, IZalveroCommonObject
    {
        // Public interface elements

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds and re-parses the record so both fixed fields follow the new trim mode:
                // "R1" plus 18 spaces becomes "R1" when trimming is turned on.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// 20 + 5 = 25 fixed characters before VarPortion.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short x = 0;
                    x <= (tFieldCount - 1);
                    x++)
                {
                    // Each fixed field is padded to exactly its width; VarPortion is appended as
                    // stored. For example, tmsRefID "R1", tmsStatusCode "OK" and VarPortion "xyz"
                    // with trimming off build a 28-character record.
                    if (tFieldName(x) != "VarPortion")
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    else if (tFieldName(x) == "VarPortion")
                        AddToRecord(tGetFieldValue(x), -1);
                }

                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // The input is not checked; a null or short input leaves the later fields empty.
                PrepGetField(value);
                for (short x = 0;
                    x <= (tFieldCount - 1);
                    x++)
                {
                    // tmsRefID takes offsets 0 to 19, tmsStatusCode takes offsets 20 to 24, and
                    // VarPortion takes the rest.
                    if (tFieldName(x) != "VarPortion")
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    else if (tFieldName(x) == "VarPortion")
                        tSetFieldValue(x, GetField(-1));
                }
            }
        }

        public string tmsRefID
        {
            get { return _tmsRefID; }
            set
            {
                // Over 20 characters keeps the first 20 without trimming; shorter values are
                // padded or trimmed. A null value throws on Length.
                if (value.Length > 20)
                {
                    _tmsRefID = value.Substring(0, 20);
                }
                else
                {
                    _tmsRefID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string tmsStatusCode
        {
            get { return _tmsStatusCode; }
            set
            {
                // "ACCEPTED" keeps "ACCEP"; "OK" becomes "OK   " unless trimming is on.
                if (value.Length > 5)
                {
                    _tmsStatusCode = value.Substring(0, 5);
                }
                else
                {
                    _tmsStatusCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            // Any value, including null, is stored without cutting, padding or trimming.
            set { _varPortion = value; }
        }

        // Private members

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position; -1 means the input is used up or a read failed.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Minimum length for GetRecord; also where VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 25;
        /// <summary>
        /// Two fixed fields plus VarPortion.
        /// </summary>
        private int _fieldCount = 3;
        private string _tmsRefID = string.Empty;
        private string _tmsStatusCode = string.Empty;
        private string _varPortion = string.Empty;
        private string _recordToBuild;

        // Constructor

        public MSGStatusString()
        {
        }

        // Dispose methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed) {
                // Sets the flag once; nothing is released.
                this._disposed = true;
            }
        }

        /// <summary>
        /// This order is the layout, and the "VarPortion" name marks the field that takes the rest
        /// of the input.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "tmsRefID";
                case 1:
                    return "tmsStatusCode";
                case 2:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "tmsRefID":
                    return 0;
                case "tmsStatusCode":
                    return 1;
                case "VarPortion":
                    return 2;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Running totals of the widths: 20 = 0 + 20. These must be kept in step with tFieldLength
        /// by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    // 16359 plus the 25 fixed characters gives 16384; the record code does not
                    // apply it.
                    return 16359;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return tmsRefID;
                case 1:
                    return tmsStatusCode;
                case 2:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the properties, so values are cut, padded or trimmed; an unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    tmsRefID = fieldValue;
                    break;
                case 1:
                    tmsStatusCode = fieldValue;
                    break;
                case 2:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            for (short x = 0;
                x <= tFieldCount;
                x++)
            {
                // With trimming off, tmsRefID becomes 20 spaces and tmsStatusCode 5 spaces;
                // VarPortion becomes empty.
                tSetFieldValue(x, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only a source whose simple type Name matches is copied, through its record
                    // string.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any failure leaves both fixed fields blank, because an empty input fails on the
                // first slice.
                tRecBuffer = string.Empty;
            }
        }

        // Private methods

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trimming can leave a value shorter than its width; the getter pads it back.
            if (this._autoTrimFields)
                return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts reading at the first character, counted from one.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string tempField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A 22-character input reads tmsRefID from offsets 0 to 19 and moves the
                        // cursor to 21.
                        tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        // A record of exactly 25 characters leaves the cursor at 26, so VarPortion
                        // is empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        tempField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Continuing the 22-character case, tmsStatusCode would need offsets 20 to 24, so
                // Substring throws. That field and VarPortion both become empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return tempField;
        }


        /// <summary>
        /// Only pads records shorter than smallestLength; longer records are returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToGet = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                // Pad the record out to the fixed length if needed
                if (smallestLength > 0)
                    recordToGet =
                        _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    recordToGet = _recordToBuild;
            }
            else
            {
                recordToGet = _recordToBuild;
            }
            return recordToGet;
        }
    }
}
