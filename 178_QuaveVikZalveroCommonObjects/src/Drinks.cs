/*
 * Converts a record of 13 text fields to and from a 257-character fixed-width string. Each field
 * has a property whose setter cuts the value to the field's width, then trims it or pads it with
 * spaces depending on AutoTrimFields. The tRecBuffer getter walks field numbers 0 to 12 in order,
 * padding and concatenating each value. Its setter slices a string back into the fields with a
 * one-based cursor. The numbered t-methods map a field number to its name, offset, width and
 * value, and that shared numbering keeps building and slicing aligned.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Drinks : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Becomes true on the first Dispose call and stays true.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters store values trimmed instead of padded to width. Changing it through
        /// AutoTrimFields also converts the values already stored.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Record being sliced by the tRecBuffer setter; PrepGetField sets it and GetField reads
        /// from it.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based read position into _recordToSplit for the next GetField call. A value of -1
        /// means the record is used up or a read failed, and every later field then comes back
        /// empty.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Text built up by the tRecBuffer getter; PrepAddToRecord resets it before each build.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to change before the round trip below so that the re-parse applies
                // the new mode.
                _autoTrimFields = value;
                // The self-assignment round-trips the record: the getter rebuilds the padded
                // record from the current values, and the setter re-parses it, sending every field
                // through its setter again. For example, turning the flag on makes a CaseNumber
                // stored as "AB" plus 18 spaces come back as "AB"; turning it off pads "AB" back
                // out to 20 characters.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        /// <summary>
        /// Used by the tRecBuffer getter as the minimum length of a built record.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                // Empties the shared build text so an earlier build is not appended to.
                PrepAddToRecord();
                for (short counter = 0; counter <= tFieldCount - 1; counter = (short)(counter + 1))
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Pads each value to its width. Setters never store more than the width,
                        // so each piece is exactly that long and lands at the offset
                        // tFieldStartPosition reports. For example, DrinkCount stored trimmed as
                        // "5" becomes "5  " at offsets 84 to 86.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }
                // Pads a short result up to 257 characters; a longer one is returned as it is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Reading starts at position 1 of the given string. With a null string the first
                // Substring throws, GetField catches it, and so every field is set to empty.
                PrepGetField(value);
                for (short counter = 0; counter <= tFieldCount - 1; counter = (short)(counter + 1))
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Slices the fields in field-number order, each by its width, so the
                        // offsets follow from the running sum. For a 100-character input, fields 0
                        // to 4 are filled; field 5 needs offsets 89 to 118, so it fails and it and
                        // every later field become empty. Each piece then passes through its
                        // property setter, so trimming or padding applies.
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        public string DrinkServingGUID
        {
            get
            {
                return _drinkServingGUID;
            }
            set
            {
                // A null value throws here. Longer values are cut to 32 characters without
                // trimming, even when AutoTrimFields is on; shorter ones go through
                // GetAutoTrimmedField.
                if (value.Length > 32)
                {
                    _drinkServingGUID = value.Substring(0, 32);
                }
                else
                {
                    _drinkServingGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string DrinkGUID
        {
            get
            {
                return _drinkGUID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _drinkGUID = value.Substring(0, 32);
                }
                else
                {
                    _drinkGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                // Same cut-then-trim-or-pad rule with width 20, matching tFieldLength(2); each
                // property's width matches its entry there.
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string DrinkCount
        {
            get
            {
                return _drinkCount;
            }
            set
            {
                if (value.Length > 3)
                {
                    _drinkCount = value.Substring(0, 3);
                }
                else
                {
                    _drinkCount = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string DrinkTypeCode
        {
            get
            {
                return _drinkTypeCode;
            }
            set
            {
                if (value.Length > 2)
                {
                    _drinkTypeCode = value.Substring(0, 2);
                }
                else
                {
                    _drinkTypeCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string DrinkServingSize
        {
            get
            {
                return _drinkServingSize;
            }
            set
            {
                if (value.Length > 30)
                {
                    _drinkServingSize = value.Substring(0, 30);
                }
                else
                {
                    _drinkServingSize = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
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

        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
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
            get
            {
                return _createdID;
            }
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
            get
            {
                return _modifiedDate;
            }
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
            get
            {
                return _modifiedTime;
            }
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
            get
            {
                return _modifiedID;
            }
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
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    // The widest field, 100 characters, ends the record at offset 256.
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Equals the sum of the widths in tFieldLength: 32+32+20+3+2+30+8+4+7+8+4+7+100 = 257.
        /// </summary>
        private short _fixedRecordLength = 257;

        /// <summary>
        /// Loop bound for building, slicing and clearing; field numbers 0 through 12 are the ones
        /// the switch methods handle.
        /// </summary>
        private int _fieldCount = 13;

        /// <summary>
        /// Fields start empty rather than padded, so a new instance builds a record of 257 spaces.
        /// </summary>
        private string _drinkServingGUID = string.Empty;

        private string _drinkGUID = string.Empty;

        private string _caseNumber = string.Empty;

        private string _drinkCount = string.Empty;

        private string _drinkTypeCode = string.Empty;

        private string _drinkServingSize = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        public Drinks()
        {
        }

        public void Dispose()
        {
            // Only marks the instance disposed; nothing else is released.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeat calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            // Unknown numbers give an empty name.
            switch (fieldNumber)
            {
                case 4:
                    return "DrinkTypeCode";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 0:
                    return "DrinkServingGUID";
                case 2:
                    return "CaseNumber";
                case 3:
                    return "DrinkCount";
                case 10:
                    return "ModifiedTime";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 1:
                    return "DrinkGUID";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                case 5:
                    return "DrinkServingSize";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. Names match case-sensitively, and an unknown name gives -1.
            switch (fieldName)
            {
                case "DrinkTypeCode":
                    return 4;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "DrinkServingGUID":
                    return 0;
                case "CaseNumber":
                    return 2;
                case "DrinkCount":
                    return 3;
                case "ModifiedTime":
                    return 10;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "DrinkGUID":
                    return 1;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                case "DrinkServingSize":
                    return 5;
                default:
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each equal to the previous field's offset plus its width; for
            // example, DrinkTypeCode at 87 follows DrinkCount at 84 with width 3. Unknown numbers
            // return 0, the same offset as field 0.
            switch (fieldNumber)
            {
                case 4:
                    return 87;
                case 8:
                    return 131;
                case 9:
                    return 138;
                case 0:
                    return 0;
                case 2:
                    return 64;
                case 3:
                    return 84;
                case 10:
                    return 146;
                case 6:
                    return 119;
                case 7:
                    return 127;
                case 1:
                    return 32;
                case 11:
                    return 150;
                case 12:
                    return 157;
                case 5:
                    return 89;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // Unknown numbers give a width of 0.
            switch (fieldNumber)
            {
                case 4:
                    return 2;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 0:
                    return 32;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 10:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 1:
                    return 32;
                case 11:
                    return 7;
                case 12:
                    return 100;
                case 5:
                    return 30;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is padded to width only if auto-trim was off when it
            // was set.
            switch (fieldNumber)
            {
                case 4:
                    return DrinkTypeCode;
                case 8:
                    return CreatedID;
                case 9:
                    return ModifiedDate;
                case 0:
                    return DrinkServingGUID;
                case 2:
                    return CaseNumber;
                case 3:
                    return DrinkCount;
                case 10:
                    return ModifiedTime;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 1:
                    return DrinkGUID;
                case 11:
                    return ModifiedID;
                case 12:
                    return Filler;
                case 5:
                    return DrinkServingSize;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters so that cutting and trimming apply; numbers
            // outside 0 to 12 are ignored.
            switch (fieldNumber)
            {
                case 4:
                    DrinkTypeCode = fieldValue;
                    break;
                case 8:
                    CreatedID = fieldValue;
                    break;
                case 9:
                    ModifiedDate = fieldValue;
                    break;
                case 0:
                    DrinkServingGUID = fieldValue;
                    break;
                case 2:
                    CaseNumber = fieldValue;
                    break;
                case 3:
                    DrinkCount = fieldValue;
                    break;
                case 10:
                    ModifiedTime = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 1:
                    DrinkGUID = fieldValue;
                    break;
                case 11:
                    ModifiedID = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
                case 5:
                    DrinkServingSize = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            for (short counter = 0; counter <= tFieldCount - 1; counter = (short)(counter + 1))
            {
                // With auto-trim off each field becomes spaces of its width; with it on, each
                // becomes an empty string.
                tSetFieldValue(counter, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's built record through reflection and parses it into
                        // this instance, so the copy takes on this instance's trim mode.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // For a source of another type, parsing an empty record clears every
                        // field.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy, such as GetValue rejecting a source whose type
                // only shares the name, also clears the fields.
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading and trailing whitespace, so a padded value is stored short.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight leaves a value already at the width unchanged.
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A width of 0 or less appends the text as given; the tRecBuffer getter passes -1 and
            // pads beforehand.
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
            // One-based, so GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string buildField = string.Empty;
            try
            {
                // Once the cursor is -1, nothing more is read and the empty string is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when the remaining text is shorter than the width, and the catch
                        // then returns empty.
                        buildField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For an exact 257-character record, the cursor reaches 258 after Filler
                        // and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of 0 or less takes the rest of the record.
                        buildField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return buildField;
        }

        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;
            // A record at or above the length is returned whole, as is any record when the length
            // is 0 or less.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces up to the required length.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }
    }
}
