using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width record of twelve fields totalling 623 characters. Each field lives in its own
    /// property, and tRecBuffer joins or splits them by field number. The order in tFieldName,
    /// tFieldLength, tGetFieldValue and tSetFieldValue must therefore stay the same.
    /// </summary>
    [Serializable]
    public class MsgAuto : IDisposable, IZalveroCommonObject
    {
        // by default the .AutoTrimFields property is false, allowing the record to be padded up to its normal, full-length
        // if .AutoTrimFields is set to true, the fields will be trimmed of leading and trailing spaces
        // note that trailing space trimming affects game-changing fields such as owning unit status and beat

        #region ZalveroLib version 2 objects Dispose support

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        private bool _disposed;
        /// <summary>
        /// Dispose releases nothing. It only sets the flag, and later calls leave it set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion


        #region declarations

        /// <summary>
        /// Default value is false.
        /// Set to true to have fields stored without padding (i.e. "ABC" versus "ABC             ")
        /// Must be set back to false if sending or receiving a message that was sent or will be received using the default or "false" setting
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Default value is false.
        /// Set to true to have fields stored without padding (i.e. "ABC" versus "ABC             ")
        /// Must be set back to false if sending or receiving a message that was sent or will be received using the default or "false" setting
        /// </summary>
        public bool AutoTrimFields //default setting for the auto-space feature; to be utilized by the set accessors
        {
            set
            {
                // Store the flag before the round trip that follows. The getter rebuilds the
                // padded record and the setter splits it back through every field property, so
                // values stored earlier get trimmed (true) or padded again (false). Reversing the
                // two steps would reformat the fields under the old mode.
                _autoTrimFields = value;

                //setting the record buffer to itself ensures all
                //values added prior to the setting of this property are autofitted accordingly
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

        /// <summary>
        /// Sum of the field widths: 20+1+1+1+50+7+8+4+7+8+4+512 = 623. A width change needs this
        /// value and tFieldStartPosition changed with it, because nothing derives one from the
        /// other.
        /// </summary>
        private short _fixedRecordLength = 623;
        /// <summary>
        /// fixed length of non-variable size portion of a record
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Must equal the number of cases in the field switches, since both the build and the split
        /// loop over 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 12;
        /// <summary>
        /// this property will be excluded from field access object models
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// read-write property
        /// format-specific definition of current record
        /// can be multiple types of records in this structure, offset and length are static
        /// </summary>
        public string tRecBuffer
        {
            // Builds the record from the current property values, in field order, starting from an
            // empty buffer each time.
            get
            {
                PrepAddToRecord();

                for (short x = 0; x <= tFieldCount - 1; x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Every field is padded to its width here whatever AutoTrimFields is, so a
                        // trimmed value cannot pull later fields left. This matters most for the
                        // three one-character flags, where an empty trimmed flag would otherwise
                        // shift Description and everything after it. AddToRecord gets -1 and
                        // appends the padded text as it is. The result is always exactly 623
                        // characters.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x), -1);
                    }
                }

                // GetRecord only pads a build shorter than 623. With every field padded above, the
                // build already has that length.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The split walks the widths in order from the first character and does not use
                // tFieldStartPosition. Characters past 623 are ignored. If the input ends inside a
                // field, that field and all after it are set empty, and a null or empty value
                // clears every field. Example: a 100-character input fills ID through ModifiedID
                // from its first 99 characters. ModifiedDate would end at 107, so it, ModifiedTime
                // and Filler are cleared.
                PrepGetField(value);

                for(short x = 0; x <= tFieldCount - 1; x++)
                {
                    if(tFieldName(x) != "VarPortion")
                    {
                        // Each piece goes through its property setter, so the current
                        // AutoTrimFields decides whether it is stored padded or trimmed.
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        tSetFieldValue(x, GetField(-1));
                    }
                }
            }
        }

        #endregion

        // field access object model for MsgAuto
        #region field access methods - Non-variable portion of autonomous record

        #region declarations

        /// <returns>string (raw data)</returns>

        private string _iD = String.Empty;
        private string _automaticSendYN = String.Empty;
        private string _exclusiveYN = String.Empty;
        private string _activeYN = String.Empty;
        private string _description = String.Empty;
        private string _createdID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _filler = String.Empty;
        /// <summary >autonomous identifier</summary>
        /// <returns>string (user friendly)</returns>
        public string ID
        {
            get { return _iD; }
            set
            {
                // A longer value is cut to 20 and kept as it is, without trimming even when
                // AutoTrimFields is true. A shorter one is trimmed or padded to 20. A null value
                // throws because Length is read first. The other field setters follow the same
                // rule with their own widths.
                if (value.Length > 20) //field 1 fixed length
                {
                    _iD = value.Substring(0, 20);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 20); //field 1 fixed length
                }
            }
        }
        public string AutomaticSendYN
        {
            get { return _automaticSendYN; }
            set
            {
                // Example of the cut: "Yes" is stored as "Y". An empty value becomes one space, or
                // stays empty when trimming.
                if (value.Length > 1) //field 2 fixed length
                {
                    _automaticSendYN = value.Substring(0, 1);
                }
                else
                {
                    _automaticSendYN = GetAutoTrimmedField(value, 1); //field 2 fixed length
                }
            }
        }
        public string ExclusiveYN
        {
            get { return _exclusiveYN; }
            set
            {
                if (value.Length > 1) //field 3 fixed length
                {
                    _exclusiveYN = value.Substring(0, 1);
                }
                else
                {
                    _exclusiveYN = GetAutoTrimmedField(value, 1); //field 3 fixed length
                }
            }
        }
        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                if (value.Length > 1) //field 4 fixed length
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1); //field 4 fixed length
                }
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                if (value.Length > 50) //field 5 fixed length
                {
                    _description = value.Substring(0, 50);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 50); //field 5 fixed length
                }
            }
        }
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7) //field 6 fixed length
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7); //field 6 fixed length
                }
            }
        }
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8) //field 7 fixed length
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8); //field 7 fixed length
                }
            }
        }
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4) //field 8 fixed length
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4); //field 8 fixed length
                }
            }
        }
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7) //field 9 fixed length
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7); //field 9 fixed length
                }
            }
        }
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) //field 10 fixed length
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8); //field 10 fixed length
                }
            }
        }
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4) //field 11 fixed length
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4); //field 11 fixed length
                }
            }
        }
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 512) //field 12 fixed length
                {
                    _filler = value.Substring(0, 512);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 512); //field 12 fixed length
                }
            }
        }
        #endregion

        #region available methods

        /// <summary>
        /// Field numbers are 0-based and follow the record order. An unknown number gives an empty
        /// name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "AutomaticSendYN";
                case 2:
                    return "ExclusiveYN";
                case 3:
                    return "ActiveYN";
                case 4:
                    return "Description";
                case 5:
                    return "CreatedID";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Names match case-sensitively, and an unknown or null name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch(fieldName)
            {
                case "ID":
                    return 0;
                case "AutomaticSendYN":
                    return 1;
                case "ExclusiveYN":
                    return 2;
                case "ActiveYN":
                    return 3;
                case "Description":
                    return 4;
                case "CreatedID":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets, each being the previous offset plus the previous width, e.g.
        /// Description at 23 = 22 + 1, CreatedID at 73 = 23 + 50 and Filler at 111 = 107 + 4. An
        /// unknown number also gives 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 23;
                case 5:
                    return 73;
                case 6:
                    return 80;
                case 7:
                    return 88;
                case 8:
                    return 92;
                case 9:
                    return 99;
                case 10:
                    return 107;
                case 11:
                    return 111;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used by both the build and the split, and they must add up to tFixedRecLen. An
        /// unknown number gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20; //auto ID - fixed at 20
                case 1:
                    return 1; //auto automatically send - fixed at 1
                case 2:
                    return 1; //is this auto type exclusive - fixed at 1
                case 3:
                    return 1; //is this auto type active - fixed at 1
                case 4:
                    return 50; //description - fixed at 50
                case 5:
                    return 7; //created by user ID/station ID - fixed at 7 no leading 0s
                case 6:
                    return 8; //created date - fixed at 8 in YYYYMMDD format
                case 7:
                    return 4; //created time - fixed at 4 in HHMM format
                case 8:
                    return 7; //modified by user ID/station ID - fixed at 7 no leading 0s
                case 9:
                    return 8; //modified date - fixed at 8 in YYYYMMDD format
                case 10:
                    return 4; //modified time - fixed at 4 in HHMM format
                case 11:
                    return 512; //filler - fixed at 512
                default:
                    return 0;
            }
        }

        /// <summary>
        /// An unknown number gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0:
                    return this.ID;
                case 1:
                    return this.AutomaticSendYN;
                case 2:
                    return this.ExclusiveYN;
                case 3:
                    return this.ActiveYN;
                case 4:
                    return this.Description;
                case 5:
                    return this.CreatedID;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// An unknown number is ignored. A null value throws in the property setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
                case 0:
                    this.ID = fieldValue;
                    break;
                case 1:
                    this.AutomaticSendYN = fieldValue;
                    break;
                case 2:
                    this.ExclusiveYN = fieldValue;
                    break;
                case 3:
                    this.ActiveYN = fieldValue;
                    break;
                case 4:
                    this.Description = fieldValue;
                    break;
                case 5:
                    this.CreatedID = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedID = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// may be used to initialize a record object
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields false each field becomes spaces of its full width, and with true
            // an empty string. tRecBuffer returns 623 spaces either way.
            for(short x = 0; x <= tFieldCount - 1; x++)
            {
                tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// clones a valid object of its same type
        /// clears the record if the source was not the same type
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null) //null object reference means no cloning source
                {
                    // Types are compared by Name only. A same-named type from another namespace
                    // passes this test, but reading the value through this type's PropertyInfo
                    // then throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name) //clone only of same object type
                    {
                        // The source's full padded buffer is read and split here. The copy is
                        // therefore stored under this object's AutoTrimFields, not the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty; //type mismatch, clear current value
                    }
                }
                else
                {
                    tRecBuffer = string.Empty; //null object ref passed, clear current value
                }
            }
            catch
            {
                tRecBuffer = string.Empty; //error during cloning operation, clear current value
            }
        }

        #endregion

        /// <summary>
        /// Trim also removes leading spaces, and padding later adds only trailing ones, so lost
        /// leading spaces are not restored. Example: " 12" in a 7-wide field becomes "12", and
        /// after switching back it is "12" followed by five spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if(_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion End Non-Variable Portion of Autonomous


        #region VarPortion does not include field declarations or methods

        #region private members

        /// <summary>
        /// Build and split state stays in these fields between calls. Overlapping builds or splits
        /// on one instance would mix their positions.
        /// </summary>
        private string _recordToBuild;
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read. -1 means the split has ended.
        /// </summary>
        private short _nextStartField;

        #endregion

        #region private methods

        private void PrepAddToRecord()
        {
            //start a new record
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record being built.
        /// </summary>
        /// <param name="field">Data to be added.</param>
        /// <param name="fieldLength">Length of data to be added</param>
        private void AddToRecord(string field, short fieldLength)
        {
            //adding a field with a fixed length causes padding of field if necessary
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
                //adding a field with a fixed length of -1 indicates a VarPortion field, so adding without padding
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// prepares a record split
        /// </summary>
        /// <param name="entireRecord">the entire record from which to pull data</param>
        private void PrepGetField(string entireRecord)
        {
            //store the record to be split off internally
            _recordToSplit = entireRecord;

            //start the first start position at the beginning of the record (1, the first character)
            _nextStartField = 1;
        }

        /// <summary>
        /// returns the next field of the record being split
        /// must execute PrepGetField function prior to using this function!
        /// </summary>
        private string GetField(short fieldLength)
        {
            string @return = String.Empty;

            try
            {
                // Once the position is -1, every later field comes back empty without reading.
                if (_nextStartField > 0)
                {
                    //if the length of the field is greater than 0 have to set next start field and start position accordingly.
                    if (fieldLength > 0)
                    {
                        // Throws when the field runs past the end of the record or the record is
                        // null. The catch turns that into an empty field and ends the split.
                        @return = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        //adjust next start field to the new value
                        _nextStartField += fieldLength;

                        //if the next start field will exceed the original record length then that is the last field spliced
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Reaching the exact end also ends the split, e.g. a 623-character
                            // record leaves the position at 624 after Filler.
                            _nextStartField = -1;
                        }
                    }
                        //if the length of the field is -1, grab everything to the end and set at -1
                    else
                    {
                        @return = _recordToSplit.Substring(_nextStartField - 1); //-1 in this case indicates that this field is the last field
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            //general case (or "else") is to return empty string in the event a split could not be made
            return @return;
        }

        /// <summary>
        /// accepts the smallest possible record length and pads the resultant record to smallestLength if it built to an incorrect length
        /// this is to account for a case where a user builds an object improperly and fails to pad fields even though they are not
        /// at the end of the fields, or any other circumstance where the field padding has not occurred properly. the result is
        /// that the size of the entire record is always guaranteed to be up to the smallest possible record length
        /// </summary>
        /// <returns>The record built, or a size up to smallestLength if size is incorrect.</returns>
        private string GetRecord(short smallestLength)
        {
            // A build longer than smallestLength is returned whole. Only a shorter one is padded.
            string @return = string.Empty;

            //perform size integrity check
            //pad the record to the minimum size expected if necessary (should never be necessary but this is a safe-guard)
            if (_recordToBuild.Length < smallestLength)
            {
                //make sure smallest size is greater than 0
                if (smallestLength > 0)
                {
                    //note that this will result in the minimum record size being returned if the record didn't build properly
                    @return = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    //smallest size is less than 1, no way this is a valid record size, just return the record built
                    @return = _recordToBuild;
                }
            }
            else
            {
                @return = _recordToBuild;
            }

            return @return;
        }

        #endregion

        #endregion
        //end VarPortion region
    }
}
