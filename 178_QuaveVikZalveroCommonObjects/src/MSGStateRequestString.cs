/*
 * Maps a fixed-layout text record onto eleven string fields and back: ten fixed-width fields
 * totalling 115 characters, followed by a VarPortion of any length. Reading tRecBuffer pads each
 * fixed field to its width and joins the fields in index order, with VarPortion appended as
 * stored. Writing tRecBuffer moves a one-based cursor through the input and passes each slice to
 * the matching property setter. The index-keyed methods share one field order, which defines the
 * layout, so any change to a field must be made in all of them and in the count and length fields.
 * Each setter cuts a value to its width and then pads or trims it according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Building and parsing share the instance fields _recordToBuild, _recordToSplit and
    /// _nextStartField, so concurrent tRecBuffer reads and writes on one instance would interleave
    /// on them. Binary serialization copies these buffers too.
    /// </summary>
    [Serializable()]
    public class MSGStateRequestString : IDisposable, IZalveroCommonObject
    {
        // Public interface elements

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record and parses it back so every stored field passes through its
                // setter under the new mode. With trimming turned on, an srStatePhrase stored as
                // "HELLO" plus 25 spaces becomes "HELLO"; turning trimming off pads it back to 30
                // characters.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Ten fixed fields plus VarPortion. The record loops visit indexes 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Sum of the fixed widths, 5+5+5+7+30+30+20+2+10+1 = 115, which is also where VarPortion
        /// starts.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Clears the shared build buffer; without this step, the previous record would
                // stay at the front.
                PrepAddToRecord();

                for (short x = 0;
                    x <= (tFieldCount - 1);
                    x++)
                {
                    // Each fixed value is at most its width, so padding makes it exactly its
                    // width. VarPortion is appended without padding or cutting.
                    if (tFieldName(x) != "VarPortion")
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    else if (tFieldName(x) == "VarPortion")
                        AddToRecord(tGetFieldValue(x), -1);
                }

                // The fixed part always fills 115 characters, so the result is 115 plus the length
                // of VarPortion.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // A null or short input is not rejected. Fields after the point where it runs out
                // are set from empty strings.
                PrepGetField(value);
                for (short x = 0;
                    x <= (tFieldCount - 1);
                    x++)
                {
                    // The cursor advances by each width in turn, so srCorrelationID (field 8) is
                    // read from offset 104. Each slice passes through its property setter.
                    if (tFieldName(x) != "VarPortion")
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    else if (tFieldName(x) == "VarPortion")
                        tSetFieldValue(x, GetField(-1));
                }
            }
        }

        public string srMsgType
        {
            get { return _srMsgType; }
            set
            {
                // Values over five characters keep their first five without trimming. Shorter
                // values are padded or trimmed by GetAutoTrimmedField. A null value throws on
                // Length.
                if (value.Length > 5)
                {
                    _srMsgType = value.Substring(0, 5);
                }
                else
                {
                    _srMsgType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string srMsgKey
        {
            get { return _srMsgKey; }
            set
            {
                if (value.Length > 5)
                {
                    _srMsgKey = value.Substring(0, 5);
                }
                else
                {
                    _srMsgKey = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string srZALVEROMsgType
        {
            get { return _srZALVEROMsgType; }
            set
            {
                if (value.Length > 5)
                {
                    _srZALVEROMsgType = value.Substring(0, 5);
                }
                else
                {
                    _srZALVEROMsgType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string srOfficerID
        {
            get { return _srOfficerID; }
            set
            {
                if (value.Length > 7)
                {
                    _srOfficerID = value.Substring(0, 7);
                }
                else
                {
                    _srOfficerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string srStateLogOnID
        {
            get { return _srStateLogOnID; }
            set
            {
                // For the 30-character width, a 35-character value keeps its first 30 characters,
                // and "ABC" gains 27 trailing spaces unless trimming is on.
                if (value.Length > 30)
                {
                    _srStateLogOnID = value.Substring(0, 30);
                }
                else
                {
                    _srStateLogOnID = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string srStatePhrase
        {
            get { return _srStatePhrase; }
            set
            {
                // Same 30-character rule as srStateLogOnID.
                if (value.Length > 30)
                {
                    _srStatePhrase = value.Substring(0, 30);
                }
                else
                {
                    _srStatePhrase = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string srCaseNumber
        {
            get { return _srCaseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _srCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _srCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string srCaseType
        {
            get { return _srCaseType; }
            set
            {
                if (value.Length > 2)
                {
                    _srCaseType = value.Substring(0, 2);
                }
                else
                {
                    _srCaseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string srCorrelationID
        {
            get { return _srCorrelationID; }
            set
            {
                if (value.Length > 10)
                {
                    _srCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _srCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string srSilentSpeechYN
        {
            get { return _srSilentSpeechYN; }
            set
            {
                if (value.Length > 1)
                {
                    _srSilentSpeechYN = value.Substring(0, 1);
                }
                else
                {
                    _srSilentSpeechYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            // Takes any value, including null, and never cuts, pads or trims it.
            set { _varPortion = value; }
        }

        // Private members

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in the input; -1 means the input is used up or a read failed.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Minimum length passed to GetRecord when building.
        /// </summary>
        private short _fixedRecordLength = 115;
        private int _fieldCount = 11;
        private string _srMsgType = string.Empty;
        private string _srMsgKey = string.Empty;
        private string _srZALVEROMsgType = string.Empty;
        private string _srOfficerID = string.Empty;
        private string _srStateLogOnID = string.Empty;
        private string _srStatePhrase = string.Empty;
        private string _srCaseNumber = string.Empty;
        private string _srCaseType = string.Empty;
        private string _srCorrelationID = string.Empty;
        private string _srSilentSpeechYN = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Holds the record being built; cleared by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;

        // Constructor

        public MSGStateRequestString()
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
                // Only sets the flag, and only once. No buffers or values are released.
                this._disposed = true;
            }
        }

        /// <summary>
        /// This order is the record layout. The tRecBuffer loops also use the "VarPortion" name to
        /// choose which field takes the rest of the input.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "srMsgType";
                case 1:
                    return "srMsgKey";
                case 2:
                    return "srZALVEROMsgType";
                case 3:
                    return "srOfficerID";
                case 4:
                    return "srStateLogOnID";
                case 5:
                    return "srStatePhrase";
                case 6:
                    return "srCaseNumber";
                case 7:
                    return "srCaseType";
                case 8:
                    return "srCorrelationID";
                case 9:
                    return "srSilentSpeechYN";
                case 10:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName. Unknown names and null return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "srMsgType":
                    return 0;
                case "srMsgKey":
                    return 1;
                case "srZALVEROMsgType":
                    return 2;
                case "srOfficerID":
                    return 3;
                case "srStateLogOnID":
                    return 4;
                case "srStatePhrase":
                    return 5;
                case "srCaseNumber":
                    return 6;
                case "srCaseType":
                    return 7;
                case "srCorrelationID":
                    return 8;
                case "srSilentSpeechYN":
                    return 9;
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based running totals of the widths: srStatePhrase starts at 52 = 22 + 30. Parsing
        /// uses tFieldLength alone, so these must be kept consistent with it by hand. An unknown
        /// index returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 10;
                case 3:
                    return 15;
                case 4:
                    return 22;
                case 5:
                    return 52;
                case 6:
                    return 82;
                case 7:
                    return 102;
                case 8:
                    return 104;
                case 9:
                    return 114;
                case 10:
                    return 115;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Used for padding when building and slicing when parsing. These must match the setter
        /// widths and sum to 115.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 5;
                case 1:
                    return 5;
                case 2:
                    return 5;
                case 3:
                    return 7;
                case 4:
                    return 30;
                case 5:
                    return 30;
                case 6:
                    return 20;
                case 7:
                    return 2;
                case 8:
                    return 10;
                case 9:
                    return 1;
                case 10:
                    // 16269 plus the 115 fixed characters gives 16384. Nothing here applies it to
                    // VarPortion.
                    return 16269;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns values as stored, padded to width unless AutoTrimFields was on when they were
        /// set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return srMsgType;
                case 1:
                    return srMsgKey;
                case 2:
                    return srZALVEROMsgType;
                case 3:
                    return srOfficerID;
                case 4:
                    return srStateLogOnID;
                case 5:
                    return srStatePhrase;
                case 6:
                    return srCaseNumber;
                case 7:
                    return srCaseType;
                case 8:
                    return srCorrelationID;
                case 9:
                    return srSilentSpeechYN;
                case 10:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the properties so the setter rules apply. An unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    srMsgType = fieldValue;
                    break;
                case 1:
                    srMsgKey = fieldValue;
                    break;
                case 2:
                    srZALVEROMsgType = fieldValue;
                    break;
                case 3:
                    srOfficerID = fieldValue;
                    break;
                case 4:
                    srStateLogOnID = fieldValue;
                    break;
                case 5:
                    srStatePhrase = fieldValue;
                    break;
                case 6:
                    srCaseNumber = fieldValue;
                    break;
                case 7:
                    srCaseType = fieldValue;
                    break;
                case 8:
                    srCorrelationID = fieldValue;
                    break;
                case 9:
                    srSilentSpeechYN = fieldValue;
                    break;
                case 10:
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
                // Each value passes through its setter, so with trimming off, fixed fields become
                // spaces of their width (srStateLogOnID becomes 30 spaces) and VarPortion becomes
                // empty.
                tSetFieldValue(x, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The simple type Name must match exactly; any other source blanks this
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by reading the source's record string and parsing it here, so
                        // this instance's AutoTrimFields setting applies to the copy.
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
                // Any failure blanks the record, because parsing an empty string fails on the
                // first slice.
                tRecBuffer = string.Empty;
            }
        }

        // Private methods

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trims both ends, so the value can be shorter than its width until the getter pads
            // it.
            if (this._autoTrimFields)
                return fieldValue.Trim();

            // Values longer than fieldLength were already cut by the setter; PadRight never
            // shortens.
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of each build.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1, so its calls append the already padded field unchanged.
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Resets the cursor to the first character, counted from one.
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
                        // Reads fieldLength characters at the cursor minus one. A width-30 read at
                        // cursor 23 takes offsets 22 to 51 and moves the cursor to 53.
                        tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        // A 115-character record leaves the cursor at 116 after srSilentSpeechYN,
                        // so VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Takes the rest of the input for VarPortion's -1 length.
                        tempField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end throws. With a 60-character input, fields 0 to 4
                // fill offsets 0 to 51, while srStatePhrase would need offsets 52 to 81, so it and
                // every later field become empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return tempField;
        }


        /// <summary>
        /// Pads a shorter record up to smallestLength and returns longer ones unchanged; a record
        /// is never cut.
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
