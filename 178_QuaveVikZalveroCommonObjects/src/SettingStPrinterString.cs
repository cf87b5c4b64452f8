using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed 130-character record with three fields: QryPrinted (1), QryPrinterName (128) and
    /// SuppressPatchYN (1). 1 + 128 + 1 = 130. There is no variable tail, so a built record is
    /// exactly 130 characters.
    /// </summary>
    [Serializable]
    public class SettingStPrinterString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Must equal the sum of tFieldLength over all fields. GetRecord pads a built record out to
        /// this length.
        /// </summary>
        private short _fixedRecordLength = 130;
        /// <summary>
        /// tRecBuffer walks indices 0 to this count minus one, so every switch below needs a case
        /// for each of those indices.
        /// </summary>
        private int _fieldCount = 3;

        private bool _disposed = false;
        private bool _autoTrimFields = false;

        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private string _qryPrinted = string.Empty;
        private string _qryPrinterName = string.Empty;
        private string _suppressPatchYN = string.Empty;

        public SettingStPrinterString()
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
                // Reading and writing back the record sends every stored value through its setter
                // again. Turning the flag on trims the values, and turning it off pads them back
                // to their field lengths.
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
        /// The index order here is the order of fields in the record. tFieldLength, tGetFieldValue
        /// and tSetFieldValue must use the same numbering. An unknown number gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "QryPrinted";
                case 1:
                    return "QryPrinterName";
                case 2:
                    return "SuppressPatchYN";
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
                case "QryPrinted":
                    return 0;
                case "QryPrinterName":
                    return 1;
                case "SuppressPatchYN":
                    return 2;
                default:
                    return -1;
            } //switch (fieldName)
        }

        /// <summary>
        /// These are zero-based offsets, each the sum of the lengths before it: 1 = 0 + 1 and 129 =
        /// 1 + 128. Parsing never reads them and moves by length instead, so changing a length
        /// means updating the later offsets by hand. An unknown number returns 0, the same as field
        /// 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 129;
                default:
                    return 0;
            } //switch (fieldNumber)
        }

        /// <summary>
        /// These lengths drive both building and parsing. An unknown number gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 128;
                case 2:
                    return 1;
                default:
                    return 0;
            } //switch (fieldNumber)
        }

        public string QryPrinted
        {
            get
            {
                return _qryPrinted;
            }
            set
            {
                // A longer value is cut to the field length without trimming, even with
                // AutoTrimFields on. A shorter one is trimmed or padded. A null value throws when
                // Length is read.
                if (value.Length > 1)
                {
                    _qryPrinted = value.Substring(0, 1);
                }
                else
                {
                    _qryPrinted = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string QryPrinterName
        {
            get
            {
                return _qryPrinterName;
            }
            set
            {
                // A 200-character name keeps only its first 128 characters.
                if (value.Length > 128)
                {
                    _qryPrinterName = value.Substring(0, 128);
                }
                else
                {
                    _qryPrinterName = GetAutoTrimmedField(value, 128);
                }
            }
        }

        public string SuppressPatchYN
        {
            get
            {
                return _suppressPatchYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _suppressPatchYN = value.Substring(0, 1);
                }
                else
                {
                    _suppressPatchYN = GetAutoTrimmedField(value, 1);
                }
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
                    // No field here is named VarPortion, so every field is padded to its length
                    // before it is appended. The -1 tells AddToRecord to append the text as is,
                    // because the padding is already done.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // need to pad the field value so that the buffer is the correct length to allow AddToRecord to work right
                        AddToRecord((this.tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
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
                // Fields are read in index order from one cursor, so each field starts where the
                // previous one ended.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // In a record shorter than a field, that field and every later one come
                        // back empty. For example, a 50-character record keeps QryPrinted and
                        // loses QryPrinterName and SuppressPatchYN.
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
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
                    return QryPrinted;
                case 1:
                    return QryPrinterName;
                case 2:
                    return SuppressPatchYN;
                default:
                    return string.Empty;
            } //switch (fieldNumber)
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    QryPrinted = fieldValue;
                    break;
                case 1:
                    QryPrinterName = fieldValue;
                    break;
                case 2:
                    SuppressPatchYN = fieldValue;
                    break;
            } //switch (fieldNumber)
        }

        /// <summary>
        /// Each field goes through its setter, so with AutoTrimFields off the fields become spaces
        /// of their lengths rather than empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            } //for i = 0 to this.tFieldCount - 1

        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer and parsing it into this record. A null
        /// source, a different type name or any exception during the copy clears this record rather
        /// than leaving it as it was.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A same-named type from another
                    // namespace passes this test, then GetValue throws on it and the catch clears
                    // the record.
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
            // Trim also strips leading spaces, so a stored value can be shorter than its field.
            // The tRecBuffer getter pads it back when building.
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
                    // A length of zero or less reads everything from the cursor to the end as one
                    // field.
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the cursor passes the end, later fields come back empty and no
                        // exception is thrown. After a 130-character record the cursor reaches
                        // 131.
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
                // Substring throws when fewer characters remain than the field needs, or when the
                // record is null. The cursor is parked so every later field also comes back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string buffer = string.Empty;

            // This only pads. A record longer than smallestLength is returned whole and is never
            // cut.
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
