/*
 * Turns one flat text record into three string columns and back: a 7-character column, a
 * 2-character column and an open-ended tail starting at the tenth character. The getter of
 * tRecBuffer pads the fixed columns and joins all three through PrepAddToRecord, AddToRecord and
 * GetRecord. Its setter moves a 1-based cursor along the input with PrepGetField and GetField, and
 * assigns each slice to a column setter that truncates, pads or trims it. Field numbers 0 to 2, in
 * record order, tie the reflexive methods to the same columns.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.SerializableAttribute()]
    public class MSGCaseMgmtListRMSString : System.IDisposable, IZalveroCommonObject
    {
        #region "Private instance variables"

        /// <summary>
        /// Set by Dispose; nothing else in this class reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Decides whether short values in the fixed columns are trimmed or padded to width;
        /// assigning it parses the record again.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Sum of the fixed widths (7 + 2), used by GetRecord as the shortest record it returns.
        /// </summary>
        private short _fixedRecordLength = 9;

        /// <summary>
        /// Count of columns including VarPortion; the loops cover numbers 0 to this value minus
        /// one.
        /// </summary>
        private int _fieldCount = 3;

        private string _clID = System.String.Empty;
        private string _clTypeRequest = System.String.Empty;
        private string _varPortion = System.String.Empty;

        /// <summary>
        /// Input string and 1-based read position shared by PrepGetField and GetField; -1 stops
        /// further reads.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Output being built; PrepAddToRecord empties it and AddToRecord appends to it.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region "Public properties"

        // -- Properties that are not row Columns -------------------------------------------------------

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // The buffer is read and written back so that clID and clTypeRequest pass through
            // their setters again; with trimming turned on, "7654321" is kept as it is, while "765
            // " becomes "765".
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
                // Starts the build from empty; skipping this would append to the text of the
                // previous read.
                this.PrepAddToRecord();
                // Add "fixed" Fields. Include Padding to proper Length
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Each fixed column is padded to its width before it is appended with -1;
                        // clTypeRequest "Q" goes out as "Q ".
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // The tail goes in as stored, with no padding.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }

                // With nine fixed characters already built, the minimum length adds nothing, and
                // the tail follows unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the cursor to 1; the field order of the loop matters, because each read
                // continues from the last one.
                this.PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Takes 7 and then 2 characters: "7654321CDxyz" gives clID "7654321" and
                        // clTypeRequest "CD", and moves the cursor to 10.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // -1 takes the rest of the input ("xyz" in the example above), or an empty
                        // string if the cursor has stopped.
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
                // Anything over 7 characters is cut to 7 without trimming; shorter values are
                // padded or trimmed. A null value throws NullReferenceException at the Length
                // check.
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
                // The same rule at width 2: "CDE" becomes "CD", and "C" becomes "C " or "C"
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
            // Stored as given, with no width limit; a null contributes nothing to the built
            // record.
            set { this._varPortion = value; }
        }

        #endregion

        #region "Constructor"
        /// <summary>
        /// Default Constructor requires explicit calls of Property Setter Methods properties to set 
        /// individual Columns in the Record.
        /// </summary>
        public MSGCaseMgmtListRMSString()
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
                // Only sets the flag; a second call changes nothing.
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
                    // Checks the simple type name only, not the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Gets the source record through this class's tRecBuffer property and
                        // parses it here; a same-named type from elsewhere makes GetValue throw,
                        // and the catch clears the row.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty buffer clears the row: the fixed columns become full-width
                        // spaces, or empty when AutoTrimFields is on, and VarPortion becomes
                        // empty.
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
                // Any exception while copying leaves the row cleared.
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
        /// 0-based offsets, one less than the cursor positions GetField uses; unknown numbers give
        /// 0.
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
                    // Adds up to 16384 with the nine fixed characters; the tail is not limited to
                    // it by tRecBuffer.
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
            // Loops through index 3 as well, which tSetFieldValue ignores, so the three columns
            // are each set to empty once.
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
                // Both ends are trimmed, so leading spaces are lost as well.
                return fieldValue.Trim();
            }
            else
            {
                // Fills to exactly fieldLength; the setters only call this with values that fit.
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord()
        {
            this._recordToBuild = System.String.Empty;
        }


        private void AddToRecord(string field, short fieldLength)
        {
            // Both calls in tRecBuffer pass -1, so values reach the else branch already padded.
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
            // Starting at 1 means the first character; GetField subtracts one for Substring.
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
                        // Substring throws when the remaining text is shorter than fieldLength or
                        // the record is null; the catch returns an empty string and stops the
                        // cursor. For example, a 5-character input leaves clID, clTypeRequest and
                        // VarPortion all empty.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Reaching the last character exactly also stops the cursor: a 9-character
                        // input gives an empty VarPortion.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything left and stops the cursor.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                // A stopped cursor makes each later GetField call return an empty string.
                this._nextStartField = -1;
                return System.String.Empty;
            }

            return fieldValue;
        }


        private string GetRecord(short smallestLength)
        {
            string record = System.String.Empty;
            // Pads a short record with spaces to smallestLength and cuts it to that length; longer
            // records, or any record when smallestLength is 0 or less, come back as built.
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
