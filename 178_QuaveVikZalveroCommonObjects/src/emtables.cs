using System;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    /// Coded lookup-table entry kept as 13 fixed-width fields in one record. The widths 5, 10, 500,
    /// 1, 10, 8, 4, 7, 8, 4, 7, 3 and 490 sum to 1057. The name, number, start, length and value
    /// switches below must agree. A width change touches the property setter, tFieldLength,
    /// tFieldStartPosition and _fixedRecordLength together.
    /// </summary>
    [Serializable()]
    public class emtables : IDisposable, IZalveroCommonObject
    {
        bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// Equals the sum of all 13 widths. GetRecord pads a shorter built record to this length
        /// but never cuts a longer one.
        /// </summary>
        short _fixedRecordLength = 1057;
        int _fieldCount = 13;

        String _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit, used by GetField. The value -1 means the
        /// record is used up and later reads return empty strings.
        /// </summary>
        short _nextStartField;
        String _recordToBuild;

        string _table = string.Empty;
        string _keyCode = string.Empty;
        string _description = string.Empty;
        string _activeYN = string.Empty;
        string _nemsisCode = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _modifiedInSystem = string.Empty;
        string _filler = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored first so the round trip below re-parses every field under the
                // new mode.
                _autoTrimFields = value;
                // Rebuilds the record and splits it again. Example: keyCode held as "ABC" padded
                // to 10 becomes "ABC" when trimming is switched on, and returns to 10 characters
                // when it is switched off. With 13 fields, description (500) and filler (490) are
                // also reformatted each time.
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
        /// The whole record as one string. Reading joins fields in field-number order and writing
        /// slices them in the same order, so the field numbers and widths define the layout.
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
                        // Values may be held trimmed, so each one is padded back to its width
                        // here. Otherwise a short description would shift activeYN away from
                        // offset 515.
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
                        // Example: a 600-character record fills every field up to modifiedInSystem
                        // (ending at 567), but filler needs 567+490 = 1057 characters, so filler
                        // comes back empty. A 100-character record fills only table and keyCode,
                        // because description needs 15+500 = 515 characters.
                        tSetFieldValue(nField, GetField(tFieldLength(nField)));
                    }
                    else if (tFieldName(nField) == "VarPortion") //last field in the record ... grab the rest of the record
                    {
                        tSetFieldValue(nField, GetField(-1));
                    }
                }
            }
        }

        //------------------------------------------------emtables-------------------------------------------------------
        /// <summary>
        /// Description: Table Name - i.e. "EQUIP", "HOSP"
        /// Data type: string
        /// Fixed length: 5
        /// </summary>
        public string table
        {
            get
            {
                return _table;
            }
            set
            {
                // The value must not be null. Longer values are cut without trimming, so spaces
                // inside the kept 5 characters stay even with AutoTrimFields on.
                if (value.Length > 5) //truncate off excessive length
                {
                    _table = value.Substring(0, 5);
                }
                else //<= it is always the exact length
                {
                    _table = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Description: ID of value in code table
        /// Data type: string
        /// Fixed length: 10
        /// </summary>
        public string keyCode
        {
            get
            {
                return _keyCode;
            }
            set
            {
                // Same rule as table, with a width of 10.
                if (value.Length > 10) //truncate off excessive length
                {
                    _keyCode = value.Substring(0, 10);
                }
                else //<= it is always the exact length
                {
                    _keyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        ///  Description: Description - description
        ///  Data type: string
        ///  Fixed length: 500
        /// </summary>
        public string description
        {
            get
            {
                return _description;
            }
            set
            {
                // Same rule, with a width of 500. Without trimming, a one-word description is
                // still stored as 500 characters.
                if (value.Length > 500) //truncate off excessive length
                {
                    _description = value.Substring(0, 500);
                }
                else //<= it is always the exact length
                {
                    _description = GetAutoTrimmedField(value, 500);
                }
            }
        }

        /// <summary>
        ///  Description: Active? - yes or no
        ///  Data type: string
        ///  Fixed length: 1
        /// </summary>
        public string activeYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                if (value.Length > 1) //truncate off excessive length
                {
                    _activeYN = value.Substring(0, 1);
                }
                else //<= it is always the exact length
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///  Description: NEMSIS Code - description
        ///  Data type: string
        ///  Fixed length: 10
        /// </summary>
        public string NemsisCode
        {
            get
            {
                return _nemsisCode;
            }
            set
            {
                if (value.Length > 10) //truncate off excessive length
                {
                    _nemsisCode = value.Substring(0, 10);
                }
                else //<= it is always the exact length
                {
                    _nemsisCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        ///  Description: Created Date
        ///  Data type: string
        ///  Fixed length: 8
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Same rule, with a width of 8. The length alone is enforced, not the content.
                if (value.Length > 8) //truncate off excessive length
                {
                    _createdDate = value.Substring(0, 8);
                }
                else //<= it is always the exact length
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        ///  Description: Created Time - HHMM
        ///  Data type: string
        ///  Fixed length: 4
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4) //truncate off excessive length
                {
                    _createdTime = value.Substring(0, 4);
                }
                else //<= it is always the exact length
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        ///  Description: Created Who - initials
        ///  Data type: string
        ///  Fixed length: 7
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7) //truncate off excessive length
                {
                    _createdID = value.Substring(0, 7);
                }
                else //<= it is always the exact length
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        ///  Description: Modified Date - CCYYMMDD
        ///  Data type: string
        ///  Fixed length: 8
        /// </summary>
        public string modifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8) //truncate off excessive length
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else //<= it is always the exact length
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        ///  Description: Modified Time - HHMM
        ///  Data type: string
        ///  Fixed length: 4
        /// </summary>
        public string modifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4) //truncate off excessive length
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else //<= it is always the exact length
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        ///  Description: Modified Who - initials
        ///  Data type: string
        ///  Fixed length: 7
        /// </summary>
        public string modifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7) //truncate off excessive length
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else //<= it is always the exact length
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        ///  Description: Modified Who System ID - i.e. "CAD"
        ///  Data type: string
        ///  Fixed length: 3
        /// </summary>
        public string modifiedInSystem
        {
            get
            {
                return _modifiedInSystem;
            }
            set
            {
                if (value.Length > 3) //truncate off excessive length
                {
                    _modifiedInSystem = value.Substring(0, 3);
                }
                else //<= it is always the exact length
                {
                    _modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        ///  Description: MM Filler
        ///  Data type: string
        ///  Fixed length: 490
        /// </summary>
        public string filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 490) //truncate off excessive length
                {
                    _filler = value.Substring(0, 490);
                }
                else //<= it is always the exact length
                {
                    _filler = GetAutoTrimmedField(value, 490);
                }
            }
        }
        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// constructor
        /// </summary> 
        public emtables()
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
                case 0: return "table";
                case 1: return "keyCode";
                case 2: return "description";
                case 3: return "activeYN";
                case 4: return "NemsisCode";
                case 5: return "CreatedDate";
                case 6: return "CreatedTime";
                case 7: return "CreatedID";
                case 8: return "modifiedDate";
                case 9: return "modifiedTime";
                case 10: return "modifiedID";
                case 11: return "modifiedInSystem";
                case 12: return "filler";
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
                case "table": return 0;
                case "keyCode": return 1;
                case "description": return 2;
                case "activeYN": return 3;
                case "NemsisCode": return 4;
                case "CreatedDate": return 5;
                case "CreatedTime": return 6;
                case "CreatedID": return 7;
                case "modifiedDate": return 8;
                case "modifiedTime": return 9;
                case "modifiedID": return 10;
                case "modifiedInSystem": return 11;
                case "filler": return 12;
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
            // Zero-based offsets, each the running sum of earlier widths. description starts at
            // 5+10 = 15, activeYN at 15+500 = 515, and filler at 1057-490 = 567. tRecBuffer does
            // not read these, so they must be kept in step with tFieldLength by hand. An unknown
            // number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 5;
                case 2: return 15;
                case 3: return 515;
                case 4: return 516;
                case 5: return 526;
                case 6: return 534;
                case 7: return 538;
                case 8: return 545;
                case 9: return 553;
                case 10: return 557;
                case 11: return 564;
                case 12: return 567;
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
            // Unknown numbers give width 0.
            switch (fieldNumber)
            {
                case 0: return 5;
                case 1: return 10;
                case 2: return 500;
                case 3: return 1;
                case 4: return 10;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 8;
                case 9: return 4;
                case 10: return 7;
                case 11: return 3;
                case 12: return 490;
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
                case 0: return this.table;
                case 1: return this.keyCode;
                case 2: return this.description;
                case 3: return this.activeYN;
                case 4: return this.NemsisCode;
                case 5: return this.CreatedDate;
                case 6: return this.CreatedTime;
                case 7: return this.CreatedID;
                case 8: return this.modifiedDate;
                case 9: return this.modifiedTime;
                case 10: return this.modifiedID;
                case 11: return this.modifiedInSystem;
                case 12: return this.filler;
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
            // Numbers outside 0-12 are ignored. Each value goes through its property setter, so it
            // is cut, trimmed or padded there.
            switch (fieldNumber)
            {
                case 0: this.table = fieldValue; break;
                case 1: this.keyCode = fieldValue; break;
                case 2: this.description = fieldValue; break;
                case 3: this.activeYN = fieldValue; break;
                case 4: this.NemsisCode = fieldValue; break;
                case 5: this.CreatedDate = fieldValue; break;
                case 6: this.CreatedTime = fieldValue; break;
                case 7: this.CreatedID = fieldValue; break;
                case 8: this.modifiedDate = fieldValue; break;
                case 9: this.modifiedTime = fieldValue; break;
                case 10: this.modifiedID = fieldValue; break;
                case 11: this.modifiedInSystem = fieldValue; break;
                case 12: this.filler = fieldValue; break;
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
                        // Copies through the 1057-character text record, so the source's
                        // AutoTrimFields setting does not carry over. Fields are reformatted by
                        // this object's setting.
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
            // well as trailing ones, so a keyCode stored with leading blanks loses them.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // Without trimming, every stored value is exactly fieldLength characters, which
                // keeps tRecBuffer at 1057.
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
                        // Example: a 1057-character record leaves the cursor at 1058 after filler,
                        // so it is marked used up. Characters past offset 1057 in a longer record
                        // are ignored.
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
            // A record at or over 1057 characters is returned unchanged, never cut.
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
