/*
 * Holds one fixed-width text record made of eleven fixed fields followed by a variable-length
 * tail, and converts between that record string and separate string properties. A field index from
 * 0 to 11 is the shared key: the name, width, offset, getter and setter lookups all map the same
 * index to the same field. Reading tRecBuffer pads each fixed field to its width and appends
 * VarPortion as it is. Assigning tRecBuffer walks the string left to right with a cursor and hands
 * each slice to that field's property setter. The setters cut long values and trim or pad short
 * ones according to AutoTrimFields, so a round trip through tRecBuffer reapplies those rules.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class ImgBnry : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Set by Dispose; no other member of the class reads it.
        /// </summary>
        private bool _disposed;

        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return (_autoTrimFields);
            }
            set
            {
                _autoTrimFields = value;
                // Builds the record from the current values and parses it back, so every field
                // passes through its setter again under the new mode. For example, an ID stored as
                // AB plus 18 spaces becomes "AB" when trimming is turned on, and is padded back to
                // 20 characters when trimming is turned off.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Sum of the eleven fixed widths, 20+2+3+30+8+4+7+8+4+7+50 = 143, which is also the offset
        /// where VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 143;

        /// <summary>
        /// Both tRecBuffer loops visit indices 0 to 11, so this count must match the cases in the
        /// index-based lookup methods below.
        /// </summary>
        private int _fieldCount = 12;
        public int tFieldCount
        {
            get
            {
                return (_fieldCount);
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return (_fixedRecordLength);
            }
        }

        /// <summary>
        /// Reading serializes every field into one string; assigning parses a string and replaces
        /// every field, including VarPortion.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;
                short fieldNumber;
                // Empties the shared build buffer so each read starts from nothing.
                PrepAddToRecord();
                for (fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != ("VarPortion"))
                    {
                        // PadRight brings a fixed field up to its width, and the setters have
                        // already cut longer values, so each fixed field contributes exactly its
                        // width. For example, with trimming on, Seq "7" is written as "7" followed
                        // by two spaces.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == ("VarPortion"))
                    {
                        // VarPortion is appended with no padding or cutting, so the record grows
                        // past 143 by the length of VarPortion.
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Pads the result to at least 143 characters; a longer string, such as one with a
                // non-empty VarPortion, is returned unchanged.
                return (GetRecord(tFixedRecLen));
            }

            set
            {
                short fieldNumber;
                // Rewinds the 1-based cursor to the first character, because each GetField call
                // continues where the previous one stopped; the fields must therefore be read in
                // index order.
                PrepGetField(value);
                for (fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != ("VarPortion"))
                    {
                        // Reads exactly the field's width at the cursor. If the input ends inside
                        // this field, this field and every later field receive an empty string,
                        // which their setters then pad or keep empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == ("VarPortion"))
                    {
                        // Takes everything after character 143. A 150-character input gives
                        // VarPortion its last 7 characters; an input of exactly 143 characters has
                        // already spent the cursor, so VarPortion gets an empty string.
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Input being parsed by GetField; it is replaced by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads; -1 means the input is used up or
        /// a read failed.
        /// </summary>
        private short _nextStartField;
        private string _iD = string.Empty;
        public string ID
        {
            get
            {
                return (_iD);
            }
            set
            {
                // A value longer than 20 is cut to 20 and kept as it is, with no trimming even
                // when AutoTrimFields is on. A null value throws here when Length is read.
                if (value.Length > 20)
                {
                    _iD = value.Substring(0, 20);
                }
                else
                {
                    // A shorter value goes through GetAutoTrimmedField, so "AB" is stored as "AB"
                    // with trimming on, or as AB plus 18 spaces with trimming off.
                    _iD = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _imageType = string.Empty;
        public string ImageType
        {
            get
            {
                return (_imageType);
            }
            set
            {
                if (value.Length > 2)
                {
                    _imageType = value.Substring(0, 2);
                }
                else
                {
                    _imageType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _seq = string.Empty;
        public string Seq
        {
            get
            {
                return (_seq);
            }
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

        private string _desc = string.Empty;
        public string Desc
        {
            get
            {
                return (_desc);
            }
            set
            {
                // Desc follows the same cut-or-trim rule with width 30, occupying offsets 25 to 54
                // of the record.
                if (value.Length > 30)
                {
                    _desc = value.Substring(0, 30);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get
            {
                return (_createdDate);
            }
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

        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get
            {
                return (_createdTime);
            }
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

        private string _createdID = string.Empty;
        public string CreatedID
        {
            get
            {
                return (_createdID);
            }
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

        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get
            {
                return (_modifiedDate);
            }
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

        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get
            {
                return (_modifiedTime);
            }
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

        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get
            {
                return (_modifiedID);
            }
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

        private string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return (_filler);
            }
            set
            {
                // Filler is read from and written to the record like any other 50-character field,
                // so text placed in it survives a round trip.
                if (value.Length > 50)
                {
                    _filler = value.Substring(0, 50);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 50);
                }
            }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get
            {
                return (_varPortion);
            }
            set
            {
                // No width limit and no trimming: the value is stored exactly as given and later
                // appended whole to the record.
                _varPortion = value;
            }
        }

        /// <summary>
        /// String assembled by AddToRecord while tRecBuffer is read.
        /// </summary>
        private string _recordToBuild;

        public ImgBnry()
        {
            // do nothing...for now
        }

        /// <summary>
        /// Only marks the object as disposed; the instance keeps working afterwards because nothing
        /// checks the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }
            this._disposed = true;
        }

        /// <summary>
        /// tRecBuffer compares these names to single out VarPortion, so renaming index 11 here
        /// would make that field be handled as a fixed field of width 16241.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return ("ID");
                case 1:
                return ("ImageType");
                case 2:
                return ("Seq");
                case 3:
                return ("Desc");
                case 4:
                return ("CreatedDate");
                case 5:
                return ("CreatedTime");
                case 6:
                return ("CreatedID");
                case 7:
                return ("ModifiedDate");
                case 8:
                return ("ModifiedTime");
                case 9:
                return ("ModifiedID");
                case 10:
                return ("Filler");
                case 11:
                return ("VarPortion");
                default:
                // Indices outside 0 to 11 give an empty string.
                return (String.Empty);
            }
        }

        /// <summary>
        /// Inverse of tFieldName, matched case-sensitively; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case ("ID"):
                return (0);
                case ("ImageType"):
                return (1);
                case ("Seq"):
                return (2);
                case ("Desc"):
                return (3);
                case ("CreatedDate"):
                return (4);
                case ("CreatedTime"):
                return (5);
                case ("CreatedID"):
                return (6);
                case ("ModifiedDate"):
                return (7);
                case ("ModifiedTime"):
                return (8);
                case ("ModifiedID"):
                return (9);
                case ("Filler"):
                return (10);
                case ("VarPortion"):
                return (11);
                default:
                return (-1);
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it, e.g. Desc at 20+2+3 = 25.
        /// tRecBuffer places fields by width alone, so a width change must be mirrored here, in
        /// tFieldLength, in the setter's limit and in _fixedRecordLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (0);
                case 1:
                return (20);
                case 2:
                return (22);
                case 3:
                return (25);
                case 4:
                return (55);
                case 5:
                return (63);
                case 6:
                return (67);
                case 7:
                return (74);
                case 8:
                return (82);
                case 9:
                return (86);
                case 10:
                return (93);
                case 11:
                return (143);
                default:
                return (0);
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (20);
                case 1:
                return (2);
                case 2:
                return (3);
                case 3:
                return (30);
                case 4:
                return (8);
                case 5:
                return (4);
                case 6:
                return (7);
                case 7:
                return (8);
                case 8:
                return (4);
                case 9:
                return (7);
                case 10:
                return (50);
                case 11:
                // tRecBuffer reads and writes VarPortion by name without passing this width, so
                // this value does not limit it.
                return (16241);
                default:
                return (0);
            }
        }

        /// <summary>
        /// Returns the stored value, padded or trimmed as AutoTrimFields was when the value was
        /// set; unknown indices give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (ID);
                case 1:
                return (ImageType);
                case 2:
                return (Seq);
                case 3:
                return (Desc);
                case 4:
                return (CreatedDate);
                case 5:
                return (CreatedTime);
                case 6:
                return (CreatedID);
                case 7:
                return (ModifiedDate);
                case 8:
                return (ModifiedTime);
                case 9:
                return (ModifiedID);
                case 10:
                return (Filler);
                case 11:
                return (VarPortion);
                default:
                return (String.Empty);
            }
        }

        /// <summary>
        /// Goes through the property setters so the width and trim rules apply; an unknown index is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                ID = fieldValue;
                break;
                case 1:
                ImageType = fieldValue;
                break;
                case 2:
                Seq = fieldValue;
                break;
                case 3:
                Desc = fieldValue;
                break;
                case 4:
                CreatedDate = fieldValue;
                break;
                case 5:
                CreatedTime = fieldValue;
                break;
                case 6:
                CreatedID = fieldValue;
                break;
                case 7:
                ModifiedDate = fieldValue;
                break;
                case 8:
                ModifiedTime = fieldValue;
                break;
                case 9:
                ModifiedID = fieldValue;
                break;
                case 10:
                Filler = fieldValue;
                break;
                case 11:
                VarPortion = fieldValue;
                break;
            }
        }

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; ++i)
            {
                // Each field receives an empty string through its setter. Fixed fields become
                // spaces of their width when trimming is off, or empty strings when it is on;
                // VarPortion becomes empty.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by serializing it and parsing the result here, so the values pass
        /// through this object's setters under its own AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared. The property is looked up on this
                    // type, so an object of a different type with the same short name makes
                    // GetValue throw, and the catch below clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = String.Empty;
                }
                else
                {
                    // A null source clears every field by parsing an empty string.
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure during the copy also leaves every field cleared.
                tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// With trimming on, leading and trailing whitespace is removed and nothing is padded; with
        /// it off, the value is right-padded with spaces to the width. The setters call this only
        /// for values no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (_autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive length pads the piece first. tRecBuffer passes -1 and pads the value itself,
        /// so pieces are appended exactly as given.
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
        /// Must run before the first GetField call of a parse; it replaces the input and resets the
        /// cursor to position 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the input and moves the cursor past it. For example, with the
        /// cursor at 21 and width 2, it returns indices 20 and 21 and moves the cursor to 23. Once
        /// the cursor is -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor past the last character means nothing is left. After Filler on
                        // a 143-character input the cursor is 144, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length means take the rest of the input.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the input ends inside a field, and reading a null input
                // fails as well; in both cases the cursor is marked spent so the remaining fields
                // come back empty.
                _nextStartField = -1;
                return (String.Empty);
            }
            return (returnString);
        }

        /// <summary>
        /// Pads with spaces to at least smallestLength and never shortens; a smallestLength of zero
        /// or less returns the built string unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string s = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    s = _recordToBuild;
                }
            }
            else
            {
                s = _recordToBuild;
            }
            return (s);
        }
    }
}
