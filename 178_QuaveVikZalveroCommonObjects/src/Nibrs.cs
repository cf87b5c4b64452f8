/*
 * Maps one fixed-width text record of 356 characters onto fourteen string properties and back.
 * Each property setter cuts or pads its value to the field's width. The numbered protocol methods
 * describe the layout (name, offset, width) and route reads and writes by field number. tRecBuffer
 * ties them together: its getter joins the fields in number order, and its setter slices an
 * incoming string in the same order. Building and splitting go through private cursor fields held
 * on the instance, and changing AutoTrimFields re-runs every stored value through the setters.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Values are held only as strings, and widths are enforced on every assignment, so a stored
    /// value is never longer than its field. Passing null to any field setter throws, because the
    /// setter reads value.Length before anything else.
    /// </summary>
    [Serializable]
    public class Nibrs : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Field numbers in record order. tRecBuffer walks 0 through 13 in this order, so the order
        /// here must match the offsets in tFieldStartPosition and the widths in tFieldLength.
        /// </summary>
        private enum RecordFieldConstants : short
        {
            TableId = 0,
            KeyCode = 1,
            Desc = 2,
            CreatedDate = 3,
            CreatedTime = 4,
            CreatedID = 5,
            ModifiedDate = 6,
            ModifiedTime = 7,
            ModifiedID = 8,
            FedTable = 9,
            FedCode = 10,
            StateTable = 11,
            StateCode = 12,
            Filler = 13
        }

        /// <summary>
        /// Total record width, set to 356 in the constructor; it equals the sum of all field
        /// widths, 3+3+200+8+4+7+8+4+7+3+3+3+3+100.
        /// </summary>
        private readonly short _fixedRecordLength;
        /// <summary>
        /// Number of fields the record loops iterate, 14. It must equal the count of
        /// RecordFieldConstants members, or tRecBuffer and tClearRec skip the fields past it.
        /// </summary>
        private readonly int _fieldCount;
        /// <summary>
        /// Set by Dispose; nothing in this class reads it apart from the guard in Dispose(bool).
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed of surrounding whitespace instead of padded to
        /// full width; the default is false.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself builds the record from the current values and parses
            // it straight back, so every field passes through its setter under the new mode. For
            // example, a stored TableId of "AB " becomes "AB" when trimming is switched on, and
            // becomes "AB " again when it is switched off.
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
        /// The whole record as one string: reading builds it from the fields, and assigning splits
        /// a string into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the shared build buffer so text from an earlier read is not carried over.
                PrepAddToRecord();

                // Field numbers run from 0 to tFieldCount - 1, so the output order is the enum
                // order.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // No field in this record is named VarPortion, so only the first branch runs.
                    // Each value is padded to its width here and passed with length -1, which
                    // makes AddToRecord append it unchanged. Because setters never store more than
                    // the width, each field adds exactly its width.
                    if (tFieldName(fieldNumber) != "VarPortion") { AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1); }
                    else if (tFieldName(fieldNumber) == "VarPortion") { AddToRecord(tGetFieldValue(fieldNumber), -1); }
                }
                // Pads the result up to 356 if it came out shorter; with every field at full width
                // it is already 356 long.
                return GetRecord(tFixedRecLen);

            }
            set
            {
                // Starts the one-based read cursor at the beginning of the given string. With a
                // null string every GetField call fails into its catch, so every field is then set
                // from an empty string.
                PrepGetField(value);

                // Reads fields in the same order the getter writes them, so each slice starts
                // where the previous one ended. Example: "ABCDEF" gives TableId "ABC" and KeyCode
                // "DEF"; the cursor then passes the end, and every later field is set from an
                // empty string.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Each empty or short read still goes through the property setter, so without
                    // trimming a missing field is stored as spaces of its full width.
                    if (tFieldName(fieldNumber) != "VarPortion") { tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber))); }
                    else if (tFieldName(fieldNumber) == "VarPortion") { tSetFieldValue(fieldNumber, GetField(-1)); }
                }
            }
        }
        /// <summary>
        /// Backing fields start as empty strings, so a new record builds as 356 spaces until values
        /// are assigned.
        /// </summary>
        private string _tableId = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _fedTable = string.Empty;
        private string _fedCode = string.Empty;
        private string _stateTable = string.Empty;
        private string _stateCode = string.Empty;
        private string _filler = string.Empty;
        public string TableId
        {
            get { return _tableId; }
            // Values longer than 3 characters are cut to their first 3; shorter ones are padded to
            // 3 or trimmed, depending on AutoTrimFields. Example: "ABCD" is stored as "ABC", and
            // "A" as "A  " by default. Values over the width are cut without trimming, so with
            // trimming on, " ABCD" is stored as " AB" with its leading space.
            set{if(value.Length > 3){ _tableId = value.Substring(0, 3); } else { _tableId = GetAutoTrimmedField(value, 3); }}
        }
        public string KeyCode
        {
            get { return _keyCode; }
            set{if(value.Length > 3){ _keyCode = value.Substring(0, 3); } else { _keyCode = GetAutoTrimmedField(value, 3); }}
        }
        public string Desc
        {
            get { return _desc; }
            // Same cut-or-fit rule with a width of 200; a 250-character description keeps only its
            // first 200 characters.
            set{if(value.Length > 200){ _desc = value.Substring(0, 200); } else { _desc = GetAutoTrimmedField(value, 200); }}
        }
        public string CreatedDate
        {
            get { return _createdDate; }
            // Eight-character field; the setter checks only length, not content, so any text fits.
            set{if(value.Length > 8){ _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); }}
        }
        public string CreatedTime
        {
            get { return _createdTime; }
            set{if(value.Length > 4){ _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); }}
        }
        public string CreatedID
        {
            get { return _createdID; }
            set{if(value.Length > 7){ _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); }}
        }
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set{if(value.Length > 8){ _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }}
        }
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set{if(value.Length > 4){ _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); }}
        }
        public string ModifiedID
        {
            get { return _modifiedID; }
            set{if(value.Length > 7){ _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); }}
        }
        public string FedTable
        {
            get { return _fedTable; }
            set{if(value.Length > 3){ _fedTable = value.Substring(0, 3); } else { _fedTable = GetAutoTrimmedField(value, 3); }}
        }
        public string FedCode
        {
            get { return _fedCode; }
            set{if(value.Length > 3){ _fedCode = value.Substring(0, 3); } else { _fedCode = GetAutoTrimmedField(value, 3); }}
        }
        public string StateTable
        {
            get { return _stateTable; }
            set{if(value.Length > 3){ _stateTable = value.Substring(0, 3); } else { _stateTable = GetAutoTrimmedField(value, 3); }}
        }
        public string StateCode
        {
            get { return _stateCode; }
            set{if(value.Length > 3){ _stateCode = value.Substring(0, 3); } else { _stateCode = GetAutoTrimmedField(value, 3); }}
        }
        public string Filler
        {
            get { return _filler; }
            // Last fixed field, 100 wide and starting at offset 256; its end at 356 is the
            // record's total width.
            set{if(value.Length > 100){ _filler = value.Substring(0, 100); } else { _filler = GetAutoTrimmedField(value, 100); }}
        }
        /// <summary>
        /// Only the layout totals are set here; all field values keep their empty-string initial
        /// values, and trimming starts off.
        /// </summary>
        public Nibrs()
            : base()
        {
            _fixedRecordLength = 356;
            _fieldCount = 14;
        }
        /// <summary>
        /// Marks the instance disposed and suppresses finalization; no other work is done.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// A second call finds the flag already set and does nothing; the disposing argument is not
        /// consulted.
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
        /// Returns the property name for a field number, the same names tFieldByName accepts.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string tByName = string.Empty;
            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.TableId:
                    tByName = "TableId";
                    break;
                case (short)RecordFieldConstants.KeyCode:
                    tByName = "KeyCode";
                    break;
                case (short)RecordFieldConstants.Desc:
                    tByName = "Desc";
                    break;
                case (short)RecordFieldConstants.CreatedDate:
                    tByName = "CreatedDate";
                    break;
                case (short)RecordFieldConstants.CreatedTime:
                    tByName = "CreatedTime";
                    break;
                case (short)RecordFieldConstants.CreatedID:
                    tByName = "CreatedID";
                    break;
                case (short)RecordFieldConstants.ModifiedDate:
                    tByName = "ModifiedDate";
                    break;
                case (short)RecordFieldConstants.ModifiedTime:
                    tByName = "ModifiedTime";
                    break;
                case (short)RecordFieldConstants.ModifiedID:
                    tByName = "ModifiedID";
                    break;
                case (short)RecordFieldConstants.FedTable:
                    tByName = "FedTable";
                    break;
                case (short)RecordFieldConstants.FedCode:
                    tByName = "FedCode";
                    break;
                case (short)RecordFieldConstants.StateTable:
                    tByName = "StateTable";
                    break;
                case (short)RecordFieldConstants.StateCode:
                    tByName = "StateCode";
                    break;
                case (short)RecordFieldConstants.Filler:
                    tByName = "Filler";
                    break;
                // Numbers outside 0 to 13 give an empty string.
                default:
                    tByName = string.Empty;
                    break;
            }
            return tByName;
        }
        /// <summary>
        /// Inverse of tFieldName; the switch compares exact, case-sensitive strings.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "TableId":
                    return (short)RecordFieldConstants.TableId;
                case "KeyCode":
                    return (short)RecordFieldConstants.KeyCode;
                case "Desc":
                    return (short)RecordFieldConstants.Desc;
                case "CreatedDate":
                    return (short)RecordFieldConstants.CreatedDate;
                case "CreatedTime":
                    return (short)RecordFieldConstants.CreatedTime;
                case "CreatedID":
                    return (short)RecordFieldConstants.CreatedID;
                case "ModifiedDate":
                    return (short)RecordFieldConstants.ModifiedDate;
                case "ModifiedTime":
                    return (short)RecordFieldConstants.ModifiedTime;
                case "ModifiedID":
                    return (short)RecordFieldConstants.ModifiedID;
                case "FedTable":
                    return (short)RecordFieldConstants.FedTable;
                case "FedCode":
                    return (short)RecordFieldConstants.FedCode;
                case "StateTable":
                    return (short)RecordFieldConstants.StateTable;
                case "StateCode":
                    return (short)RecordFieldConstants.StateCode;
                case "Filler":
                    return (short)RecordFieldConstants.Filler;
                // Unknown names, differently cased names and null all give -1.
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of a field within the record, where each offset is the sum of the
        /// widths before it; Desc at 6 follows TableId and KeyCode, which are 3 characters each.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            short startPosition = 0;
            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.TableId:
                    startPosition = 0;
                    break;
                case (short)RecordFieldConstants.KeyCode:
                    startPosition = 3;
                    break;
                case (short)RecordFieldConstants.Desc:
                    startPosition = 6;
                    break;
                case (short)RecordFieldConstants.CreatedDate:
                    startPosition = 206;
                    break;
                case (short)RecordFieldConstants.CreatedTime:
                    startPosition = 214;
                    break;
                case (short)RecordFieldConstants.CreatedID:
                    startPosition = 218;
                    break;
                case (short)RecordFieldConstants.ModifiedDate:
                    startPosition = 225;
                    break;
                case (short)RecordFieldConstants.ModifiedTime:
                    startPosition = 233;
                    break;
                case (short)RecordFieldConstants.ModifiedID:
                    startPosition = 237;
                    break;
                case (short)RecordFieldConstants.FedTable:
                    startPosition = 244;
                    break;
                case (short)RecordFieldConstants.FedCode:
                    startPosition = 247;
                    break;
                case (short)RecordFieldConstants.StateTable:
                    startPosition = 250;
                    break;
                case (short)RecordFieldConstants.StateCode:
                    startPosition = 253;
                    break;
                case (short)RecordFieldConstants.Filler:
                    startPosition = 256;
                    break;
                // An unknown number also gives 0, the same value as the first field's offset, so
                // this result alone cannot tell a bad number from TableId.
                default:
                    startPosition = 0;
                    break;
            }
            return startPosition;
        }
        /// <summary>
        /// Width of each field. These widths must match the setters' cut lengths, since tRecBuffer
        /// pads by this width and the setters cut by their own.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            short length = 0;
            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.TableId:
                    length = 3;
                    break;
                case (short)RecordFieldConstants.KeyCode:
                    length = 3;
                    break;
                case (short)RecordFieldConstants.Desc:
                    length = 200;
                    break;
                case (short)RecordFieldConstants.CreatedDate:
                    length = 8;
                    break;
                case (short)RecordFieldConstants.CreatedTime:
                    length = 4;
                    break;
                case (short)RecordFieldConstants.CreatedID:
                    length = 7;
                    break;
                case (short)RecordFieldConstants.ModifiedDate:
                    length = 8;
                    break;
                case (short)RecordFieldConstants.ModifiedTime:
                    length = 4;
                    break;
                case (short)RecordFieldConstants.ModifiedID:
                    length = 7;
                    break;
                case (short)RecordFieldConstants.FedTable:
                    length = 3;
                    break;
                case (short)RecordFieldConstants.FedCode:
                    length = 3;
                    break;
                case (short)RecordFieldConstants.StateTable:
                    length = 3;
                    break;
                case (short)RecordFieldConstants.StateCode:
                    length = 3;
                    break;
                case (short)RecordFieldConstants.Filler:
                    length = 100;
                    break;
                // Unknown numbers give 0; a width of 0 makes GetField take the rest of the string,
                // as it does for -1.
                default:
                    length = 0;
                    break;
            }
            return length;
        }
        /// <summary>
        /// Reads a field through its property getter, so the value comes back as stored, padded or
        /// trimmed.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.TableId:
                    return TableId;
                case (short)RecordFieldConstants.KeyCode:
                    return KeyCode;
                case (short)RecordFieldConstants.Desc:
                    return Desc;
                case (short)RecordFieldConstants.CreatedDate:
                    return CreatedDate;
                case (short)RecordFieldConstants.CreatedTime:
                    return CreatedTime;
                case (short)RecordFieldConstants.CreatedID:
                    return CreatedID;
                case (short)RecordFieldConstants.ModifiedDate:
                    return ModifiedDate;
                case (short)RecordFieldConstants.ModifiedTime:
                    return ModifiedTime;
                case (short)RecordFieldConstants.ModifiedID:
                    return ModifiedID;
                case (short)RecordFieldConstants.FedTable:
                    return FedTable;
                case (short)RecordFieldConstants.FedCode:
                    return FedCode;
                case (short)RecordFieldConstants.StateTable:
                    return StateTable;
                case (short)RecordFieldConstants.StateCode:
                    return StateCode;
                case (short)RecordFieldConstants.Filler:
                    return Filler;
                // Unknown numbers give an empty string rather than throwing.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes through the property setters so the width rules apply; tRecBuffer and tClearRec
        /// both rely on this.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {
                case (short)RecordFieldConstants.TableId:
                    TableId = fieldValue;
                    break;
                case (short)RecordFieldConstants.KeyCode:
                    KeyCode = fieldValue;
                    break;
                case (short)RecordFieldConstants.Desc:
                    Desc = fieldValue;
                    break;
                case (short)RecordFieldConstants.CreatedDate:
                    CreatedDate = fieldValue;
                    break;
                case (short)RecordFieldConstants.CreatedTime:
                    CreatedTime = fieldValue;
                    break;
                case (short)RecordFieldConstants.CreatedID:
                    CreatedID = fieldValue;
                    break;
                case (short)RecordFieldConstants.ModifiedDate:
                    ModifiedDate = fieldValue;
                    break;
                case (short)RecordFieldConstants.ModifiedTime:
                    ModifiedTime = fieldValue;
                    break;
                case (short)RecordFieldConstants.ModifiedID:
                    ModifiedID = fieldValue;
                    break;
                case (short)RecordFieldConstants.FedTable:
                    FedTable = fieldValue;
                    break;
                case (short)RecordFieldConstants.FedCode:
                    FedCode = fieldValue;
                    break;
                case (short)RecordFieldConstants.StateTable:
                    StateTable = fieldValue;
                    break;
                case (short)RecordFieldConstants.StateCode:
                    StateCode = fieldValue;
                    break;
                case (short)RecordFieldConstants.Filler:
                    Filler = fieldValue;
                    break;
                // Unknown numbers are ignored.
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets every field from an empty string, which leaves each field as spaces of its width,
        /// or as an empty string when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {

            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing it into
        /// this one. The source's getter always pads fields to full width, so the copy is fitted
        /// under this instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {

            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces or assemblies.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source; if the
                        // source is a different type with the same name, the call throws and the
                        // catch below runs.
                        tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched type, like a null source, ends with tRecBuffer set to an
                        // empty string, and that blanks every field.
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
                // Any failure in the lookup or the read also blanks the record instead of
                // propagating.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Callers pass only values no longer than fieldLength, so padding always yields exactly
        /// that width. Trim removes whitespace at both ends, including leading whitespace.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }
        /// <summary>
        /// String being split by the tRecBuffer setter. Together with the cursor and build buffer
        /// below, it is instance state, so a build or split on one instance must not overlap
        /// another.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. Any value of 0 or less stops further
        /// reads, and GetField sets -1 once the end is passed or a read fails.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text assembled so far by the tRecBuffer getter.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive width pads the field before appending; a zero or negative width appends it as
        /// given, which is how tRecBuffer calls it.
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
        /// Must run before the first GetField of a split; without it the cursor would keep its
        /// position from the last parse.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or returns the rest of
        /// the string when fieldLength is 0 or less.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempGetField = string.Empty;
            try
            {
                // Once the cursor has been set to -1, every call returns an empty string without
                // touching the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the - 1. A record too short for the whole
                        // field throws here; for example, a 10-character record fails on Desc,
                        // which needs characters 7 to 206.
                        tempGetField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reaching exactly one past the end also stops reading: after Filler the
                        // cursor is 357, beyond a 356-character record.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything that remains and ends reading.
                        tempGetField = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                 // A failed read ends reading, so every later field is also empty.
                 _nextStartField = -1;
                return string.Empty;
            }
            return tempGetField;
        }
        /// <summary>
        /// Pads a built record up to smallestLength; a record at or over that length is returned
        /// unchanged and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string currentRecordToBuild = string.Empty;
            // Example: a 300-character build would come back as 356 characters, with 56 trailing
            // spaces.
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
