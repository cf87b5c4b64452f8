/*
 * Maps a fixed-width text reply of eight padded fields plus a trailing VarPortion onto properties,
 * and back into one string. Each property setter cuts its value to its width, then either trims it
 * or right-pads it with spaces, depending on AutoTrimFields. The tRecBuffer getter clears
 * _recordToBuild and appends every field in ordinal order, driven by tFieldName, tGetFieldValue
 * and tFieldLength. The setter primes _recordToSplit and a one-based cursor, then pulls each field
 * off in the same order through GetField, with VarPortion getting the remainder. Because both
 * directions keep their progress in instance fields, PrepAddToRecord or PrepGetField must run
 * before each pass.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable()]
    public class MSGXAImageReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the eight fixed widths, 7+20+9+20+2+15+1+9 = 83, and the offset where VarPortion
        /// starts.
        /// </summary>
        private short _fixedRecordLength = 83;
        /// <summary>
        /// Ordinals 0 through 8 walked by both tRecBuffer loops; must match the cases in every
        /// tField* switch.
        /// </summary>
        private int _fieldCount = 9;

        /// <summary>
        /// Flag set by Dispose; the object holds only strings, numbers and flags, so nothing else
        /// needs releasing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Chooses between trimmed and space-padded storage in the field setters; tRecBuffer output
        /// is full width either way.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Source string consumed by GetField during the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next character to read; 0 before a split, -1 once input is
        /// exhausted or a read failed.
        /// </summary>
        private short _nextStartField = 0;

        /// <summary>
        /// Built record text, reset by PrepAddToRecord and returned through GetRecord.
        /// </summary>
        private string _recordToBuild = string.Empty;

        private string _xairID = string.Empty;
        private string _xairXAgencyID = string.Empty;
        private string _xairImageORI = string.Empty;
        private string _xairCaseNumber = string.Empty;
        private string _xairCaseType = string.Empty;
        private string _xairFileName = string.Empty;
        /// <summary>
        /// One-character field at offset 73.
        /// </summary>
        private string _xairImageType = string.Empty;
        private string _xairImageSize = string.Empty;
        /// <summary>
        /// Open-ended remainder of the record, stored exactly as given.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public MSGXAImageReplyString()
        {
        }

        /// <summary>
        /// Public Dispose implementation to support the "using" statement.
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            Dispose(true);
            // Take yourself off of the finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Support the Dispose statement.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks></remarks>
        private void Dispose(bool disposing)
        {
            // Only marks the object as disposed, so extra calls are harmless; the disposing
            // argument plays no part.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Auto trim fields with return values.
        /// </summary>
        /// <returns></returns>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Feeds the current record back through the getter and setter so all stored values
                // follow the new setting: padded values become trimmed when it is switched on, and
                // trimmed values regain their width when it is switched off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        ///  Returns the number of fields in the message structure.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// The fixed record length returns the number of  bytes in the object.  
        /// Any variable length fields are defined to the max for this property.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Get's and sets the entire record stored in the object.
        /// </summary>
        public string tRecBuffer
        {
            // Concatenates the fields in ordinal order; since no fixed value is stored longer than
            // its width, each one occupies exactly its slot and VarPortion begins at offset 83.
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // The explicit PadRight restores full width for trimmed values;
                        // AddToRecord is given -1 and adds no padding of its own.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The fixed part alone is 83 characters, so GetRecord returns the built text
                // unchanged, VarPortion included.
                return GetRecord(this.tFixedRecLen);
            }
            // Parses value in ordinal order; each substring passes through its property setter,
            // which cuts and trims or pads it as AutoTrimFields dictates.
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // A record shorter than a field's end makes GetField's Substring throw,
                        // leaving that field and all later ones empty; a 30-character input fills
                        // only xairID and xairXAgencyID.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        // Reads from offset 83 to the end; with input of exactly 83 characters the
                        // cursor is already -1 after xairImageSize, so VarPortion comes back
                        // empty.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string xairID
        {
            get
            {
                return this._xairID;
            }
            set
            {
                // Over-long values are cut to 7 characters and not trimmed, even when
                // AutoTrimFields is on; a null value fails on Length.
                if (value.Length > 7)
                {
                    this._xairID = value.Substring(0, 7);
                }
                else
                {
                    // Short values are passed to GetAutoTrimmedField, which either trims them or
                    // pads them to 7.
                    this._xairID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string xairXAgencyID
        {
            get
            {
                return this._xairXAgencyID;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._xairXAgencyID = value.Substring(0, 20);
                }
                else
                {
                    this._xairXAgencyID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string xairImageORI
        {
            get
            {
                return this._xairImageORI;
            }
            set
            {
                // Width 9; xairImageSize below uses the same width.
                if (value.Length > 9)
                {
                    this._xairImageORI = value.Substring(0, 9);
                }
                else
                {
                    this._xairImageORI = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string xairCaseNumber
        {
            get
            {
                return this._xairCaseNumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._xairCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    this._xairCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string xairCaseType
        {
            get
            {
                return this._xairCaseType;
            }
            set
            {
                // Two-character field: "ABC" is stored as "AB", and "A" as "A " unless trimming is
                // on.
                if (value.Length > 2)
                {
                    this._xairCaseType = value.Substring(0, 2);
                }
                else
                {
                    this._xairCaseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string xairFileName
        {
            get
            {
                return this._xairFileName;
            }
            set
            {
                if (value.Length > 15)
                {
                    this._xairFileName = value.Substring(0, 15);
                }
                else
                {
                    this._xairFileName = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string xairImageType
        {
            get
            {
                return this._xairImageType;
            }
            set
            {
                // One-character field, so any longer value keeps only its first character.
                if (value.Length > 1)
                {
                    this._xairImageType = value.Substring(0, 1);
                }
                else
                {
                    this._xairImageType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string xairImageSize
        {
            get
            {
                return this._xairImageSize;
            }
            set
            {
                if (value.Length > 9)
                {
                    this._xairImageSize = value.Substring(0, 9);
                }
                else
                {
                    this._xairImageSize = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // No limit or padding is applied here; the 16301 that tFieldLength reports is not
                // enforced.
                this._varPortion = value;
            }
        }

        /// <summary>
        /// Get's the field name from the ordinal value passed in.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        /// <remarks>An empty string will be return for an invalid ordinal.</remarks>
        public string tFieldName(short fieldNumber)
        {
            // tRecBuffer tests these names against the literal "VarPortion" to decide which field
            // takes the rest of the record; changing case 8 would make VarPortion be padded and
            // read as a 16301-character fixed field.
            switch (fieldNumber)
            {
                case 0: return "xairID";
                case 1: return "xairXAgencyID";
                case 2: return "xairImageORI";
                case 3: return "xairCaseNumber";
                case 4: return "xairCaseType";
                case 5: return "xairFileName";
                case 6: return "xairImageType";
                case 7: return "xairImageSize";
                case 8: return "VarPortion";
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the ordinal value of the field from the name passed in.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        /// <remarks>-1 will be returned for an invalid field name.</remarks>
        public short tFieldByName(string fieldName)
        {
            // Case-sensitive lookup that mirrors tFieldName; an unrecognised name gives -1.
            switch (fieldName)
            {
                case "xairID": return 0;
                case "xairXAgencyID": return 1;
                case "xairImageORI": return 2;
                case "xairCaseNumber": return 3;
                case "xairCaseType": return 4;
                case "xairFileName": return 5;
                case "xairImageType": return 6;
                case "xairImageSize": return 7;
                case "VarPortion": return 8;
            }

            return -1;
        }

        /// <summary>
        /// The field start position returns the character position within the record where a given field begins.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets forming the running total of earlier widths, for example
            // xairFileName at 7+20+9+20+2 = 58. tRecBuffer never uses these, so they must be kept
            // consistent with tFieldLength by hand. Unknown ordinals return 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 27;
                case 3: return 36;
                case 4: return 56;
                case 5: return 58;
                case 6: return 73;
                case 7: return 74;
                case 8: return 83;
            }
            return 0;
        }

        /// <summary>
        /// The field length returns the number of characters in the field.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // VarPortion's 16301 plus the 83 fixed characters gives 16384; tRecBuffer reads
            // VarPortion with -1 rather than this value. Unknown ordinals return 0.
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 20;
                case 2: return 9;
                case 3: return 20;
                case 4: return 2;
                case 5: return 15;
                case 6: return 1;
                case 7: return 9;
                case 8: return 16301;
            }

            return 0;
        }

        /// <summary>
        /// Gets the value of the field passed in as an ordinal.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored text, padded to its width unless it was set with AutoTrimFields
            // on; unknown ordinals give an empty string.
            switch (fieldNumber)
            {
                case 0: 
                    return this.xairID;
                case 1: 
                    return this.xairXAgencyID;
                case 2: 
                    return this.xairImageORI;
                case 3: 
                    return this.xairCaseNumber;
                case 4: 
                    return this.xairCaseType;
                case 5: 
                    return this.xairFileName;
                case 6: 
                    return this.xairImageType;
                case 7: 
                    return this.xairImageSize;
                case 8: 
                    return this.VarPortion;
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets a field value in the message object.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the properties so width rules apply; an ordinal outside 0 to 8
            // matches nothing and is ignored.
            switch (fieldNumber)
            {
                case 0: 
                    this.xairID = fieldValue;
                    break;
                case 1: 
                    this.xairXAgencyID = fieldValue;
                    break;
                case 2: 
                    this.xairImageORI = fieldValue;
                    break;
                case 3: 
                    this.xairCaseNumber = fieldValue;
                    break;
                case 4: 
                    this.xairCaseType = fieldValue;
                    break;
                case 5: 
                    this.xairFileName = fieldValue;
                    break;
                case 6: 
                    this.xairImageType = fieldValue;
                    break;
                case 7: 
                    this.xairImageSize = fieldValue;
                    break;
                case 8: 
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all fields in the message object.
        /// </summary>
        public void tClearRec()
        {
            // Loops ordinals 0 to 9, and the pass for 9 matches no case. Each fixed field ends up
            // as spaces of its width, or empty with AutoTrimFields on.
            for (short f = 0; f <= tFieldCount; f++)
            {
                tSetFieldValue(f, string.Empty);
            }
        }

        /// <summary>
        /// Copies all of the values from one message object to this one.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            // Reads the source's tRecBuffer by reflection and parses it with this instance's
            // setter, so the copy follows this instance's AutoTrimFields rather than the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only; a same-named type from another namespace
                    // passes this test, then GetValue throws a TargetException and the catch
                    // blanks the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string fails on the first read, so every field is set
                        // to empty and then trimmed or padded as usual.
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
        /// Auto trim fields with return values.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string lvalReturn;
            // For width 9, " 12 " becomes "12" when trimming, and " 12 " plus five spaces when
            // padding.
            if (this._autoTrimFields)
            {
                lvalReturn = fieldValue.Trim();
            }
            else
            {
                lvalReturn = fieldValue.PadRight(fieldLength);
            }

            return lvalReturn;
        }

        /// <summary>
        /// Prepare the record bufffer for building a record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must come before the build loop so the previous record's text is not carried over.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add a field to a record being built.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Positive lengths pad here; the getter always passes -1, so only the append-as-is
            // branch runs.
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
        /// Prepare for getting fields from a record.
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // A start of 1 reflects the one-based cursor that GetField converts with "- 1".
            this._nextStartField = 1;
        }

        /// <summary>
        /// Get the next field from a record.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string lvalReturn = string.Empty;
            try
            {
                // Non-positive cursor means nothing is left to read; the field is returned empty
                // without throwing.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        lvalReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Passing the last character sets the cursor to -1 so later reads return
                        // empty instead of throwing.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Length -1 takes the rest of the string; this is the VarPortion read.
                        lvalReturn = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An out-of-range read stops the split, so all following fields also come back
                // empty.
                this._nextStartField = -1;
                return string.Empty;
            }

            return lvalReturn;
        }

        /// <summary>
        /// Gets the complete record built.
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(Int16 smallestLength)
        {
            string lvalReturn = string.Empty;
            // Only a record shorter than smallestLength is padded with spaces to exactly that
            // length; anything equal or longer, or a non-positive smallestLength, is returned
            // unchanged.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    lvalReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    lvalReturn = this._recordToBuild;
                }
            }
            else
            {
                lvalReturn = this._recordToBuild;
            }

            return lvalReturn;
        }
    }
}
