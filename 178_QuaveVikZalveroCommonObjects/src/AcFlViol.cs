/*
 * Holds one fixed-width text record of fifteen string fields and converts between the field values
 * and a single 228-character line. Each typed property truncates or pads its value to the field
 * width. The tRecBuffer getter joins every field, padded to its width, in index order. Its setter
 * walks a 1-based cursor through an incoming string and hands each slice to the matching property.
 * The numbered t-methods map a field index 0–14 to name, offset, width and value, and the record
 * loops go through those switches, so a field added to one switch must be added to all of them and
 * to _fieldCount.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field values persist in the instance between conversions; tRecBuffer rebuilds or re-parses
    /// them on every access rather than caching a record string.
    /// </summary>
    [Serializable]
    public class AcFlViol : IDisposable, IZalveroCommonObject
    {
        #region #bookmark# Private Fields
        private bool _disposed = false;
        /// <summary>
        /// False means short values are stored right-padded to full width; true means they are
        /// stored trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The string being parsed by the tRecBuffer setter; GetField reads consecutive slices of
        /// it.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// A 1-based position of the next unread character. PrepGetField sets it to 1 and GetField
        /// advances it by each width. It becomes -1 once the record is used up or a slice fails,
        /// and after that every read returns an empty string.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Scratch for the tRecBuffer getter, cleared by PrepAddToRecord and grown by AddToRecord.
        /// </summary>
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// 228 is the sum of the fifteen widths in tFieldLength
        /// (20+2+3+3+10+20+50+20+8+4+7+8+4+7+62). It is also where the last field ends (start 166
        /// plus width 62). GetRecord pads shorter output to this length.
        /// </summary>
        private short _fixedRecordLength = 228;
        /// <summary>
        /// Every record loop runs from 0 to this count minus one, so it must equal the number of
        /// cases 0–14 handled by the index switches.
        /// </summary>
        private int _fieldCount = 15;
        /// <summary>
        /// Backing fields start empty rather than padded, yet a fresh instance still yields 228
        /// spaces from tRecBuffer because the getter pads each field.
        /// </summary>
        private string _caseNumber = string.Empty;
        private string _sequenceNo = string.Empty;
        private string _unitNumber = string.Empty;
        private string _entityNumber = string.Empty;
        private string _chapter = string.Empty;
        private string _section = string.Empty;
        private string _charge = string.Empty;
        private string _citationNumber = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _fILLER = string.Empty;
        #endregion

        #region #bookmark# Constructors
        /// <summary>
        /// constructor for flexible entity
        /// </summary>
        public AcFlViol()
        {
        }
        #endregion

        #region #bookmark# Public Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the rebuilt record back to itself re-runs every property setter under
                // the new flag. Turning it on trims stored values at both ends. Turning it off
                // pads them back to width, but any leading spaces removed earlier are not
                // restored. The flag must be set before this line or the re-parse would apply the
                // old rule.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// The getter builds and the setter parses, and both walk indexes in ascending order, so
        /// the slices line up with the back-to-back offsets listed in tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the scratch buffer first; without this, each read would append to the
                // previous record.
                this.PrepAddToRecord();
                for (short b = 0; b <= this.tFieldCount - 1; b++)
                {
                    if (this.tFieldName(b) != "VarPortion")
                    {
                        // Padding here restores the full width even when AutoTrimFields stored the
                        // value trimmed. For example, Chapter "AB" becomes "AB" plus eight spaces.
                        // The -1 tells AddToRecord not to pad again.
                        AddToRecord(this.tGetFieldValue(b).PadRight(this.tFieldLength(b)), -1);
                    }
                    else if (this.tFieldName(b) == "VarPortion")
                    {
                        // A field named VarPortion would be appended as-is, with no width applied.
                        AddToRecord(this.tGetFieldValue(b), -1);
                    }
                }
                // Each stored value is at most its field width, so after padding the join is
                // exactly 228 characters; GetRecord only pads and never cuts.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the incoming string and resets the cursor to position 1 before any field
                // is read.
                this.PrepGetField(value);
                for (short b = 0; b <= this.tFieldCount - 1; b++)
                {
                    if (this.tFieldName(b) != "VarPortion")
                    {
                        // A record shorter than 228 leaves empty the field that runs past its end
                        // and every field after it. For example, a 24-character input fills
                        // CaseNumber (positions 1–20) and SequenceNo (21–22), but UnitNumber needs
                        // 23–25, so its Substring fails. A null input empties every field the same
                        // way.
                        this.tSetFieldValue(b, GetField(this.tFieldLength(b)));
                    }
                    else if (this.tFieldName(b) == "VarPortion")
                    {
                        // GetField(-1) returns everything from the cursor to the end of the
                        // record.
                        this.tSetFieldValue(b, GetField(-1));
                    }
                }
            }
        }
        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                // Values longer than 20 characters are cut to 20 without trimming, even when
                // AutoTrimFields is on. Values of 20 or fewer go through GetAutoTrimmedField. A
                // null value throws at value.Length.
                if (value.Length > 20) { _caseNumber = value.Substring(0, 20); } else { _caseNumber = GetAutoTrimmedField(value, 20); }
            }
        }
        public string SequenceNo
        {
            get { return _sequenceNo; }
            set
            {
                // Width 2. For example, "7" is stored as "7 " when AutoTrimFields is off and as
                // "7" when it is on.
                if (value.Length > 2) { _sequenceNo = value.Substring(0, 2); } else { _sequenceNo = GetAutoTrimmedField(value, 2); }
            }
        }
        public string UnitNumber
        {
            get { return _unitNumber; }
            set
            {
                if (value.Length > 3) { _unitNumber = value.Substring(0, 3); } else { _unitNumber = GetAutoTrimmedField(value, 3); }
            }
        }
        public string EntityNumber
        {
            get { return _entityNumber; }
            set
            {
                if (value.Length > 3) { _entityNumber = value.Substring(0, 3); } else { _entityNumber = GetAutoTrimmedField(value, 3); }
            }
        }
        public string Chapter
        {
            get { return _chapter; }
            set
            {
                // Width 10. "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ", and the cut part is not
                // recoverable from tRecBuffer.
                if (value.Length > 10) { _chapter = value.Substring(0, 10); } else { _chapter = GetAutoTrimmedField(value, 10); }
            }
        }
        public string Section
        {
            get { return _section; }
            set
            {
                if (value.Length > 20) { _section = value.Substring(0, 20); } else { _section = GetAutoTrimmedField(value, 20); }
            }
        }
        public string Charge
        {
            get { return _charge; }
            set
            {
                // Width 50, the widest data field before FILLER. A 60-character charge keeps only
                // its first 50 characters.
                if (value.Length > 50) { _charge = value.Substring(0, 50); } else { _charge = GetAutoTrimmedField(value, 50); }
            }
        }
        public string CitationNumber
        {
            get { return _citationNumber; }
            set
            {
                if (value.Length > 20) { _citationNumber = value.Substring(0, 20); } else { _citationNumber = GetAutoTrimmedField(value, 20); }
            }
        }
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Width 8; the value is kept as plain text, with no date parsing or validation.
                if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); }
            }
        }
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // Width 4; the value is kept as plain text, with no time parsing or validation.
                if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); }
            }
        }
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); }
            }
        }
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); }
            }
        }
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); }
            }
        }
        public string FILLER
        {
            get { return _fILLER; }
            set
            {
                // The 62 characters of FILLER occupy offsets 166 to 227, ending the record at 228.
                if (value.Length > 62) { _fILLER = value.Substring(0, 62); } else { _fILLER = GetAutoTrimmedField(value, 62); }
            }
        }
        #endregion

        #region #bookmark# Public Methods
        public void Dispose()
        {
            // Dispose of this record layout's resources.
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The flag guard makes a second call do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // Indicate that the instance has been disposed.
                _disposed = true;

            }
        }
        /// <summary>
        /// Maps index 0–14 to the property name. Any other index gives an empty string, which the
        /// record loops would treat as an ordinary fixed-width field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "CaseNumber";
                    }
                case 1:
                    {
                        return "SequenceNo";
                    }
                case 2:
                    {
                        return "UnitNumber";
                    }
                case 3:
                    {
                        return "EntityNumber";
                    }
                case 4:
                    {
                        return "Chapter";
                    }
                case 5:
                    {
                        return "Section";
                    }
                case 6:
                    {
                        return "Charge";
                    }
                case 7:
                    {
                        return "CitationNumber";
                    }
                case 8:
                    {
                        return "CreatedDate";
                    }
                case 9:
                    {
                        return "CreatedTime";
                    }
                case 10:
                    {
                        return "CreatedID";
                    }
                case 11:
                    {
                        return "ModifiedDate";
                    }
                case 12:
                    {
                        return "ModifiedTime";
                    }
                case 13:
                    {
                        return "ModifiedID";
                    }
                case 14:
                    {
                        return "FILLER";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and an unknown name returns -1, which
        /// falls into the default case of every other index method.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    {
                        return 0;
                    }
                case "SequenceNo":
                    {
                        return 1;
                    }
                case "UnitNumber":
                    {
                        return 2;
                    }
                case "EntityNumber":
                    {
                        return 3;
                    }
                case "Chapter":
                    {
                        return 4;
                    }
                case "Section":
                    {
                        return 5;
                    }
                case "Charge":
                    {
                        return 6;
                    }
                case "CitationNumber":
                    {
                        return 7;
                    }
                case "CreatedDate":
                    {
                        return 8;
                    }
                case "CreatedTime":
                    {
                        return 9;
                    }
                case "CreatedID":
                    {
                        return 10;
                    }
                case "ModifiedDate":
                    {
                        return 11;
                    }
                case "ModifiedTime":
                    {
                        return 12;
                    }
                case "ModifiedID":
                    {
                        return 13;
                    }
                case "FILLER":
                    {
                        return 14;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }
        /// <summary>
        /// Returns 0-based offsets that are running totals of tFieldLength; for example, Charge
        /// starts at 58, which is 38 (Section's start) plus 20. tRecBuffer does not read these
        /// offsets and instead relies on fields lying back to back in index order, so any change
        /// here must match the widths.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 20;
                    }
                case 2:
                    {
                        return 22;
                    }
                case 3:
                    {
                        return 25;
                    }
                case 4:
                    {
                        return 28;
                    }
                case 5:
                    {
                        return 38;
                    }
                case 6:
                    {
                        return 58;
                    }
                case 7:
                    {
                        return 108;
                    }
                case 8:
                    {
                        return 128;
                    }
                case 9:
                    {
                        return 136;
                    }
                case 10:
                    {
                        return 140;
                    }
                case 11:
                    {
                        return 147;
                    }
                case 12:
                    {
                        return 155;
                    }
                case 13:
                    {
                        return 159;
                    }
                case 14:
                    {
                        return 166;
                    }
                default:
                    {
                        // An unknown index reports offset 0, the same as CaseNumber, so this value
                        // alone cannot tell the two apart.
                        return 0;
                    }
            }
        }
        /// <summary>
        /// These widths drive both slicing and padding in tRecBuffer and must equal the truncation
        /// limits in the property setters. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 20;
                    }
                case 1:
                    {
                        return 2;
                    }
                case 2:
                    {
                        return 3;
                    }
                case 3:
                    {
                        return 3;
                    }
                case 4:
                    {
                        return 10;
                    }
                case 5:
                    {
                        return 20;
                    }
                case 6:
                    {
                        return 50;
                    }
                case 7:
                    {
                        return 20;
                    }
                case 8:
                    {
                        return 8;
                    }
                case 9:
                    {
                        return 4;
                    }
                case 10:
                    {
                        return 7;
                    }
                case 11:
                    {
                        return 8;
                    }
                case 12:
                    {
                        return 4;
                    }
                case 13:
                    {
                        return 7;
                    }
                case 14:
                    {
                        return 62;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Returns the stored value, which is full width unless AutoTrimFields stored it trimmed.
        /// An unknown index yields an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.CaseNumber;
                    }
                case 1:
                    {
                        return this.SequenceNo;
                    }
                case 2:
                    {
                        return this.UnitNumber;
                    }
                case 3:
                    {
                        return this.EntityNumber;
                    }
                case 4:
                    {
                        return this.Chapter;
                    }
                case 5:
                    {
                        return this.Section;
                    }
                case 6:
                    {
                        return this.Charge;
                    }
                case 7:
                    {
                        return this.CitationNumber;
                    }
                case 8:
                    {
                        return this.CreatedDate;
                    }
                case 9:
                    {
                        return this.CreatedTime;
                    }
                case 10:
                    {
                        return this.CreatedID;
                    }
                case 11:
                    {
                        return this.ModifiedDate;
                    }
                case 12:
                    {
                        return this.ModifiedTime;
                    }
                case 13:
                    {
                        return this.ModifiedID;
                    }
                case 14:
                    {
                        return this.FILLER;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Routes through the property setters so truncation and padding or trimming apply. An
        /// unknown index is silently ignored, and a null fieldValue throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.CaseNumber = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.SequenceNo = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.UnitNumber = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.EntityNumber = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.Chapter = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.Section = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.Charge = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.CitationNumber = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }
                case 13:
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }
                case 14:
                    {
                        this.FILLER = fieldValue;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Each field is set to empty through its setter. With AutoTrimFields off, each becomes
        /// spaces of its full width; with it on, each becomes an empty string. Either way,
        /// tRecBuffer then returns 228 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short b = 0; b <= this.tFieldCount - 1; b++)
            {
                this.tSetFieldValue(b, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string here, so only
        /// the field text is copied, not the source's AutoTrimFields setting. Types are compared by
        /// simple Name only. A null source, a different name, or any exception resets this record
        /// by parsing an empty buffer, which empties every field as tClearRec does.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this type and is applied to the source. If
                        // the source is a different type that shares the name, GetValue throws and
                        // the catch clears this record.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }

        }
        #endregion

        #region #bookmark# Private Methods
        /// <summary>
        /// With AutoTrimFields on, Trim removes whitespace at both ends, so " AB " becomes "AB".
        /// With it off, the value is padded on the right, so "AB" at width 10 becomes "AB" plus
        /// eight spaces. Callers pass only values no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads before appending. Zero or a negative value appends the
            // field unchanged, which is how tRecBuffer calls it after padding the field itself.
            if (fieldLength > 0) { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); } else { _recordToBuild = _recordToBuild + field; }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, hence the minus one in each Substring call in GetField.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and advances the cursor. On a 228-character record, CaseNumber is
        /// Substring(0, 20) and moves the cursor from 1 to 21. After FILLER the cursor reaches 229,
        /// beyond the end, and is set to -1. While the cursor is not positive, calls return an
        /// empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the slice runs past the end or the record is null.
                        // The catch turns either case into an empty field and stops all later
                        // reads.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Landing one past the end is the normal finish for a complete record.
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else
                    {
                        // A non-positive width takes the whole remainder of the record, whatever
                        // its length.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }
        /// <summary>
        /// Pads a short record to smallestLength. A record already at least that long, or a
        /// non-positive length, is returned unchanged, so this never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _rec = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string has exactly smallestLength characters, so the
                    // Substring returns it whole.
                    _rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _rec = _recordToBuild;
                }
            }
            else
            {
                _rec = _recordToBuild;
            }
            return _rec;
        }
        #endregion
    }
}
