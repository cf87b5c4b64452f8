namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    ///     Fixed-length record class.
    /// </summary>
    [System.Serializable]
    public class FlNletsAqString : System.IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <inheritdoc />
        /// <summary>
        ///     Gets or sets whether field values are trimmed instead of padded.
        ///     Setting it re-applies the rule to all current field values.
        /// </summary>
        public bool AutoTrimFields {
          get { return this._autoTrimFields; }
          set {
            this._autoTrimFields = value;
            // Runs the current values through a build-and-split round trip so every field is
            // stored again under the new rule. With trimming on, "AB" padded to "AB  " comes back
            // as "AB"; with it off, "AB" comes back as "AB  ". The flag is assigned first because
            // the property setters read it during the round trip.
            this.tRecBuffer = this.tRecBuffer;
          }
        }

        /// <inheritdoc />
        /// <summary>
        ///     Gets the field count of the FlNletsAqString class.
        ///     This will be one more than the largest index accepted
        ///     by the tFieldName, tFieldByName, etc. methods.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <inheritdoc />
        /// <summary>
        ///     Gets the maximum possible record length of the FlNletsAqString class.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <inheritdoc />
        /// <summary>
        ///     Gets or sets the entire un-split/un-concatenated record for the
        ///     FlNletsAqString class.
        /// </summary>
        public string tRecBuffer
        {
            get {
                // The build buffer is instance state shared by every read, so it is reset first;
                // without this a second read would append to the previous record.
                this.PrepAddToRecord();
                // Fields are appended in index order, so the case order in tFieldName,
                // tFieldLength and tFieldStartPosition defines the record layout, and all of them
                // must agree with tFieldCount.
                for (var i = (short)0; i <= (this.tFieldCount - 1); i += 1) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Each value is padded to its own width here and added with -1, so
                        // AddToRecord appends it as is. This keeps every field in its fixed slot
                        // even when trimming has shortened the stored value.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else {
                        if (this.tFieldName(i) == "VarPortion") {
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // The padded fields always total 4 + 6 × 9 + 1 + 30 + 14000 = 14089, equal to
                // tFixedRecLen, so GetRecord returns the built string unchanged. An empty record
                // reads back as 14089 spaces.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // Splitting starts at position 1, which is one-based, and each GetField call moves
                // past the width it took.
                this.PrepGetField(value);
                for (var i = (short)0; i <= (this.tFieldCount - 1); i += 1) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Each slice goes through its property setter, so the AutoTrimFields rule
                        // applies to it. If the input ends inside a field, that field and every
                        // later one are set from an empty string. For example, a 100-character
                        // input fills the first nine fields from its first 89 characters. MiscTxt,
                        // which needs 14000 more, then becomes empty rather than getting the 11
                        // characters left over. Characters past position 14089 are ignored, and a
                        // null or empty input sets every field from an empty string.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else {
                        if (this.tFieldName(i) == "VarPortion") {
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must equal the sum of the tFieldLength widths, 4 + 6 × 9 + 1 + 30 + 14000 = 14089. It
        /// fits in a short, whose maximum is 32767.
        /// </summary>
        private short _fixedRecordLength = 14089;
        /// <summary>
        /// Must equal the number of cases in tFieldName, tFieldLength, tFieldStartPosition,
        /// tGetFieldValue and tSetFieldValue, because every loop runs indexes 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 10;

        private string _msgKey = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 4, else padded with spaces or trimmed</summary>
        public string MsgKey
        {
            get
            {
                return this._msgKey;
            }

            set
            {
                // A longer value keeps its first four characters without being trimmed, so
                // "ABCDEF" becomes "ABCD" even with AutoTrimFields on. A null value throws when
                // Length is read.
                if (value.Length > 4)
                {
                    this._msgKey = value.Substring(0, 4);
                }
                else
                {
                    // Four characters or fewer are padded ("AB" to "AB  ") or, with trimming on,
                    // trimmed (" AB " to "AB"). The getter returns the stored form, so in padding
                    // mode it reads back with its trailing spaces.
                    this._msgKey = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _senderOri = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 9, else padded with spaces or trimmed</summary>
        public string SenderOri
        {
            get
            {
                return this._senderOri;
            }

            set
            {
                // Same rule as MsgKey with a width of 9: a 12-character value keeps its first 9
                // characters, and a shorter one is padded to 9 or trimmed.
                if (value.Length > 9)
                {
                    this._senderOri = value.Substring(0, 9);
                }
                else
                {
                    this._senderOri = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _destination1 = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 9, else padded with spaces or trimmed</summary>
        public string Destination1
        {
            get
            {
                return this._destination1;
            }

            set
            {
                // Destination1 to Destination5 share the 9-character rule, matching tFieldLength
                // for indexes 2 to 6.
                if (value.Length > 9)
                {
                    this._destination1 = value.Substring(0, 9);
                }
                else
                {
                    this._destination1 = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _destination2 = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 9, else padded with spaces or trimmed</summary>
        public string Destination2
        {
            get
            {
                return this._destination2;
            }

            set
            {
                if (value.Length > 9)
                {
                    this._destination2 = value.Substring(0, 9);
                }
                else
                {
                    this._destination2 = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _destination3 = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 9, else padded with spaces or trimmed</summary>
        public string Destination3
        {
            get
            {
                return this._destination3;
            }

            set
            {
                if (value.Length > 9)
                {
                    this._destination3 = value.Substring(0, 9);
                }
                else
                {
                    this._destination3 = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _destination4 = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 9, else padded with spaces or trimmed</summary>
        public string Destination4
        {
            get
            {
                return this._destination4;
            }

            set
            {
                if (value.Length > 9)
                {
                    this._destination4 = value.Substring(0, 9);
                }
                else
                {
                    this._destination4 = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _destination5 = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 9, else padded with spaces or trimmed</summary>
        public string Destination5
        {
            get
            {
                return this._destination5;
            }

            set
            {
                if (value.Length > 9)
                {
                    this._destination5 = value.Substring(0, 9);
                }
                else
                {
                    this._destination5 = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _purpose = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 1, else padded with spaces or trimmed</summary>
        public string Purpose
        {
            get
            {
                return this._purpose;
            }

            set
            {
                // Only the first character is kept, so "AB" becomes "A". An empty value becomes
                // one space, or stays empty when trimming is on.
                if (value.Length > 1)
                {
                    this._purpose = value.Substring(0, 1);
                }
                else
                {
                    this._purpose = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _attention = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 30, else padded with spaces or trimmed</summary>
        public string Attention
        {
            get
            {
                return this._attention;
            }

            set
            {
                // A value longer than 30 keeps its first 30 characters untrimmed, so any trailing
                // spaces within them stay even with AutoTrimFields on.
                if (value.Length > 30)
                {
                    this._attention = value.Substring(0, 30);
                }
                else
                {
                    this._attention = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _miscTxt = string.Empty;
        /// <inheritdoc />
        /// <summary>Truncated if value is longer than 14000, else padded with spaces or trimmed</summary>
        public string MiscTxt
        {
            get
            {
                return this._miscTxt;
            }

            set
            {
                // In padding mode even a short MiscTxt is stored as 14000 characters, so reading
                // it back returns the text followed by the padding unless AutoTrimFields is on.
                if (value.Length > 14000)
                {
                    this._miscTxt = value.Substring(0, 14000);
                }
                else
                {
                    this._miscTxt = this.GetAutoTrimmedField(value, 14000);
                }
            }
        }

    /// <summary>Constructor</summary>
    public FlNletsAqString()
    {
    }

    /// <inheritdoc />
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

        /// <summary>
        /// This method returns the underlying (true) property name for
        /// fields accessible in an Objects class.  This can potentially
        /// increase the speed of the process, which would otherwise need
        /// to access the field by name (or do an internal search by name).
        /// </summary>
        /// <param name="fieldNumber">
        /// The field number as defined by the order which they appear
        /// in this class.
        /// </param>
        /// <returns>Property (field) Name is returned.</returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
            case 0:
                return "MsgKey";
            case 1:
                return "SenderOri";
            case 2:
                return "Destination1";
            case 3:
                return "Destination2";
            case 4:
                return "Destination3";
            case 5:
                return "Destination4";
            case 6:
                return "Destination5";
            case 7:
                return "Purpose";
            case 8:
                return "Attention";
            case 9:
                return "MiscTxt";
            // Indexes outside 0 to 9, including negative ones, return an empty string.
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// This method returns the field number for
        /// fields accessible in an Objects class.
        /// </summary>
        /// <param name="fieldName">
        /// The field name as defined by the public property names
        /// of this class.
        /// </param>
        /// <returns>Field number as defined by the order properties
        /// appear within this class.</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive, and an unknown or null name returns -1.
            switch (fieldName)
            {
            case "MsgKey":
                return 0;
            case "SenderOri":
                return 1;
            case "Destination1":
                return 2;
            case "Destination2":
                return 3;
            case "Destination3":
                return 4;
            case "Destination4":
                return 5;
            case "Destination5":
                return 6;
            case "Purpose":
                return 7;
            case "Attention":
                return 8;
            case "MiscTxt":
                return 9;
            default:
                return -1;
            }
        }

        /// <summary>
        /// This method returns the starting position of a field, as it
        /// would appear in a fixed-length record.  No other instances
        /// of the class are necessary to get this information.
        /// This is useful if (for instance) an outside source is
        /// manually building fixed-length records without the use
        /// of this class, but depends on it for proper field
        /// values / offsets, etc.
        /// </summary>
        /// <param name="fieldNumber">Field Number for which a start
        /// position is desired.</param>
        /// <returns>Zero-based starting position.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, each being the previous start plus the previous width.
            // Purpose starts at 58 = 49 + 9, Attention at 59 = 58 + 1, and MiscTxt at 89 = 59 +
            // 30.
            switch (fieldNumber)
            {
            case 0:
                return 0;
            case 1:
                return 4;
            case 2:
                return 13;
            case 3:
                return 22;
            case 4:
                return 31;
            case 5:
                return 40;
            case 6:
                return 49;
            case 7:
                return 58;
            case 8:
                return 59;
            case 9:
                return 89;
            // An unknown index returns 0, the same as MsgKey, so the index has to be checked
            // against tFieldCount to tell them apart.
            default:
                return 0;
            }
        }

        /// <summary>
        /// This method returns the field length as it would appear
        /// in a fixed-length record.  The field length is used
        /// in a variety of ways, not the least of which is to handle
        /// situations where the client data is longer than the
        /// defined field widths.  No other instances of the class are
        /// necessary to get this information.  This is useful if
        /// (for instance) an outside source is manually building
        /// fixed-length records without the use of this class, but
        /// depends on it for proper field values / offsets, etc.
        /// </summary>
        /// <param name="fieldNumber">Field Number for which a length
        /// is desired.</param>
        /// <returns>Field length.</returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
            case 0:
                return 4;
            case 1:
                return 9;
            case 2:
                return 9;
            case 3:
                return 9;
            case 4:
                return 9;
            case 5:
                return 9;
            case 6:
                return 9;
            case 7:
                return 1;
            case 8:
                return 30;
            case 9:
                return 14000;
            // An unknown index returns a width of 0.
            default:
                return 0;
            }
        }

        /// <summary>
        /// This method gets the value of a field by its index.
        /// The client specifies an index corresponding
        /// to the order and identity of the property in this class.
        /// </summary>
        /// <param name="fieldNumber">Identity of field.</param>
        /// <returns>Value for field.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
            case 0:
                return this.MsgKey;
            case 1:
                return this.SenderOri;
            case 2:
                return this.Destination1;
            case 3:
                return this.Destination2;
            case 4:
                return this.Destination3;
            case 5:
                return this.Destination4;
            case 6:
                return this.Destination5;
            case 7:
                return this.Purpose;
            case 8:
                return this.Attention;
            case 9:
                return this.MiscTxt;
            // An unknown index returns an empty string rather than throwing.
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// This method allows setting a field value according to an
        /// index corresponding to the order and identity of the
        /// property in this class.  This is an alternative to
        /// setting a property explicitly.
        /// </summary>
        /// <param name="fieldNumber">Identity of the field.</param>
        /// <param name="fieldValue">Value to assign to the property.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An index outside 0 to 9 matches no case and changes nothing.
            switch (fieldNumber)
            {
            case 0:
                {
                    this.MsgKey = fieldValue;
                    break;
                }
            case 1:
                {
                    this.SenderOri = fieldValue;
                    break;
                }
            case 2:
                {
                    this.Destination1 = fieldValue;
                    break;
                }
            case 3:
                {
                    this.Destination2 = fieldValue;
                    break;
                }
            case 4:
                {
                    this.Destination3 = fieldValue;
                    break;
                }
            case 5:
                {
                    this.Destination4 = fieldValue;
                    break;
                }
            case 6:
                {
                    this.Destination5 = fieldValue;
                    break;
                }
            case 7:
                {
                    this.Purpose = fieldValue;
                    break;
                }
            case 8:
                {
                    this.Attention = fieldValue;
                    break;
                }
            case 9:
                {
                    this.MiscTxt = fieldValue;
                    break;
                }
            }
        }

        /// <summary>
        /// This method clears all the fields of the record, as if the
        /// caller specifically assigned an empty string to all.
        /// </summary>
        public void tClearRec()
        {
            for (var i = (short)0; i <= (this.tFieldCount - 1); i += 1)
            {
                // Each empty value goes through the setter. With AutoTrimFields off, a cleared
                // field therefore holds spaces to its full width (one for Purpose, thirty for
                // Attention); it holds an empty string only when trimming is on.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// This method clears and copies all properties/fields from
        /// one instance of a class to another.
        /// </summary>
        /// <param name="sourceRecObj">The class to clone from.
        /// Unless this is of the same class type, the record
        /// is cleared instead.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only. A same-named type from another
                    // namespace reaches the cast below, which throws, and the catch then clears
                    // this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy travels through the source's full record and this instance's
                        // setters, so this instance's AutoTrimFields rule applies, not the
                        // source's; the flag itself is not copied. String.Clone returns the same
                        // instance, which is enough because strings are immutable.
                        this.tRecBuffer = (string)((FlNletsAqString)sourceRecObj).tRecBuffer.Clone();
                    }
                    else
                    {
                        // Assigning an empty record sets every field from an empty string, so a
                        // null source, a different type or a failed copy all leave this record
                        // cleared.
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
        /// This method returns a modified version of the
        /// incoming fieldValue based on class setting for
        /// AutoTrimFields and specified field length.
        /// </summary>
        /// <param name="fieldValue">string to be trimmed</param>
        /// <param name="fieldLength">length of field as defined</param>
        /// <returns>trimmed or padded field</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim also removes leading whitespace, so " 12" is stored as "12" and moves left
                // within its slot in the built record.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// This method is part of the private Record Creation process,
        /// which allows the client to selectively add one or more fields
        /// to the eventual return value from the GetRecord method.
        /// This method resets the internal RecordToBuild
        /// field, so that each call to AddToRecord will result
        /// in a new field being added to the string, but doesn't
        /// complete the process by itself.  It should be followed
        /// by calling AddToRecord one or more times, and the final
        /// record returned with the GetRecord method.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// This method is part of the private Record Creation
        /// process, which allows the client to selectively add
        /// one or more fields to the eventual return value from
        /// the GetRecord method.  This method does not reset
        /// the record itself, so using it without calling PrepAddToRecord
        /// can result in cumulative fields within the returned string.
        /// A positive fieldLength pads the field to that length.
        /// Otherwise the field is added as is, with no trimming
        /// or padding.
        /// </summary>
        /// <param name="field">string to be added to the record</param>
        /// <param name="fieldLength">padding length</param>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// This method is part of the private Get Field process,
        /// which allows the client to access individual
        /// fields from a concatenated record held in memory.
        /// This method sets the internal RecordToSplit
        /// field, and sets the internal NextStartField field to
        /// position 1.  It should be followed by sequential calls
        /// to GetField.
        /// </summary>
        /// <param name="entireRecord">The entire concatenated record.</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Positions are one-based, so GetField subtracts 1 before calling Substring.
            this._nextStartField = 1;
        }

        /// <summary>
        /// This method is part of the private Get Field process,
        /// which allows the client to access individual
        /// fields from a concatenated record held in memory.
        /// This method also increments the internal NextStartField
        /// field which allows subsequent/sequential calls to GetField
        /// to access the next field of the concatenated record.
        /// This method requires the PrepGetField method to be
        /// called first.
        /// </summary>
        /// <param name="fieldLength">length of field in order to be returned</param>
        /// <returns>field value according to fieldLength</returns>
        private string GetField(short fieldLength)
        {
            var returnValue = string.Empty;

            try
            {
                // Once the position is -1, every later call returns an empty string without
                // reading the record.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Reaching the exact end also stops the split. After a 14089-character
                        // record is fully read, the position is 14090, which exceeds the length.
                        if (this._nextStartField > (this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of 0 or less takes the rest of the record from the current
                        // position.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when a field runs past the end of the record or the record is
                // null. The partial field is then dropped rather than returned, and the position
                // of -1 makes every later field read as empty.
                this._nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// This method is part of the private Record Creation process,
        /// which returns the fields added with AddToRecord.
        /// This method uses existing values of the RecordToBuild private
        /// field, so that AddToRecord should always have been called at
        /// least one time before calling this method.
        /// If smallestLength is positive, it will force the return
        /// value to be at least the number of characters specified.
        /// </summary>
        /// <param name="smallestLength">desired/expected minimum record length</param>
        /// <returns>concatenated record, may be fixed length</returns>
        private string GetRecord(short smallestLength)
        {
            var returnValue = string.Empty;

            // A record at or above smallestLength is returned unchanged and never cut; only a
            // shorter one is padded with spaces, so "AB" with 4 becomes "AB  ".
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
    }

}
