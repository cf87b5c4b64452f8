/*
 * Converts between one flat text record and seven string columns: six fixed columns of 7, 7, 1, 4,
 * 10 and 10 characters (39 in all), then a variable tail with everything after the 39th character.
 * Reading tRecBuffer pads each fixed column to its width and joins all seven columns through
 * PrepAddToRecord, AddToRecord and GetRecord. Assigning tRecBuffer moves a 1-based cursor along
 * the string with PrepGetField and GetField, and each slice goes to a column setter that
 * truncates, pads or trims it. The numbered methods expose the same columns by index or name,
 * numbered 0 to 6 in record order.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.SerializableAttribute()]
    public class MsgChatDataString : System.IDisposable, IZalveroCommonObject
    {
        #region "Private instance variables"

        /// <summary>
        /// Set by Dispose; nothing else in this class reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, the fixed-column setters store short values trimmed instead of padded;
        /// changing it reparses the record.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Sum of the six fixed widths: 7 + 7 + 1 + 4 + 10 + 10 = 39.
        /// </summary>
        private short _fixedRecordLength = 39;

        /// <summary>
        /// Count of columns including VarPortion; the field loops run from 0 to 6.
        /// </summary>
        private int _fieldCount = 7;

        private string _cdIDFrom = System.String.Empty;
        private string _cdIDTO = System.String.Empty;
        private string _cdChatConfCF = System.String.Empty;
        private string _cdTime = System.String.Empty;
        private string _cdWinHandleFrom = System.String.Empty;
        private string _cdWinHandleTo = System.String.Empty;
        private string _varPortion = System.String.Empty;

        /// <summary>
        /// Parsing state: the input string and a 1-based read position, where -1 means the end was
        /// reached or a read failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build buffer for the getter, emptied by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region "Public properties"

        // -- Properties that are not row Columns -------------------------------------------------------

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // Reading and writing the buffer back sends every fixed column through its setter
            // again; with trimming turned on, a cdTime of "12  " is stored as "12".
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
                // Clears the build buffer, so each read starts from nothing.
                this.PrepAddToRecord();
                // Add "fixed" Fields. Include Padding to proper Length
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Padding happens here, so -1 makes AddToRecord append without padding
                        // again; a cdChatConfCF of "" goes out as one space.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no width applied.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }

                // Six padded fixed columns already make 39 characters, so GetRecord returns the
                // built string unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Starts the cursor at 1; the columns must be read in number order, because each
                // read continues from the last.
                this.PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // For a 45-character record the six fixed columns take characters 1–7,
                        // 8–14, 15, 16–19, 20–29 and 30–39, leaving the cursor at 40.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // -1 takes the rest from the cursor, the final 6 characters in the example
                        // above, or an empty string if the cursor has stopped.
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }


        // -- Row Columns ---------------------------------------------------------------------------------------
        public string cdIDFrom
        {
            get { return this._cdIDFrom; }
            set
            {
                // Over 7 characters, the value is cut to its first 7 without trimming; otherwise
                // GetAutoTrimmedField pads or trims it. A null value throws NullReferenceException
                // at the Length check.
                if (value.Length > 7)
                {
                    this._cdIDFrom = value.Substring(0, 7);
                }
                else
                {
                    this._cdIDFrom = this.GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string cdIDTO
        {
            get { return this._cdIDTO; }
            set
            {
                if (value.Length > 7)
                {
                    this._cdIDTO = value.Substring(0, 7);
                }
                else
                {
                    this._cdIDTO = this.GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string cdChatConfCF
        {
            get { return this._cdChatConfCF; }
            set
            {
                // Width 1: "ab" is stored as "a"; an empty value becomes one space, or stays empty
                // when AutoTrimFields is on.
                if (value.Length > 1)
                {
                    this._cdChatConfCF = value.Substring(0, 1);
                }
                else
                {
                    this._cdChatConfCF = this.GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string cdTime
        {
            get { return this._cdTime; }
            set
            {
                // Width 4: "12345" is stored as "1234", and "12" as "12  " unless trimming is on.
                if (value.Length > 4)
                {
                    this._cdTime = value.Substring(0, 4);
                }
                else
                {
                    this._cdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }


        public string cdWinHandleFrom
        {
            get { return this._cdWinHandleFrom; }
            set
            {
                // Width 10; values longer than that keep their first ten characters.
                if (value.Length > 10)
                {
                    this._cdWinHandleFrom = value.Substring(0, 10);
                }
                else
                {
                    this._cdWinHandleFrom = this.GetAutoTrimmedField(value, 10);
                }
            }
        }


        public string cdWinHandleTo
        {
            get { return this._cdWinHandleTo; }
            set
            {
                if (value.Length > 10)
                {
                    this._cdWinHandleTo = value.Substring(0, 10);
                }
                else
                {
                    this._cdWinHandleTo = this.GetAutoTrimmedField(value, 10);
                }
            }
        }


        public string VarPortion
        {
            get { return this._varPortion; }
            // No width or trim rule applies to the tail; a null adds nothing when the record is
            // built.
            set { this._varPortion = value; }
        }

        #endregion

        #region "Constructor"
        /// <summary>
        /// Default Constructor requires explicit calls of Property Setter Methods properties to set 
        /// individual Columns in the Record.
        /// </summary>
        public MsgChatDataString()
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
                // Only sets the flag, so further Dispose calls do nothing.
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
                    // Only simple type names are compared, so a same-named class in another
                    // namespace passes this test.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source record through this class's tRecBuffer property; if the
                        // source is only a same-named type, GetValue throws and the catch clears
                        // this row.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Parsing an empty string clears the row: each fixed column becomes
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
                // Any exception during the copy leaves the row cleared.
                this.tRecBuffer = System.String.Empty;
            }
        }


        // Reflexive Methods ---
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "cdIDFrom";
                case 1:
                    return "cdIDTO";
                case 2:
                    return "cdChatConfCF";
                case 3:
                    return "cdTime";
                case 4:
                    return "cdWinHandleFrom";
                case 5:
                    return "cdWinHandleTo";
                case 6:
                    return "VarPortion";
                default:
                    return System.String.Empty;
            }
        }


        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "cdIDFrom":
                    return 0;
                case "cdIDTO":
                    return 1;
                case "cdChatConfCF":
                    return 2;
                case "cdTime":
                    return 3;
                case "cdWinHandleFrom":
                    return 4;
                case "cdWinHandleTo":
                    return 5;
                case "VarPortion":
                    return 6;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// 0-based offsets, each equal to the previous offset plus the previous width (0, 7, 14,
        /// 15, 19, 29, 39); unknown numbers give 0.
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
                    return 14;
                case 3:
                    return 15;
                case 4:
                    return 19;
                case 5:
                    return 29;
                case 6:
                    return 39;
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
                    return 7;
                case 2:
                    return 1;
                case 3:
                    return 4;
                case 4:
                    return 10;
                case 5:
                    return 10;
                case 6:
                    // Together with the 39 fixed characters this comes to 16384; tRecBuffer does
                    // not apply it to VarPortion.
                    return 16345;
                default:
                    return 0;
            }
        }


        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.cdIDFrom;
                case 1:
                    return this.cdIDTO;
                case 2:
                    return this.cdChatConfCF;
                case 3:
                    return this.cdTime;
                case 4:
                    return this.cdWinHandleFrom;
                case 5:
                    return this.cdWinHandleTo;
                case 6:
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
                    this.cdIDFrom = fieldValue;
                    break;
                case 1:
                    this.cdIDTO = fieldValue;
                    break;
                case 2:
                    this.cdChatConfCF = fieldValue;
                    break;
                case 3:
                    this.cdTime = fieldValue;
                    break;
                case 4:
                    this.cdWinHandleFrom = fieldValue;
                    break;
                case 5:
                    this.cdWinHandleTo = fieldValue;
                    break;
                case 6:
                    this.VarPortion = fieldValue;
                    break;
            }
        }


        public void tClearRec()
        {
            // Loops through index 7 as well, which no case in tSetFieldValue handles, so each of
            // the seven columns is set to empty once.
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
                // Trim removes leading spaces too, so a stored value can be shorter than its
                // width.
                return fieldValue.Trim();
            }
            else
            {
                // Pads to exactly the column width; the setters call this only with values that
                // fit.
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord()
        {
            this._recordToBuild = System.String.Empty;
        }


        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1, so its values go to the else branch already padded.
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
            // Position 1 is the first character; GetField subtracts one before calling Substring.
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
                        // Substring throws when too few characters remain or the record is null;
                        // the catch returns an empty string and stops the cursor. For a
                        // 20-character record, the first four columns fill, then cdWinHandleFrom
                        // and every later column receive empty strings.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // A column that ends on the last character also stops the cursor, so a
                        // record of exactly 39 characters gives an empty VarPortion.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and stops the cursor.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                // After this, every later GetField call returns an empty string without reading
                // the record.
                this._nextStartField = -1;
                return System.String.Empty;
            }

            return fieldValue;
        }


        private string GetRecord(short smallestLength)
        {
            string record = System.String.Empty;
            // Records shorter than smallestLength are padded with spaces and cut to that length;
            // longer ones, or any record when smallestLength is not positive, are returned as
            // built.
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
