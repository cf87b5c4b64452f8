/*
 * Holds one fixed-width text record and converts it to and from a single string. The record has
 * seven space-padded fields followed by an open-ended VarPortion. Each field property cuts its
 * value to its width and, unless AutoTrimFields is on, right-pads it with spaces. Reading
 * tRecBuffer joins the fields in ordinal order, using tFieldName, tGetFieldValue and tFieldLength
 * as the schema. Writing tRecBuffer resets a one-based cursor with PrepGetField and lets GetField
 * take the string apart field by field, with VarPortion getting whatever remains. The build and
 * split helpers share _recordToBuild, _recordToSplit and _nextStartField, so each Prep call has to
 * come before its loop.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable()]
    public class MSGXAHeaderRecordString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total width of the seven fixed fields, 7+20+20+10+20+20+78 = 175, which is also the
        /// offset where VarPortion begins; GetRecord pads any shorter built record up to this
        /// length.
        /// </summary>
        private short _fixedRecordLength = 175;
        /// <summary>
        /// Ordinals 0 through 7 walked by both tRecBuffer loops; it has to agree with the cases in
        /// the tField* switches.
        /// </summary>
        private int _fieldCount = 8;

        /// <summary>
        /// Set by Dispose; the instance holds only strings, numbers and flags, so there is nothing
        /// else to release.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, field setters store trimmed values instead of padded ones; the tRecBuffer
        /// getter still pads them back to full width.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// String being split by GetField while the tRecBuffer setter runs.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based read position into _recordToSplit; 0 before any split, -1 once the string is
        /// used up or a read failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField = 0;

        /// <summary>
        /// Collects the output of the tRecBuffer getter between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild = string.Empty;

        private string _xahrID = string.Empty;
        private string _xahrRegion = string.Empty;
        private string _xahrXAAgencyFromID = string.Empty;
        private string _xahrRefID = string.Empty;
        private string _xahrStateCorrelationID = string.Empty;
        private string _xahrXAAgencyToID = string.Empty;
        /// <summary>
        /// Fixed 78-character field covering offsets 97 through 174, the last one before
        /// VarPortion.
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// Unbounded tail of the record; its setter neither trims nor pads.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public MSGXAHeaderRecordString()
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
            // Only flips the flag, so repeated calls do nothing more; the disposing argument is
            // not consulted.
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
                // Round-trips the record through the getter and setter so every stored field is
                // re-normalised under the new mode: turning it on trims each padded value, and
                // turning it off pads each trimmed value back to its width.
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
            // Builds the record from the fields, so with xahrID set to "AB" the result starts with
            // "AB" and five spaces, and VarPortion always lands at offset 175 because no fixed
            // value can exceed its width.
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // AddToRecord receives -1 and so pads nothing itself; this PadRight
                        // restores full width for values that were stored trimmed.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The fixed fields already add up to 175 characters, so GetRecord hands back the
                // built string unchanged, including any VarPortion beyond it.
                return GetRecord(this.tFixedRecLen);
            }
            // Splits value in field order; each piece goes through its property setter, so it is
            // cut, trimmed or padded there according to AutoTrimFields.
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // When the input ends before a field does, Substring throws inside
                        // GetField, which yields empty for that field and every later one; a
                        // 10-character input fills only xahrID.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        // Takes everything from offset 175 on; for input of exactly 175 characters
                        // the cursor is already -1 after Filler, so VarPortion becomes empty.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string xahrID
        {
            get
            {
                return this._xahrID;
            }
            set
            {
                // A longer value is cut to 7 characters without trimming, even with AutoTrimFields
                // on; a null value throws on the Length access.
                if (value.Length > 7)
                {
                    this._xahrID = value.Substring(0, 7);
                }
                else
                {
                    // Values of 7 characters or fewer are trimmed or right-padded to 7 by
                    // GetAutoTrimmedField.
                    this._xahrID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string xahrRegion
        {
            get
            {
                return this._xahrRegion;
            }
            set
            {
                // Same cut-or-normalise rule at width 20; xahrXAAgencyFromID,
                // xahrStateCorrelationID and xahrXAAgencyToID below share this width.
                if (value.Length > 20)
                {
                    this._xahrRegion = value.Substring(0, 20);
                }
                else
                {
                    this._xahrRegion = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string xahrXAAgencyFromID
        {
            get
            {
                return this._xahrXAAgencyFromID;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._xahrXAAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    this._xahrXAAgencyFromID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string xahrRefID
        {
            get
            {
                return this._xahrRefID;
            }
            set
            {
                // xahrRefID is the only 10-character field in this record.
                if (value.Length > 10)
                {
                    this._xahrRefID = value.Substring(0, 10);
                }
                else
                {
                    this._xahrRefID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string xahrStateCorrelationID
        {
            get
            {
                return this._xahrStateCorrelationID;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._xahrStateCorrelationID = value.Substring(0, 20);
                }
                else
                {
                    this._xahrStateCorrelationID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string xahrXAAgencyToID
        {
            get
            {
                return this._xahrXAAgencyToID;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._xahrXAAgencyToID = value.Substring(0, 20);
                }
                else
                {
                    this._xahrXAAgencyToID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if (value.Length > 78)
                {
                    this._filler = value.Substring(0, 78);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 78);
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
                // No length limit or padding; tFieldLength reports 16209 for this field, but
                // nothing here enforces it.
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
            // These names double as the split rule: tRecBuffer compares them with the literal
            // "VarPortion", so renaming case 7 would make that field be built and read as a fixed
            // field 16209 characters wide.
            switch (fieldNumber)
            {
                case 0: return "xahrID";
                case 1: return "xahrRegion";
                case 2: return "xahrXAAgencyFromID";
                case 3: return "xahrRefID";
                case 4: return "xahrStateCorrelationID";
                case 5: return "xahrXAAgencyToID";
                case 6: return "Filler";
                case 7: return "VarPortion";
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
            // Exact, case-sensitive match on property names; the inverse of tFieldName.
            switch (fieldName)
            {
                case "xahrID": return 0;
                case "xahrRegion": return 1;
                case "xahrXAAgencyFromID": return 2;
                case "xahrRefID": return 3;
                case "xahrStateCorrelationID": return 4;
                case "xahrXAAgencyToID": return 5;
                case "Filler": return 6;
                case "VarPortion": return 7;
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
            // Zero-based offsets equal to the running sum of earlier widths, for example xahrRefID
            // starts at 7+20+20 = 47; tRecBuffer never reads this table, so it must be kept in
            // step with tFieldLength by hand. An unknown ordinal gets 0, the same as xahrID.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 27;
                case 3: return 47;
                case 4: return 57;
                case 5: return 77;
                case 6: return 97;
                case 7: return 175;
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
            // VarPortion's 16209 plus the 175 fixed characters gives 16384; tRecBuffer does not
            // use that figure, because it reads VarPortion with -1 and appends it unpadded.
            // Unknown ordinals give 0.
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 20;
                case 2: return 20;
                case 3: return 10;
                case 4: return 20;
                case 5: return 20;
                case 6: return 78;
                case 7: return 16209;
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
            // Returns the stored value, already padded to width unless AutoTrimFields was on when
            // it was set; an unknown ordinal gives an empty string.
            switch (fieldNumber)
            {
                case 0: 
                    return this.xahrID;
                case 1: 
                    return this.xahrRegion;
                case 2: 
                    return this.xahrXAAgencyFromID;
                case 3: 
                    return this.xahrRefID;
                case 4: 
                    return this.xahrStateCorrelationID;
                case 5: 
                    return this.xahrXAAgencyToID;
                case 6: 
                    return this.Filler;
                case 7: 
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
            // Goes through the property setters so truncation and trim-or-pad apply; an unknown
            // ordinal matches no case and changes nothing.
            switch (fieldNumber)
            {
                case 0: 
                    this.xahrID = fieldValue;
                    break;
                case 1: 
                    this.xahrRegion = fieldValue;
                    break;
                case 2: 
                    this.xahrXAAgencyFromID = fieldValue;
                    break;
                case 3: 
                    this.xahrRefID = fieldValue;
                    break;
                case 4: 
                    this.xahrStateCorrelationID = fieldValue;
                    break;
                case 5: 
                    this.xahrXAAgencyToID = fieldValue;
                    break;
                case 6: 
                    this.Filler = fieldValue;
                    break;
                case 7: 
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all fields in the message object.
        /// </summary>
        public void tClearRec()
        {
            // Runs ordinals 0 to 8, and the final pass matches no case in tSetFieldValue. Cleared
            // fixed fields become spaces of their full width, or empty when AutoTrimFields is on.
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
            // Copies by reading the source's tRecBuffer through reflection and parsing it with
            // this object's setter, so values are re-normalised under this object's
            // AutoTrimFields.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type Name is compared; a same-named type from another
                    // namespace passes, then GetValue throws a TargetException that the catch
                    // handles.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched, null or failing source blanks this record: parsing an
                        // empty string makes the first read fail, so every field is set to empty
                        // and then padded as usual.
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
            // With width 7, " AB " becomes "AB" when trimming, and " AB " plus three spaces when
            // padding, so leading spaces survive padding.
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
            // Has to run before the build loop, or fields would be appended to the previous
            // record.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add a field to a record being built.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads here; every call in tRecBuffer passes -1, so only the plain
            // concatenation branch runs.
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
            // The cursor is one-based, which is why GetField subtracts 1 before each Substring.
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
                // A cursor of 0 or -1 means no split is active or the string is used up; the field
                // then comes back empty without throwing.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        lvalReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Once the cursor moves past the last character it is set to -1, so later
                        // reads return empty instead of failing.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the string, which is how
                        // VarPortion is read.
                        lvalReturn = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any out-of-range read stops the split, so every later field also comes back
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
            // Pads a short record with spaces up to smallestLength; a record at or over that
            // length, or a non-positive smallestLength, is returned exactly as built.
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
