/*
 * Converts a fixed-width reply record to and from a single string: eight padded fields, then a
 * trailing VarPortion of any length. Property setters cut each value to its width, and
 * AutoTrimFields decides whether shorter values are stored trimmed or right-padded with spaces.
 * The tRecBuffer getter assembles the fields in ordinal order into _recordToBuild, using
 * tFieldName, tGetFieldValue and tFieldLength. The setter splits the incoming string with a
 * one-based cursor kept in _nextStartField, handing each piece to tSetFieldValue and giving
 * VarPortion everything left over. Progress lives in instance fields, so each pass starts with
 * PrepAddToRecord or PrepGetField.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable()]
    public class MsgXAExtPerReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total of the eight fixed widths, 7+20+10+10+10+1+3+5 = 66, which is also VarPortion's
        /// starting offset.
        /// </summary>
        private short _fixedRecordLength = 66;
        /// <summary>
        /// Ordinals 0 through 8 iterated by tRecBuffer; must match the cases in the tField*
        /// switches.
        /// </summary>
        private int _fieldCount = 9;

        /// <summary>
        /// Set once by Dispose; the instance has only strings, numbers and flags, so nothing else
        /// is released.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters keep values trimmed; otherwise they pad them to width. tRecBuffer
        /// pads on output in both cases.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Input currently being split by GetField.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based read cursor; 0 before a split starts, -1 when the input is used up or a read
        /// failed.
        /// </summary>
        private short _nextStartField = 0;

        /// <summary>
        /// Record text assembled by the tRecBuffer getter.
        /// </summary>
        private string _recordToBuild = string.Empty;

        private string _repID = string.Empty;
        private string _repRegion = string.Empty;
        private string _repXARefID = string.Empty;
        private string _repStateCorrrelationID = string.Empty;
        private string _repCorrelationID = string.Empty;
        /// <summary>
        /// One-character field at offset 57; a longer value such as "Yes" is stored as "Y".
        /// </summary>
        private string _repPrintAllChargesYN = string.Empty;
        private string _repNumReplySent = string.Empty;
        private string _repNumAddReply = string.Empty;
        /// <summary>
        /// Remainder of the record past offset 66, kept exactly as set.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public MsgXAExtPerReplyString()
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
            // Sets the flag only, so calling Dispose more than once has no further effect;
            // disposing is not read.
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
                // Assigns the record to itself so the getter's full-width output is parsed again
                // under the new setting, trimming every stored field when switched on or padding
                // every field back when switched off.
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
            // Joins the fields in ordinal order; the setters never keep a fixed value longer than
            // its width, so each field fills exactly its slot and VarPortion starts at offset 66.
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Padding is done here because AddToRecord is called with -1; it brings
                        // trimmed values back to full width.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The fixed part already totals 66 characters, so GetRecord returns the built
                // string as is.
                return GetRecord(this.tFixedRecLen);
            }
            // Splits value in ordinal order, passing each piece through its property setter for
            // cutting and trim-or-pad handling.
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Input that ends before a field ends makes GetField's Substring throw, so
                        // that field and all later ones become empty; a 40-character input fills
                        // only repID, repRegion and repXARefID.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        // Takes the text from offset 66 onward; for input of exactly 66 characters
                        // the cursor is already -1 after repNumAddReply, so VarPortion is empty.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string repID
        {
            get
            {
                return this._repID;
            }
            set
            {
                // Longer values are cut to 7 characters with no trimming, whatever AutoTrimFields
                // says; null throws on Length.
                if (value.Length > 7)
                {
                    this._repID = value.Substring(0, 7);
                }
                else
                {
                    // Short values are either trimmed or padded to 7 by GetAutoTrimmedField.
                    this._repID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string repRegion
        {
            get
            {
                return this._repRegion;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._repRegion = value.Substring(0, 20);
                }
                else
                {
                    this._repRegion = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string repXARefID
        {
            get
            {
                return this._repXARefID;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._repXARefID = value.Substring(0, 10);
                }
                else
                {
                    this._repXARefID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string repStateCorrrelationID
        {
            get
            {
                return this._repStateCorrrelationID;
            }
            set
            {
                // Ten characters wide, like repXARefID and repCorrelationID.
                if (value.Length > 10)
                {
                    this._repStateCorrrelationID = value.Substring(0, 10);
                }
                else
                {
                    this._repStateCorrrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string repCorrelationID
        {
            get
            {
                return this._repCorrelationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._repCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    this._repCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string repPrintAllChargesYN
        {
            get
            {
                return this._repPrintAllChargesYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._repPrintAllChargesYN = value.Substring(0, 1);
                }
                else
                {
                    this._repPrintAllChargesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string repNumReplySent
        {
            get
            {
                return this._repNumReplySent;
            }
            set
            {
                // Three-character field: "7" is stored as "7" plus two spaces unless trimming is
                // on, and "1234" as "123".
                if (value.Length > 3)
                {
                    this._repNumReplySent = value.Substring(0, 3);
                }
                else
                {
                    this._repNumReplySent = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string repNumAddReply
        {
            get
            {
                return this._repNumAddReply;
            }
            set
            {
                // Five-character field, the last fixed one before VarPortion.
                if (value.Length > 5)
                {
                    this._repNumAddReply = value.Substring(0, 5);
                }
                else
                {
                    this._repNumAddReply = GetAutoTrimmedField(value, 5);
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
                // No limit or padding here; the 16318 reported by tFieldLength is not checked.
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
            // tRecBuffer compares these names with the literal "VarPortion" to pick the field that
            // takes the remainder, so renaming case 8 would make it be padded and read as a
            // 16318-character fixed field.
            switch (fieldNumber)
            {
                case 0: return "repID";
                case 1: return "repRegion";
                case 2: return "repXARefID";
                case 3: return "repStateCorrrelationID";
                case 4: return "repCorrelationID";
                case 5: return "repPrintAllChargesYN";
                case 6: return "repNumReplySent";
                case 7: return "repNumAddReply";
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
            // Case-sensitive reverse of tFieldName; any other string gives -1.
            switch (fieldName)
            {
                case "repID": return 0;
                case "repRegion": return 1;
                case "repXARefID": return 2;
                case "repStateCorrrelationID": return 3;
                case "repCorrelationID": return 4;
                case "repPrintAllChargesYN": return 5;
                case "repNumReplySent": return 6;
                case "repNumAddReply": return 7;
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
            // Zero-based offsets equal to the running sum of earlier widths, for example
            // repNumReplySent at 7+20+10+10+10+1 = 58. tRecBuffer does not use this table, so it
            // must be updated alongside tFieldLength. Unknown ordinals return 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 27;
                case 3: return 37;
                case 4: return 47;
                case 5: return 57;
                case 6: return 58;
                case 7: return 61;
                case 8: return 66;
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
            // VarPortion's 16318 plus the 66 fixed characters makes 16384; tRecBuffer reads
            // VarPortion with -1 instead of this length. Unknown ordinals return 0.
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 20;
                case 2: return 10;
                case 3: return 10;
                case 4: return 10;
                case 5: return 1;
                case 6: return 3;
                case 7: return 5;
                case 8: return 16318;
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
            // Values come back as stored: padded to width unless set while AutoTrimFields was on.
            // Unknown ordinals return an empty string.
            switch (fieldNumber)
            {
                case 0: 
                    return this.repID;
                case 1: 
                    return this.repRegion;
                case 2: 
                    return this.repXARefID;
                case 3: 
                    return this.repStateCorrrelationID;
                case 4: 
                    return this.repCorrelationID;
                case 5: 
                    return this.repPrintAllChargesYN;
                case 6: 
                    return this.repNumReplySent;
                case 7: 
                    return this.repNumAddReply;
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
            // Routes each assignment through its property so width rules apply; ordinals outside 0
            // to 8 are ignored.
            switch (fieldNumber)
            {
                case 0: 
                    this.repID = fieldValue;
                    break;
                case 1: 
                    this.repRegion = fieldValue;
                    break;
                case 2: 
                    this.repXARefID = fieldValue;
                    break;
                case 3: 
                    this.repStateCorrrelationID = fieldValue;
                    break;
                case 4: 
                    this.repCorrelationID = fieldValue;
                    break;
                case 5: 
                    this.repPrintAllChargesYN = fieldValue;
                    break;
                case 6: 
                    this.repNumReplySent = fieldValue;
                    break;
                case 7: 
                    this.repNumAddReply = fieldValue;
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
            // Iterates 0 to 9, and ordinal 9 matches no case. Fixed fields become spaces of their
            // width, or empty when AutoTrimFields is on.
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
            // Pulls tRecBuffer from the source by reflection and parses it here, so the result is
            // normalised by this instance's AutoTrimFields.
            try
            {
                if (sourceRecObj != null)
                {
                    // Checks only the simple type Name; a same-named class in another namespace
                    // passes, and GetValue then throws a TargetException that the catch turns into
                    // a blank record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string fails at the first field, so every field is set
                        // empty and then padded or trimmed as usual.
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
            // For width 5, " 42 " becomes "42" when trimming, and " 42 " plus one space when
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
            // Needed before each build so text from the previous call is not kept.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add a field to a record being built.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Positive lengths pad here, but the getter always passes -1, so values are appended
            // unchanged.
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
            // The cursor counts from 1, so GetField subtracts 1 for each Substring.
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
                // A cursor of 0 or -1 yields an empty field without attempting a read.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        lvalReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Moving past the last character sets the cursor to -1, so further reads
                        // return empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of -1 reads to the end of the string, which is how VarPortion
                        // is taken.
                        lvalReturn = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failed Substring ends the split, so every later field also comes back empty.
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
            // A record shorter than smallestLength is padded with spaces to exactly that length;
            // an equal or longer record, or a non-positive smallestLength, is returned as built.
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
