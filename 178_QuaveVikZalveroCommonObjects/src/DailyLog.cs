/*
 * Holds one daily log entry as fifteen named string fields and converts it to and from a single
 * fixed-width text record. The first fourteen fields fill 96 characters at fixed offsets, and a
 * variable-length tail (VarPortion) follows from offset 96. Reading tRecBuffer pads each fixed
 * field to its width and joins them with the tail. Writing tRecBuffer cuts an incoming record from
 * left to right with a shared cursor and passes each piece through that field's property setter,
 * which truncates, pads or trims it. Both loops are driven by the index-based tables, so those
 * tables must stay in step with one another and with the properties.
 */
using System;

// ReSharper disable CheckNamespace
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// QuaveVik.Zalvero.Common.Objects.DailyLog
    /// </summary>
    [Serializable]
    public class DailyLog : IDisposable, IZalveroCommonObject
    {
        #region Parameters

        /// <summary>
        /// Set by Dispose and not read anywhere else in this class.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Chooses how the fixed-field setters store values no longer than their width: trimmed
        /// when true, right-padded to the full width when false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Record being split by the tRecBuffer setter; GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit for the next GetField call; -1 means the
        /// record is used up and any later call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record being assembled by the tRecBuffer getter; it is reset by PrepAddToRecord and
        /// appended to by AddToRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Sum of the fourteen fixed widths (4+3+3+8+4+7+8+4+7+6+8+4+7+23 = 96), which is also the
        /// start position of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 96;
        /// <summary>
        /// Number of entries the index tables answer for (0 through 14); both tRecBuffer loops run
        /// over this range.
        /// </summary>
        private int _fieldCount = 15;

        #endregion

        #region Properties

        /// <summary>
        /// Setting this round-trips the whole record so that stored fixed fields are re-stored in
        /// the new mode. Values longer than a field's width are cut by Substring before any trim,
        /// so trimming only applies to values that already fit.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // This forces the pads or trims to properly append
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
        /// Serialized form of the entry: fields are written in index order, so the order in
        /// tFieldName decides where each value lands.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // The build buffer is shared instance state, so it is cleared before each build.
                PrepAddToRecord();
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        // Setters never store a fixed field longer than its width, so after this
                        // pad each fixed field adds exactly its width. For example, a Troop of
                        // "AB" (with trimming on) becomes "AB ".
                        AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
                    }
                    else if (tFieldName(n) == "VarPortion")
                    {
                        // The tail is added at its own length; the 16288 from tFieldLength is not
                        // used here.
                        AddToRecord(tGetFieldValue(n), -1);
                    }
                }

                // The fixed fields already give 96 characters, so the result is at least that long
                // and is never cut to any maximum.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Starts the cursor at position 1 on the new record; a null record makes the first
                // Substring throw, so every field is then set to empty.
                PrepGetField(value);
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        // Each call advances the shared cursor, so fields must be read in offset
                        // order. If the record ends inside a field, Substring throws and that
                        // field and every later one become empty. For a 50-character record,
                        // LogNum through ModifiedID are read, and LogArea (offsets 48–53) onward
                        // are set to empty.
                        tSetFieldValue(n, GetField(tFieldLength(n)));
                    }
                    else if (tFieldName(n) == "VarPortion")
                    {
                        // Takes everything after offset 96. A record of exactly 96 characters has
                        // already set the cursor to -1, so VarPortion becomes empty.
                        tSetFieldValue(n, GetField(-1));
                    }
                }
            }
        }

        // 04 LogNum
        private string _logNum = string.Empty;
        /// <summary>
        /// Each fixed-field property follows this pattern with its own width (4 here). Longer input
        /// keeps only its first 4 characters, so "123456" becomes "1234". Shorter input is trimmed
        /// or padded by GetAutoTrimmedField. A null value throws on Length.
        /// </summary>
        public string LogNum
        {
            get { return _logNum; }
            set
            {
                if (value.Length > 4)
                {
                    _logNum = value.Substring(0, 4);
                }
                else
                {
                    _logNum = GetAutoTrimmedField(value, 4);
                }
            }
        }

        // 03 Troop
        private string _troop = string.Empty;
        public string Troop
        {
            get { return _troop; }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        // 03 Barracks
        private string _barracks = string.Empty;
        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        // 08 NoteDate
        private string _noteDate = string.Empty;
        public string NoteDate
        {
            get { return _noteDate; }
            set
            {
                if (value.Length > 8)
                {
                    _noteDate = value.Substring(0, 8);
                }
                else
                {
                    _noteDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        // 04 NoteTime
        private string _noteTime = string.Empty;
        public string NoteTime
        {
            get { return _noteTime; }
            set
            {
                if (value.Length > 4)
                {
                    _noteTime = value.Substring(0, 4);
                }
                else
                {
                    _noteTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        // 07 NoteTaker
        private string _noteTaker = string.Empty;
        public string NoteTaker
        {
            get { return _noteTaker; }
            set
            {
                if (value.Length > 7)
                {
                    _noteTaker = value.Substring(0, 7);
                }
                else
                {
                    _noteTaker = GetAutoTrimmedField(value, 7);
                }
            }
        }

        // 08 ModifiedDate
        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        // 04 ModifiedTime
        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        // 07 ModifiedID
        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        // 06 LogArea
        private string _logArea = string.Empty;
        public string LogArea
        {
            get { return _logArea; }
            set
            {
                if (value.Length > 6)
                {
                    _logArea = value.Substring(0, 6);
                }
                else
                {
                    _logArea = GetAutoTrimmedField(value, 6);
                }
            }
        }

        // 08 CreatedDate
        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        // 04 CreatedTime
        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        // 07 CreatedID
        private string _createdID = string.Empty;
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        // 23 Filler
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 23)
                {
                    _filler = value.Substring(0, 23);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 23);
                }
            }
        }

        // 16288 VarPortion
        private string _varPortion = string.Empty;
        /// <summary>
        /// No width is enforced here: any string, including null, is stored as given.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        #endregion

        #region Life Cycle Operations

        public DailyLog()
        {
        }

        /// <summary>
        /// Besides the disposed flag, no state is released and the object stays usable afterwards.
        /// </summary>
        public void Dispose()
        {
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

        #region Methods

        /// <summary>
        /// Maps an index to its property name, and an empty string for any index outside 0–14. Both
        /// tRecBuffer loops compare against "VarPortion" here to pick the variable-length path.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "LogNum";
                case 1:
                    return "Troop";
                case 2:
                    return "Barracks";
                case 3:
                    return "NoteDate";
                case 4:
                    return "NoteTime";
                case 5:
                    return "NoteTaker";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "LogArea";
                case 10:
                    return "CreatedDate";
                case 11:
                    return "CreatedTime";
                case 12:
                    return "CreatedID";
                case 13:
                    return "Filler";
                case 14:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName using case-sensitive matching; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "LogNum":
                    return 0;
                case "Troop":
                    return 1;
                case "Barracks":
                    return 2;
                case "NoteDate":
                    return 3;
                case "NoteTime":
                    return 4;
                case "NoteTaker":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "LogArea":
                    return 9;
                case "CreatedDate":
                    return 10;
                case "CreatedTime":
                    return 11;
                case "CreatedID":
                    return 12;
                case "Filler":
                    return 13;
                case "VarPortion":
                    return 14;
            }

            return -1;
        }

        /// <summary>
        /// Zero-based offsets within the record, each equal to the previous offset plus the
        /// previous width; an unknown index also returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 7;
                case 3:
                    return 10;
                case 4:
                    return 18;
                case 5:
                    return 22;
                case 6:
                    return 29;
                case 7:
                    return 37;
                case 8:
                    return 41;
                case 9:
                    return 48;
                case 10:
                    return 54;
                case 11:
                    return 62;
                case 12:
                    return 66;
                case 13:
                    return 73;
                case 14:
                    return 96;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used for padding in the getter and for slicing in the setter; an unknown index
        /// gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 3;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 6;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 23;
                case 14:
                    return 16288;
            }

            return 0;
        }

        /// <summary>
        /// Index-based read that returns the stored property value (padded or trimmed as stored),
        /// or an empty string for an unknown index.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return LogNum;
                case 1:
                    return Troop;
                case 2:
                    return Barracks;
                case 3:
                    return NoteDate;
                case 4:
                    return NoteTime;
                case 5:
                    return NoteTaker;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return LogArea;
                case 10:
                    return CreatedDate;
                case 11:
                    return CreatedTime;
                case 12:
                    return CreatedID;
                case 13:
                    return Filler;
                case 14:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Index-based write that goes through the property setter, so truncation and padding
        /// apply. An unknown index changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    LogNum = fieldValue;
                    break;
                case 1:
                    Troop = fieldValue;
                    break;
                case 2:
                    Barracks = fieldValue;
                    break;
                case 3:
                    NoteDate = fieldValue;
                    break;
                case 4:
                    NoteTime = fieldValue;
                    break;
                case 5:
                    NoteTaker = fieldValue;
                    break;
                case 6:
                    ModifiedDate = fieldValue;
                    break;
                case 7:
                    ModifiedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    LogArea = fieldValue;
                    break;
                case 10:
                    CreatedDate = fieldValue;
                    break;
                case 11:
                    CreatedTime = fieldValue;
                    break;
                case 12:
                    CreatedID = fieldValue;
                    break;
                case 13:
                    Filler = fieldValue;
                    break;
                case 14:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With trimming off, each fixed field becomes spaces of its full width and VarPortion
        /// becomes empty; with trimming on, all become empty.
        /// </summary>
        public void tClearRec()
        {
            for (short n = 0; n <= tFieldCount; n++)
            {
                tSetFieldValue(n, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by passing its serialized tRecBuffer through this object's setter.
        /// The result follows this object's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name only, so the namespace is not checked.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the property by reflection on the source object's value; an
                        // exception from the lookup or the cast falls through to the catch.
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
                // A null source, a different type name or any exception all parse an empty record,
                // which sets every field to empty.
                tRecBuffer = string.Empty;
            }
        }

        #region Private

        /// <summary>
        /// Trims whitespace from both ends when trimming is on. Otherwise it pads to the width, so
        /// "AB" with width 3 becomes "AB ". The callers make sure fieldValue is never longer than
        /// fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length right-pads without cutting; tRecBuffer passes -1, so fields are added
        /// exactly as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
        /// The cursor is one-based, so GetField subtracts 1 before each Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length reads that many characters and advances the cursor; zero or a negative
        /// length reads the rest of the record and ends the cursor.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var theField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly the end also ends the cursor. After 96 characters the
                        // cursor is 97, which is more than 96.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        theField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A cut that runs past the end gives an empty string and stops all later reads.
                _nextStartField = -1;
                return string.Empty;
            }

            return theField;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength up to that length. Longer records are returned
        /// unchanged, since this method only makes records longer.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string theRecord;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    theRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    theRecord = _recordToBuild;
                }
            }
            else
            {
                theRecord = _recordToBuild;
            }

            return theRecord;
        }

        #endregion

        #endregion
    }
}
