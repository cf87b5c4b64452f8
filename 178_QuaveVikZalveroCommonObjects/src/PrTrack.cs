/*
 * Maps one text record to and from 29 string properties: 28 fixed-width fields fill the first 337
 * characters, and a variable-length tail is kept whole in VarPortion. Reading tRecBuffer pads each
 * fixed field to its width, joins the fields in field-number order and pads the result out to 337
 * characters. Writing tRecBuffer moves a 1-based cursor through the string, takes one slice per
 * field in the same order and passes each slice to that field's property setter. Setters cut
 * values that are longer than the width, and they trim or right-pad shorter values depending on
 * AutoTrimFields. The buffer loops, tClearRec and tClone all depend on the field numbering in the
 * switch methods.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every field is stored as a string, and the record layout lives only in the numbered switch
    /// methods. To add or move a field, change tFieldName, tFieldByName, tFieldStartPosition,
    /// tFieldLength, tGetFieldValue, tSetFieldValue, _fieldCount and _fixedRecordLength together,
    /// keeping the same order.
    /// </summary>
    [Serializable]
    public class PrTrack : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) reads this flag, so a second Dispose does nothing; no other member
        /// checks it.
        /// </summary>
        private bool _disposed; 
        /// <summary>
        /// When true, setters trim surrounding whitespace from values that fit the width instead of
        /// right-padding them. The default is false, so fields are stored padded to full width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the string being parsed by the tRecBuffer setter; GetField slices it from
        /// _nextStartField onward.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// The 1-based position of the next character GetField will read. A value of -1 means the
        /// record is used up, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulates the record during the tRecBuffer getter; PrepAddToRecord resets it and
        /// GetRecord returns it.
        /// </summary>
        private string _recordToBuild = null;
        /// <summary>
        /// Changing the mode re-applies it to the fields already held. The new flag is stored
        /// first, then the record is built and parsed again, so every fixed field passes back
        /// through its setter under the new rule.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter pads each fixed field to its width and the setter slices it again.
                // For example, with trimming switched on, a PropertyNum stored as "AB" plus 18
                // spaces comes back as "AB", because the full 20-character slice is not longer
                // than the width and so reaches GetAutoTrimmedField.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Returns 29 (28 fixed fields plus VarPortion), so the buffer loops run over field numbers
        /// 0 to 28.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        /// <summary>
        /// Returns 337, the width of the fixed part, which equals the offset where VarPortion
        /// starts; GetRecord pads shorter records to this length.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// Both the getter and the setter walk the field numbers in ascending order, so the order
        /// of cases in the switch methods is the actual record layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so text from an earlier read does not carry over into
                // this one.
                PrepAddToRecord();
                for (short arrIndex = 0; arrIndex <= (this.tFieldCount - 1); arrIndex++)
                {
                    if (this.tFieldName(arrIndex) != "VarPortion")
                    {
                        // Fixed fields are padded here rather than in AddToRecord, which receives
                        // -1 and appends as-is. PadRight never shortens a value, but the setters
                        // already cap each value at its width, so every slot comes out exactly its
                        // width; for example, a Seq of "7" becomes "7" plus two spaces.
                        this.AddToRecord(this.tGetFieldValue(arrIndex).PadRight(this.tFieldLength(arrIndex)), -1);
                    }
                    else if (this.tFieldName(arrIndex) == "VarPortion")
                    {
                        // VarPortion is appended without padding, so everything after character
                        // 337 belongs to it and the record grows with its length.
                        this.AddToRecord(this.tGetFieldValue(arrIndex), -1);
                    }
                }
                // Since the fixed slots already total 337 characters, the built string is at least
                // that long and GetRecord returns it unchanged.
                return (this.GetRecord(this.tFixedRecLen));
            }
            set
            {
                // Points the parse cursor at character 1 of the incoming string. With a null
                // string, the first Substring throws inside GetField, and every field then
                // receives an empty value.
                this.PrepGetField(value);
                for (short arrIndex = 0; arrIndex <= (this.tFieldCount - 1); arrIndex++)
                {
                    if (this.tFieldName(arrIndex) != "VarPortion")
                    {
                        // Each slice moves the cursor forward by the field's width; for example,
                        // PropertyNum takes characters 1 to 20 and leaves the cursor at 21 for
                        // Seq. The slice goes through the property setter, so the cap and trim
                        // rules apply on the way in.
                        this.tSetFieldValue(arrIndex, this.GetField(this.tFieldLength(arrIndex)));
                    }
                    else if (this.tFieldName(arrIndex) == "VarPortion")
                    {
                        // VarPortion takes whatever follows the 337 fixed characters, so a
                        // 340-character record gives it the last 3. At exactly 337 characters the
                        // cursor is already -1, and VarPortion gets an empty string.
                        this.tSetFieldValue(arrIndex, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// This value equals the sum of all fixed widths in tFieldLength (0 to 27) and the start
        /// offset of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 337;
        /// <summary>
        /// Counts VarPortion as well as the 28 fixed fields.
        /// </summary>
        private int _fieldCount = 29;
        private string _propertyNum = string.Empty;
        private string _seq = string.Empty;
        private string _releasedID = string.Empty;
        private string _releasedToDate = string.Empty;
        private string _releasedToTime = string.Empty;
        private string _createReleaseID = string.Empty;
        private string _createReleaseDate = string.Empty;
        private string _createReleaseTime = string.Empty;
        private string _modifiedReleaseID = string.Empty;
        private string _modifiedReleaseDate = string.Empty;
        private string _modifiedReleaseTime = string.Empty;
        private string _releasedToReason = string.Empty;
        private string _releasedAmount = string.Empty;
        private string _releasedMeasure = string.Empty;
        private string _returnedID = string.Empty;
        private string _returnedByDate = string.Empty;
        private string _returnedByTime = string.Empty;
        private string _createReturnID = string.Empty;
        private string _createReturnDate = string.Empty;
        private string _createReturnTime = string.Empty;
        private string _modifiedReturnID = string.Empty;
        private string _modifiedReturnDate = string.Empty;
        private string _modifiedReturnTime = string.Empty;
        private string _returnedAmount = string.Empty;
        private string _returnedMeasure = string.Empty;
        private string _storageID = string.Empty;
        private string _storageComments = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Field 0, 20 characters at offset 0. As with every fixed-field setter, a longer value
        /// keeps its first 20 characters untrimmed even when AutoTrimFields is on. A shorter or
        /// equal value goes through GetAutoTrimmedField. A null value throws when its Length is
        /// read.
        /// </summary>
        public string PropertyNum
        {
            get { return _propertyNum; }
            set
            {
                if (value.Length > 20)
                {
                    _propertyNum = value.Substring(0, 20);
                }
                else
                {
                    _propertyNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, 3 characters at offset 20.
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 2, 7 characters at offset 23.
        /// </summary>
        public string ReleasedID
        {
            get { return _releasedID; }
            set
            {
                if (value.Length > 7)
                {
                    _releasedID = value.Substring(0, 7);
                }
                else
                {
                    _releasedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 3, 8 characters at offset 30, stored as text with no format check.
        /// </summary>
        public string ReleasedToDate
        {
            get { return _releasedToDate; }
            set
            {
                if (value.Length > 8)
                {
                    _releasedToDate = value.Substring(0, 8);
                }
                else
                {
                    _releasedToDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 4, 4 characters at offset 38.
        /// </summary>
        public string ReleasedToTime
        {
            get { return _releasedToTime; }
            set
            {
                if (value.Length > 4)
                {
                    _releasedToTime = value.Substring(0, 4);
                }
                else
                {
                    _releasedToTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 5, 7 characters at offset 42.
        /// </summary>
        public string CreateReleaseID
        {
            get { return _createReleaseID; }
            set
            {
                if (value.Length > 7)
                {
                    _createReleaseID = value.Substring(0, 7);
                }
                else
                {
                    _createReleaseID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 6, 8 characters at offset 49.
        /// </summary>
        public string CreateReleaseDate
        {
            get { return _createReleaseDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createReleaseDate = value.Substring(0, 8);
                }
                else
                {
                    _createReleaseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 7, 4 characters at offset 57.
        /// </summary>
        public string CreateReleaseTime
        {
            get { return _createReleaseTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createReleaseTime = value.Substring(0, 4);
                }
                else
                {
                    _createReleaseTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 8, 7 characters at offset 61.
        /// </summary>
        public string ModifiedReleaseID
        {
            get { return _modifiedReleaseID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedReleaseID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedReleaseID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 9, 8 characters at offset 68.
        /// </summary>
        public string ModifiedReleaseDate
        {
            get { return _modifiedReleaseDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedReleaseDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedReleaseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 10, 4 characters at offset 76.
        /// </summary>
        public string ModifiedReleaseTime
        {
            get { return _modifiedReleaseTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedReleaseTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedReleaseTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 11, 4 characters at offset 80.
        /// </summary>
        public string ReleasedToReason
        {
            get { return _releasedToReason; }
            set
            {
                if (value.Length > 4)
                {
                    _releasedToReason = value.Substring(0, 4);
                }
                else
                {
                    _releasedToReason = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 12, 10 characters at offset 84, kept as text with no numeric check.
        /// </summary>
        public string ReleasedAmount
        {
            get { return _releasedAmount; }
            set
            {
                if (value.Length > 10)
                {
                    _releasedAmount = value.Substring(0, 10);
                }
                else
                {
                    _releasedAmount = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 13, 3 characters at offset 94.
        /// </summary>
        public string ReleasedMeasure
        {
            get { return _releasedMeasure; }
            set
            {
                if (value.Length > 3)
                {
                    _releasedMeasure = value.Substring(0, 3);
                }
                else
                {
                    _releasedMeasure = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 14, 7 characters at offset 97.
        /// </summary>
        public string ReturnedID
        {
            get { return _returnedID; }
            set
            {
                if (value.Length > 7)
                {
                    _returnedID = value.Substring(0, 7);
                }
                else
                {
                    _returnedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 15, 8 characters at offset 104.
        /// </summary>
        public string ReturnedByDate
        {
            get { return _returnedByDate; }
            set
            {
                if (value.Length > 8)
                {
                    _returnedByDate = value.Substring(0, 8);
                }
                else
                {
                    _returnedByDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 16, 4 characters at offset 112.
        /// </summary>
        public string ReturnedByTime
        {
            get { return _returnedByTime; }
            set
            {
                if (value.Length > 4)
                {
                    _returnedByTime = value.Substring(0, 4);
                }
                else
                {
                    _returnedByTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 17, 7 characters at offset 116.
        /// </summary>
        public string CreateReturnID
        {
            get { return _createReturnID; }
            set
            {
                if (value.Length > 7)
                {
                    _createReturnID = value.Substring(0, 7);
                }
                else
                {
                    _createReturnID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 18, 8 characters at offset 123.
        /// </summary>
        public string CreateReturnDate
        {
            get { return _createReturnDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createReturnDate = value.Substring(0, 8);
                }
                else
                {
                    _createReturnDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 19, 4 characters at offset 131.
        /// </summary>
        public string CreateReturnTime
        {
            get { return _createReturnTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createReturnTime = value.Substring(0, 4);
                }
                else
                {
                    _createReturnTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 20, 7 characters at offset 135.
        /// </summary>
        public string ModifiedReturnID
        {
            get { return _modifiedReturnID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedReturnID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedReturnID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 21, 8 characters at offset 142.
        /// </summary>
        public string ModifiedReturnDate
        {
            get { return _modifiedReturnDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedReturnDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedReturnDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 22, 4 characters at offset 150.
        /// </summary>
        public string ModifiedReturnTime
        {
            get { return _modifiedReturnTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedReturnTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedReturnTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 23, 10 characters at offset 154, kept as text with no numeric check.
        /// </summary>
        public string ReturnedAmount
        {
            get { return _returnedAmount; }
            set
            {
                if (value.Length > 10)
                {
                    _returnedAmount = value.Substring(0, 10);
                }
                else
                {
                    _returnedAmount = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 24, 3 characters at offset 164.
        /// </summary>
        public string ReturnedMeasure
        {
            get { return _returnedMeasure; }
            set
            {
                if (value.Length > 3)
                {
                    _returnedMeasure = value.Substring(0, 3);
                }
                else
                {
                    _returnedMeasure = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 25, 20 characters at offset 167.
        /// </summary>
        public string StorageID
        {
            get { return _storageID; }
            set
            {
                if (value.Length > 20)
                {
                    _storageID = value.Substring(0, 20);
                }
                else
                {
                    _storageID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 26, 50 characters at offset 187.
        /// </summary>
        public string StorageComments
        {
            get { return _storageComments; }
            set
            {
                if (value.Length > 50)
                {
                    _storageComments = value.Substring(0, 50);
                }
                else
                {
                    _storageComments = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 27, 100 characters at offset 237; it ends exactly at 337, where VarPortion begins.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        /// <summary>
        /// Field 28 is the unbounded tail after offset 337. Its setter neither cuts, pads nor
        /// trims, and unlike the fixed fields it accepts null.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

    #region PUBLIC METHODS DEFINITION
        /// <summary>
        /// Field initialisers bypass the setters, so fields start as empty strings rather than
        /// padded ones; the first tRecBuffer read still pads them to width.
        /// </summary>
        public PrTrack()
        {
        }
        /// <summary>
        /// Disposal only sets the flag and suppresses finalisation; all state here is strings, and
        /// none of it is cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true); // Pass true for normal explicit disposal
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the first call changes anything, and the disposing argument is not consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// Returns the property name for a field number. tRecBuffer compares the result with
        /// "VarPortion" to choose the unpadded branch, and numbers outside 0 to 28 give an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PropertyNum";
                case 1:
                    return "Seq";
                case 2:
                    return "ReleasedID";
                case 3:
                    return "ReleasedToDate";
                case 4:
                    return "ReleasedToTime";
                case 5:
                    return "CreateReleaseID";
                case 6:
                    return "CreateReleaseDate";
                case 7:
                    return "CreateReleaseTime";
                case 8:
                    return "ModifiedReleaseID";
                case 9:
                    return "ModifiedReleaseDate";
                case 10:
                    return "ModifiedReleaseTime";
                case 11:
                    return "ReleasedToReason";
                case 12:
                    return "ReleasedAmount";
                case 13:
                    return "ReleasedMeasure";
                case 14:
                    return "ReturnedID";
                case 15:
                    return "ReturnedByDate";
                case 16:
                    return "ReturnedByTime";
                case 17:
                    return "CreateReturnID";
                case 18:
                    return "CreateReturnDate";
                case 19:
                    return "CreateReturnTime";
                case 20:
                    return "ModifiedReturnID";
                case 21:
                    return "ModifiedReturnDate";
                case 22:
                    return "ModifiedReturnTime";
                case 23:
                    return "ReturnedAmount";
                case 24:
                    return "ReturnedMeasure";
                case 25:
                    return "StorageID";
                case 26:
                    return "StorageComments";
                case 27:
                    return "Filler";
                case 28:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// The inverse of tFieldName. The match is case-sensitive, and an unknown name returns -1,
        /// which the other numbered lookups treat as no field.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PropertyNum":
                    return 0;
                case "Seq":
                    return 1;
                case "ReleasedID":
                    return 2;
                case "ReleasedToDate":
                    return 3;
                case "ReleasedToTime":
                    return 4;
                case "CreateReleaseID":
                    return 5;
                case "CreateReleaseDate":
                    return 6;
                case "CreateReleaseTime":
                    return 7;
                case "ModifiedReleaseID":
                    return 8;
                case "ModifiedReleaseDate":
                    return 9;
                case "ModifiedReleaseTime":
                    return 10;
                case "ReleasedToReason":
                    return 11;
                case "ReleasedAmount":
                    return 12;
                case "ReleasedMeasure":
                    return 13;
                case "ReturnedID":
                    return 14;
                case "ReturnedByDate":
                    return 15;
                case "ReturnedByTime":
                    return 16;
                case "CreateReturnID":
                    return 17;
                case "CreateReturnDate":
                    return 18;
                case "CreateReturnTime":
                    return 19;
                case "ModifiedReturnID":
                    return 20;
                case "ModifiedReturnDate":
                    return 21;
                case "ModifiedReturnTime":
                    return 22;
                case "ReturnedAmount":
                    return 23;
                case "ReturnedMeasure":
                    return 24;
                case "StorageID":
                    return 25;
                case "StorageComments":
                    return 26;
                case "Filler":
                    return 27;
                case "VarPortion":
                    return 28;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Each entry is the previous offset plus the previous width; for example, ReleasedID at 23
        /// equals Seq's offset 20 plus its width 3. The build and parse code do not read this table
        /// and rely on field order instead, so it must be kept in step by hand. An unknown number
        /// returns 0, the same as field 0.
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
                    return 23;
                case 3:
                    return 30;
                case 4:
                    return 38;
                case 5:
                    return 42;
                case 6:
                    return 49;
                case 7:
                    return 57;
                case 8:
                    return 61;
                case 9:
                    return 68;
                case 10:
                    return 76;
                case 11:
                    return 80;
                case 12:
                    return 84;
                case 13:
                    return 94;
                case 14:
                    return 97;
                case 15:
                    return 104;
                case 16:
                    return 112;
                case 17:
                    return 116;
                case 18:
                    return 123;
                case 19:
                    return 131;
                case 20:
                    return 135;
                case 21:
                    return 142;
                case 22:
                    return 150;
                case 23:
                    return 154;
                case 24:
                    return 164;
                case 25:
                    return 167;
                case 26:
                    return 187;
                case 27:
                    return 237;
                case 28:
                    return 337;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// tRecBuffer uses these widths for padding on output and for slice size on input. The
        /// VarPortion entry is not used by either path, because that field is handled without a
        /// width. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 7;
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
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 4;
                case 12:
                    return 10;
                case 13:
                    return 3;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 8;
                case 19:
                    return 4;
                case 20:
                    return 7;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 10;
                case 24:
                    return 3;
                case 25:
                    return 20;
                case 26:
                    return 50;
                case 27:
                    return 100;
                case 28:
                    return 16047;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, already capped and padded or trimmed by its setter; unknown
        /// numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.PropertyNum;
                case 1:
                    return this.Seq;
                case 2:
                    return this.ReleasedID;
                case 3:
                    return this.ReleasedToDate;
                case 4:
                    return this.ReleasedToTime;
                case 5:
                    return this.CreateReleaseID;
                case 6:
                    return this.CreateReleaseDate;
                case 7:
                    return this.CreateReleaseTime;
                case 8:
                    return this.ModifiedReleaseID;
                case 9:
                    return this.ModifiedReleaseDate;
                case 10:
                    return this.ModifiedReleaseTime;
                case 11:
                    return this.ReleasedToReason;
                case 12:
                    return this.ReleasedAmount;
                case 13:
                    return this.ReleasedMeasure;
                case 14:
                    return this.ReturnedID;
                case 15:
                    return this.ReturnedByDate;
                case 16:
                    return this.ReturnedByTime;
                case 17:
                    return this.CreateReturnID;
                case 18:
                    return this.CreateReturnDate;
                case 19:
                    return this.CreateReturnTime;
                case 20:
                    return this.ModifiedReturnID;
                case 21:
                    return this.ModifiedReturnDate;
                case 22:
                    return this.ModifiedReturnTime;
                case 23:
                    return this.ReturnedAmount;
                case 24:
                    return this.ReturnedMeasure;
                case 25:
                    return this.StorageID;
                case 26:
                    return this.StorageComments;
                case 27:
                    return this.Filler;
                case 28:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Assigns through the property setters so the width and trim rules apply; a number with no
        /// matching case changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.PropertyNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.ReleasedID = fieldValue;
                    break;
                case 3:
                    this.ReleasedToDate = fieldValue;
                    break;
                case 4:
                    this.ReleasedToTime = fieldValue;
                    break;
                case 5:
                    this.CreateReleaseID = fieldValue;
                    break;
                case 6:
                    this.CreateReleaseDate = fieldValue;
                    break;
                case 7:
                    this.CreateReleaseTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedReleaseID = fieldValue;
                    break;
                case 9:
                    this.ModifiedReleaseDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedReleaseTime = fieldValue;
                    break;
                case 11:
                    this.ReleasedToReason = fieldValue;
                    break;
                case 12:
                    this.ReleasedAmount = fieldValue;
                    break;
                case 13:
                    this.ReleasedMeasure = fieldValue;
                    break;
                case 14:
                    this.ReturnedID = fieldValue;
                    break;
                case 15:
                    this.ReturnedByDate = fieldValue;
                    break;
                case 16:
                    this.ReturnedByTime = fieldValue;
                    break;
                case 17:
                    this.CreateReturnID = fieldValue;
                    break;
                case 18:
                    this.CreateReturnDate = fieldValue;
                    break;
                case 19:
                    this.CreateReturnTime = fieldValue;
                    break;
                case 20:
                    this.ModifiedReturnID = fieldValue;
                    break;
                case 21:
                    this.ModifiedReturnDate = fieldValue;
                    break;
                case 22:
                    this.ModifiedReturnTime = fieldValue;
                    break;
                case 23:
                    this.ReturnedAmount = fieldValue;
                    break;
                case 24:
                    this.ReturnedMeasure = fieldValue;
                    break;
                case 25:
                    this.StorageID = fieldValue;
                    break;
                case 26:
                    this.StorageComments = fieldValue;
                    break;
                case 27:
                    this.Filler = fieldValue;
                    break;
                case 28:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// With AutoTrimFields off, each fixed field becomes spaces of its own width; with it on,
        /// each becomes empty. The loop runs to 29 inclusive, and 29 matches no case in
        /// tSetFieldValue.
        /// </summary>
        public void tClearRec()
        {
            for (short arrIndex = 0; arrIndex <= (this.tFieldCount); arrIndex++)
            {
                tSetFieldValue(arrIndex, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record as text by reading its tRecBuffer and parsing that string here, so
        /// this object's own AutoTrimFields decides how the copied fields are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {            
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or the assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and then read from the
                        // source; if that read throws, control goes to the catch.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched type, a null source or any failure clears the record by
                        // parsing an empty string. The first slice then throws inside GetField, so
                        // every field is set to empty.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            //end of try
            catch
            {
                tRecBuffer = string.Empty;
            }
            //end of catch
        }
    #endregion

    #region PRIVATE METHODS DEFINITION
        /// <summary>
        /// Used only for values that fit the width. For example, with width 8, " 0101 " becomes
        /// "0101" when trimming and " 0101 " plus two spaces otherwise.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return (fieldValue.Trim());
            }
            else
            {
                return (fieldValue.PadRight(fieldLength));
            }
        }
        /// <summary>
        /// Must run before each build's AddToRecord calls, otherwise the fields would be appended
        /// after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece to that width, while zero or a negative length appends
        /// it unchanged, which is how tRecBuffer calls it. A null piece adds nothing when appended
        /// unchanged, but throws when padding is requested.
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
        /// Resets the cursor to 1, so each parse starts at the beginning of the new string wherever
        /// the last one stopped.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and advances the cursor. A positive length takes exactly that
        /// many characters; any other length takes the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                // Once the cursor is -1, every call returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the -1. If fewer than fieldLength
                        // characters remain, Substring throws and the field comes back empty. For
                        // example, a 25-character record fills PropertyNum and Seq, and ReleasedID
                        // and every later field are empty.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor past the end means nothing is left; with a 337-character
                        // record, the cursor reaches 338 after Filler and is marked used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and marks the record as used
                        // up.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Handles both a null record and a slice that runs past the end; the cursor stops,
                // so all later fields come back empty.
                _nextStartField = -1;
                return (string.Empty);
            }
            return returnString;
        }
        /// <summary>
        /// Pads the built record up to smallestLength but never shortens it. For example, 337 fixed
        /// characters plus a 40-character VarPortion come back at their full 377 characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
            //size it to the smallest size set (fixed rec len)
                if (smallestLength > 0)
                {
                returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                returnString = _recordToBuild;
                }
            }
            else
            {
            //it's larger than the smallest defined so send it as is
                returnString = _recordToBuild;
            }
            return (returnString);
        }
    #endregion
    }
}
