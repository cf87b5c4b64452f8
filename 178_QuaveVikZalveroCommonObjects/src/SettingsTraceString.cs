using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The record is 117 fixed characters followed by an unbounded VarPortion. The fields are
    /// TraceFileSize 8, TraceFileRollover 2, TraceLevel 7, TraceOn 1 and Filler 99. 8 + 2 + 7 + 1 +
    /// 99 = 117, so VarPortion starts at offset 117.
    /// </summary>
    [Serializable]
    public class SettingsTraceString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// This counts only the fixed fields; VarPortion is not included. GetRecord pads a built
        /// record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 117;
        /// <summary>
        /// The parse and build loops walk indices 0 to 5, so index 5, VarPortion, is always handled
        /// last.
        /// </summary>
        private int _fieldCount = 6;

        private bool _disposed = false;

        private bool _autoTrimFields = false;

        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private string _traceFileSize = string.Empty;
        private string _traceFileRollover = string.Empty;
        private string _traceLevel = string.Empty;
        private string _traceOn = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        public SettingsTraceString()
            : base()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released here; the call only marks the instance as disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Reading and writing back the record sends each fixed field through its setter
                // again. Turning the flag on trims stored values, and turning it off pads them
                // back to length. VarPortion passes through unchanged.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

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
                return _fixedRecordLength; 
            }
        }

        /// <summary>
        /// The index order is the record order. VarPortion must stay last because parsing gives it
        /// the whole rest of the record. Unknown numbers give an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "TraceFileSize";
                case 1:
                    return "TraceFileRollover";
                case 2:
                    return "TraceLevel";
                case 3:
                    return "TraceOn";
                case 4:
                    return "Filler";
                case 5:
                    return "VarPortion";
                default:
                    return string.Empty;
            } //switch (fieldNumber);
        }

        /// <summary>
        /// This is the inverse of tFieldName. An unknown or differently cased name gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "TraceFileSize":
                    return 0;
                case "TraceFileRollover":
                    return 1;
                case "TraceLevel":
                    return 2;
                case "TraceOn":
                    return 3;
                case "Filler":
                    return 4;
                case "VarPortion":
                    return 5;
                default:
                    return -1;
            } //switch (fieldName)
        }

        /// <summary>
        /// These are zero-based cumulative offsets: 8 = 0 + 8, 10 = 8 + 2, 17 = 10 + 7, 18 = 17 + 1
        /// and 117 = 18 + 99. Parsing walks by length and does not read them, so they must be kept
        /// in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 10;
                case 3:
                    return 17;
                case 4:
                    return 18;
                case 5:
                    return 117;
                default:
                    return 0;
            } //switch (fieldNumber)
        }

        /// <summary>
        /// Building and parsing never use VarPortion's length; it is only reported here. 117 +
        /// 16267 = 16384.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 1;
                case 4:
                    return 99;
                case 5:
                    return 16267;
                default:
                    return 0;
            } //switch (fieldNumber)
        }

        public string TraceFileSize
        {
            get
            {
                return _traceFileSize;
            }
            set
            {
                // A longer value is cut to 8 characters without trimming, even with AutoTrimFields
                // on. A shorter one is trimmed or padded to 8. A null value throws when Length is
                // read.
                if (value.Length > 8)
                {
                    _traceFileSize = value.Substring(0, 8);
                }
                else
                {
                    _traceFileSize = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string TraceFileRollover
        {
            get
            {
                return _traceFileRollover;
            }
            set
            {
                if (value.Length > 2)
                {
                    _traceFileRollover = value.Substring(0, 2);
                }
                else
                {
                    _traceFileRollover = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string TraceLevel
        {
            get
            {
                return _traceLevel;
            }
            set
            {
                if (value.Length > 7)
                {
                    _traceLevel = value.Substring(0, 7);
                }
                else
                {
                    _traceLevel = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string TraceOn
        {
            get
            {
                return _traceOn;
            }
            set
            {
                if (value.Length > 1)
                {
                    _traceOn = value.Substring(0, 1);
                }
                else
                {
                    _traceOn = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 99)
                {
                    _filler = value.Substring(0, 99);
                }
                else
                {
                    // Filler is treated like any other fixed field, so text stored in it is
                    // carried through the record.
                    _filler = GetAutoTrimmedField(value, 99);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // The value is stored as given, with no cut, trim or pad. A null value makes the
                // tRecBuffer getter append nothing for this field.
                _varPortion = value;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // start with an empty buffer string
                string buffer = string.Empty;

                // calling PrepAddToRecord sets the recordToBuild string to String.Empty (clears it out)
                PrepAddToRecord();
                // loop through each field adding the value to the recordToBuild string as we go
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // The field name, not the index, decides the framing. Fixed fields are padded
                    // to their lengths, and VarPortion is appended as is, so the record grows past
                    // 117 only by VarPortion's length.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // need to pad the field value so that the buffer is the correct length to allow AddToRecord to work right
                        AddToRecord((this.tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // An empty VarPortion leaves the built record at exactly 117 characters.
                        AddToRecord((this.tGetFieldValue(i)), -1);
                    }
                } // for i = 0 to (me.tFieldCount - 1)
                // now that we've parsed all of the fields into the tRecBuffer... 
                // check to make sure that it is at least the size of the fixed length record (GetRecord)
                // and if needed make the fixed length record and return that
                return (GetRecord(tFixedRecLen));
            }

            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // A 117-character record fills the five fixed fields and moves the cursor
                        // to 118, past the end, so VarPortion comes back empty. A 130-character
                        // record gives a 13-character VarPortion. In a 12-character record,
                        // TraceLevel and every field after it come back empty.
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // The -1 makes GetField take everything from the cursor to the end of the
                        // record.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                } // for i = 0 to (me.tFieldCount - 1)
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return TraceFileSize;
                case 1:
                    return TraceFileRollover;
                case 2:
                    return TraceLevel;
                case 3:
                    return TraceOn;
                case 4:
                    return Filler;
                case 5:
                    return VarPortion;
                default:
                    return string.Empty;
            } //switch (fieldNumber)
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    TraceFileSize = fieldValue;
                    break;
                case 1:
                    TraceFileRollover = fieldValue;
                    break;
                case 2:
                    TraceLevel = fieldValue;
                    break;
                case 3:
                    TraceOn = fieldValue;
                    break;
                case 4:
                    Filler = fieldValue;
                    break;
                case 5:
                    VarPortion = fieldValue;
                    break;
            } //switch (fieldNumber)
        }

        /// <summary>
        /// Each field goes through its setter. With AutoTrimFields off the fixed fields become
        /// spaces, while VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }

        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer, VarPortion included. A null source, a
        /// different type name or any exception during the copy clears this record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A same-named type from another
                    // namespace gets here, then GetValue throws and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // since we can access the object that was passed to us, since it's of the same 
                        //	type as our (this's) class just set our tRecBuffer = source's tRecBuffer
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // can't access the object passed, not the same type so we can't do cloning, so
                        //	set the tRecBuffer = String.Empty;
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // the passed object is nothing so we can't access it, so 
                    // set the tRecBuffer = String.Empty
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        //***************************************************
        //*          Private methods                        *
        //***************************************************

        //Normally we would want to trim all fields 
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips leading spaces as well as trailing ones. The tRecBuffer getter pads the
            // value back to its length when building.
            if (_autoTrimFields)
            {
                return (fieldValue.Trim());
            }
            else
            {
                return (fieldValue.PadRight(fieldLength));
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // if we're given a fieldLength value then we know that our field string should be padded to that size
                // so we can just add our field to the record buffer and expect that we will have a value read to add field
                // to after that
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                // if fieldLength = (-1) it means that we have the variable length portion of this 
                // record and we don't want to put
                // any spaces before this field, so we need to add it to the recordToBuild buffer withoughing
                // changing any values
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based so that -1 can mean past the end. GetField subtracts 1 for
            // Substring.
            _nextStartField = 1; //1-based 
        }

        private string GetField(short fieldLength)
        {
            // method to read the buffer and return a field that is fieldLength long
            // returns a string of our value read from our record buffer
            String field = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // For a record that ends exactly after Filler, the cursor reaches 118 >
                        // 117 here, so VarPortion comes back empty rather than throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = (-1);
                    }
                }
            }
            catch
            {
                // Substring throws when the record is null or shorter than the field. The cursor
                // is parked so every later field, VarPortion included, comes back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string buffer = string.Empty;

            // This only pads. A record longer than smallestLength, one with a VarPortion, is
            // returned whole and never cut.
            if (_recordToBuild.Length < smallestLength)
            {  // build the buffer to be at least the size of the flat file, we add the flat length on
                // the end just so that there are spaces and we will have no trouble adding the varportion
                // on the end if there is one
                if (smallestLength > 0)
                {
                    buffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    buffer = _recordToBuild;
                }
            }
            else
            {
                buffer = _recordToBuild;
            }

            return buffer;
        }
    }
}
