using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class UCRARSON : IDisposable, Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Must equal the sum of the widths in tFieldLength: 4+2+(6×5)+8 = 44, and the last field
        /// starts at 36 and ends at 44. Changing a width means changing this value, the start
        /// positions and the matching property setter together.
        /// </summary>
        private const Int16 _fixedRecordLength = 44;

        /// <summary>
        /// Field numbers run from 0 to 8. Every field-number switch below must use the same order,
        /// because building and splitting walk the fields by index rather than by start position.
        /// </summary>
        private const Int16 _fieldCount = 9;

        private Boolean _disposed = false;

        private Boolean _autoTrimFields = false;

        private String _recordToSplit;

        private Int16 _nextStartField;

        private String _recordToBuild;

        /// <summary>
        /// Specifies if fields should be automatically Trimmed (True) or
        /// PaddedRight to the record layout specification (False) when setting a
        /// property value.
        /// </summary>

        public Boolean AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Round-trips the record through itself so every stored value goes through its
                // setter again under the new mode. Turning trimming on strips the padding, and
                // turning it off pads each value back to its width. Without this, existing values
                // would keep the old format.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #region Columns

        private String _submissionID = String.Empty;

        private String _propertyClass = String.Empty;

        private String _reported = String.Empty;

        private String _unfounded = String.Empty;

        private String _actual = String.Empty;

        private String _cleared = String.Empty;

        private String _under18 = String.Empty;

        private String _abandon = String.Empty;

        private String _value = String.Empty;

        #endregion

        #region IZalveroObject Members

        /// <summary>
        /// Gets or sets all of the record field values as one whole string.
        /// </summary>

        public String tRecBuffer
        {
            get
            {
                String buffer = String.Empty;
                this.PrepAddToRecord();
                for (Int16 x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // Each field is padded to its width so later fields land at their start
                        // positions. For example, with trimming on, Reported "12" is written as
                        // "12   " in columns 6–10. The setters never keep more than the width, so
                        // padding never has to cut.
                        this.AddToRecord(this.tGetFieldValue(x).PadRight(Convert.ToInt32(this.tFieldLength(x))), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }

                // A build shorter than 44 characters is padded to 44; a longer one is returned
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Splitting is sequential from the first character. tFieldStartPosition is not
                // consulted, so the widths alone decide where each field begins.
                this.PrepGetField(value);
                for (Int16 x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // If the buffer is too short for a field, that field and every later one
                        // come back empty, even when part of the field is present. For example, a
                        // 40-character buffer leaves Value empty rather than holding its 4
                        // characters. A null buffer empties every field. Each value then goes
                        // through its setter, so an empty value becomes spaces to its width unless
                        // trimming is on.
                        this.tSetFieldValue(x, this.GetField(this.tFieldLength(x)));
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        this.tSetFieldValue(x, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the name of the specified field (1, 2, 3...).
        /// </summary>
        /// <param name="fieldNumber">A Int16 representing
        /// the desired field (column) number.</param>

        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "SubmissionID";
                case 1:
                    return "PropertyClass";
                case 2:
                    return "Reported";
                case 3:
                    return "Unfounded";
                case 4:
                    return "Actual";
                case 5:
                    return "Cleared";
                case 6:
                    return "Under18";
                case 7:
                    return "Abandon";
                case 8:
                    return "Value";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns the number of the specified field name (1, 2, 3...).
        /// </summary>
        /// <param name="fieldName">A String representing
        /// the desired field name.</param>

        public Int16 tFieldByName(String fieldName)
        {
            // Matching is case-sensitive, and unknown names give -1.
            switch (fieldName)
            {
                case "SubmissionID":
                    return 0;
                case "PropertyClass":
                    return 1;
                case "Reported":
                    return 2;
                case "Unfounded":
                    return 3;
                case "Actual":
                    return 4;
                case "Cleared":
                    return 5;
                case "Under18":
                    return 6;
                case "Abandon":
                    return 7;
                case "Value":
                    return 8;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the length of the specified field (1, 2, 3...).
        /// </summary>
        /// <param name="fieldNumber">A Int16 representing
        /// the desired field (column) number.</param>

        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Unknown field numbers give a width of 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 2;
                case 2:
                    return 5;
                case 3:
                    return 5;
                case 4:
                    return 5;
                case 5:
                    return 5;
                case 6:
                    return 5;
                case 7:
                    return 5;
                case 8:
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the starting position of the specified field (1, 2, 3...).
        /// </summary>
        /// <param name="fieldNumber">A Int16 representing
        /// the desired field (column) number.</param>

        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Positions are zero-based columns, while the parser counts from one internally. An
            // unknown number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 6;
                case 3:
                    return 11;
                case 4:
                    return 16;
                case 5:
                    return 21;
                case 6:
                    return 26;
                case 7:
                    return 31;
                case 8:
                    return 36;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the fixed length part of this record.
        /// </summary>

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Returns the number of fields (columns) in this record.
        /// </summary>

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the specified field (1, 2, 3...) value.
        /// </summary>
        /// <param name="fieldNumber">A Int16 representing
        /// the desired field (column) number.</param>

        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.SubmissionID;
                case 1:
                    return this.PropertyClass;
                case 2:
                    return this.Reported;
                case 3:
                    return this.Unfounded;
                case 4:
                    return this.Actual;
                case 5:
                    return this.Cleared;
                case 6:
                    return this.Under18;
                case 7:
                    return this.Abandon;
                case 8:
                    return this.Value;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Sets the specified field (1, 2, 3...) to the specified value.
        /// </summary>
        /// <param name="fieldNumber">A Int16 representing
        /// the desired field (column) number.</param>
        /// <param name="fieldValue">A String containing the new value.</param>

        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.SubmissionID = fieldValue;
                    break;
                case 1:
                    this.PropertyClass = fieldValue;
                    break;
                case 2:
                    this.Reported = fieldValue;
                    break;
                case 3:
                    this.Unfounded = fieldValue;
                    break;
                case 4:
                    this.Actual = fieldValue;
                    break;
                case 5:
                    this.Cleared = fieldValue;
                    break;
                case 6:
                    this.Under18 = fieldValue;
                    break;
                case 7:
                    this.Abandon = fieldValue;
                    break;
                case 8:
                    this.Value = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets all of the record fields' values to empty.
        /// </summary>

        public void tClearRec()
        {
            // Clearing goes through the setters, so with trimming off each field becomes spaces of
            // its width rather than an empty string.
            for (Int16 x = 0; x <= (this.tFieldCount - 1); x++)
            {
                this.tSetFieldValue(x, String.Empty);
            }
        }

        /// <summary>
        /// Copies all of the specified record's values into this record.
        /// </summary>
        /// <param name="sourceRecObj">A CAD or Common Object containing
        /// data you would like to clone from.</param>

        public void tClone(Object sourceRecObj)
        {
            // A null source, a different type or any failure leaves this record cleared instead of
            // throwing. Callers cannot tell a failed copy from a blank source.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only. A same-named type from another
                    // namespace passes this check, but reading its property through this type's
                    // PropertyInfo then throws, and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // clone the sourced record
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // clear this record
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // clear this record
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // clear this record
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Cleans up objects when life cycle is terminated.
        /// </summary>

        public void Dispose()
        {
            //dispose of contained objects and release unmanaged resources
            this.Dispose(true);

            //keep the system from calling the destructor - object has been cleaned up
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Clean up

        /// <summary>
        /// Terminates the object, handling memory management.
        /// </summary>
        /// <param name="disposing">Boolean value specifying if the object is finalizing.</param>

        private void Dispose(Boolean disposing)
        {
            //false if the object has been disposed
            if (!this._disposed)
            {
                //place methods that manage the object's lifecycle here and set the fields to null
                this._disposed = true;
            }
        }

        #endregion

        #region Class Properties

        public String SubmissionID
        {
            get { return this._submissionID; }
            set
            {
                // The value must not be null, because Length is read first. Longer values are cut
                // to the width without trimming, so with trimming on " 12345" is stored as "
                // 1234". The other setters follow the same rules with their own widths.
                if (value.Length > 4)
                {
                    this._submissionID = value.Substring(0, 4);
                }
                else
                {
                    this._submissionID = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public String PropertyClass
        {
            get { return this._propertyClass; }
            set
            {
                if (value.Length > 2)
                {
                    this._propertyClass = value.Substring(0, 2);
                }
                else
                {
                    this._propertyClass = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public String Reported
        {
            get { return this._reported; }
            set
            {
                if (value.Length > 5)
                {
                    this._reported = value.Substring(0, 5);
                }
                else
                {
                    this._reported = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String Unfounded
        {
            get { return this._unfounded; }
            set
            {
                if (value.Length > 5)
                {
                    this._unfounded = value.Substring(0, 5);
                }
                else
                {
                    this._unfounded = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String Actual
        {
            get { return this._actual; }
            set
            {
                if (value.Length > 5)
                {
                    this._actual = value.Substring(0, 5);
                }
                else
                {
                    this._actual = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String Cleared
        {
            get { return this._cleared; }
            set
            {
                if (value.Length > 5)
                {
                    this._cleared = value.Substring(0, 5);
                }
                else
                {
                    this._cleared = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String Under18
        {
            get { return this._under18; }
            set
            {
                if (value.Length > 5)
                {
                    this._under18 = value.Substring(0, 5);
                }
                else
                {
                    this._under18 = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String Abandon
        {
            get { return this._abandon; }
            set
            {
                if (value.Length > 5)
                {
                    this._abandon = value.Substring(0, 5);
                }
                else
                {
                    this._abandon = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String Value
        {
            get { return this._value; }
            set
            {
                if (value.Length > 8)
                {
                    this._value = value.Substring(0, 8);
                }
                else
                {
                    this._value = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// With trimming on, values up to the width are trimmed and may end up shorter than the
        /// width. With it off, they are padded to exactly the width, and a value already at the
        /// width is unchanged.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            
            return fieldValue.PadRight(fieldLength);
            
        }

        #endregion

        #region Added to Make Code More (IG)Compatible

        private void PrepAddToRecord()
        {

            // Initializes the temporary construction string
            this._recordToBuild = String.Empty;
        }

        private void AddToRecord(string @field, short fieldLength)
        {

            // Add the current field to the temporary construction string and pad
            // it with spaces to ensure that it is of the correct length.

            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + @field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + @field;
            }
        }

        private void PrepGetField(String entireRecord)
        {

            // Initializes the temporary parsing string

            this._recordToSplit = entireRecord;
            // This position is one-based, unlike tFieldStartPosition; GetField subtracts 1 before
            // calling Substring. A value of -1 marks the end of the record.
            this._nextStartField = 1;
        }

        private String GetField(short fieldLength)
        {

            // Retrieves one field from the temporary parsing string

            String returnValue = String.Empty;

            try
            {
                // A non-positive position means the end was reached or an earlier read failed, so
                // every later field comes back empty.
                if ((this._nextStartField > 0))
                {
                    // A length of zero or less takes the rest of the string and ends parsing.
                    if (fieldLength > 0)
                    {
                        // Retrieve field and adjust starting location for next field
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;

                        // Was the end of string reached on the last field retrieval?
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            // Indicate end of string
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Retrieve field

                        // If parsing a variable length string, the rest of the
                        // string is sent to the called

                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any out-of-range read ends parsing, so no later field is read from a misaligned
                // position.
                this._nextStartField = -1;

                return String.Empty;
            }

            return returnValue;
        }

        private String GetRecord(short smallestLength)
        {

            // Retrieves the constructed record strinf from temporary storage

            String returnValue = String.Empty;

            if ((this._recordToBuild.Length < smallestLength))
            {
                // For smallest record length, if needed
                if (smallestLength > 0)
                {
                    // The build is shorter than smallestLength here, so padding brings it to
                    // exactly that length and the Substring never cuts anything.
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
