/*
 * Holds one 128-character fixed-width text record of 11 fields and converts between the whole
 * string and per-field string properties. Each field setter cuts input longer than its width and
 * otherwise right-pads it with spaces or, when AutoTrimFields is on, trims it. Reading tRecBuffer
 * pads every field to the width from tFieldLength and joins them in field-number order. Assigning
 * it walks the same widths with a cursor kept in _recordToSplit and _nextStartField and feeds each
 * slice back through tSetFieldValue. The numbered lookups for name, number, offset, width and
 * value must stay in step with each other and with the 128 total.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// In Tables
    /// </summary>
    [Serializable]
    public class InTables : IDisposable, IZalveroCommonObject
    {
        #region Public Constant-Like Readonly Properties
        #endregion

        #region Private Fields
        private bool _disposed;
        /// <summary>
        /// Record being parsed by GetField; PrepGetField sets it at the start of each tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit: 1 after PrepGetField, advanced by each field
        /// width, and -1 once the record is used up or a slice fails, after which GetField returns
        /// empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter; PrepAddToRecord empties it and AddToRecord
        /// appends each padded field.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of the widths in tFieldLength, 5+10+30+1+8+4+7+8+4+7+44 = 128, which is
        /// also Filler's start offset 84 plus its width 44.
        /// </summary>
        private short _fixedRecordLength = 128;
        /// <summary>
        /// Count of fields numbered 0 through 10 in the lookup switches; the loops in tRecBuffer
        /// and tClearRec run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 11;
        /// <summary>
        /// Every value starts empty, so a new instance builds a record of 128 spaces.
        /// </summary>
        private string _table = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _aorI = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region Public Constructors and Destructors
        /// <summary>
        /// Requirement 20108: Auto-Trim is On for this Record
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Initializes a new instance of the <see cref="InTables"/> class.
        /// </summary>
        public InTables()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether [auto trim fields].
        /// </summary>
        /// <value><c>true</c> if [auto trim fields]; otherwise, <c>false</c>.</value>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                // The flag must be set before the round trip below, because GetAutoTrimmedField
                // reads it while each field is assigned again.
                _autoTrimFields = value;
                // Rebuilds the record from the current values and parses it back, so every stored
                // field passes its setter under the new mode. Turning auto-trim on changes a Table
                // of "AB   " to "AB"; turning it off pads "AB" back to "AB   ". Leading spaces are
                // lost when trimming, because the getter only pads on the right.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Requirement 15179: F50 Access to Record Fields by Field Number
        /// </summary>
        /// <value>TheFieldCount.</value>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Requirement 15192: F60 Smallest Size of the Record Buffer
        /// </summary>
        /// <value>theFixedRecordLength.</value>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Requirement 15168: F36 Combine Concatenated Fields into One String
        /// </summary>
        /// <value>theSourceRecBuffer.</value>
        public string tRecBuffer
        {
            // Builds the record afresh on each read, so it reflects every field set since the last
            // assignment.
            get
            {
                short cntrLoopCounter1 = 0;
                // Empties the accumulator left over from any earlier read.
                this.PrepAddToRecord();
                // Walks fields 0 to 10 in number order, which matches the ascending offsets in
                // tFieldStartPosition.
                for (cntrLoopCounter1 = 0; cntrLoopCounter1 <= this.tFieldCount - 1; cntrLoopCounter1++)
                {
                    if (this.tFieldName(cntrLoopCounter1) != "VarPortion")
                    {
                        // The setters cap each stored value at its width, so PadRight makes each
                        // piece exactly that width, e.g. a trimmed Desc of "Water" plus 25 spaces;
                        // passing -1 makes AddToRecord append the piece as given.
                        this.AddToRecord(this.tGetFieldValue(cntrLoopCounter1).PadRight(this.tFieldLength(cntrLoopCounter1)), -1);
                    }
                    else if (this.tFieldName(cntrLoopCounter1) == "VarPortion")
                    {
                        // A field named VarPortion would be appended with no padding, taking
                        // whatever length its value has.
                        this.AddToRecord(this.tGetFieldValue(cntrLoopCounter1), -1);
                    }

                }

                // Pads the joined text to at least 128 characters; with every field at full width
                // it is already 128 long and comes back unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }

            // Slices the incoming string by the widths in tFieldLength and assigns each slice
            // through tSetFieldValue, so slices are cut, padded or trimmed by the same setters as
            // direct assignment.
            set
            {
                short cntrLoopCounter1 = 0;

                // Resets the cursor to position 1; without this, a later assignment would continue
                // from wherever the previous parse stopped.
                this.PrepGetField(value);
                for (cntrLoopCounter1 = 0; cntrLoopCounter1 <= this.tFieldCount - 1; cntrLoopCounter1++)
                {
                    if (this.tFieldName(cntrLoopCounter1) != "VarPortion")
                    {
                        // For a 128-character input, Table takes characters 0-4 and leaves the
                        // cursor at 6, KeyCode takes 5-14, and so on until Filler takes 84-127 and
                        // the cursor, now 129, becomes -1. With a 50-character input, ModifiedDate
                        // needs 46-53, its slice fails, and it and every later field get an empty
                        // string, which the setters pad to spaces unless auto-trim is on.
                        this.tSetFieldValue(cntrLoopCounter1, this.GetField(this.tFieldLength(cntrLoopCounter1)));
                    }
                    else if (this.tFieldName(cntrLoopCounter1) == "VarPortion")
                    {
                        // GetField(-1) takes all that remains of the record from the cursor.
                        this.tSetFieldValue(cntrLoopCounter1, this.GetField(-1));
                    }

                }
            }
        }

        /// <summary>
        /// Gets or sets the table.
        /// </summary>
        /// <value>The table.</value>
        public string Table
        {
            get
            {
                return _table;
            }

            // Input over 5 characters is cut to its first 5 without trimming, even with auto-trim
            // on, so "  ABCDEF" is stored as "  ABC"; input of 5 or fewer goes through
            // GetAutoTrimmedField. Assigning null throws at the Length check.
            set
            {
                if (value.Length > 5)
                {
                    _table = value.Substring(0, 5);
                }
                else
                {
                    _table = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Gets or sets the key code.
        /// </summary>
        /// <value>The key code.</value>
        public string KeyCode
        {
            get
            {
                return _keyCode;
            }

            // Same rule with width 10, the span from offset 5 to 14; a 12-character code keeps
            // only its first 10 characters.
            set
            {
                if (value.Length > 10)
                {
                    _keyCode = value.Substring(0, 10);
                }
                else
                {
                    _keyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Gets or sets the desc.
        /// </summary>
        /// <value>The desc.</value>
        public string Desc
        {
            get
            {
                return _desc;
            }

            // Width 30, offsets 15 to 44, the widest field before Filler.
            set
            {
                if (value.Length > 30)
                {
                    _desc = value.Substring(0, 30);
                }
                else
                {
                    _desc = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Gets or sets the A or I.
        /// </summary>
        /// <value>The A or I.</value>
        public string AorI
        {
            get
            {
                return _aorI;
            }

            // Width 1 at offset 45: "AB" is stored as "A", and an empty string becomes one space,
            // or stays empty with auto-trim on.
            set
            {
                if (value.Length > 1)
                {
                    _aorI = value.Substring(0, 1);
                }
                else
                {
                    _aorI = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified date.</value>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }

            // Width 8 at offset 46; a 10-character value keeps its first 8 characters.
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the modified time.
        /// </summary>
        /// <value>The modified time.</value>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }

            // Width 4 at offset 54; "930" is stored as "930 " unless auto-trim is on.
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the modified ID.
        /// </summary>
        /// <value>The modified ID.</value>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }

            // Width 7 from offset 58 to 64.
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }

            // Width 8 from offset 65 to 72, the same width as ModifiedDate.
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the created time.
        /// </summary>
        /// <value>The created time.</value>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }

            // Width 4 from offset 73 to 76.
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the created ID.
        /// </summary>
        /// <value>The created ID.</value>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }

            // Width 7 from offset 77 to 83.
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Gets or sets the filler.
        /// </summary>
        /// <value>The filler.</value>
        public string Filler
        {
            get
            {
                return _filler;
            }

            // Width 44 from offset 84 to the record's last character, 127; a record assigned
            // through tRecBuffer with fewer than 128 characters leaves this field empty, whether
            // the slice fails or the cursor has already run out.
            set
            {
                if (value.Length > 44)
                {
                    _filler = value.Substring(0, 44);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 44);
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Releases the resources used by this object.
        /// </summary>
        public void Dispose()
        {
          // Dispose(true) only sets _disposed; no field of this class holds a disposable object,
          // and a second call changes nothing.
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Requirement 15181: F53 Access Field Name by Field Number
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>TheFieldName.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps numbers 0-10 to property names; any other number, negatives included, gives an
            // empty string. tFieldByName must return the exact inverse of this mapping.
            switch(fieldNumber)
            {
                case 0:
                    return "Table";
                case 1:
                    return "KeyCode";
                case 2:
                    return "Desc";
                case 3:
                    return "AorI";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "CreatedDate";
                case 8:
                    return "CreatedTime";
                case 9:
                    return "CreatedID";
                case 10:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Requirement 15180: F52 Access Field Number by Field Name
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>TheFieldNumber.</returns>
        public short tFieldByName(string fieldName)
        {
            // A string switch compares ordinally, so names must match exactly, case included; an
            // unknown name gives -1, for which the number-based lookups return their default
            // values.
            switch(fieldName)
            {
                case "Table":
                    return 0;
                case "KeyCode":
                    return 1;
                case "Desc":
                    return 2;
                case "AorI":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "CreatedDate":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "CreatedID":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Requirements the 15170: F46 Field Start Position in the Record Buffer.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>A short value.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous offset plus the previous width, e.g. Desc at
            // 15 = KeyCode's 5 + 10. An unknown number also returns 0, the same as Table, so the
            // result cannot tell a bad number from field 0.
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 15;
                case 3:
                    return 45;
                case 4:
                    return 46;
                case 5:
                    return 54;
                case 6:
                    return 58;
                case 7:
                    return 65;
                case 8:
                    return 73;
                case 9:
                    return 77;
                case 10:
                    return 84;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Requirements the 15170: F46 Length of the Field in the Record Buffer.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>A short value.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths cut input in the setters and also slice and pad the record, and they
            // must sum to _fixedRecordLength; an unknown number returns 0.
            switch(fieldNumber)
            {
                case 0:
                    return 5;
                case 1:
                    return 10;
                case 2:
                    return 30;
                case 3:
                    return 1;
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
                    return 44;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Requirement 15176: F56 Lookup a Field Value by Field Number
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>TheFieldValue.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which with auto-trim on may be shorter than its width;
            // out-of-range numbers give an empty string.
            switch(fieldNumber)
            {
                case 0:
                    return this.Table;
                case 1:
                    return this.KeyCode;
                case 2:
                    return this.Desc;
                case 3:
                    return this.AorI;
                case 4:
                    return this.ModifiedDate;
                case 5:
                    return this.ModifiedTime;
                case 6:
                    return this.ModifiedID;
                case 7:
                    return this.CreatedDate;
                case 8:
                    return this.CreatedTime;
                case 9:
                    return this.CreatedID;
                case 10:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Requirement 15177: F57 Assign a Field Value by Field Number
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so cutting and padding apply; numbers outside 0-10
            // match no case and change nothing, and a null value throws in the setter.
            switch(fieldNumber)
            {
                case 0:
                    this.Table = fieldValue;
                    break;
                case 1:
                    this.KeyCode = fieldValue;
                    break;
                case 2:
                    this.Desc = fieldValue;
                    break;
                case 3:
                    this.AorI = fieldValue;
                    break;
                case 4:
                    this.ModifiedDate = fieldValue;
                    break;
                case 5:
                    this.ModifiedTime = fieldValue;
                    break;
                case 6:
                    this.ModifiedID = fieldValue;
                    break;
                case 7:
                    this.CreatedDate = fieldValue;
                    break;
                case 8:
                    this.CreatedTime = fieldValue;
                    break;
                case 9:
                    this.CreatedID = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Requirement 15162: F30 Clear a Record Object
        /// </summary>
        public void tClearRec()
        {
            short cntrLoopCounter1 = 0;
            for (cntrLoopCounter1 = 0; cntrLoopCounter1 <= this.tFieldCount - 1; cntrLoopCounter1++)
            {
                // Each field becomes spaces of its width, or empty with auto-trim on; the built
                // record is 128 spaces in either mode.
                this.tSetFieldValue(cntrLoopCounter1, string.Empty);

            }
        }

        /// <summary>
        /// Requirement 15167: F35 Copy One Record to Another Record
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Reviewed. Suppression is OK here.")]
        public void tClone(object sourceRecObj)
        {
            // Copies by way of the record string rather than field by field, so values pass
            // through this instance's setters and its own trim mode.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads tRecBuffer from the source through this type's PropertyInfo; if
                        // the source is another type that shares the name, GetValue throws and the
                        // catch below clears this record.
                        this.tRecBuffer = (string) (this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty record makes the first slice fail, so every field is set empty,
                        // the same result as tClearRec.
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
                // Any failure ends with the record cleared instead of an exception reaching the
                // caller.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Marks this object as disposed.
        /// </summary>
        /// <param name="disposing"><c>true</c> when called from <see cref="Dispose()"/>.</param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Callers pass only input no longer than fieldLength. With auto-trim on, both leading and
        /// trailing spaces are removed; otherwise the value is right-padded to exactly fieldLength,
        /// e.g. "7" with length 4 becomes "7   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Preparations to add to record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of a single read.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Gets the addition to record.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece; zero or less appends it unchanged, which is how
            // the tRecBuffer getter calls it after padding each value itself.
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
        /// Preps the get field.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 when slicing.
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the field.
        /// </summary>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns>The field.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Reviewed. Suppression is OK here.")]
        private string GetField(short fieldLength)
        {
            string getField = string.Empty;

            try
            {
                // A cursor of -1 means the record is used up, so this and later fields get an
                // empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch then
                        // empties this field instead of keeping a partial slice.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the end marks the record used up; a full 128-character
                        // record reaches this after Filler, with the cursor at 129.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of 0 or less takes everything left.
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice, including one on a null record, stops the parse, so every later
                // field also gets an empty string.
                _nextStartField = -1;
                return string.Empty;
            }

            return getField;
        }

        /// <summary>
        /// Gets the record.
        /// </summary>
        /// <param name="smallestLength">The smallest length.</param>
        /// <returns>The record.</returns>
        private string GetRecord(short smallestLength)
        {
            string getRecord = string.Empty;

            // Only shorter records are padded; a longer one comes back as built, not cut to
            // smallestLength.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A non-positive smallestLength leaves the record as built.
                    getRecord = _recordToBuild;
                }
            }
            else
            {
                getRecord = _recordToBuild;
            }

            return getRecord;
        }
        #endregion
    }
}
