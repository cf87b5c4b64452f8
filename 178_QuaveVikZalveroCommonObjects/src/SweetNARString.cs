using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Dynamically generated version of the SweetNARString class
    /// </summary>
    [Serializable()]
    public class SweetNARString : IDisposable, IZalveroCommonObject
    {
        #region Class Variables
        private bool _disposed = false;

        // Record building/splitting state
        private string _recordToSplit;
        /// <summary>
        /// This is the 1-based read position in _recordToSplit while a record is split. It is -1
        /// once the record is used up or a read has failed.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        // Strings
        private short _fixedRecordLength = 553;
        /// <summary>
        /// This must equal the number of cases in the field switches. The loops run from index 0 to
        /// _fieldCount - 1.
        /// </summary>
        private int _fieldCount = 9;
        private string _recordtType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _callNumber = String.Empty;
        private string _leg = String.Empty;
        private string _patientRank = String.Empty;
        private string _narrative1 = String.Empty;
        private string _narrative2 = String.Empty;
        private string _billNarrativeCode = String.Empty;
        private string _future1 = String.Empty;

        // Booleans
        private bool _autoTrimFields = false;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Basic constructor
        /// </summary>
        public SweetNARString()
        {
        }
        #endregion

        #region Dispose Methods
        /// <summary>
        /// Public destructor to dispose of resources not being used
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private method to dispose of resources not being used
        /// </summary>
        /// <param name="disposing">Determines if the object needs to be cleaned up</param>
        private void Dispose(bool disposing)
        {
            // No resources are held. _disposed is not read anywhere else, so the instance stays
            // usable after disposal.
            if (!this._disposed)
            {
                // Dispose of resources held by this instance.
                this._disposed = true;
            }
        }
        #endregion

        #region Implemented IZalveroCommonObject Functions
        /// <summary>
        /// Returns the name of a field at a given position or index
        /// </summary>
        /// <param name="fieldNumber">Field position or index</param>
        /// <returns>Field name</returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
            // tFieldByName accepts only this exact spelling, so "RecordType" gives -1 for this
            // class even though SweetMEDString uses that name.
            case 0:
                return "RecordtType";
            case 1:
                return "InHouseUse";
            case 2:
                return "CallNumber";
            case 3:
                return "Leg";
            case 4:
                return "PatientRank";
            case 5:
                return "Narrative1";
            case 6:
                return "Narrative2";
            case 7:
                return "BillNarrativeCode";
            case 8:
                return "Future1";
            default:
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns the index number of a field with the specified name
        /// </summary>
        /// <param name="fieldName">Name of field to get index number of</param>
        /// <returns>Index number of field with specified name</returns>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
            case "RecordtType":
                return 0;
            case "InHouseUse":
                return 1;
            case "CallNumber":
                return 2;
            case "Leg":
                return 3;
            case "PatientRank":
                return 4;
            case "Narrative1":
                return 5;
            case "Narrative2":
                return 6;
            case "BillNarrativeCode":
                return 7;
            case "Future1":
                return 8;
            default:
                return -1;
            }
        }

        /// <summary>
        /// Returns the beginning position of a field in the record
        /// </summary>
        /// <param name="fieldNumber">Index number of field</param>
        /// <returns>Beginning position of field</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, each the previous start plus the previous length, e.g.
            // BillNarrativeCode at 531 = 276 + 255. Splitting does not read these offsets, so a
            // change to any length needs the later starts updated to match.
            switch (fieldNumber)
            {
            case 0:
                return 0;
            case 1:
                return 3;
            case 2:
                return 4;
            case 3:
                return 19;
            case 4:
                return 20;
            case 5:
                return 21;
            case 6:
                return 276;
            case 7:
                return 531;
            case 8:
                return 542;
            default:
                return 0;
            }
        }

        /// <summary>
        /// Returns the length of a field in the record
        /// </summary>
        /// <param name="fieldNumber">Index number of field</param>
        /// <returns>Length of field</returns>
        public short tFieldLength(short fieldNumber)
        {
            // The widths add up to 553, the value of _fixedRecordLength. Changing one width shifts
            // every later field, and the matching setter width must change with it.
            switch (fieldNumber)
            {
            case 0:
                return 3;
            case 1:
                return 1;
            case 2:
                return 15;
            case 3:
                return 1;
            case 4:
                return 1;
            case 5:
                return 255;
            case 6:
                return 255;
            case 7:
                return 11;
            case 8:
                return 11;
            default:
                return 0;
            }
        }

        /// <summary>
        /// Gets the (cleaned) value of a field
        /// </summary>
        /// <param name="fieldNumber">Index number of field</param>
        /// <returns>Cleaned string of the value of the field</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
            case 0:
                return this.RecordtType;
            case 1:
                return this.InHouseUse;
            case 2:
                return this.CallNumber;
            case 3:
                return this.Leg;
            case 4:
                return this.PatientRank;
            case 5:
                return this.Narrative1;
            case 6:
                return this.Narrative2;
            case 7:
                return this.BillNarrativeCode;
            case 8:
                return this.Future1;
            default:
                return String.Empty;
            }
        }

        /// <summary>
        /// Sets the (cleaned) value of a field
        /// </summary>
        /// <param name="fieldNumber">Index number of field</param>
        /// <param name="fieldValue">Value to set for field</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An index outside 0 to 8 is ignored. A null fieldValue throws from the property
            // setter.
            switch (fieldNumber)
            {
            case 0:
                this.RecordtType = fieldValue;
                break;
            case 1:
                this.InHouseUse = fieldValue;
                break;
            case 2:
                this.CallNumber = fieldValue;
                break;
            case 3:
                this.Leg = fieldValue;
                break;
            case 4:
                this.PatientRank = fieldValue;
                break;
            case 5:
                this.Narrative1 = fieldValue;
                break;
            case 6:
                this.Narrative2 = fieldValue;
                break;
            case 7:
                this.BillNarrativeCode = fieldValue;
                break;
            case 8:
                this.Future1 = fieldValue;
                break;
            }
        }

        /// <summary>
        /// Clears all fields from this class instance
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes spaces of its full width, 255 for each
            // narrative; with it on, each field becomes empty.
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Clone the fields from a specified class instance
        /// </summary>
        /// <param name="sourceRecObj">Object instance to clone fields from</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. Any exception from the reflective
                    // read below, including one for a source whose type only shares the name, is
                    // caught and leaves every field blank.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the source's fixed-width text, so this instance's
                        // AutoTrimFields setting decides how the values are stored.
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

        /// <summary>
        /// Gets the number of fields in this instance
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Gets the fixed record length for this instance
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Gets or sets the record buffer for this class instance as a single string
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Prepare for the record to be built
                this.PrepAddToRecord();

                // Loop through all of the fields in this instance
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // Add known record length fields to the record (don't allow variable part)
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding each value to its width keeps every field at its
                        // tFieldStartPosition, even after trimming. The setters limit each value
                        // to its width, so the joined text is exactly 553 characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    // Add variable length (last) field to the record
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Return the constructed record, return at least the smallest valid length
                return this.GetRecord(this.tFixedRecLen);
            }

            // The split walks the fields in index order with a running cursor, using tFieldLength
            // and not tFieldStartPosition. Characters past position 553 are ignored. An empty or
            // null value leaves every field empty, and the setters then pad each one unless
            // AutoTrimFields is on.
            set
            {
                // Prepare for the record to be split up into fields
                this.PrepGetField(value);

                // Loop through all of the fields in this instance
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // Add known record length fields to the record (don't allow variable part)
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each value passes through its property setter, so AutoTrimFields at
                        // parse time decides whether it is padded or trimmed.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    // Add variable length (last) field to the record
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Automatic Trim property:
        /// When enabled this will not use pad spaces for fields.  When disabled pad spaces will be used
        /// for record layout -- note: not all code has been implmemented for this to function correctly at this time.
        /// (defaults to un-checked)
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }

            set
            {
                this._autoTrimFields = value;
                // Reading and then writing tRecBuffer re-applies the new mode to every stored
                // value. Turning it on shrinks a Narrative1 padded to 255 down to its text alone;
                // turning it off pads it back to 255.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion

        #region Implemented Field Properties (with Validation)
        public string RecordtType
        {
            get
            {
                return this._recordtType;
            }

            set
            {
                if (value.Length <= 3)
                {
                    this._recordtType = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    this._recordtType = value.Substring(0, 3);
                }
            }
        }

        public string InHouseUse
        {
            get
            {
                return this._inHouseUse;
            }

            set
            {
                if (value.Length <= 1)
                {
                    this._inHouseUse = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    this._inHouseUse = value.Substring(0, 1);
                }
            }
        }

        public string CallNumber
        {
            get
            {
                return this._callNumber;
            }

            set
            {
                if (value.Length <= 15)
                {
                    this._callNumber = this.GetAutoTrimmedField(value, 15);
                }
                else
                {
                    this._callNumber = value.Substring(0, 15);
                }
            }
        }

        public string Leg
        {
            get
            {
                return this._leg;
            }

            set
            {
                if (value.Length <= 1)
                {
                    this._leg = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    this._leg = value.Substring(0, 1);
                }
            }
        }

        public string PatientRank
        {
            get
            {
                return this._patientRank;
            }

            set
            {
                if (value.Length <= 1)
                {
                    this._patientRank = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    this._patientRank = value.Substring(0, 1);
                }
            }
        }

        public string Narrative1
        {
            get
            {
                return this._narrative1;
            }

            set
            {
                // A value no longer than 255 is padded or trimmed. Longer text is cut to its first
                // 255 characters without trimming and does not spill into Narrative2. A null value
                // throws NullReferenceException, as it does in every field setter.
                if (value.Length <= 255)
                {
                    this._narrative1 = this.GetAutoTrimmedField(value, 255);
                }
                else
                {
                    this._narrative1 = value.Substring(0, 255);
                }
            }
        }

        public string Narrative2
        {
            get
            {
                return this._narrative2;
            }

            set
            {
                if (value.Length <= 255)
                {
                    this._narrative2 = this.GetAutoTrimmedField(value, 255);
                }
                else
                {
                    this._narrative2 = value.Substring(0, 255);
                }
            }
        }

        public string BillNarrativeCode
        {
            get
            {
                return this._billNarrativeCode;
            }

            set
            {
                if (value.Length <= 11)
                {
                    this._billNarrativeCode = this.GetAutoTrimmedField(value, 11);
                }
                else
                {
                    this._billNarrativeCode = value.Substring(0, 11);
                }
            }
        }

        public string Future1
        {
            get
            {
                return this._future1;
            }

            set
            {
                if (value.Length <= 11)
                {
                    this._future1 = this.GetAutoTrimmedField(value, 11);
                }
                else
                {
                    this._future1 = value.Substring(0, 11);
                }
            }
        }
        #endregion

        #region Private/Helper Methods
        /// <summary>
        /// Determines if the AutoTrimFields flag has been set and what to do with the field
        /// </summary>
        /// <param name="fieldValue">Value to pad if not trimming</param>
        /// <param name="fieldLength">Length to pad if not trimming</param>
        /// <returns>Altered field</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim removes spaces at both ends, so leading spaces inside a narrative are lost
                // as well.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens a string. The setters call this only with values no
                // longer than fieldLength.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Private helper function to prepare for building the entire record at once
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Private helper function to add a field to an entire record at once
        /// </summary>
        /// <param name="field">Field value to add to the record being built</param>
        /// <param name="fieldLength">Length of the field to add</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Add field with specified length
            if (fieldLength > 0)
            {
                // Only a positive fieldLength pads. tRecBuffer passes -1 with values it has
                // already padded.
                this._recordToBuild += field.PadRight(fieldLength);
            }
            // Add field with any (variable) length
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Private helper function to initialize the recordToSplit global variable with the entire record to spilt
        /// </summary>
        /// <param name="entireRecord">Entire record to split into its individual fields</param>
        private void PrepGetField(string entireRecord)
        {
            // Set the private global variable to hold the entire record to split
            this._recordToSplit = entireRecord;

            // Position the length check at the beginning of the string
            this._nextStartField = 1;
        }

        /// <summary>
        /// Private helper function to split up and return each field individually
        /// </summary>
        /// <param name="fieldLength">Length of field to retrieve, if length = 0 it assumes an undefined ending</param>
        /// <returns>Its individual field</returns>
        private string GetField(short fieldLength)
        {
            // Local string to hold each field
            string fieldToGet = string.Empty;
            // Substring throws when fewer than fieldLength characters remain or when the record is
            // null. The catch returns an empty string for that field and sets the cursor to -1, so
            // every later field also comes back empty. For example, a 300-character record keeps
            // Narrative1 but loses Narrative2, BillNarrativeCode and Future1, because Narrative2
            // needs positions 276 to 530.
            try
            {
                // Start/continue rip off of remaining field if possible
                if (this._nextStartField > 0)
                {
                    // Rip off field of record with known length
                    if (fieldLength > 0)
                    {
                        // _nextStartField is 1-based, so one is subtracted for Substring. For
                        // Narrative2 the cursor is 277 after 21 header characters and the 255 of
                        // Narrative1, so this reads characters 276 to 530, which matches
                        // tFieldStartPosition(6) = 276.
                        fieldToGet = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;

                        // Don't allow the next field to be non-zero but larger than"real" field value
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            // Once the cursor passes the last character the record is used up, and
                            // -1 makes later calls return empty. A full 553-character record
                            // reaches this point after Future1, with the cursor at 554.
                            this._nextStartField = -1;
                        }
                    }
                    // Rip off field of record with unknown length (all remaining)
                    else
                    {
                        // Any length of zero or less takes the whole rest of the record and ends
                        // the split.
                        fieldToGet = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Mark as being done to prevent endless loop
                this._nextStartField = -1;
                return string.Empty;
            }

            return fieldToGet;
        }

        /// <summary>
        /// Private helper function to assure at least 'smallestLength' is returned
        /// </summary>
        /// <param name="smallestLength">Minimum length of record</param>
        /// <returns>Field value that is at least equal to the smallest length specified</returns>
        private string GetRecord(short smallestLength)
        {
            string fieldToGet = string.Empty;
            // Shorter text is padded with spaces to exactly smallestLength, and longer text is
            // returned whole. A smallestLength of zero or less returns the text as built.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    fieldToGet = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    fieldToGet = this._recordToBuild;
                }
            }
            else
            {
                fieldToGet = this._recordToBuild;
            }
            return fieldToGet;
        }
        #endregion
    }
}
