/*
 * Maps a flat text record onto three string columns and back: characters 1–7, characters 8–9, and
 * a tail holding everything from the tenth character on. Reading tRecBuffer joins the columns,
 * padding each fixed column to its width, through PrepAddToRecord, AddToRecord and GetRecord.
 * Assigning tRecBuffer moves a 1-based cursor along the string with PrepGetField and GetField, and
 * passes each slice to a column setter that truncates or pads it. The numbered methods give index-
 * and name-based access to the same three columns, numbered 0 to 2 in record order.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.SerializableAttribute()]
    public class MSGCaseMgmtListINVString : System.IDisposable, IZalveroCommonObject
    {
        #region "Private instance variables"

        /// <summary>
        /// Set by Dispose and read by nothing else in this class.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Switches the fixed-column setters between trimming short values and padding them to
        /// width; assigning it reparses the current record.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Combined width of the fixed columns (7 + 2), used by GetRecord as the minimum length of
        /// a built record.
        /// </summary>
        private short _fixedRecordLength = 9;

        /// <summary>
        /// Count of columns including VarPortion; the field loops stop one below it.
        /// </summary>
        private int _fieldCount = 3;

        private string _clID = System.String.Empty;
        private string _clTypeRequest = System.String.Empty;
        private string _varPortion = System.String.Empty;

        /// <summary>
        /// The string being parsed and the 1-based position GetField reads from next; -1 means the
        /// end was reached or a read failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build buffer, emptied by PrepAddToRecord and extended by AddToRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region "Public properties"

        // -- Properties that are not row Columns -------------------------------------------------------

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // The self-assignment builds the record and parses it back, so each fixed column is
            // stored again under the new mode; with trimming turned off, a clTypeRequest of "X"
            // returns as "X ".
            set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }


        // Total number of Columns in this row. Read-Only
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }


        // The fixed, minimum size of this Row. Read-Only
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }


        // The entire string of all Columns of this Row. Includes trailing spaces (padding). - Read-Write
        public string tRecBuffer
        {
            get
            {
                // Starts an empty build; without it the record would keep text from the last read.
                this.PrepAddToRecord();
                // Add "fixed" Fields. Include Padding to proper Length
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // The caller pads each fixed column, so -1 tells AddToRecord to append it
                        // as given; clID "1234" goes out as "1234" and three spaces.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is appended unchanged, whatever its length.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }

                // The fixed columns already fill nine characters, so GetRecord returns the built
                // string as it is.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to 1; the loop must run in field order, because each read
                // starts where the previous one ended.
                this.PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Takes the next 7, then 2 characters: "1234567ABrest" sets clID to
                        // "1234567" and clTypeRequest to "AB", leaving the cursor at 10.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // -1 takes everything from the cursor on ("rest" in the example above), or
                        // an empty string once the cursor has stopped.
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }


        // -- Row Columns ---------------------------------------------------------------------------------------
        public string clID
        {
            get { return this._clID; }
            set
            {
                // Values over 7 characters keep their first 7 untrimmed; others are padded or
                // trimmed by GetAutoTrimmedField. A null value throws NullReferenceException at
                // the Length check.
                if (value.Length > 7)
                {
                    this._clID = value.Substring(0, 7);
                }
                else
                {
                    this._clID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string clTypeRequest
        {
            get { return this._clTypeRequest; }
            set
            {
                // Width 2: "ABC" is stored as "AB", and "A" as "A " or "A" depending on
                // AutoTrimFields.
                if (value.Length > 2)
                {
                    this._clTypeRequest = value.Substring(0, 2);
                }
                else
                {
                    this._clTypeRequest = this.GetAutoTrimmedField(value, 2);
                }
            }
        }


        public string VarPortion
        {
            get { return this._varPortion; }
            // No width or trimming applies to the tail; a null adds nothing when the record is
            // built.
            set { this._varPortion = value; }
        }

        #endregion

        #region "Constructor"
        /// <summary>
        /// Default Constructor requires explicit calls of Property Setter Methods properties to set 
        /// individual Columns in the Record.
        /// </summary>
        public MSGCaseMgmtListINVString()
        {
        }

        #endregion

        #region "Destructor or Finalize override"


        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Only sets the flag, so repeated Dispose calls do nothing more.
                this._disposed = true;
            }
        }
        #endregion

        #region "Public methods"

        /// <summary>
        /// Copies the record buffer of an object of the same type into this Row; otherwise clears this Row.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj is null == false)
                {
                    // Only the simple type name is compared, so a same-named class from another
                    // namespace gets past this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source record through this class's own tRecBuffer property; if
                        // the source is a different type with the same name, GetValue throws and
                        // the catch clears this row.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Parsing an empty string clears the row: clID and clTypeRequest become
                        // full-width spaces, or empty when AutoTrimFields is on, and VarPortion
                        // becomes empty.
                        this.tRecBuffer = System.String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = System.String.Empty;
                }
            }
            catch (System.Exception)
            {
                // Any exception during the copy, from reflection or elsewhere, ends with the row
                // cleared.
                this.tRecBuffer = System.String.Empty;
            }
        }


        // Reflexive Methods ---
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "clID";
                case 1:
                    return "clTypeRequest";
                case 2:
                    return "VarPortion";
                default:
                    return System.String.Empty;
            }
        }


        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "clID":
                    return 0;
                case "clTypeRequest":
                    return 1;
                case "VarPortion":
                    return 2;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// These are 0-based offsets, one less than the matching cursor positions in GetField; any
        /// unknown number gives 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 9;
                default:
                    return 0;
            }
        }


        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 2;
                case 2:
                    // With the nine fixed characters this comes to 16384; tRecBuffer does not
                    // apply it to VarPortion.
                    return 16375;
                default:
                    return 0;
            }
        }


        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.clID;
                case 1:
                    return this.clTypeRequest;
                case 2:
                    return this.VarPortion;
                default:
                    return System.String.Empty;
            }
        }


        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.clID = fieldValue;
                    break;
                case 1:
                    this.clTypeRequest = fieldValue;
                    break;
                case 2:
                    this.VarPortion = fieldValue;
                    break;
            }
        }


        public void tClearRec()
        {
            // Runs through index tFieldCount itself; index 3 has no case in tSetFieldValue, so
            // that pass does nothing.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, System.String.Empty);
            }
        }

        #endregion

        #region "Protected / Private procedures and functions"

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim removes leading spaces too, so the stored value can be shorter than the
                // width.
                return fieldValue.Trim();
            }
            else
            {
                // Pads to exactly fieldLength; the setters reach this only with values that fit.
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord()
        {
            this._recordToBuild = System.String.Empty;
        }


        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1 here, so its values take the else branch with their
            // padding already added.
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }


        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Position 1 is the first character; GetField converts to 0-based for Substring.
            this._nextStartField = 1;
        }


        private string GetField(short fieldLength)
        {
            string fieldValue = System.String.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Too few remaining characters, or a null record, makes Substring throw;
                        // the catch returns an empty string and stops the cursor. For example,
                        // "1234567A" fills clID, while clTypeRequest and VarPortion come back
                        // empty.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // A field that ends on the last character also stops the cursor, so a
                        // record of exactly nine characters leaves VarPortion empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string and stops the cursor.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                // Once the cursor is -1, later GetField calls return empty strings without reading
                // the record.
                this._nextStartField = -1;
                return System.String.Empty;
            }

            return fieldValue;
        }


        private string GetRecord(short smallestLength)
        {
            string record = System.String.Empty;
            // Shorter records are padded with spaces to smallestLength and cut to it; longer ones,
            // or any record when smallestLength is not positive, are returned as built.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = this._recordToBuild;
                }
            }
            else
            {
                record = this._recordToBuild;
            }

            return record;
        }

        #endregion
    }
}
