/*
 * Holds one 200-character fixed-width record made of ten text fields, and converts between the
 * field values and the flat string. Each property setter caps its value at the field's width, then
 * trims it or right-pads it to that width according to AutoTrimFields. Reading tRecBuffer walks
 * the fields in number order through the tGetFieldValue and tFieldLength tables, pads each value
 * and joins them. Writing tRecBuffer cuts a string back into the same widths with a cursor and
 * passes each piece to tSetFieldValue. The numbered lookup methods for name, number, start, width,
 * get and set all go by field number 0 to 9, so they must change together.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [System.Serializable]
    public class E911Link : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {

        #region "Member Variables"
        private bool _disposed;
        /// <summary>
        /// When true, setters store values with surrounding white space trimmed instead of padded
        /// to the field width; it is false by default, so a new object pads.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing fields start as empty strings rather than spaces, so getters return "" until a
        /// value is assigned; tRecBuffer still pads them when it builds the record.
        /// </summary>
        private string _e911CallGUID = string.Empty;
        private string _callNum = string.Empty;
        private string _activeYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region "Constructors"
        public E911Link()
        {
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Dispose the object.
        /// </summary>
        public void Dispose()
        {
            // Only sets the disposed flag; the object holds just strings, numbers and flags, so
            // nothing is released.
            this.Dispose(true);
            // Avoids calling finalize
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Method to call when object is disposed.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        private void Dispose(bool disposing)
        {
            // Later calls find the flag already set and change nothing; the disposing argument is
            // not read.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Allows piecemeal adds into the record instead of one whole field 
        /// value. This makes it safe for fields places into records that have 
        /// different versions between components and databases.
        /// </summary>
        #region "Properties
        private short _fixedRecordLength = 200;
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// 200 is the sum of the ten widths (32+15+1+8+4+7+8+4+7+114), so the built record already
        /// has this length and GetRecord pads only if the widths and this value disagree.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// Must equal the ten cases in the lookup switches; every whole-record loop runs field
        /// numbers 0 through this value minus 1.
        /// </summary>
        private int _fieldCount = 10;
        /// <summary>
        /// The whole record as one string: reading builds it from the current field values, and
        /// writing parses a string into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string completeRec = string.Empty;
                // Resets the shared build string; without this, text from the previous read would
                // be prefixed to this one.
                this.PrepAddToRecord();
                for (short lv_i = 0; lv_i <= (this.tFieldCount - 1); lv_i++)
                {
                    // No field in this class is named VarPortion, so every field takes this padded
                    // branch.
                    if (this.tFieldName(lv_i) != "VarPortion")
                    {
                        // Padding is done here, and -1 tells AddToRecord to append the piece
                        // unchanged; stored values never exceed their width, so each piece is
                        // exactly that width.
                        this.AddToRecord(this.tGetFieldValue(lv_i).PadRight(this.tFieldLength(lv_i)), -1);
                    }
                    else if (this.tFieldName(lv_i) == "VarPortion")
                    {
                        this.AddToRecord((this.tGetFieldValue(lv_i)), -1);
                    }
                }

                // A shorter build is padded up to 200; a longer one would be returned whole, not
                // cut.
                completeRec = this.GetRecord(this.tFixedRecLen);

                return completeRec;
            }
            set
            {
                // Stores the input and puts the 1-based cursor on its first character; a null
                // input makes the first GetField fail, so every field ends up empty.
                this.PrepGetField(value);

                for (short lv_i = 0; lv_i <= (this.tFieldCount - 1); lv_i++)
                {
                    if (this.tFieldName(lv_i) != "VarPortion")
                    {
                        // Each GetField call consumes the next width-sized slice, so fields must
                        // be visited in number order. Example: a 50-character input fills
                        // E911CallGUID (offsets 0-31), CallNum (32-46) and ActiveYN (47);
                        // CreatedDate needs 48-55, Substring throws, and CreatedDate and every
                        // later field get an empty string.
                        this.tSetFieldValue(lv_i, this.GetField(this.tFieldLength(lv_i)));
                    }
                    else if (this.tFieldName(lv_i) == "VarPortion")
                    {
                        this.tSetFieldValue(lv_i, this.GetField(-1));
                    }
                }
            }
        }
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:0/0
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string E911CallGUID
        {
            get
            {
                return this._e911CallGUID;
            }
            set
            {
                // Over-long input keeps its first 32 characters without trimming, even when
                // AutoTrimFields is on; shorter input goes through GetAutoTrimmedField. A null
                // value throws here when Length is read.
                if (value.Length > 32)
                {
                    this._e911CallGUID = value.Substring(0, 32);
                }
                else
                {
                    this._e911CallGUID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:32/32
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string CallNum
        {
            get
            {
                return this._callNum;
            }
            set
            {
                // Example with AutoTrimFields off: "12345" is stored as "12345" followed by ten
                // spaces; with it on, " 12345 " is stored as "12345".
                if (value.Length > 15)
                {
                    this._callNum = value.Substring(0, 15);
                }
                else
                {
                    this._callNum = this.GetAutoTrimmedField(value, 15);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:47/47
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string ActiveYN
        {
            get
            {
                return this._activeYN;
            }
            set
            {
                // Width 1: "Yes" is cut to "Y", and an empty string becomes a single space unless
                // AutoTrimFields is on.
                if (value.Length > 1)
                {
                    this._activeYN = value.Substring(0, 1);
                }
                else
                {
                    this._activeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:48/48
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                // Eight characters, ending at record offset 55; any longer text loses its tail.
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
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:56/56
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                // Four characters at offsets 56-59; "12345" is stored as "1234".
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
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:60/60
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                // Seven characters, ending at offset 66 just before ModifiedDate.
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
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:67/67
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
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
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:75/75
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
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
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:79/79
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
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
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:86/86
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Width 114 covers offsets 86 to 199, the rest of the 200-character record.
                if (value.Length > 114)
                {
                    this._filler = value.Substring(0, 114);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 114);
                }
            }
        }
        // ===============================
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag is set first so that the setters reached by the write-back below apply
                // the new mode.
                this._autoTrimFields = value;
                // Round-trips the record through its padded string so every stored field is
                // assigned again under the new mode: switching on trims each field, and switching
                // off pads each field back to its width.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Return the field name for the field number specified.
        /// </summary>
        /// <param name="fieldNumber">Field number whose name is to be returned.</param>
        /// <returns>Field name for the field number specified.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0-9 return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "E911CallGUID";
                case 1:
                    return "CallNum";
                case 2:
                    return "ActiveYN";
                case 3:
                    return "CreatedDate";
                case 4:
                    return "CreatedTime";
                case 5:
                    return "CreatedID";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Return the field number for the given field field name.
        /// </summary>
        /// <param name="fieldName">Field name whose field number is to be returned.</param>
        /// <returns>Field number for the field name given.</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive, and unknown names return -1.
            switch (fieldName)
            {
                case "E911CallGUID":
                    return 0;
                case "CallNum":
                    return 1;
                case "ActiveYN":
                    return 2;
                case "CreatedDate":
                    return 3;
                case "CreatedTime":
                    return 4;
                case "CreatedID":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Return the start position of the field number specified.
        /// </summary>
        /// <param name="fieldNumber">Field number whose start position is to be returned.</param>
        /// <returns>Start position of the field number given.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous field's width, for example 48 + 8
            // = 56 for CreatedTime; unknown numbers return 0, which is the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 47;
                case 3:
                    return 48;
                case 4:
                    return 56;
                case 5:
                    return 60;
                case 6:
                    return 67;
                case 7:
                    return 75;
                case 8:
                    return 79;
                case 9:
                    return 86;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Return the length of the field number specified.
        /// </summary>
        /// <param name="fieldNumber">Field number whose length is to be returned.</param>
        /// <returns>Length of the field number given.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match the limits in the property setters and add up to
            // tFixedRecLen; unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 32;
                case 1:
                    return 15;
                case 2:
                    return 1;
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
                    return 114;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Return the value for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">Field number whose field value is to be returned.</param>
        /// <returns>Value of the field number given.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, which is padded or trimmed according to AutoTrimFields
            // at the time it was set.
            switch (fieldNumber)
            {
                case 0:
                    return this.E911CallGUID;
                case 1:
                    return this.CallNum;
                case 2:
                    return this.ActiveYN;
                case 3:
                    return this.CreatedDate;
                case 4:
                    return this.CreatedTime;
                case 5:
                    return this.CreatedID;
                case 6:
                    return this.ModifiedDate;
                case 7:
                    return this.ModifiedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Set the value for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">Field number whose field value is to be set or returned.</param>
        /// <param name="fieldValue">Value to be set in the field number given.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so width limits and trimming apply; numbers
            // outside 0-9 are ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.E911CallGUID = fieldValue;
                    break;
                case 1:
                    this.CallNum = fieldValue;
                    break;
                case 2:
                    this.ActiveYN = fieldValue;
                    break;
                case 3:
                    this.CreatedDate = fieldValue;
                    break;
                case 4:
                    this.CreatedTime = fieldValue;
                    break;
                case 5:
                    this.CreatedID = fieldValue;
                    break;
                case 6:
                    this.ModifiedDate = fieldValue;
                    break;
                case 7:
                    this.ModifiedTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedID = fieldValue;
                    break;
                case 9:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Clears the record by setting the values of all fields to string.Empty.
        /// </summary>
        public void tClearRec()
        {
            // An empty string still goes through the setters' padding, so after clearing, fields
            // hold spaces of their width when AutoTrimFields is off and empty strings when it is
            // on.
            for (short lv_i = 0; lv_i <= (this.tFieldCount - 1); lv_i++)
            {
                this.tSetFieldValue(lv_i, string.Empty);
            }
        }

        /// <summary>
        /// Copy the record buffer of another E911Link object; any other object clears the record.
        /// </summary>
        /// <param name="sourceRecObj">Record object to copy from.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; if a different type has the same
                    // name, GetValue through this type's property throws and the catch clears the
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Assignment statement
                        this.tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Clears through the tRecBuffer setter: the empty input makes the first
                        // GetField fail, so every field receives an empty value.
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
                // Any exception during the copy ends with the record cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Reached only for values no longer than the width; Trim strips leading and trailing white
        /// space, and PadRight never shortens a value.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Build and parse state shared between calls during one tRecBuffer read or write, so those
        /// calls must not interleave on the same instance.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read; -1 means the input is used up or a read
        /// has failed.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the piece; zero or a negative width appends it as given.
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + (field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns an empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring is 0-based, hence the minus one; it throws if fewer than
                        // fieldLength characters remain, and the catch turns that into an empty
                        // field.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Example: with a 200-character record the cursor reaches 87 + 114 = 201
                        // after Filler, which is past the end, so it is marked used up.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width takes everything that is left.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            // Only shorter records are changed; the Substring after PadRight leaves exactly
            // smallestLength characters.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }
        #endregion
    }
}
