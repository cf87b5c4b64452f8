using System;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    /// Staff entry kept as six fixed-width text fields laid end to end: 4+20+22+7+1+200 = 254
    /// characters. The name, number, start, length and value switches below must agree. Changing a
    /// width means changing the property setter, tFieldLength, tFieldStartPosition and
    /// _fixedRecordLength together.
    /// </summary>
    [Serializable()]
    public class Employee : IDisposable, IZalveroCommonObject
    {
        bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// Equals the sum of all field widths. GetRecord pads a shorter built record up to this
        /// length but never cuts a longer one.
        /// </summary>
        short _fixedRecordLength = 254;
        int _fieldCount = 6;

        String _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit, used by GetField. The value -1 means the
        /// record is used up, and every later read returns an empty string.
        /// </summary>
        short _nextStartField;
        String _recordToBuild;

        string _employeeID = string.Empty;
        string _lastName = string.Empty;
        string _firstName = string.Empty;
        string _questID = string.Empty;
        string _activeYN = string.Empty;
        string _filler = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored before the round trip below, so re-parsing the current record
                // applies the new mode to every field.
                _autoTrimFields = value;
                // Rebuilds the record and splits it again. Example: LastName held as "SMITH"
                // padded to 20 becomes "SMITH" when trimming is switched on, and is padded back to
                // 20 when it is switched off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading joins the fields in field-number order and
        /// writing slices them in the same order, so the field numbers and widths define the
        /// layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short nField = 0; nField <= tFieldCount - 1; nField++)
                {
                    if (tFieldName(nField) != "VarPortion")
                    {
                        // Values may be held trimmed, so each one is padded back to its exact
                        // width here to keep later fields at their offsets.
                        AddToRecord(tGetFieldValue(nField).PadRight(tFieldLength(nField)), -1);
                    }
                    else if (tFieldName(nField) == "VarPortion") //last field in the record; it is always already the exact size
                    {
                        AddToRecord(tGetFieldValue(nField), -1);
                    }
                }

                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Restarts the cursor at the first character. A null value makes the first
                // GetField call fail inside its catch, so every field is then set empty.
                PrepGetField(value);
                for (short nField = 0; nField <= tFieldCount - 1; nField++)
                {
                    if (tFieldName(nField) != "VarPortion")
                    {
                        // A record too short for a field yields empty values from that field on.
                        // Example: a 30-character record fills EmployeeID (0-3) and LastName
                        // (4-23), but FirstName needs 24+22 = 46 characters, so FirstName and
                        // every later field come back empty.
                        tSetFieldValue(nField, GetField(tFieldLength(nField)));
                    }
                    else if (tFieldName(nField) == "VarPortion") //last field in the record ... grab the rest of the record
                    {
                        tSetFieldValue(nField, GetField(-1));
                    }
                }
            }
        }

        //------------------------------------------------employee-------------------------------------------------------
        /// <summary>
        /// Description: Employee ID - 4-digit number
        /// Data type: string
        /// Fixed length: 4
        /// </summary>
        public string EmployeeID
        {
            get
            {
                return _employeeID;
            }
            set
            {
                // The value must not be null. Longer values are cut without trimming, so spaces
                // inside the kept 4 characters stay even with AutoTrimFields on.
                if (value.Length > 4) //truncate off excessive length
                {
                    _employeeID = value.Substring(0, 4);
                }
                else //<= it is always the exact length
                {
                    _employeeID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        ///  Description: Last Name 
        ///  Data type: string
        ///  Fixed length: 20
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                // Same rule as EmployeeID, with a width of 20.
                if (value.Length > 20) //truncate off excessive length
                {
                    _lastName = value.Substring(0, 20);
                }
                else //<= it is always the exact length
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        ///  Description: First Name
        ///  Data type: string
        ///  Fixed length: 22
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value.Length > 22) //truncate off excessive length
                {
                    _firstName = value.Substring(0, 22);
                }
                else //<= it is always the exact length
                {
                    _firstName = GetAutoTrimmedField(value, 22);
                }
            }
        }

        /// <summary>
        ///  Data type: string
        ///  Fixed length: 7
        /// </summary>
        public string QuestID
        {
            get
            {
                return _questID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _questID = value.Substring(0, 7);
                }
                else
                {
                    _questID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        ///  Data type: string
        ///  Fixed length: 1
        /// </summary>
        public string ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///  Description: Employee Filler
        ///  Data type: string
        ///  Fixed length: 200
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 200) //truncate off excessive length
                {
                    _filler = value.Substring(0, 200);
                }
                else //<= it is always the exact length
                {
                    _filler = GetAutoTrimmedField(value, 200);
                }
            }
        }
        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// constructor
        /// </summary> 
        public Employee()
        {
        }

        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Object now eligible for garbage collection
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release resources
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!(_disposed))
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns the name of the field (property)
        /// </summary>
        /// <param name="fieldNumber"></param>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "EmployeeID";
                case 1: return "LastName";
                case 2: return "FirstName";
                case 3: return "QuestID";
                case 4: return "ActiveYN";
                case 5: return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the field (property) number of the field type
        /// </summary>
        /// <param name="fieldName"></param>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "EmployeeID": return 0;
                case "LastName": return 1;
                case "FirstName": return 2;
                case "QuestID": return 3;
                case "ActiveYN": return 4;
                case "Filler": return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the starting position of the field
        /// </summary>
        /// <param name="fieldNumber"></param>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the running sum of earlier widths: LastName at 4, Filler at
            // 54 = 4+20+22+7+1. tRecBuffer does not read these, so they must be kept in step with
            // tFieldLength by hand. An unknown number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 24;
                case 3: return 46;
                case 4: return 53;
                case 5: return 54;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the length the field
        /// </summary>
        /// <param name="fieldNumber"></param>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 20;
                case 2: return 22;
                case 3: return 7;
                case 4: return 1;
                case 5: return 200;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// returns the value of the field
        /// </summary>
        /// <param name="fieldNumber"></param>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.EmployeeID;
                case 1: return this.LastName;
                case 2: return this.FirstName;
                case 3: return this.QuestID;
                case 4: return this.ActiveYN;
                case 5: return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            // Numbers outside 0-5 are ignored. Each value goes through its property setter, so it
            // is cut, trimmed or padded there.
            switch (fieldNumber)
            {
                case 0: this.EmployeeID = fieldValue; break;
                case 1: this.LastName = fieldValue; break;
                case 2: this.FirstName = fieldValue; break;
                case 3: this.QuestID = fieldValue; break;
                case 4: this.ActiveYN = fieldValue; break;
                case 5: this.Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Clears the Record
        /// </summary>
        public void tClearRec()
        {
            // Fields become blanks of full width, or empty strings when AutoTrimFields is on,
            // never null.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone the record
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A source of another type with the same
                    // name makes reading this type's tRecBuffer property fail, and the catch
                    // clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies through the text record, so the source's AutoTrimFields setting
                        // does not carry over. Fields are reformatted by this object's setting.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                // Any failure clears the record, the same as a null or mismatched source.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// This method trims or returns the field, based on the AutoTrimFields property setting.
        /// It forces the record to contain fixed length fields.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only reached for values no longer than the width. Trim removes leading spaces as
            // well as trailing ones.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // Without trimming, every stored value is exactly fieldLength characters.
                return fieldValue.PadRight(fieldLength);
            }
        }

        //----------------------BUILD---------------------------------

        /// <summary>
        /// prepare variable to build a new record
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add to the new record
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        //------------------------------------------------------------


        //-----------------------SPLIT--------------------------------

        /// <summary>
        /// saves the entire record and sets the pointer variable back to one
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// return the field
        /// </summary>
        /// <param name="fieldLength"></param>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, and the catch then
                        // ends the read.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: a 254-character record leaves the cursor at 255 after Filler,
                        // so it is marked used up. Characters past the last field of a longer
                        // record are ignored.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An out-of-range slice or a null record ends the read. The partial field is
                // dropped and every later call returns empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }


        //-------------------

        /// <summary>
        /// Compare the new record's length to the smallest length, return a fixed length record.
        /// Returning a fixed length record is necessary for some recipients to work properly with record length.
        /// </summary>
        /// <param name="smallestLength"></param>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            // A record at or over the fixed length is returned unchanged, never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }

    }
}
