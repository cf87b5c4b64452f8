/*
 * Holds one fixed-width text record of eleven string fields and converts between those fields and
 * a single 199-character string. Each field's number, name, start offset and width are kept in
 * parallel switch tables. tRecBuffer walks these tables in field order: its getter pads each value
 * to its width and concatenates them, and its setter cuts the incoming string into consecutive
 * slices with a one-based cursor. Every value goes through its property setter, which cuts it to
 * the field width and otherwise right-pads or trims it, depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class PcrVL : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        private bool _disposed = false;
        private bool _autoTrimFields = false;

        /// <summary>
        /// Changing the flag re-stores every field. Reading tRecBuffer pads each field to its
        /// width, and writing the result back passes each slice through its setter under the new
        /// rule. For example, with the flag turned on, a PcrSeq of "12   " is stored as "12";
        /// turning the flag off again pads it back to five characters.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Record width. It equals the sum of the eleven field widths (20+5+6+30+8+4+7+8+4+7+100 =
        /// 199), and GetRecord uses it as the minimum length of the built buffer.
        /// </summary>
        private short _fixedRecordLength = 199;
        /// <summary>
        /// Number of field slots. tClearRec and both halves of tRecBuffer loop over field numbers 0
        /// to this value minus one, so it must match the entries in the switch tables.
        /// </summary>
        private int _fieldCount = 11;
        private string _pcrNum = string.Empty;
        private string _pcrSeq = string.Empty;
        private string _field = string.Empty;
        private string _value = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #region Constructor and Destructor

        public PcrVL()
        {
        }

        /// <summary>
        /// Only marks the instance as disposed. The object holds nothing but strings and flags, and
        /// the flag turns a second call into a no-op.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion Constructor and Destructor

        #region iCommonObject Members

        /// <summary>
        /// Maps a field number to its name; numbers outside 0–10 give an empty string. tFieldByName
        /// is the inverse mapping and returns -1 for an unknown name, including one that differs
        /// only in case, because the switch compares strings exactly.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "PcrSeq";
                case 2:
                    return "Field";
                case 3:
                    return "Value";
                case 4:
                    return "CreatedDate";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "CreatedID";
                case 7:
                    return "ModifiedDate";
                case 8:
                    return "ModifiedTime";
                case 9:
                    return "ModifiedID";
                case 10:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PcrNum":
                    return 0;
                case "PcrSeq":
                    return 1;
                case "Field":
                    return 2;
                case "Value":
                    return 3;
                case "CreatedDate":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "CreatedID":
                    return 6;
                case "ModifiedDate":
                    return 7;
                case "ModifiedTime":
                    return 8;
                case "ModifiedID":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the buffer: each start is the previous start plus the
        /// previous width, so Value starts at 25 + 6 = 31. An unknown number also returns 0, the
        /// same as the first field.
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
                case 3:
                    return 31;
                case 4:
                    return 61;
                case 5:
                    return 69;
                case 6:
                    return 73;
                case 7:
                    return 80;
                case 8:
                    return 88;
                case 9:
                    return 92;
                case 10:
                    return 99;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Character width of each field. These widths drive both the padding in the tRecBuffer
        /// getter and the slicing in its setter. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 6;
                case 3:
                    return 30;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 100;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property, so the result carries whatever padding or trimming the
        /// setter applied. Unknown numbers yield an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.PcrNum;
                case 1:
                    return this.PcrSeq;
                case 2:
                    return this.Field;
                case 3:
                    return this.Value;
                case 4:
                    return this.CreatedDate;
                case 5:
                    return this.CreatedTime;
                case 6:
                    return this.CreatedID;
                case 7:
                    return this.ModifiedDate;
                case 8:
                    return this.ModifiedTime;
                case 9:
                    return this.ModifiedID;
                case 10:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value to its property setter, so truncation and the trim rule apply. Numbers
        /// outside 0–10 are ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.PcrNum = fieldValue;
                    break;
                case 1:
                    this.PcrSeq = fieldValue;
                    break;
                case 2:
                    this.Field = fieldValue;
                    break;
                case 3:
                    this.Value = fieldValue;
                    break;
                case 4:
                    this.CreatedDate = fieldValue;
                    break;
                case 5:
                    this.CreatedTime = fieldValue;
                    break;
                case 6:
                    this.CreatedID = fieldValue;
                    break;
                case 7:
                    this.ModifiedDate = fieldValue;
                    break;
                case 8:
                    this.ModifiedTime = fieldValue;
                    break;
                case 9:
                    this.ModifiedID = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field is set to empty through its setter. It ends up as spaces of its full width
        /// when AutoTrimFields is off, and as an empty string when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldIndex = 0; fieldIndex <= (this.tFieldCount - 1); fieldIndex++)
            {
                this.tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing that
        /// buffer here. The check compares only the short type name, so a same-named type from
        /// another namespace passes it, and GetValue then throws. In that case, and for null or
        /// another type, this record is cleared by parsing an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        public string tRecBuffer
        {
            get
            {
                // Starts from an empty build buffer on each read, so repeated reads do not
                // accumulate text.
                this.PrepAddToRecord();

                for (short fieldIndex = 0; fieldIndex <= (this.tFieldCount - 1); fieldIndex++)
                {
                    if (this.tFieldName(fieldIndex) != "VarPortion")
                    {
                        // The value is padded here and passed with width -1, so AddToRecord
                        // appends it unchanged. Setters already cap values at the field width, so
                        // each piece is exactly that wide.
                        this.AddToRecord(this.tGetFieldValue(fieldIndex).PadRight(this.tFieldLength(fieldIndex)), -1);
                    }
                    else if (this.tFieldName(fieldIndex) == "VarPortion")
                    {
                        // A VarPortion field is appended exactly as stored, without padding to a
                        // width.
                        this.AddToRecord(this.tGetFieldValue(fieldIndex), -1);
                    }
                }

                // A build shorter than 199 characters is padded to 199; a longer one is returned
                // as is.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to the start of the incoming string before any field is
                // read.
                this.PrepGetField(value);

                for (short fieldIndex = 0; fieldIndex <= (this.tFieldCount - 1); fieldIndex++)
                {
                    if (this.tFieldName(fieldIndex) != "VarPortion")
                    {
                        // Each field takes the next slice of its width. If the string ends inside
                        // a field, that field and all later ones become empty rather than partial.
                        // For example, a 30-character input fills PcrNum (0–19) and PcrSeq
                        // (20–24), but Field needs 25–30, so it and every later field get empty.
                        this.tSetFieldValue(fieldIndex, this.GetField(this.tFieldLength(fieldIndex)));
                    }
                    else if (this.tFieldName(fieldIndex) == "VarPortion")
                    {
                        // A VarPortion field takes everything left after the cursor.
                        this.tSetFieldValue(fieldIndex, this.GetField(-1));
                    }
                }
            }
        }

        #endregion iCommonObject Members

        #region Common Object Properties

        public string PcrNum
        {
            get { return _pcrNum; }
            // A value longer than 20 characters keeps its first 20, with no trimming or padding. A
            // shorter or equal value goes through GetAutoTrimmedField. The other properties follow
            // the same pattern with their own widths.
            set { if (value.Length > 20) { _pcrNum = value.Substring(0, 20); } else { _pcrNum = this.GetAutoTrimmedField(value, 20); } }
        }

        public string PcrSeq
        {
            get { return _pcrSeq; }
            set { if (value.Length > 5) { _pcrSeq = value.Substring(0, 5); } else { _pcrSeq = this.GetAutoTrimmedField(value, 5); } }
        }

        public string Field
        {
            get { return _field; }
            set { if (value.Length > 6) { _field = value.Substring(0, 6); } else { _field = this.GetAutoTrimmedField(value, 6); } }
        }

        public string Value
        {
            get { return _value; }
            set { if (value.Length > 30) { _value = value.Substring(0, 30); } else { _value = this.GetAutoTrimmedField(value, 30); } }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = this.GetAutoTrimmedField(value, 8); } }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = this.GetAutoTrimmedField(value, 4); } }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = this.GetAutoTrimmedField(value, 7); } }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = this.GetAutoTrimmedField(value, 8); } }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = this.GetAutoTrimmedField(value, 4); } }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = this.GetAutoTrimmedField(value, 7); } }
        }

        public string Filler
        {
            get { return _filler; }
            set { if (value.Length > 100) { _filler = value.Substring(0, 100); } else { _filler = this.GetAutoTrimmedField(value, 100); } }
        }

        #endregion Common Object Properties

        #region Auto-Generated Methods

        /// <summary>
        /// Parse state shared by PrepGetField and GetField: the input string and a one-based
        /// cursor, where -1 means no further field can be read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build state reset by PrepAddToRecord, appended to by AddToRecord and read by GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// With trimming on, spaces at both ends are removed, so a stored value can be shorter than
        /// its width. With trimming off, the value is right-padded to the full width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor by its width. Once the cursor passes the
        /// end of the input, or Substring fails on a short or null input, the cursor becomes -1 and
        /// every later call returns empty. For example, with a 25-character input, PcrSeq reads
        /// 20–24 and the cursor reaches 26, which is past the end. A width of zero or less takes
        /// the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        /// <summary>
        /// A build shorter than smallestLength is padded to exactly that length. A build at or
        /// above it is returned unchanged, never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                returnRecord = (smallestLength > 0) ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
            }
            else
            {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }

        #endregion Auto-Generated Methods
    }
}
