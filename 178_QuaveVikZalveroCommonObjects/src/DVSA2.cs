/*
 * Converts between one fixed-width 196-character text record of ten fields and a set of string
 * properties, in both directions. Reading tRecBuffer pads each property to its tFieldLength width
 * and joins them in field-number order. Assigning tRecBuffer walks the string with a one-based
 * cursor and passes each slice to the matching property setter through tSetFieldValue. Each setter
 * cuts input longer than the field width and otherwise trims it or pads it to the width, as
 * AutoTrimFields selects. The number-keyed switch methods describe one layout, so the name, start,
 * length, getter and setter tables must stay in step with each other and with the two record-level
 * constants.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class DVSA2 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Becomes true on the first Dispose call and stays true.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When false, every value that passes through a setter is stored at exactly its field
        /// width, padded or cut; when true, values that fit are trimmed instead, and only over-long
        /// values are cut to width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parse state shared by PrepGetField and GetField while the tRecBuffer setter runs; the
        /// cursor below is one-based and -1 means parsing has stopped.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Holds the output of the tRecBuffer getter between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Runs the record through the getter and then the setter so that every field
                // passes its setter again under the new mode, which is why the flag is assigned
                // first. Example: with trimming switched on, an AssaultType of "A" is rebuilt as
                // "A " and set back as "A".
                tRecBuffer = tRecBuffer;                   //Forces fields to be auto trimmmed (or not).
            }
        }
        //---------------------------------
        //Unneeded properties (not exposed to the client).
        private short _fixedRecordLength = 196;
        /// <summary>
        /// There are ten fields, and their widths 36+20+2+8+4+7+8+4+7+100 add up to the 196 above;
        /// change both values together with the layout switches.
        /// </summary>
        private int _fieldCount = 10;
        //-------------------------------
        //Record Level Properties.
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so that repeated reads do not keep appending.
                PrepAddToRecord();
                for (short f = 0; f <= tFieldCount - 1; f++)
                {
                    // No name returned by tFieldName in this layout is "VarPortion", so each field
                    // is written at its fixed width.
                    if (tFieldName(f) != "VarPortion")
                    {
                        // The setters already cap each value at its width, so PadRight only fills
                        // short values and each piece is exactly tFieldLength(f) characters long;
                        // AddToRecord gets -1 so that it does not pad a second time.
                        AddToRecord(tGetFieldValue(f).PadRight(tFieldLength(f)), -1);
                    }
                    else if (tFieldName(f) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(f), -1);
                    }
                }
                // The joined string is already 196 characters long, so GetRecord returns it
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the parse cursor back at the first character before any slicing.
                PrepGetField(value);
                for (short f = 0; f <= tFieldCount - 1; f++)
                {
                    if (tFieldName(f) != "VarPortion")
                    {
                        // GetField returns empty for slices that run past the end, so a short
                        // input leaves the later fields empty (or all spaces when not trimming).
                        // Example: with 50 characters, DVSAAssaultTypeID gets characters 1-36,
                        // DVSANumber would need 56, the slice fails, and it and every field after
                        // it are set from empty.
                        tSetFieldValue(f, GetField(tFieldLength(f)));
                    }
                    else if (tFieldName(f) == "VarPortion")
                    {
                        tSetFieldValue(f, GetField(-1));
                    }
                }
            }
        }
        //-------------------------------

        private string _dVSAAssaultTypeID = string.Empty;
        private string _dVSANumber = string.Empty;
        private string _assaultType = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty; 

        public string DVSAAssaultTypeID
        {
            get { return _dVSAAssaultTypeID; }
            set
            {
                // Input longer than 36 characters is cut to its first 36 without trimming; shorter
                // input goes to GetAutoTrimmedField. A null value throws at value.Length.
                if (value.Length > 36)
                {
                    _dVSAAssaultTypeID = value.Substring(0, 36);
                }
                else
                {
                    _dVSAAssaultTypeID = GetAutoTrimmedField(value, 36);
                }
            }
        }
        public string DVSANumber
        {
            get { return _dVSANumber; }
            set
            {
                // The same rule at width 20: a 25-character input keeps characters 1-20, and a
                // 5-character input is padded to 20 or trimmed.
                if (value.Length > 20)
                {
                    _dVSANumber = value.Substring(0, 20);
                }
                else
                {
                    _dVSANumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string AssaultType
        {
            get { return _assaultType; }
            set
            {
                if (value.Length > 2)
                {
                    _assaultType = value.Substring(0, 2);
                }
                else
                {
                    _assaultType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Dates are stored as plain text, and nothing checks their format; only the
                // 8-character width is enforced.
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
        public string CreatedTime
        {
            get { return _createdTime; }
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
        public string CreatedID
        {
            get { return _createdID; }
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
        public string ModifiedDate
        {
            get { return _modifiedDate; }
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
        public string ModifiedTime
        {
            get { return _modifiedTime; }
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
        public string ModifiedID
        {
            get { return _modifiedID; }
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
        public string Filler
        {
            get { return _filler; }
            set
            {
                // The widest field at 100 characters, and the last one in the record; it fills
                // characters 97-196.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        
        //-------------------------------
        //Disposable Methods.
        public void Dispose()
        {
            // Marks the instance disposed and then suppresses finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        //-------------------------------
        //Record layout methods.
        public string tFieldName(short fieldNumber)
        {
            // Field numbers are zero-based and shared by every layout method; a number outside 0-9
            // gives an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "DVSAAssaultTypeID";
                case 1:
                    return "DVSANumber";
                case 2:
                    return "AssaultType";
                case 3:
                    return "CreatedDate";
                case 4:
                    return "CreatedTime";
                case 5:
                    return "CreatedID";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        public short tFieldByName(string fieldName)
        {
            // Reverses tFieldName with a case-sensitive match. An unknown name returns -1, which
            // the other layout methods treat as out of range: the length is 0 and a set does
            // nothing.
            switch (fieldName)
            {
                case "DVSAAssaultTypeID":
                    return 0;
                case "DVSANumber":
                    return 1;
                case "AssaultType":
                    return 2;
                case "CreatedDate":
                    return 3;
                case "CreatedTime":
                    return 4;
                case "CreatedID":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous start plus the previous width, e.g.
            // CreatedTime starts at 58 + 8 = 66. An unknown number returns 0, the same as field 0.
            // The tRecBuffer parser advances by tFieldLength and does not read this table.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 36;
                case 2:
                    return 56;
                case 3:
                    return 58;
                case 4:
                    return 66;
                case 5:
                    return 70;
                case 6:
                    return 77;
                case 7:
                    return 85;
                case 8:
                    return 89;
                case 9:
                    return 96;
                default:
                    return 0;
            }
        }
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both building and parsing, and each must match the cap in its
            // property setter.
            switch (fieldNumber)
            {
                case 0:
                    return 36;
                case 1:
                    return 20;
                case 2:
                    return 2;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 100;
                default:
                    return 0;
            }
        }
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DVSAAssaultTypeID;
                case 1:
                    return DVSANumber;
                case 2:
                    return AssaultType;
                case 3:
                    return CreatedDate;
                case 4:
                    return CreatedTime;
                case 5:
                    return CreatedID;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so that the cut and trim rules apply; numbers
            // outside 0-9 are ignored.
            switch (fieldNumber)
            {
                case 0:
                    DVSAAssaultTypeID = fieldValue;
                    break;
                case 1:
                    DVSANumber = fieldValue;
                    break;
                case 2:
                    AssaultType = fieldValue;
                    break;
                case 3:
                    CreatedDate = fieldValue;
                    break;
                case 4:
                    CreatedTime = fieldValue;
                    break;
                case 5:
                    CreatedID = fieldValue;
                    break;
                case 6:
                    ModifiedDate = fieldValue;
                    break;
                case 7:
                    ModifiedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
            }
        }
        public void tClearRec()
        {
            // Empty input leaves each field empty when trimming, or all spaces at full width when
            // not.
            for (short f = 0; f <= tFieldCount - 1; f++)
            {
                tSetFieldValue(f, string.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, not the namespaces.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's full padded record by reflection and parses it here,
                        // so values are trimmed or padded by this instance's AutoTrimFields, not
                        // the source's.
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
                // Any failure, including reading from an object whose type only shares the name,
                // clears this record through the empty-buffer parse.
                tRecBuffer = String.Empty;
            }
        }
        //-------------------------------
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips whitespace at both ends, so "  7 " becomes "7"; PadRight only adds
            // trailing spaces and never shortens.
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
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the piece, while zero or a negative width appends it as given,
            // which is how tRecBuffer calls it.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, and GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            // Each call reads one field in order. On a 196-character record the cursor is 37 after
            // DVSAAssaultTypeID and reaches 197 after Filler, which is past the length, so it
            // becomes -1; from then on every call returns empty.
            string _fieldToParse = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _fieldToParse = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes the rest of the record.
                        _fieldToParse = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice past the end, or a null record, lands here: the partial field is dropped
                // and parsing stops for every later field.
                _nextStartField = -1;
                return string.Empty;
            }
            return _fieldToParse;
        }

        private string GetRecord(short smallestLength)
        {
            string _record = string.Empty;

            // Records longer than smallestLength are returned whole, not cut.
            if (_recordToBuild.Length < smallestLength)      // IF THE RECORD LENGTH IS SHORTER THAN "smallestLength", THEN PAD IT OUT
            {
                if (smallestLength > 0)
                {
                    _record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _record = _recordToBuild;
                }
            }
            else
            {
                _record = _recordToBuild;
            }
            return _record;
        }
    }
}
