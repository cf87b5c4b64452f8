/*
 * Holds one 206-character fixed-width record of twelve text fields and converts between the flat
 * text and the individual values. Each field has a fixed slot, and the fields are laid out back to
 * back in index order. The index tables (tFieldName, tFieldLength, tGetFieldValue and the others)
 * map the numbers 0–11 to names, widths and properties. The tRecBuffer getter walks those indexes
 * to build the text through _recordToBuild. Its setter walks them again to cut the text apart
 * through _recordToSplit and a moving cursor. Every value that enters a field goes through that
 * field's property setter, which caps its width and either pads or trims it according to
 * AutoTrimFields.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field values are kept as plain strings. The record text is never stored; each read of
    /// tRecBuffer rebuilds it from the current values.
    /// </summary>
    [Serializable]
    public class CrtLawJr : IDisposable, IZalveroCommonObject
    {
        // Properties

        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
        public string tRecBuffer
        {
            // Builds the record by appending each field in index order, padded to its width. For
            // example, CourtCode "ABC" takes 25 characters, so Chapter begins at offset 25.
            get
            {
                // Returns or Sets the Entire Record as a Text String - Format is FIXED LENGTH
                this.PrepAddToRecord();

                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The padding matters when values are stored trimmed (AutoTrimFields on).
                        // The setters already cap each value at its width, so padding alone keeps
                        // every slot at its exact size.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Pads the result to 206 if it is shorter. Output longer than 206 is returned
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the split cursor to the first character. The steps must run in this
                // order, because each GetField call continues from where the previous one stopped.
                this.PrepGetField(value);

                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters. If the text runs
                        // short, that field and every later one receive "". For example, with 30
                        // characters, CourtCode gets the first 25. Chapter would need characters
                        // 25–34, so it and all later fields come back empty.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        public string CourtCode
        {
            get
            {
                return this._courtCode;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 25)
                {
                    // A value longer than the width is cut to the width. It is not trimmed, even
                    // when AutoTrimFields is on. The value must not be null, because its Length is
                    // read first.
                    this._courtCode = value.Substring(0, 25);
                }
                else
                {
                    // With AutoTrimFields off, "AB" is stored as "AB" plus 23 spaces. With it on,
                    // " AB " is stored as "AB".
                    this._courtCode = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string Chapter
        {
            get
            {
                return this._chapter;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 10)
                {
                    this._chapter = value.Substring(0, 10);
                }
                else
                {
                    this._chapter = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string Section
        {
            get
            {
                return this._section;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 20)
                {
                    this._section = value.Substring(0, 20);
                }
                else
                {
                    this._section = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string Seq
        {
            get
            {
                return this._seq;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 3)
                {
                    this._seq = value.Substring(0, 3);
                }
                else
                {
                    this._seq = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string CourtJur
        {
            get
            {
                return this._courtJur;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 10)
                {
                    this._courtJur = value.Substring(0, 10);
                }
                else
                {
                    this._courtJur = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Filler is the last and widest slot, covering offsets 106–205.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Ensure that no field overflows its allowed length
                if (value.Length > 100)
                {
                    this._filler = value.Substring(0, 100);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 100);
                }
            }
        }

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Reading tRecBuffer pads every field. Assigning that text back runs every setter
                // again under the new flag, so the stored values are trimmed or padded to match
                // it. For example, turning trimming on changes a stored "ABC" plus 22 spaces back
                // to "ABC".
                _autoTrimFields = value;
                // Get and re-set the record buffer 
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        // Variables

        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals the sum of the twelve field widths: 25+10+20+3+10+8+4+7+8+4+7+100 = 206.
        /// </summary>
        private short _fixedRecordLength = 206;
        /// <summary>
        /// The loops run over indexes 0 to _fieldCount − 1, so this count must match the cases in
        /// the index switches.
        /// </summary>
        private int _fieldCount = 12;
        /// <summary>
        /// Fields start as "" and are not padded until a setter runs. The tRecBuffer getter still
        /// pads them when it builds the record.
        /// </summary>
        private string _courtCode = "";
        private string _chapter = "";
        private string _section = "";
        private string _seq = "";
        private string _courtJur = "";
        private string _createdDate = "";
        private string _createdTime = "";
        private string _createdID = "";
        private string _modifiedDate = "";
        private string _modifiedTime = "";
        private string _modifiedID = "";
        private string _filler = "";

        /// <summary>
        /// Working copy of the text being cut apart by GetField.
        /// </summary>
        private string _recordToSplit = "";
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the text is used
        /// up or a read failed, and later GetField calls then return "".
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulator for the record being built. PrepAddToRecord must clear it before a build.
        /// </summary>
        private string _recordToBuild = "";

        // Constructor
        public CrtLawJr()
        {
        }

        /// <summary>
        /// Calls Dispose(true). The only effect is setting _disposed; no resource is released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Private Methods
        private void Dispose(bool disposing)
        {
            // A second call finds the flag already set and does nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        // Public Methods
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to the property name for that slot. Indexes outside 0–11 give "".
            switch (fieldNumber)
            {
                case 0:
                    return "CourtCode";
                case 1:
                    return "Chapter";
                case 2:
                    return "Section";
                case 3:
                    return "Seq";
                case 4:
                    return "CourtJur";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "Filler";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The inverse of tFieldName. Names are matched exactly, including case, and an unknown
        /// name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourtCode":
                    return 0;
                case "Chapter":
                    return 1;
                case "Section":
                    return 2;
                case "Seq":
                    return 3;
                case "CourtJur":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of each field, equal to the running total of the earlier widths; for
        /// example, Section is at 25 + 10 = 35. An unknown index gives 0, the same as CourtCode.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 25;
                case 2:
                    return 35;
                case 3:
                    return 55;
                case 4:
                    return 58;
                case 5:
                    return 68;
                case 6:
                    return 76;
                case 7:
                    return 80;
                case 8:
                    return 87;
                case 9:
                    return 95;
                case 10:
                    return 99;
                case 11:
                    return 106;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// The width used both to pad and to cut each slot. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 25;
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 10;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 100;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, which is padded or trimmed depending on the AutoTrimFields
        /// setting when it was stored. An unknown index gives "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CourtCode;
                case 1:
                    return this.Chapter;
                case 2:
                    return this.Section;
                case 3:
                    return this.Seq;
                case 4:
                    return this.CourtJur;
                case 5:
                    return this.CreatedDate;
                case 6:
                    return this.CreatedTime;
                case 7:
                    return this.CreatedID;
                case 8:
                    return this.ModifiedDate;
                case 9:
                    return this.ModifiedTime;
                case 10:
                    return this.ModifiedID;
                case 11:
                    return this.Filler;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Routes the value through the property setter, so width capping and padding still apply.
        /// An unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CourtCode = fieldValue;
                    break;
                case 1:
                    this.Chapter = fieldValue;
                    break;
                case 2:
                    this.Section = fieldValue;
                    break;
                case 3:
                    this.Seq = fieldValue;
                    break;
                case 4:
                    this.CourtJur = fieldValue;
                    break;
                case 5:
                    this.CreatedDate = fieldValue;
                    break;
                case 6:
                    this.CreatedTime = fieldValue;
                    break;
                case 7:
                    this.CreatedID = fieldValue;
                    break;
                case 8:
                    this.ModifiedDate = fieldValue;
                    break;
                case 9:
                    this.ModifiedTime = fieldValue;
                    break;
                case 10:
                    this.ModifiedID = fieldValue;
                    break;
                case 11:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Sets every field to "" through its setter. With trimming off, each field becomes spaces
        /// to its full width; with trimming on, each becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, "");
            }
        }

        // Special Add-On Method to Allow Auto Trimming of Record Fields
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes spaces at both ends. PadRight only adds spaces and never shortens,
            // which is why the callers check the length before calling here.
            if (this._autoTrimFields == true)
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
            this._recordToBuild = "";
        }
        /// <summary>
        /// A width above zero pads the piece to that width. Zero or a negative width appends the
        /// piece as it is; the tRecBuffer getter passes -1 because it pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }
        /// <summary>
        /// Must be called before the first GetField of a parse, because it resets the cursor.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less returns everything left.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _tempString = "";
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, so one is subtracted for Substring. For
                        // example, the second field starts at cursor 26, which is offset 25.
                        _tempString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // After the last full field of a 206-character record, the cursor reaches
                        // 207 and is marked as used up.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        _tempString = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failed read, including text that is too short or null, stops all further
                // reads for this parse.
                this._nextStartField = -1;
                return "";
            }
            return _tempString;
        }
        /// <summary>
        /// Pads the built text up to smallestLength. A length of zero or less, or text already at
        /// least that long, returns the text unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _recordToGet = "";
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _recordToGet = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _recordToGet = this._recordToBuild;
                }
            }
            else
            {
                _recordToGet = this._recordToBuild;
            }
            return _recordToGet;
        }

        /// <summary>
        /// Copies a record by reading its text and parsing it here. The values are therefore
        /// re-padded or re-trimmed under this instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, so a type with the same name in another
                    // namespace passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type. For a source of a different
                        // type, GetValue throws, and the catch below empties the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning "" makes the first GetField fail, so every field is set to "",
                        // which gives spaces or empty values depending on AutoTrimFields.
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
                // Any failure during the copy leaves the record cleared rather than partly copied.
                this.tRecBuffer = string.Empty;
            }
        }
    }
}
