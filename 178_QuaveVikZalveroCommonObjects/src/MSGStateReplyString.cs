/*
 * Maps a fixed-layout text record onto twelve string fields and back: eleven fixed-width fields
 * totalling 66 characters, followed by a VarPortion of any length. Reading tRecBuffer pads each
 * fixed field to its width and joins the fields in index order, with VarPortion appended as
 * stored. Writing tRecBuffer moves a one-based cursor through the input and passes each slice to
 * the matching property setter. Both directions rely on one field order shared by tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue, so a layout change must be made in all of them
 * and in the count and length fields. Every value, whether assigned directly or parsed, goes
 * through the same setter rule: cut to width, then padded or trimmed according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Records are built and parsed through the instance fields _recordToBuild, _recordToSplit and
    /// _nextStartField rather than locals. Concurrent tRecBuffer reads and writes on one instance
    /// would therefore interleave on that state. Binary serialization copies these buffers along
    /// with the field values.
    /// </summary>
    [Serializable()]
    public class MSGStateReplyString : IDisposable, IZalveroCommonObject
    {
        // Public interface elements

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the current record and parses it back, so every stored field is re-run
                // through its setter under the new mode. For example, with trimming on, a stored
                // srMsgType of "AB   " is rebuilt as "AB   " and re-parsed as "AB"; turning
                // trimming off pads it back to five characters. VarPortion passes through
                // unchanged because its setter never trims.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Counts VarPortion as well as the eleven fixed fields. The record loops visit indexes 0
        /// to tFieldCount - 1, so this value must match the cases in the switch tables.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Equals the sum of the fixed widths, 5+5+5+10+7+1+1+9+20+2+1 = 66, which is also the
        /// offset where VarPortion starts.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // _recordToBuild is an instance field, so it must be reset before each build;
                // otherwise the previous record would stay at the front.
                PrepAddToRecord();

                for (short x = 0;
                    x <= (tFieldCount - 1);
                    x++)
                {
                    // Fixed fields are padded here, because AddToRecord receives -1 and appends
                    // its input unchanged. The setters already cap each value at its width, so
                    // each fixed field contributes exactly its width. The name check sends
                    // VarPortion to the other branch, where it is appended without its
                    // tFieldLength being applied.
                    if (tFieldName(x) != "VarPortion")
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    else if (tFieldName(x) == "VarPortion")
                        AddToRecord(tGetFieldValue(x), -1);
                }

                // The fixed fields always fill 66 characters, so the result is 66 characters plus
                // the length of VarPortion.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // The input is not checked here. A null or short value makes GetField return empty
                // strings from the point where the input runs out.
                PrepGetField(value);
                for (short x = 0;
                    x <= (tFieldCount - 1);
                    x++)
                {
                    // Fixed fields consume exactly their width in order, so srCorrelationID (field
                    // 3) is read from offset 15, matching tFieldStartPosition. VarPortion takes
                    // whatever follows offset 66. Each slice goes through tSetFieldValue and so
                    // through the setter's cut, pad or trim rule.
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
                // A value longer than the 5-character width keeps its first five characters
                // without trimming, even when AutoTrimFields is set: "ABCDEFG" becomes "ABCDE". A
                // shorter value goes to GetAutoTrimmedField, so "AB" becomes "AB   " or "AB". A
                // null value throws here, because Length is read first.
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

        public string srCorrelationID
        {
            get { return _srCorrelationID; }
            set
            {
                // Same rule with a 10-character width: "12345678901" keeps "1234567890", and "42"
                // gains eight trailing spaces unless trimming is on.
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

        public string srDataType
        {
            get { return _srDataType; }
            set
            {
                // For a one-character field, longer input keeps only its first character. An empty
                // string becomes a single space unless trimming is on.
                if (value.Length > 1)
                {
                    _srDataType = value.Substring(0, 1);
                }
                else
                {
                    _srDataType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string srEmbeddedObjectType
        {
            get { return _srEmbeddedObjectType; }
            set
            {
                if (value.Length > 1)
                {
                    _srEmbeddedObjectType = value.Substring(0, 1);
                }
                else
                {
                    _srEmbeddedObjectType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string srOrigDBID
        {
            get { return _srOrigDBID; }
            set
            {
                if (value.Length > 9)
                {
                    _srOrigDBID = value.Substring(0, 9);
                }
                else
                {
                    _srOrigDBID = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string srCaseNumber
        {
            get { return _srCaseNumber; }
            set
            {
                // A 20-character width, the widest fixed field in this record.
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
            // Any value is accepted, including null or text of any length. It is never cut, padded
            // or trimmed.
            set { _varPortion = value; }
        }

        // Private members

        private bool _disposed;
        /// <summary>
        /// Defaults to false, so unless it is changed, setters pad every fixed field to its full
        /// width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Input of the parse in progress; set only by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. A value of -1 means the input is used up or a
        /// read failed; after that, GetField returns empty strings.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Passed to GetRecord as the minimum length of a built record.
        /// </summary>
        private short _fixedRecordLength = 66;
        /// <summary>
        /// Eleven fixed fields plus VarPortion.
        /// </summary>
        private int _fieldCount = 12;
        private string _srMsgType = string.Empty;
        private string _srMsgKey = string.Empty;
        private string _srZALVEROMsgType = string.Empty;
        private string _srCorrelationID = string.Empty;
        private string _srOfficerID = string.Empty;
        private string _srDataType = string.Empty;
        private string _srEmbeddedObjectType = string.Empty;
        private string _srOrigDBID = string.Empty;
        private string _srCaseNumber = string.Empty;
        private string _srCaseType = string.Empty;
        private string _srSilentSpeechYN = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Accumulates the record built by the tRecBuffer getter; cleared by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;

        // Constructor

        public MSGStateReplyString()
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
                // Marks the instance as disposed once. No field values or buffers are released,
                // and the disposing argument does not change what happens.
                this._disposed = true;
            }
        }

        /// <summary>
        /// This order defines the record layout. The tRecBuffer loops also compare the returned
        /// name with "VarPortion" to decide which field takes the remainder of the input, so
        /// renaming that case would change how records are parsed.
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
                    return "srCorrelationID";
                case 4:
                    return "srOfficerID";
                case 5:
                    return "srDataType";
                case 6:
                    return "srEmbeddedObjectType";
                case 7:
                    return "srOrigDBID";
                case 8:
                    return "srCaseNumber";
                case 9:
                    return "srCaseType";
                case 10:
                    return "srSilentSpeechYN";
                case 11:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. Names are matched case-sensitively; any other string,
        /// including null, returns -1.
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
                case "srCorrelationID":
                    return 3;
                case "srOfficerID":
                    return 4;
                case "srDataType":
                    return 5;
                case "srEmbeddedObjectType":
                    return 6;
                case "srOrigDBID":
                    return 7;
                case "srCaseNumber":
                    return 8;
                case "srCaseType":
                    return 9;
                case "srSilentSpeechYN":
                    return 10;
                case "VarPortion":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous offset plus the previous width:
        /// srOfficerID starts at 25 = 15 + 10. Records are built and parsed from tFieldLength
        /// alone, so these offsets must be kept in step with it by hand. An unknown index returns
        /// 0, the same as field 0.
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
                    return 25;
                case 5:
                    return 32;
                case 6:
                    return 33;
                case 7:
                    return 34;
                case 8:
                    return 43;
                case 9:
                    return 63;
                case 10:
                    return 65;
                case 11:
                    return 66;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths pad fixed fields when building and slice them when parsing. They must match
        /// the widths in the property setters and add up to tFixedRecLen.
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
                    return 10;
                case 4:
                    return 7;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 9;
                case 8:
                    return 20;
                case 9:
                    return 2;
                case 10:
                    return 1;
                case 11:
                    // 16318 plus the 66 fixed characters gives 16384. The record code does not
                    // apply this length to VarPortion.
                    return 16318;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Stored values are already padded to width unless AutoTrimFields was on when they were
        /// set. An unknown index gives an empty string.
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
                    return srCorrelationID;
                case 4:
                    return srOfficerID;
                case 5:
                    return srDataType;
                case 6:
                    return srEmbeddedObjectType;
                case 7:
                    return srOrigDBID;
                case 8:
                    return srCaseNumber;
                case 9:
                    return srCaseType;
                case 10:
                    return srSilentSpeechYN;
                case 11:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the public properties, so the same rule applies as for direct
        /// assignment. An unknown index is ignored, and a null value throws for fixed fields.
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
                    srCorrelationID = fieldValue;
                    break;
                case 4:
                    srOfficerID = fieldValue;
                    break;
                case 5:
                    srDataType = fieldValue;
                    break;
                case 6:
                    srEmbeddedObjectType = fieldValue;
                    break;
                case 7:
                    srOrigDBID = fieldValue;
                    break;
                case 8:
                    srCaseNumber = fieldValue;
                    break;
                case 9:
                    srCaseType = fieldValue;
                    break;
                case 10:
                    srSilentSpeechYN = fieldValue;
                    break;
                case 11:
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
                // Clearing goes through the setters. With AutoTrimFields off, each fixed field
                // becomes spaces of its width (srCaseNumber becomes 20 spaces), while VarPortion
                // becomes empty.
                tSetFieldValue(x, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by their simple Name only. A source of any other name,
                    // including a subclass, blanks this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and read from the source. The
                        // copy then passes through the record string, so the values are re-parsed
                        // under this instance's AutoTrimFields setting.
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
                // Any exception, such as a failure in the reflection call, blanks the record the
                // same way as a null or mismatched source. Parsing an empty string fails on the
                // first slice, so every field gets an empty value.
                tRecBuffer = string.Empty;
            }
        }

        // Private methods

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes spaces at both ends, so a leading space is lost and the value may be
            // shorter than its width. The tRecBuffer getter pads it back when it builds the
            // record.
            if (this._autoTrimFields)
                return fieldValue.Trim();

            // PadRight only lengthens a value; the setters have already cut values longer than
            // fieldLength.
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of a build.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field before appending it. tRecBuffer passes -1 and pads
        /// beforehand, so its calls take the else branch.
        /// </summary>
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
            // The cursor is one-based; GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. Once the cursor is -1, every call
        /// returns an empty string without reading the input.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // With fieldLength 5 and the cursor at 6, this reads offsets 5 to 9 and
                        // moves the cursor to 11.
                        tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        // Moving past the last character marks the input as used up. For a
                        // 66-character record the cursor stops at 67 after srSilentSpeechYN, so
                        // VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the string; VarPortion uses
                        // this with -1.
                        tempField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the input is null, and the
                // failed field and every later one come back empty. For a 20-character input,
                // fields 0 to 2 are read, but field 3 needs offsets 15 to 24, so it and every
                // later field are empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return tempField;
        }


        /// <summary>
        /// Pads a record shorter than smallestLength to exactly that length and returns longer
        /// records unchanged, so it never cuts a record. A smallestLength of zero or less returns
        /// the record as is.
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
