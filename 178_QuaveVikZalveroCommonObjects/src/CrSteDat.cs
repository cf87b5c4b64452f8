namespace QuaveVik.Zalvero.Common.Objects {
    public partial class CrSteDat
    {
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. The value -1 means the input is used up, and
        /// every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        #region Methods

        /// <summary>
        /// Builds the 379-character fixed part followed by VarPortion, so the record is 379
        /// characters plus the length of VarPortion.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the text left from an earlier build. Without this, each read would append
                // to the last result.
                PrepAddToRecord();

                for (short F = 0; F <= tFieldCount - 1; F++)
                {
                    // The sixteen fixed fields take this branch. VarPortion, field 16, is the only
                    // one not padded.
                    if (this.tFieldName(F) != "VarPortion")
                    {
                        // Padding each value to its width keeps later fields at their start
                        // positions even when values are stored trimmed. The -1 stops AddToRecord
                        // from padding again.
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

                // The fixed widths sum to 379, which is also where VarPortion starts. A longer
                // record, carrying VarPortion text, is returned whole.
                return GetRecord(this.tFixedRecLen);
            }
            // Splits a record in field order. Each value goes through its property setter, so it
            // is trimmed or padded under the current AutoTrimFields mode.
            set
            {
                // This method takes the value of a fully populated record; we will break apart
                // the record and stuff the appropriate field values.
                PrepGetField(value);

                for (short F = 0; F <= tFieldCount - 1; F++)
                {
                    // VarPortion reads the rest of the record from 379. For a record of exactly
                    // 379 characters the cursor is already -1 after Filler, so VarPortion becomes
                    // empty. For 384 characters it receives the last 5.
                    if (this.tFieldName(F) != "VarPortion")
                    {
                        // A null or too-short record leaves the overrunning field and every field
                        // after it empty, VarPortion included.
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

        #region Private functions

        private void PrepAddToRecord()
        {
            // render any left-overs useless
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field. Otherwise the field is appended as given, and a
            // null field adds nothing.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // save the record to be split
            _recordToSplit = entireRecord;
            // start pulling fields from the first position
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string ret = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    // A zero or negative length takes everything from the cursor to the end, as
                    // used for VarPortion.
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, so one is subtracted for Substring. Substring
                        // throws when the field overruns the record, and that lands in the catch
                        // below.
                        ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading Filler from a 379-character record leaves the cursor at 380,
                        // past the end. It becomes -1 and VarPortion reads nothing.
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
                // Any failure ends the read, and the field comes back empty rather than partial.
                // Example: with a 190-character record, CreatedID ends at 187. ModifiedDate needs
                // 188-195 and throws, so ModifiedDate and every field after it are empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return ret;
        }

        private string GetRecord(short smallestLength)
        {
            string ret = string.Empty;

            // Only a record shorter than smallestLength is padded. A longer one is returned whole
            // and never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Builds the record from the current values and parses it back, so each fixed
                // field is trimmed or padded again under the new mode. The flag has to be set
                // first. VarPortion is re-read as the remainder of the record, and its setter
                // neither trims nor pads it.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Counts 17 fields, VarPortion included. Loops run from 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                // Covers the fixed part only; VarPortion is not counted.
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Specifies the Traffic Case Number associated to the crash for which the OSDM occurrence item record is to be saved.<para />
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
                // GetAutoTrimmedField. Every fixed-width property below follows this rule with its
                // own width.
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
        /// Identifies the state form to which the OSDM occurrence item record belongs.<para />
        /// - Character(2) - Required
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Identifies the state form version to which the OSDM occurrence item record belongs.<para />
        /// - Character(30) - Required
        /// </summary>
        public string StateVersionID
        {
            get
            {
                return _stateVersionID;
            }
            set
            {
                if (value.Length > 30)
                {
                    _stateVersionID = value.Substring(0, 30);
                }
                else
                {
                    _stateVersionID = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Identifies the state form item/area/collection/page number to which the OSDM occurrence item record belongs.<para />
        /// - Character(3) - Required
        /// </summary>
        public string StateFieldID
        {
            get
            {
                return _stateFieldID;
            }
            set
            {
                if (value.Length > 3)
                {
                    _stateFieldID = value.Substring(0, 3);
                }
                else
                {
                    _stateFieldID = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Identifies the item number in the state form to which the OSDM occurrence item record belongs.<para />
        /// - Character(3) - Optional
        /// </summary>
        public string OccurranceItemNumber
        {
            get
            {
                return _occurranceItemNumber;
            }
            set
            {
                if (value.Length > 3)
                {
                    _occurranceItemNumber = value.Substring(0, 3);
                }
                else
                {
                    _occurranceItemNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Defines the actual occurrence item record data.<para />
        /// - Character(100) - Required
        /// </summary>
        public string FieldData
        {
            get
            {
                return _fieldData;
            }
            set
            {
                if (value.Length > 100)
                {
                    _fieldData = value.Substring(0, 100);
                }
                else
                {
                    _fieldData = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Indicates the total length of the occurrence item record data.<para />
        /// - Character(10) - Required
        /// </summary>
        public string FieldDataLength
        {
            get
            {
                return _fieldDataLength;
            }
            set
            {
                if (value.Length > 10)
                {
                    _fieldDataLength = value.Substring(0, 10);
                }
                else
                {
                    _fieldDataLength = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Indicates whether another OSDM occurrence item record is saved under the same case number, state number, and state item number.<para />
        /// - Character(1) - Required<para />
        /// <para />
        /// <para />
        ///   Y<para />
        /// - N
        /// </summary>
        public string MoreDataInVarPortionYN
        {
            get
            {
                return _moreDataInVarPortionYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _moreDataInVarPortionYN = value.Substring(0, 1);
                }
                else
                {
                    _moreDataInVarPortionYN = GetAutoTrimmedField(value, 1);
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
        /// GUID associated with this record.<para />
        /// - Character(32)
        /// </summary>
        public string ObjectGUID
        {
            get
            {
                return _objectGUID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _objectGUID = value.Substring(0, 32);
                }
                else
                {
                    _objectGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Filler sized to make the record a fixed length.<para />
        /// - Character(140)
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 140)
                {
                    _filler = value.Substring(0, 140);
                }
                else
                {
                    // The 140-character filler starts at 239 and brings the fixed part to 379.
                    _filler = GetAutoTrimmedField(value, 140);
                }
            }
        }

        /// <summary>
        /// A variable sized portion of the crash state data record.<para />
        /// - VarChar(16005)
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stores the value as given. There is no cut to 16005 characters and no trim or
                // pad, so AutoTrimFields has no effect here.
                _varPortion = value;
            }
        }

        #endregion
    }

}
