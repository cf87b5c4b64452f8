using System;

#pragma warning disable 219

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A fixed 50-character record with six fields in this order and width: UserId 7, CorrelationId
    /// 10, AgencyId 10, DeviceOri 9, ImageRequested 1, Filler 13. It has no variable part, so
    /// tRecBuffer always reads back exactly 50 characters, and parsing ignores anything past
    /// character 50.
    /// </summary>
    [Serializable]
    public class MaUserContextString : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
	 /// <summary>
        /// The Dispose Flag
        /// </summary>
        private bool _disposed;
        
        /// <summary>
        /// Must equal the sum of the field widths: 7+10+10+9+1+13 = 50. GetRecord pads a shorter
        /// record up to this length but never cuts a longer one.
        /// </summary>
        private short _fixedRecordLength = 50;
        /// <summary>
        /// Must match the number of cases in the ordinal switches below. The build and parse loops
        /// walk ordinals 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 6;

        /// <summary>
        /// Gets or sets the AutoTrimFields Flag
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
        		// Runs the current values through the buffer and back so they are stored again
        		// under the new flag. Turning it on trims every field. Turning it off pads every
        		// field back to its width. The flag has to be set before this line, because the
        		// parse reads it.
        		tRecBuffer = tRecBuffer;		//refresh the fields with the last buffer
            }
        }
        private bool _autoTrimFields;
        
        
        public int tFieldCount
        {
            get { return _fieldCount; }
        }


        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }


        /// <summary>
        /// Reading builds the record from the current field values. Writing splits the text by
        /// field width and stores each piece through its property setter, so truncation and
        /// AutoTrimFields apply to parsed values as well.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                String strTempField = String.Empty;

                // Build the entire record 1 field at a time
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // No field in this layout is named VarPortion, so every field takes this
                    // branch. Each field adds exactly its width, because the setters cap stored
                    // values at that width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The value is padded here, so AddToRecord gets -1 and adds nothing more.
                        // A field trimmed by AutoTrimFields still fills its whole slot.
                        AddToRecord(String.Copy(tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(String.Copy(tGetFieldValue(i)), -1);
                    }
                }

                // extract the entire record into a variable
                return GetRecord(tFixedRecLen);
            }                //end of GET property

            set
            {
                // Populate the fields
                PrepGetField(value);
                // Fields must be read in ordinal order, because GetField keeps one running cursor
                // and each call uses up the next tFieldLength characters.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }        //end of LET property
        }



        /// <summary>
	 /// Gets or Sets the Field Value from Property UserId 
	 /// </summary>
        public string  UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                // Values longer than 7 are cut to their first 7 characters with no trimming, even
                // when AutoTrimFields is on. Shorter values go through GetAutoTrimmedField. A null
                // value throws on value.Length.
                if (value.Length > 7)
                {
                    _userId = value.Substring(0, 7);
                }
                else
                {
                    _userId = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _userId = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property CorrelationId 
	 /// </summary>
        public string  CorrelationId
        {
            get
            {
                return _correlationId;
            }
            set
            {
                // Same rule at width 10: "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
                if (value.Length > 10)
                {
                    _correlationId = value.Substring(0, 10);
                }
                else
                {
                    _correlationId = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _correlationId = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property AgencyId 
	 /// </summary>
        public string  AgencyId
        {
            get
            {
                return _agencyId;
            }
            set
            {
                // Width 10 has to match tFieldLength(2) and the slot from offset 17 to 26.
                if (value.Length > 10)
                {
                    _agencyId = value.Substring(0, 10);
                }
                else
                {
                    _agencyId = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _agencyId = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property DeviceOri 
	 /// </summary>
        public string  DeviceOri
        {
            get
            {
                return _deviceOri;
            }
            set
            {
                // Width 9 has to match tFieldLength(3) and the slot from offset 27 to 35.
                if (value.Length > 9)
                {
                    _deviceOri = value.Substring(0, 9);
                }
                else
                {
                    _deviceOri = GetAutoTrimmedField(value, 9);
                }
            }
        }
        private string _deviceOri = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property ImageRequested 
	 /// </summary>
        public string  ImageRequested
        {
            get
            {
                return _imageRequested;
            }
            set
            {
                // One character: "YES" is stored as "Y". An empty value becomes a single space
                // unless AutoTrimFields is on.
                if (value.Length > 1)
                {
                    _imageRequested = value.Substring(0, 1);
                }
                else
                {
                    _imageRequested = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _imageRequested = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property Filler 
	 /// </summary>
        public string  Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // The last slot, offsets 37 to 49. 37 + 13 = 50 closes the record.
                if (value.Length > 13)
                {
                    _filler = value.Substring(0, 13);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 13);
                }
            }
        }
        private string _filler = String.Empty;


        public MaUserContextString()
        {}


        /// <summary>
        /// Implement IDisposable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// The Dispose implementation method
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Only sets the flag. The record holds nothing but strings and numbers, and a second
            // call changes nothing.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }


        /// <summary>
        /// Get field name based on ordinal position.  Field name are case sensitive.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of field within record layout</param>
        /// <returns>Name of field at specified ordinal position</returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "UserId";
                case 1:
                    return "CorrelationId";
                case 2:
                    return "AgencyId";
                case 3:
                    return "DeviceOri";
                case 4:
                    return "ImageRequested";
                case 5:
                    return "Filler";
                default:
                    // An out-of-range ordinal gives an empty name instead of throwing.
                    return String.Empty;
            }
        }


        /// <summary>
        /// Get field ordinal number based on Name.  Field name is case sensitive.
        /// </summary>
        /// <param name="fieldName">Name of field as case sensitive</param>
        /// <returns>Ordinal position of field, '-1' if not found</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so "userid" returns -1.
            switch (fieldName)
            {
                case "UserId":
                    return 0;
                case "CorrelationId":
                    return 1;
                case "AgencyId":
                    return 2;
                case "DeviceOri":
                    return 3;
                case "ImageRequested":
                    return 4;
                case "Filler":
                    return 5;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Get field start position based on ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of field within record layout</param>
        /// <returns>Start position of field at specified ordinal position</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based. Each one is the previous start plus that field's width, e.g.
            // AgencyId at 7 + 10 = 17.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 17;
                case 3:
                    return 27;
                case 4:
                    return 36;
                case 5:
                    return 37;
                default:
                    // An unknown ordinal returns 0, the same value as UserId, so check the ordinal
                    // before trusting the result.
                    return 0; // returned if doesn't exist
            }
        }


        /// <summary>
        /// Get field length based on ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of field within record layout</param>
        /// <returns>Length of field at specified ordinal position</returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 10;
                case 2:
                    return 10;
                case 3:
                    return 9;
                case 4:
                    return 1;
                case 5:
                    return 13;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Get field value based on ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of field within record layout</param>
        /// <returns>Value of field at specified ordinal position</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.UserId;
                case 1:
                    return this.CorrelationId;
                case 2:
                    return this.AgencyId;
                case 3:
                    return this.DeviceOri;
                case 4:
                    return this.ImageRequested;
                case 5:
                    return this.Filler;
                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// Set field value based on ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of field within record layout</param>
        /// <param name="fieldValue">Value of field to set</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An ordinal with no case is ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.UserId = fieldValue;
                    break;
                case 1:
                    this.CorrelationId = fieldValue;
                    break;
                case 2:
                    this.AgencyId = fieldValue;
                    break;
                case 3:
                    this.DeviceOri = fieldValue;
                    break;
                case 4:
                    this.ImageRequested = fieldValue;
                    break;
                case 5:
                    this.Filler = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Prepare tRecBuffer by setting all its variables to string.empty
        /// </summary>
        public void tClearRec()
        {
            // Each field goes through its setter. With AutoTrimFields off, each field becomes
            // spaces of its own width; with it on, each becomes empty. Either way tRecBuffer then
            // reads as 50 spaces.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }


        /// <summary>
        /// Take data passed in and set it into the current record
        /// </summary>
        /// <param name="sourceRecObj">Record to be cloned into the current object</param>
        public void tClone(object sourceRecObj)
        {
            // A null source, a type mismatch or any exception clears this record by parsing an
            // empty buffer. The result is either a full copy or all fields cleared.
            try
            {
                if (sourceRecObj != null)
                {
                    //make sure this IS the same type of objects
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the text buffer rather than field by field, so the
                        // source's values are stored again under this record's AutoTrimFields
                        // setting.
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }



        /// <summary>
        /// Trims or pads a field value depending on the AutoTrimFields flag
        /// </summary>
        /// <param name="fieldValue">Value of the field</param>
        /// <param name="fieldLength">Length to pad the field to</param>
        /// <returns>Trimmed or padded field value</returns>
        private String GetAutoTrimmedField(String fieldValue, short fieldLength)
        {
            String autoTrimString = String.Empty;

            // Only reached for values no longer than the width. Trim drops leading as well as
            // trailing white space, so "  AB" comes back as "AB" and sits left-aligned in the
            // rebuilt buffer.
            if (_autoTrimFields == true)
            {
                autoTrimString = fieldValue.Trim();
            }
            else
            {
                // Without the flag, "AB" at width 7 is stored as "AB" plus five spaces.
                autoTrimString = fieldValue.PadRight(fieldLength);
            }

            return autoTrimString;
        }


        //String used to split value into fields
        private string _recordToSplit;
        private short _nextStartField;


        /// <summary>
        /// Resets internal variables to start stepping through recordToSplit.
        /// </summary>
        /// <param name="entireRecord">Record to be "split" across individual record properties</param>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts 1 before calling Substring. The value -1
            // means the input is used up.
            _nextStartField = 1;
        }


        /// <summary>
        /// Gets fields from record being "pseudo split" in each record.
        /// Each record property calls this function to get their value from 
        /// recordToSplit, split apart.
        /// </summary>
        /// <param name="fieldLength">Length of field to return</param>
        /// <returns>String containing fieldLength-sized value of recordToSplit from startField to startField + fieldLength</returns>
        private String GetField(short fieldLength)
        {
            string buff = String.Empty;

            try
            {
                // Once the cursor is -1, every remaining field comes back empty instead of
                // throwing.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws, and the
                        // catch empties this field and every later one. A 20-character buffer
                        // fills UserId and CorrelationId, but AgencyId needs offsets 17 to 26 and
                        // comes back empty, as does every field after it. A null buffer empties
                        // every field.
                        buff = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A 50-character buffer leaves the cursor at 51 after Filler, which ends
                        // the read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the buffer. Only a field named
                        // VarPortion is read this way.
                        buff = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }

            return buff;
        }


        //String used to build record
        private string _recordToBuild;


        /// <summary>
        /// Resets internal variables to start stepping through recordToBuild.
        /// </summary>
        private void PrepAddToRecord()
        {
            // _recordToBuild belongs to the instance and is reused on every read of tRecBuffer.
            // Without this reset, each read would append to the one before.
            _recordToBuild = String.Empty;
        }


        /// <summary>
        /// Adds properties are "built back" into an entire record.
        /// Each record property calls this function to add its 
        /// formatted/sized field value to recordToBuild.
        /// </summary>
        /// <param name="fieldLength">Length of field to add</param>
        private void AddToRecord(String field, short fieldLength)
        {
            // Every caller here passes -1 and pads the value itself, so the value is added as
            // given.
            if (fieldLength > 0)
            {
                //if the field length's greater than 0, pad the value it accordingly
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                //otherwise just add it (either fixed or variable, the value's already sized)
                _recordToBuild = _recordToBuild + field;
            }
        }


        /// <summary>
        /// Extracts built record to smallestLength
        /// smallestLength will be either the length of the recordToBuild 
        /// or the fixed portion of the record
        /// </summary>
        private String GetRecord(short smallestLength)
        {
            string outBuff = String.Empty;
            // A short record is padded to exactly smallestLength. One that is already as long or
            // longer is returned whole.
            if (_recordToBuild.Length < smallestLength)
            {
                //if the record's currently shorter than the smallestLength, 
                if (smallestLength > 0)
                {
                    //pad it to the smallestLength
                    outBuff = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    //if smallestLength's empty, return the record
                    outBuff = _recordToBuild;
                }
            }
            else
            {
                //otherwise, return the entire record
                outBuff = _recordToBuild;
            }

            return outBuff;
        }
            
    }
}
