using System;

#pragma warning disable 219

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A fixed 451-character record with thirteen fields in this order and width: LicenseType 10,
    /// SystemCode 3, SerialNum 8, DeviceID 100, Description 100, ActiveYN 1, CreatedDate 8,
    /// CreatedTime 4, CreatedID 7, ModifiedDate 8, ModifiedTime 4, ModifiedID 7, Filler 191. It has
    /// no variable part, so tRecBuffer always reads back exactly 451 characters, and parsing
    /// ignores anything past character 451.
    /// </summary>
    [Serializable]
    public class MDevice : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
	 /// <summary>
        /// The Dispose Flag
        /// </summary>
        private bool _disposed;
        
        /// <summary>
        /// Must equal the sum of the widths: 10+3+8+100+100+1+8+4+7+8+4+7+191 = 451. If a width
        /// changes, change this value, the setter limits, tFieldLength and tFieldStartPosition
        /// together, or every later field shifts.
        /// </summary>
        private short _fixedRecordLength = 451;
        /// <summary>
        /// Must match the thirteen cases in each ordinal switch. The loops walk ordinals 0 to 12.
        /// </summary>
        private int _fieldCount = 13;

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
        		// Sends the current values through the buffer and back so each one is stored again
        		// under the new flag: trimmed when it is switched on, padded to width when it is
        		// switched off. The flag must be assigned first, because the parse reads it.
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
        /// Reading builds the 451-character record from the fields. Writing splits the given text
        /// at the fixed widths and stores each piece through its property setter, so the truncation
        /// and trimming rules apply to parsed data too.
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
                    // No field here is named VarPortion, so every field takes the fixed branch and
                    // adds exactly its width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here, which is why AddToRecord gets -1. Trimmed values
                        // still fill their whole slot, so the layout does not depend on
                        // AutoTrimFields.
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
                // Order matters: GetField advances one shared cursor, so field i is read only
                // after fields 0 to i-1 have taken their characters.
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
	 /// Gets or Sets the Field Value from Property LicenseType 
	 /// </summary>
        public string  LicenseType
        {
            get
            {
                return _licenseType;
            }
            set
            {
                // Longer values are cut to their first 10 characters with no trim, even when
                // AutoTrimFields is on. Shorter values are trimmed or padded by
                // GetAutoTrimmedField. A null value throws on value.Length.
                if (value.Length > 10)
                {
                    _licenseType = value.Substring(0, 10);
                }
                else
                {
                    _licenseType = GetAutoTrimmedField(value, (short)10);
                }
            }
        }
        private string _licenseType = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property SystemCode 
	 /// </summary>
        public string  SystemCode
        {
            get
            {
                return _systemCode;
            }
            set
            {
                // Width 3: "ABCD" is stored as "ABC".
                if (value.Length > 3)
                {
                    _systemCode = value.Substring(0, 3);
                }
                else
                {
                    _systemCode = GetAutoTrimmedField(value, (short)3);
                }
            }
        }
        private string _systemCode = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property SerialNum 
	 /// </summary>
        public string  SerialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                // Width 8, slot at offsets 13 to 20.
                if (value.Length > 8)
                {
                    _serialNum = value.Substring(0, 8);
                }
                else
                {
                    _serialNum = GetAutoTrimmedField(value, (short)8);
                }
            }
        }
        private string _serialNum = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property DeviceID 
	 /// </summary>
        public string  DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                // Width 100. This slot starts at offset 21, right after 10 + 3 + 8.
                if (value.Length > 100)
                {
                    _deviceID = value.Substring(0, 100);
                }
                else
                {
                    _deviceID = GetAutoTrimmedField(value, (short)100);
                }
            }
        }
        private string _deviceID = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property Description 
	 /// </summary>
        public string  Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Width 100, offsets 121 to 220. A 150-character description keeps only its first
                // 100 characters.
                if (value.Length > 100)
                {
                    _description = value.Substring(0, 100);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, (short)100);
                }
            }
        }
        private string _description = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property ActiveYN 
	 /// </summary>
        public string  ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                // One character: "YES" is stored as "Y". An empty value becomes one space unless
                // AutoTrimFields is on.
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, (short)1);
                }
            }
        }
        private string _activeYN = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property CreatedDate 
	 /// </summary>
        public string  CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Width 8, offsets 222 to 229. The content is stored as text and is not checked
                // here.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, (short)8);
                }
            }
        }
        private string _createdDate = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property CreatedTime 
	 /// </summary>
        public string  CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // Width 4, offsets 230 to 233.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, (short)4);
                }
            }
        }
        private string _createdTime = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property CreatedID 
	 /// </summary>
        public string  CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                // Width 7, offsets 234 to 240.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, (short)7);
                }
            }
        }
        private string _createdID = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property ModifiedDate 
	 /// </summary>
        public string  ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Width 8, offsets 241 to 248.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, (short)8);
                }
            }
        }
        private string _modifiedDate = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property ModifiedTime 
	 /// </summary>
        public string  ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                // Width 4, offsets 249 to 252.
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, (short)4);
                }
            }
        }
        private string _modifiedTime = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property ModifiedID 
	 /// </summary>
        public string  ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                // Width 7, offsets 253 to 259.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, (short)7);
                }
            }
        }
        private string _modifiedID = String.Empty;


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
                // Width 191, offsets 260 to 450. 260 + 191 = 451 closes the record.
                if (value.Length > 191)
                {
                    _filler = value.Substring(0, 191);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, (short)191);
                }
            }
        }
        private string _filler = String.Empty;


        public MDevice()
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
            // Only sets the flag. The record holds only strings and numbers, and repeated calls do
            // nothing more.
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
                    return "LicenseType";
                case 1:
                    return "SystemCode";
                case 2:
                    return "SerialNum";
                case 3:
                    return "DeviceID";
                case 4:
                    return "Description";
                case 5:
                    return "ActiveYN";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                default:
                    // An unknown ordinal gives an empty name rather than an exception.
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
            // Exact, case-sensitive match, so "deviceid" returns -1.
            switch (fieldName)
            {
                case "LicenseType":
                    return 0;
                case "SystemCode":
                    return 1;
                case "SerialNum":
                    return 2;
                case "DeviceID":
                    return 3;
                case "Description":
                    return 4;
                case "ActiveYN":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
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
            // Zero-based offsets, each the previous start plus that field's width: Description =
            // 21 + 100 = 121, ActiveYN = 121 + 100 = 221.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 13;
                case 3:
                    return 21;
                case 4:
                    return 121;
                case 5:
                    return 221;
                case 6:
                    return 222;
                case 7:
                    return 230;
                case 8:
                    return 234;
                case 9:
                    return 241;
                case 10:
                    return 249;
                case 11:
                    return 253;
                case 12:
                    return 260;
                default:
                    // An unknown ordinal returns 0, the same value as LicenseType.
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
                    return 10;
                case 1:
                    return 3;
                case 2:
                    return 8;
                case 3:
                    return 100;
                case 4:
                    return 100;
                case 5:
                    return 1;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 191;
                default:
                    // An unknown ordinal has length 0.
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
                    return this.LicenseType;
                case 1:
                    return this.SystemCode;
                case 2:
                    return this.SerialNum;
                case 3:
                    return this.DeviceID;
                case 4:
                    return this.Description;
                case 5:
                    return this.ActiveYN;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.CreatedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.ModifiedID;
                case 12:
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
            // Ordinals outside 0 to 12 are ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.LicenseType = fieldValue;
                    break;
                case 1:
                    this.SystemCode = fieldValue;
                    break;
                case 2:
                    this.SerialNum = fieldValue;
                    break;
                case 3:
                    this.DeviceID = fieldValue;
                    break;
                case 4:
                    this.Description = fieldValue;
                    break;
                case 5:
                    this.ActiveYN = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedID = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.ModifiedID = fieldValue;
                    break;
                case 12:
                    this.Filler = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Prepare tRecBuffer by setting all its variables to string.empty
        /// </summary>
        public void tClearRec()
        {
            // Each field is cleared through its setter. With AutoTrimFields off, each becomes
            // spaces of its width; with it on, each becomes empty. The buffer then reads as 451
            // spaces.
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
            // A null source, a different type or any exception leaves this record cleared by
            // parsing an empty buffer. Nothing is partly copied.
            try
            {
                if (sourceRecObj != null)
                {
                    //make sure this IS the same type of objects
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the text buffer, so the source's values are stored
                        // again under this record's AutoTrimFields setting. A same-named type from
                        // another namespace passes the name check, but this reflected read then
                        // throws and the catch clears the record.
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

            // Reached only for values within the width. Trim also drops leading spaces, so "  X"
            // becomes "X" and is rebuilt left-aligned in its slot.
            if (_autoTrimFields == true)
            {
                autoTrimString = fieldValue.Trim();
            }
            else
            {
                // Without the flag, "AB" at width 10 is stored as "AB" followed by eight spaces.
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
            // The cursor is one-based; GetField subtracts 1 for Substring. The value -1 means
            // nothing more can be read.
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
                // After the cursor is set to -1, the remaining fields come back empty without
                // throwing.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // When too few characters remain, Substring throws, and this field and all
                        // later ones come back empty. With a 200-character buffer, fields up to
                        // DeviceID (ending at 121) are filled, but Description needs offsets 121
                        // to 220 and, with everything after it, comes back empty. A null buffer
                        // empties every field.
                        buff = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a full 451-character buffer, the cursor reaches 452 after Filler
                        // and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the buffer. No field in this
                        // layout is read that way.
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
            // Needed because _recordToBuild is instance state reused on each read of tRecBuffer.
            // Without the reset, reads would pile up.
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
            // Callers here always pass -1 after padding the value themselves, so it is added
            // unchanged.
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
            // Pads a short record to exactly smallestLength. A record that is already as long or
            // longer is returned as is, never cut.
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
