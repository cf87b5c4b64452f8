using System;

#pragma warning disable 219

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A record with a fixed 1039-character part and a variable tail. The fixed fields are
    /// ScreenNum 4, Seq 3, CreatedDate 8, CreatedTime 4, CreatedID 7, ModifiedDate 8, ModifiedTime
    /// 4, ModifiedID 7 and Variable 994. VarPortion follows, unpadded and of any length, so
    /// tRecBuffer has length 1039 + VarPortion.Length.
    /// </summary>
    [Serializable]
    public class MedNarr : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
	 /// <summary>
        /// The Dispose Flag
        /// </summary>
        private bool _disposed;
        
        /// <summary>
        /// Must equal the fixed widths: 4+3+8+4+7+8+4+7 = 45, and 45 + 994 = 1039. It also equals
        /// the start offset of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 1039;
        /// <summary>
        /// Counts VarPortion as the tenth field, ordinal 9. The loops walk ordinals 0 to 9.
        /// </summary>
        private int _fieldCount = 10;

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
        		// Round-trips the values so the fixed fields are stored again trimmed or padded
        		// under the new flag. VarPortion goes through unchanged, because its setter
        		// ignores AutoTrimFields. The flag must be set first.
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
        /// Reading builds the fixed part plus the variable tail. Writing splits the fixed part by
        /// width and gives VarPortion everything after offset 1039.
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
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fixed fields are padded to their width here, so Variable always fills
                        // 994 characters and VarPortion always starts at offset 1039, however
                        // short Variable is.
                        AddToRecord(String.Copy(tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is added exactly as stored, with no padding. If it is null,
                        // String.Copy throws, so it must hold a string whenever the buffer is
                        // read.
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
                // Fields must be read in ordinal order, since GetField advances a single cursor.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // -1 makes GetField take the rest of the input instead of a fixed width,
                        // so tFieldLength(9) plays no part in parsing.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }        //end of LET property
        }



        /// <summary>
	 /// Gets or Sets the Field Value from Property ScreenNum 
	 /// </summary>
        public string  ScreenNum
        {
            get
            {
                return _screenNum;
            }
            set
            {
                // Longer values are cut to their first 4 characters with no trim, even when
                // AutoTrimFields is on. Shorter values are trimmed or padded by
                // GetAutoTrimmedField. A null value throws on value.Length.
                if (value.Length > 4)
                {
                    _screenNum = value.Substring(0, 4);
                }
                else
                {
                    _screenNum = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _screenNum = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property Seq 
	 /// </summary>
        public string  Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                // Width 3: "1234" is stored as "123".
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _seq = String.Empty;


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
                // Width 8, offsets 7 to 14.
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
                // Width 4, offsets 15 to 18.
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
                // Width 7, offsets 19 to 25.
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
                // Width 8, offsets 26 to 33.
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
                // Width 4, offsets 34 to 37.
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
                // Width 7, offsets 38 to 44.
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
        private string _modifiedID = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property Variable 
	 /// </summary>
        public string  Variable
        {
            get
            {
                return _variable;
            }
            set
            {
                // Width 994, offsets 45 to 1038. Text past 994 characters is dropped here; it does
                // not spill into VarPortion.
                if (value.Length > 994)
                {
                    _variable = value.Substring(0, 994);
                }
                else
                {
                    _variable = GetAutoTrimmedField(value, 994);
                }
            }
        }
        private string _variable = String.Empty;


        /// <summary>
	 /// Gets or Sets the Field Value from Property VarPortion 
	 /// </summary>
        public string  VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored as given: no truncation, no padding, no trimming. Its length decides how
                // far the record reaches past 1039.
                _varPortion = value;
            }
        }
        private string _varPortion = String.Empty;


        public MedNarr()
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
            // Only sets the flag. The record holds only strings and numbers, and a second call has
            // no effect.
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
                    return "ScreenNum";
                case 1:
                    return "Seq";
                case 2:
                    return "CreatedDate";
                case 3:
                    return "CreatedTime";
                case 4:
                    return "CreatedID";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "ModifiedID";
                case 8:
                    return "Variable";
                case 9:
                    return "VarPortion";
                default:
                    // An unknown ordinal gives an empty name. The build and parse loops compare
                    // against "VarPortion" exactly as spelled here.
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
            // Exact, case-sensitive match, so "varportion" returns -1.
            switch (fieldName)
            {
                case "ScreenNum":
                    return 0;
                case "Seq":
                    return 1;
                case "CreatedDate":
                    return 2;
                case "CreatedTime":
                    return 3;
                case "CreatedID":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "Variable":
                    return 8;
                case "VarPortion":
                    return 9;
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
            // Zero-based offsets, each the previous start plus that field's width: Variable = 38 +
            // 7 = 45, VarPortion = 45 + 994 = 1039.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 7;
                case 3:
                    return 15;
                case 4:
                    return 19;
                case 5:
                    return 26;
                case 6:
                    return 34;
                case 7:
                    return 38;
                case 8:
                    return 45;
                case 9:
                    return 1039;
                default:
                    // An unknown ordinal returns 0, the same value as ScreenNum.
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
                    return 4;
                case 1:
                    return 3;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 994;
                case 9:
                    // tRecBuffer does not use this value, and the VarPortion setter does not
                    // enforce it. 1039 + 15345 = 16384.
                    return 15345;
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
                    return this.ScreenNum;
                case 1:
                    return this.Seq;
                case 2:
                    return this.CreatedDate;
                case 3:
                    return this.CreatedTime;
                case 4:
                    return this.CreatedID;
                case 5:
                    return this.ModifiedDate;
                case 6:
                    return this.ModifiedTime;
                case 7:
                    return this.ModifiedID;
                case 8:
                    return this.Variable;
                case 9:
                    return this.VarPortion;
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
            // Ordinals with no case are ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.ScreenNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.CreatedDate = fieldValue;
                    break;
                case 3:
                    this.CreatedTime = fieldValue;
                    break;
                case 4:
                    this.CreatedID = fieldValue;
                    break;
                case 5:
                    this.ModifiedDate = fieldValue;
                    break;
                case 6:
                    this.ModifiedTime = fieldValue;
                    break;
                case 7:
                    this.ModifiedID = fieldValue;
                    break;
                case 8:
                    this.Variable = fieldValue;
                    break;
                case 9:
                    this.VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Prepare tRecBuffer by setting all its variables to string.empty
        /// </summary>
        public void tClearRec()
        {
            // Each field is cleared through its setter. VarPortion becomes empty, so the buffer
            // then reads 1039 characters long.
            for (short i = 0; i <= this.tFieldCount; i++)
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
            // A null source, a different type or any exception clears this record by parsing an
            // empty buffer. VarPortion ends up empty as well.
            try
            {
                if (sourceRecObj != null)
                {
                    //make sure this IS the same type of objects
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the text buffer, so VarPortion carries over in
                        // full, and the fixed fields are stored again under this record's
                        // AutoTrimFields setting.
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

            // Reached only for values within the width. Trim also removes leading spaces, so a
            // right-aligned value comes back left-aligned in the rebuilt buffer.
            if (_autoTrimFields == true)
            {
                autoTrimString = fieldValue.Trim();
            }
            else
            {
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
            // ends the read.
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
                // Once the cursor is -1, every remaining field, VarPortion included, comes back
                // empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // When too few characters remain, Substring throws, and this field and
                        // every later one come back empty. With a 500-character buffer, the first
                        // eight fields are filled, but Variable needs offsets 45 to 1038, so it
                        // and VarPortion come back empty. A null buffer empties every field.
                        buff = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A buffer of exactly 1039 characters leaves the cursor at 1040 after
                        // Variable, so VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from offset 1039 onward: a 1100-character buffer gives
                        // VarPortion 61 characters.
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
            // _recordToBuild is reused on every read of tRecBuffer. Without this reset, each read
            // would append to the last one.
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
            // Every caller here passes -1 and pads the fixed fields itself, so values are added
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
            // Pads a short record to exactly smallestLength. Any record with a non-empty
            // VarPortion is longer than 1039 and comes back whole.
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
