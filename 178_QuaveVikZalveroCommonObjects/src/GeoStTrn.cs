/*
 * Holds one fixed-width 250-character record of 17 text fields and converts between that record
 * string and per-field properties. Switches keyed by field index give each field's name, offset
 * and width, and route index-based gets and sets to the properties, whose setters cut or pad each
 * value to its width. Reading tRecBuffer pads every field and joins them in index order; writing
 * it walks the string with a one-based cursor in the same order and feeds each slice back through
 * the setters. AutoTrimFields switches the setters between padding and trimming and re-runs the
 * record through both directions.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class GeoStTrn : IDisposable, IZalveroCommonObject
    {
        #region Private Members
        private bool _disposed;

        /// <summary>
        /// Equals the sum of the 17 widths in tFieldLength
        /// (10+3+25+4+2+2+100+8+4+7+8+4+7+25+2+10+29 = 250), so a record built from the capped
        /// properties already has this length and GetRecord only pads shorter builds up to it.
        /// </summary>
        private short _fixedRecordLength = 250;
        /// <summary>
        /// Drives every index loop over fields 0 to 16; it must match the case count of the name,
        /// width and get/set switches, or loops skip fields or fall into their empty defaults.
        /// </summary>
        private int _fieldCount = 17;

        /// <summary>
        /// False by default, so setters right-pad values to their width. When true they store
        /// trimmed text, so a property can hold fewer characters than its width while tRecBuffer
        /// still pads it back.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Parse state shared by PrepGetField and GetField during a tRecBuffer write; the cursor
        /// below is one-based, and -1 marks the buffer as used up so later reads return empty.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Accumulator reset by PrepAddToRecord, grown by AddToRecord and read by GetRecord within
        /// one tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GeoStTrn()
        { }

        /// <summary />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose inheritied objects and handles, etc.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only records that disposal happened; nothing else is released.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Field Methods

        /// <summary />
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table; tFieldByName is its exact inverse. Any index outside 0 to 16
            // returns an empty string.
            switch (fieldNumber)
            {
                case 0: return ("TransType");
                case 1: return ("Jur");
                case 2: return ("StreetName");
                case 3: return ("StreetSuf");
                case 4: return ("StreetPreDir");
                case 5: return ("StreetPostDir");
                case 6: return ("TransStreetName");
                case 7: return ("CreatedDate");
                case 8: return ("CreatedTime");
                case 9: return ("CreatedID");
                case 10: return ("ModifiedDate");
                case 11: return ("ModifiedTime");
                case 12: return ("ModifiedID");
                case 13: return ("City");
                case 14: return ("State");
                case 15: return ("Zip");
                case 16: return ("Filler");
                default:
                    return string.Empty;
            }
        }

        /// <summary />
        public int tFieldCount
        {
            get { return (_fieldCount); }
        }

        /// <summary />
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match; any other spelling returns -1. Passing that -1 on to
            // the index-based methods gets empty text, a zero width or offset, or an ignored set,
            // so callers should check it first.
            switch (fieldName)
            {
                case "TransType": return (0);
                case "Jur": return (1);
                case "StreetName": return (2);
                case "StreetSuf": return (3);
                case "StreetPreDir": return (4);
                case "StreetPostDir": return (5);
                case "TransStreetName": return (6);
                case "CreatedDate": return (7);
                case "CreatedTime": return (8);
                case "CreatedID": return (9);
                case "ModifiedDate": return (10);
                case "ModifiedTime": return (11);
                case "ModifiedID": return (12);
                case "City": return (13);
                case "State": return (14);
                case "Zip": return (15);
                case "Filler": return (16);
                default:
                    return (-1);
            }
        }

        /// <summary />
        public short tFixedRecLen
        {
            get { return (_fixedRecordLength); }
        }

        /// <summary />
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets where each start is the previous start plus the previous width,
            // e.g. StreetName at 13 = 10 (TransType) + 3 (Jur), and Filler at 221 ends at 250.
            // tRecBuffer does not read this table; it derives positions by walking widths in
            // order, so both tables must change together. Unknown indices return 0, the same as
            // field 0.
            switch (fieldNumber)
            {
                case 0: return (0);
                case 1: return (10);
                case 2: return (13);
                case 3: return (38);
                case 4: return (42);
                case 5: return (44);
                case 6: return (46);
                case 7: return (146);
                case 8: return (154);
                case 9: return (158);
                case 10: return (165);
                case 11: return (173);
                case 12: return (177);
                case 13: return (184);
                case 14: return (209);
                case 15: return (211);
                case 16: return (221);
                default:
                    return (0);
            }
        }

        /// <summary />
        public short tFieldLength(short fieldNumber)
        {
            // Widths used for both building and parsing tRecBuffer; each must equal the cap in its
            // property setter, or a value kept at one width is padded to another and every later
            // field shifts. Unknown indices return 0.
            switch (fieldNumber)
            {
                case 0: return (10);
                case 1: return (3);
                case 2: return (25);
                case 3: return (4);
                case 4: return (2);
                case 5: return (2);
                case 6: return (100);
                case 7: return (8);
                case 8: return (4);
                case 9: return (7);
                case 10: return (8);
                case 11: return (4);
                case 12: return (7);
                case 13: return (25);
                case 14: return (2);
                case 15: return (10);
                case 16: return (29);
                default:
                    return (0);
            }
        }

        /// <summary />
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored text, already padded to width unless auto trim is on; unknown
            // indices give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return TransType;
                    }
                case 1:
                    {
                        return Jur;
                    }
                case 2:
                    {
                        return StreetName;
                    }
                case 3:
                    {
                        return StreetSuf;
                    }
                case 4:
                    {
                        return StreetPreDir;
                    }
                case 5:
                    {
                        return StreetPostDir;
                    }
                case 6:
                    {
                        return TransStreetName;
                    }
                case 7:
                    {
                        return CreatedDate;
                    }
                case 8:
                    {
                        return CreatedTime;
                    }
                case 9:
                    {
                        return CreatedID;
                    }
                case 10:
                    {
                        return ModifiedDate;
                    }
                case 11:
                    {
                        return ModifiedTime;
                    }
                case 12:
                    {
                        return ModifiedID;
                    }
                case 13:
                    {
                        return City;
                    }
                case 14:
                    {
                        return State;
                    }
                case 15:
                    {
                        return Zip;
                    }
                case 16:
                    {
                        return Filler;
                    }
                default:
                    return string.Empty;
            }
        }

        /// <summary />
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so the same cut, pad and trim rules apply as for
            // direct assignment. An index outside 0 to 16 matches no case and is ignored; a null
            // fieldValue throws when the setter reads its Length.
            switch (fieldNumber)
            {
                case 0:
                    {
                        TransType = fieldValue;
                        break;
                    }
                case 1:
                    {
                        Jur = fieldValue;
                        break;
                    }
                case 2:
                    {
                        StreetName = fieldValue;
                        break;
                    }
                case 3:
                    {
                        StreetSuf = fieldValue;
                        break;
                    }
                case 4:
                    {
                        StreetPreDir = fieldValue;
                        break;
                    }
                case 5:
                    {
                        StreetPostDir = fieldValue;
                        break;
                    }
                case 6:
                    {
                        TransStreetName = fieldValue;
                        break;
                    }
                case 7:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }
                case 8:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }
                case 9:
                    {
                        CreatedID = fieldValue;
                        break;
                    }
                case 10:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }
                case 11:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }
                case 12:
                    {
                        ModifiedID = fieldValue;
                        break;
                    }
                case 13:
                    {
                        City = fieldValue;
                        break;
                    }
                case 14:
                    {
                        State = fieldValue;
                        break;
                    }
                case 15:
                    {
                        Zip = fieldValue;
                        break;
                    }
                case 16:
                    {
                        Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary />
        public void tClearRec()
        {
            // Loop through the fields
            for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
            {
                // Clear the field
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        /// <summary />
        public void tClone(object sourceRecObj)
        {
            // Every failure path, including an exception from the reflection call, ends by
            // assigning an empty buffer, which sets all fields to empty rather than leaving the
            // old values.
            try
            {
                if (sourceRecObj != null)
                {
                    // Copy the record only from an object of the same type
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Types are compared by short Name only; the property is then fetched from
                        // this type and invoked on the source, which throws for a same-named type
                        // from another namespace and lands in the catch. Because the copy goes
                        // through the record string, the source's values are re-parsed under this
                        // instance's AutoTrimFields setting.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // An empty buffer fails on the first slice inside GetField, so every field is
                    // set to empty and then padded to width, or kept empty under auto trim.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary />
        public string tRecBuffer
        {
            // Rebuilds the string on every read from the current property values, padding each to
            // its tFieldLength width before appending. Since setters never store more than the
            // width, the result is exactly 250 characters, e.g. an empty Jur still yields 3 spaces
            // at offsets 10 to 12, and trimmed values under auto trim regain their padding here.
            get
            {
                string tempValue = string.Empty;

                // Prepare the record to add a field
                PrepAddToRecord();

                // Loop through the fields
                for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
                {
                    // Append the field
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        // Passing -1 makes AddToRecord append the already-padded text as is;
                        // PadRight never shortens, so a longer stored value would push all later
                        // fields to the right.
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // Variable field - append it fully
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }

                // Get and return the record
                return GetRecord(tFixedRecLen);
            }
            // Slices strictly by position in index order from the first character, handing each
            // slice unchanged to the setters, which trim it if auto trim is on. Characters past
            // 250 are ignored. A short buffer fills only the fields it fully covers: with 100
            // characters, fields 0 to 5 take 46, the 100-wide TransStreetName slice at offset 46
            // fails, and it and every later field become empty.
            set
            {
                // Prepare to get the fields from the pass-in buffer
                PrepGetField(value);

                // Loop through the fields
                for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
                {
                    // Now get and set the field value
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // Variable field - get and set it fully
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }

        /// <summary />
        public bool AutoTrimFields
        {
            get { return (_autoTrimFields); }
            set
            {
                // The flag is stored first so the round trip below runs under the new mode: the
                // getter pads every field into a full record and the setter re-parses it, trimming
                // each field when turned on and padding each back to width when turned off.
                // Without the round trip, values stored under the old mode would stay as they
                // were.
                _autoTrimFields = value;

                // Refresh adjusted length fields 
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Starts empty rather than padded, so a new instance's properties read as empty strings
        /// until set, while tRecBuffer still emits spaces for them.
        /// </summary>
        private string _transType = string.Empty;
        /// <summary />
        public string TransType
        {
            // Length = 10
            get { return (_transType); }
            set
            {
                // Over-long values are cut to the first 10 characters without trimming, even under
                // auto trim, e.g. ' ABCDEFGHIJ' is stored as ' ABCDEFGHI'; values up to the width
                // go through GetAutoTrimmedField. A null value throws here. All the other setters
                // follow this pattern with their own width.
                if (value.Length > 10)
                {
                    _transType = value.Substring(0, 10);
                }
                else
                {
                    _transType = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _jur = string.Empty;
        /// <summary />
        public string Jur
        {
            // Length = 3
            get { return (_jur); }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _streetName = string.Empty;
        /// <summary />
        public string StreetName
        {
            // Length = 25
            get { return (_streetName); }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _streetSuf = string.Empty;
        /// <summary />
        public string StreetSuf
        {
            // Length = 4
            get { return (_streetSuf); }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _streetPreDir = string.Empty;
        /// <summary />
        public string StreetPreDir
        {
            // Length = 2
            get { return (_streetPreDir); }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _streetPostDir = string.Empty;
        /// <summary />
        public string StreetPostDir
        {
            // Length = 2
            get { return (_streetPostDir); }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _transStreetName = string.Empty;
        /// <summary />
        public string TransStreetName
        {
            // Length = 100
            get { return (_transStreetName); }
            set
            {
                // The widest field, covering offsets 46 to 145; a parsed buffer that ends anywhere
                // in that range leaves this field and all later ones empty.
                if (value.Length > 100)
                {
                    _transStreetName = value.Substring(0, 100);
                }
                else
                {
                    _transStreetName = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _createdDate = string.Empty;
        /// <summary />
        public string CreatedDate
        {
            // Length = 8
            get { return (_createdDate); }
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

        private string _createdTime = string.Empty;
        /// <summary />
        public string CreatedTime
        {
            // Length = 4
            get { return (_createdTime); }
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

        private string _createdID = string.Empty;
        /// <summary />
        public string CreatedID
        {
            // Length = 7
            get { return (_createdID); }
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

        private string _modifiedDate = string.Empty;
        /// <summary />
        public string ModifiedDate
        {
            // Length = 8
            get { return (_modifiedDate); }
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

        private string _modifiedTime = string.Empty;
        /// <summary />
        public string ModifiedTime
        {
            // Length = 4
            get { return (_modifiedTime); }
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

        private string _modifiedID = string.Empty;
        /// <summary />
        public string ModifiedID
        {
            // Length = 7
            get { return (_modifiedID); }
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

        private string _city = string.Empty;
        /// <summary />
        public string City
        {
            // Length = 25
            get { return (_city); }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _state = string.Empty;
        /// <summary />
        public string State
        {
            // Length = 2
            get { return (_state); }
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

        private string _zip = string.Empty;
        /// <summary />
        public string Zip
        {
            // Length = 10
            get { return (_zip); }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _filler = string.Empty;
        /// <summary />
        public string Filler
        {
            // Length = 29
            get { return (_filler); }
            set
            {
                // The last slice; a parsed buffer of 221 to 249 characters fills every other field
                // and leaves Filler empty.
                if (value.Length > 29)
                {
                    _filler = value.Substring(0, 29);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 29);
                }
            }
        }
        #endregion

        #region Helper Methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips whitespace at both ends, so leading spaces are lost too; PadRight only
            // adds spaces up to fieldLength and never shortens, which is why setters cut long
            // values before calling this.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a build; otherwise the new record would be
            // appended to the previous one.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field first, never truncating; zero or negative appends
            // it unchanged, which is how tRecBuffer calls it after padding itself.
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
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 for Substring; resetting it here
            // lets the same instance parse a new buffer from the start.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                // Once the cursor is -1 the buffer is not touched and the empty default is
                // returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the buffer is
                        // null; the catch then ends parsing, so a partial last slice is dropped
                        // rather than returned short.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + (fieldLength));

                        // Marks the buffer used up once the cursor passes its end, e.g. a
                        // 250-character buffer finishes Filler with cursor 222 + 29 = 251 > 250;
                        // later calls then return empty without raising an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Variable field
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Setting -1 makes every later field in this pass come back empty as well.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string tempValue = string.Empty;

            // Pads only a build shorter than smallestLength, e.g. a 240-character build gains 10
            // spaces; a build of that length or longer is returned whole, not cut to 250.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tempValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempValue = _recordToBuild;
                }
            }
            else
            {
                tempValue = _recordToBuild;
            }

            return tempValue;
        }
        #endregion
    }
}
