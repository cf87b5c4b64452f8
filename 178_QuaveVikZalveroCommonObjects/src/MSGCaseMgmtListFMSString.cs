/*
 * Converts between one flat text record and three string columns: a 7-character column at the
 * front, a 2-character column after it, and a variable-length tail made of whatever follows the
 * ninth character. Reading tRecBuffer pads each fixed column to its width and joins the columns
 * through PrepAddToRecord, AddToRecord and GetRecord. Writing tRecBuffer walks a 1-based cursor
 * along the string through PrepGetField and GetField, and hands each slice to the column setters,
 * which truncate or pad it. The numbered methods give the same columns by index or by name, with
 * numbers 0 to 2 in record order.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.SerializableAttribute()]
    public class MSGCaseMgmtListFMSString : System.IDisposable, IZalveroCommonObject
    {
        #region "Private instance variables"

        /// <summary>
        /// Set by Dispose; no other member of this class reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, the column setters store short values trimmed instead of padded to width, and
        /// changing it reparses the record.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Width of the two fixed columns together (7 + 2); GetRecord pads a shorter built record
        /// up to this length.
        /// </summary>
        private short _fixedRecordLength = 9;

        /// <summary>
        /// Count of columns including VarPortion; the field loops run from 0 to this value minus
        /// one.
        /// </summary>
        private int _fieldCount = 3;

        private string _clID = System.String.Empty;
        private string _clTypeRequest = System.String.Empty;
        private string _varPortion = System.String.Empty;

        /// <summary>
        /// Parsing state: the record being split, plus a 1-based cursor set by PrepGetField and
        /// moved by GetField, where -1 means parsing has stopped.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator that PrepAddToRecord clears, AddToRecord appends to and GetRecord returns.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region "Public properties"

        // -- Properties that are not row Columns -------------------------------------------------------

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // Assigning the buffer to itself builds the record and parses it again, so each fixed
            // column passes through its setter under the new trim mode; for example, clID "AB
            // " becomes "AB" when trimming is turned on.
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
                // Resets the shared accumulator; without this a second read would append to the
                // previous record.
                this.PrepAddToRecord();
                // Add "fixed" Fields. Include Padding to proper Length
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Each fixed column is padded here to its width, so AddToRecord gets -1
                        // and appends it unchanged; a trimmed clID "AB" goes out as "AB" plus five
                        // spaces.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // The tail is appended as stored, with no padding and no limit taken from
                        // tFieldLength.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }

                // Once padded, the fixed columns come to nine characters, so the result is those
                // nine characters followed by VarPortion.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the cursor at position 1. The loop must read fields in number order,
                // because each GetField call continues where the previous one ended.
                this.PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Takes the next 7 or 2 characters: for "AB12345XYhello", clID gets
                        // "AB12345", clTypeRequest gets "XY", and the cursor moves to 10.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // With -1, GetField returns the rest of the string from the cursor
                        // ("hello" in the example above), or an empty string if the cursor has
                        // already stopped.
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
                // Longer input is cut to its first 7 characters with no trimming; shorter input
                // goes through GetAutoTrimmedField. A null value throws NullReferenceException at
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
                // The same rule at width 2: "XYZ" is stored as "XY", while "X" becomes "X " or "X"
                // depending on AutoTrimFields.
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
            // The tail gets no length or trim rule; a null here adds nothing when tRecBuffer
            // concatenates it.
            set { this._varPortion = value; }
        }

        #endregion

        #region "Constructor"
        /// <summary>
        /// Default Constructor requires explicit calls of Property Setter Methods properties to set 
        /// individual Columns in the Record.
        /// </summary>
        public MSGCaseMgmtListFMSString()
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
                // Only sets the flag, so calling Dispose again has no further effect.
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
                    // Compares simple type names only, so a class with the same name in another
                    // namespace also passes this test.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source record through this type's tRecBuffer property and
                        // parses it into this row; for a different type that shares the name,
                        // GetValue throws and the catch clears the row.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Clearing uses the buffer setter: parsing an empty string sets clID and
                        // clTypeRequest to full-width spaces, or to empty when AutoTrimFields is
                        // on, and sets VarPortion to empty.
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
                // Any failure while copying, including one from reflection, ends with this row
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
        /// These offsets are 0-based, while GetField's cursor is 1-based; the tail starts at 9,
        /// right after the two fixed columns, and unknown numbers give 0.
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
                    // Nominal tail width, which makes 16384 together with the nine fixed
                    // characters; the build and parse code here never applies it to VarPortion.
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
            // Runs from 0 through tFieldCount inclusive; index 3 matches no case in
            // tSetFieldValue, so that last pass changes nothing.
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
                // Trim also strips leading spaces, so the stored value can be shorter than the
                // column width.
                return fieldValue.Trim();
            }
            else
            {
                // Pads to the exact width; the setters call this only for values no longer than
                // that width.
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord()
        {
            this._recordToBuild = System.String.Empty;
        }


        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1, so its values take the else branch, already padded by the
            // caller.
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
            // The cursor is 1-based, so GetField subtracts one before each Substring call.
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
                        // Substring throws when fewer than fieldLength characters remain, and so
                        // does a null record. The catch then returns an empty string and stops the
                        // cursor; for example, an 8-character record fills clID but leaves
                        // clTypeRequest and VarPortion empty.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // A field that ends exactly at the end of the string also stops the
                        // cursor: a 9-character record fills both fixed columns and leaves
                        // VarPortion empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // With no length given, this takes everything from the cursor to the end
                        // and stops the cursor.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                // With the cursor stopped, every later GetField call returns an empty string
                // without reading the record.
                this._nextStartField = -1;
                return System.String.Empty;
            }

            return fieldValue;
        }


        private string GetRecord(short smallestLength)
        {
            string record = System.String.Empty;
            // A record shorter than smallestLength is padded with spaces and cut to exactly that
            // length. A record at least that long, or any record when smallestLength is 0 or less,
            // passes through as built.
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
