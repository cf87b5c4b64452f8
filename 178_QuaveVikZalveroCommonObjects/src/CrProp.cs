namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// This class provides member functions to manipulate the CrProp.dat file portions.<para />
    /// Populate this file in order to provide information on a particular property damaged during a traffic crash.<para />
    /// Note: Each time a crash object relationship is saved that contains one or more crash property relationships, all existing crash property records for the supplied case number are first deleted and then the incoming data is inserted.
    /// </summary>
    public partial class CrProp
    {
        /// <summary>Key numbers of CRPROP.</summary>
        public enum KeyNameEnum : short { kCaseNum = 0 }

        #region Methods

        /// <summary>
        /// Provides the ability to set the tRecBuffer property, thus making it all possible to set all fields with one call.
        /// </summary>
        public string tRecBuffer
        {
            // Builds the record by writing the fields end to end in field-number order. The order
            // and the widths must match tFieldStartPosition and tFieldLength, or every later field
            // shifts.
            get
            {
                // Clears the text left from an earlier build. Without this, each read would append
                // to the last result.
                PrepAddToRecord();

                for (short F = 0; F <= tFieldCount - 1; F++)
                {
                    // CrProp has no field named VarPortion, so every field takes this fixed-width
                    // branch.
                    if (this.tFieldName(F) != "VarPortion")
                    {
                        // Each value is padded here to its full width, so later fields keep their
                        // start positions even when AutoTrimFields has stored the value trimmed.
                        // For example, CaseNum "ABC" becomes "ABC" plus 17 spaces, and
                        // StateFormItemNumber still starts at 20. The -1 tells AddToRecord not to
                        // pad a second time.
                        AddToRecord(tGetFieldValue(F).PadRight(tFieldLength(F)), -1);
                    }
                    else if (this.tFieldName(F) == "VarPortion")
                    {
                        // VarPortion is our VarChar() field and, it for one reason or another, we
                        // cannot include any concatenation when adding them to the collection
                        // so we add the rest in as a whole.
                        AddToRecord(tGetFieldValue(F), -1);
                    }
                }

                // The widths add up to 20+3+32+1+60+12+6+6+8+4+7+8+4+7+205 = 383, so a full build
                // already has this length. The call only pads a shorter one.
                return GetRecord(this.tFixedRecLen);

            }
            // Splits a record back into fields in the same order the getter writes them. Each
            // value goes through its property setter, so it is trimmed or padded again under the
            // current AutoTrimFields mode.
            set
            {
                // This method takes the value of a fully populated record; we will break apart
                // the record and stuff the appropriate field values.
                PrepGetField(value);

                for (short F = 0; F <= tFieldCount - 1; F++)
                {
                    if (this.tFieldName(F) != "VarPortion")
                    {
                        // If the record is null or too short for a field, that field and every
                        // field after it are set empty. A partial value is never kept.
                        this.tSetFieldValue(F, GetField(this.tFieldLength(F)));
                    }
                    else if (this.tFieldName(F) == "VarPortion")
                    {
                        // VarPortion is our VarChar() field and, it for one reason or another, we
                        // cannot include any concatenation when adding them to the collection
                        // so we add the rest in as a whole.
                        this.tSetFieldValue(F, GetField(-1));
                    }
                }
            }
        }

        #endregion

        // Our private attributes
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. The value -1 means the input is used up, and
        /// every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the text collected by AddToRecord between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        #region Private functions

        /// <summary>
        /// Zeros out any left-over values in the internal memory block that we used.
        /// </summary>
        private void PrepAddToRecord()
        {
            // render any left-overs useless
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field value to the internal memory of the record so that we can constuct
        /// the record for return.  It will pad the field with spaces if the field length
        /// is greater than the string.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field. Zero or a negative length appends it as given.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// This method takes the entire record passed and saves it to internal memory so
        /// that it can be extracted into individually passable fields when the GetField()
        /// method is referenced.
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            // save the record to be split
            _recordToSplit = entireRecord;
            // start pulling fields from the first position
            _nextStartField = 1;
        }

        /// <summary>
        /// Retrieves an individual field from the internal memory buffer and attempts to
        /// return it.  If the requested field length exceeds the length of the buffer an
        /// empty string will be returned.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string ret = string.Empty;

            try
            {
                // Once the cursor is -1, nothing more is read and ret stays empty.
                if (_nextStartField > 0)
                {
                    // A zero or negative length takes everything from the cursor to the end of the
                    // record.
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, so one is subtracted for Substring. Substring
                        // throws when the field runs past the end of the record, and that lands in
                        // the catch below.
                        ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading the last field moves the cursor past the end. For a
                        // 383-character record, the Filler read leaves it at 384, so it is marked
                        // used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        ret = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, such as a null record or a field that overruns the end, ends the
                // read. Example: with a 150-character record, CreatedDate is read from 140-147.
                // CreatedTime needs 148-151 and throws, so CreatedTime and every field after it
                // come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return ret;
        }

        /// <summary>
        /// Returns a properly sized record based on the entire record contents to this point.
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            string ret = string.Empty;

            // Only a record shorter than smallestLength is changed. A longer one is returned whole
            // and never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces to exactly smallestLength.
                    ret = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    ret = _recordToBuild;
                }
            }
            else
            {
                ret = _recordToBuild;
            }

            return ret;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Defaults to false, so values parsed from a record are stored padded to their full width.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to be set before the round trip below, so the values are
                // reprocessed under the new mode.
                _autoTrimFields = value;
                // Builds the record from the current values and parses it back, which passes every
                // value through its setter again. Example: CaseNum stored as "ABC" plus 17 spaces
                // becomes "ABC" when the flag is turned on.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Loops run from 0 to tFieldCount - 1, so this must match the number of cases in the field
        /// tables, 15 here.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Equals the sum of all fifteen field widths.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Specifies the Traffic Case Number associated to the crash for which the property record is to be created.<para />
        /// - Character(20) - Required<para />
        /// Note: The character length is defined by the maximum length allowed by the Case Number Mask field in the Customer table for the specified agency.
        /// </summary>
        public string CaseNum
        {
            get
            {
                return _caseNum;
            }
            set
            {
                // Input longer than the width is cut to it and keeps any spaces, even when
                // AutoTrimFields is on. Input within the width is trimmed, or padded to 20, by
                // GetAutoTrimmedField. Every property below follows this rule with its own width.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Identifies the state form item/area/collection/page number to which the property record belongs.<para />
        /// - Character(3) - Required
        /// </summary>
        public string StateFormItemNumber
        {
            get
            {
                return _stateFormItemNumber;
            }
            set
            {
                if (value.Length > 3)
                {
                    _stateFormItemNumber = value.Substring(0, 3);
                }
                else
                {
                    _stateFormItemNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Contains the GUID (unique identifier) of the property in the Properties.dat record.<para />
        /// - Character(32) - Required
        /// </summary>
        public string CrashPropertyGUID
        {
            get
            {
                return _crashPropertyGUID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _crashPropertyGUID = value.Substring(0, 32);
                }
                else
                {
                    _crashPropertyGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Contains the property type of the property in the Properties.dat record.<para />
        /// - Character(1) - Required<para />
        /// <para />
        /// <para />
        ///   R (real)<para />
        /// - P(personal)<para />
        /// - M (mobile)<para />
        /// - O (other)
        /// </summary>
        public string CrashPropertyType
        {
            get
            {
                return _crashPropertyType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _crashPropertyType = value.Substring(0, 1);
                }
                else
                {
                    _crashPropertyType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Contains the description of the damage done to the property.<para />
        /// - Character(60) - Required for CrashPropertyType real only
        /// </summary>
        public string DamageDescription
        {
            get
            {
                return _damageDescription;
            }
            set
            {
                if (value.Length > 60)
                {
                    _damageDescription = value.Substring(0, 60);
                }
                else
                {
                    _damageDescription = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Contains the property estimate.<para />
        /// - Character(12) - Required for CrashPropertyType real only
        /// </summary>
        public string DamageEstimate
        {
            get
            {
                return _damageEstimate;
            }
            set
            {
                if (value.Length > 12)
                {
                    _damageEstimate = value.Substring(0, 12);
                }
                else
                {
                    _damageEstimate = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// Contains the state form type code for property(ies).<para />
        /// - Character(6) - Required for CrashPropertyType real only<para />
        /// <para />
        /// <para />
        ///   Collect damage data for<para />
        /// - property?<para />
        /// - 1-YES<para />
        /// - 2-NO
        /// </summary>
        public string StateFormTypeCode
        {
            get
            {
                return _stateFormTypeCode;
            }
            set
            {
                if (value.Length > 6)
                {
                    _stateFormTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _stateFormTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Indicates the distance property was from the curb.<para />
        /// - Character(6) - Required for CrashPropertyType real only
        /// </summary>
        public string FeetFromCurb
        {
            get
            {
                return _feetFromCurb;
            }
            set
            {
                if (value.Length > 6)
                {
                    _feetFromCurb = value.Substring(0, 6);
                }
                else
                {
                    _feetFromCurb = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Contains the Date the record was created.<para />
        /// - Character(08) - Required<para />
        /// Note: Format is yyyymmdd
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Contains the Time the record was created.<para />
        /// - Character(04) - Required<para />
        /// Note: Format is HHMM, where HH = Hour (00-24), MM = Minute (00-59)
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

                /// <summary>
        /// Contains the ID of the person who created the record.<para />
        /// - Character(07) - Required<para />
        /// Note: Format is Dept (3 characters), Emp# (4 characters)
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Contains the Date the crash object was last saved.<para />
        /// - Character(08) - Required<para />
        /// Note: Format is yyyymmdd
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Contains the Time the crash object was last saved.<para />
        /// - Character(04) - Required<para />
        /// Note: Format is HHMM, where HH = Hour (00-24), MM = Minute (00-59)
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

                /// <summary>
        /// Contains the ID of the person who last saved the crash object.<para />
        /// - Character(07) - Required<para />
        /// Note: Format is Dept (3 characters), Emp# (4 characters)
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Filler sized to make the record a fixed length.<para />
        /// - Character(205)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 205)
                {
                    _filler = value.Substring(0, 205);
                }
                else
                {
                    // The 205-character filler starts at 178 and brings the record to its fixed
                    // 383 characters.
                    _filler = GetAutoTrimmedField(value, 205);
                }
            }
        }
        #endregion
    }

}
