/*
 * Holds one 134-character fixed-width record of six text fields and converts between the record
 * string and one property per field. Reading tRecBuffer pads each field to its tFieldLength and
 * joins the fields in index order. Assigning tRecBuffer moves a cursor along the string and passes
 * each slice through the property setters. Every setter caps a value at its field width, then
 * trims it or pads it depending on AutoTrimFields. The numbered tField* methods give index-based
 * access to the same six fields, and tClone copies another instance by round-tripping its record
 * string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class RegNames : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width, equal to the sum of the six tFieldLength values (60+5+8+4+7+50 =
        /// 134). Changing any field width means changing this too.
        /// </summary>
        private short _fixedRecordLength = 134;
        /// <summary>
        /// Must match the cases handled in tFieldName, tGetFieldValue and tSetFieldValue, because
        /// tRecBuffer and tClearRec loop over indexes 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 6;

        private bool _disposed;

        private bool _autoTrimFields;

        private string _regName = string.Empty;
        private string _nOAA = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Parse state for PrepGetField and GetField: the string being split, and the 1-based
        /// position of the next unread character, or -1 once the string is used up.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so the new mode also applies to stored values: the getter
                // pads every field and the setter reparses each one. With trimming on, a RegName
                // of "ABC" comes back as 60 characters and is trimmed to "ABC" again; with
                // trimming off it stays padded to 60.
                tRecBuffer = tRecBuffer;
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

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // No field here is named VarPortion, so every field takes the padded branch.
                // PadRight never shortens a value, and the setters already keep each value within
                // its width.
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                // Because every field is padded, the joined string is exactly 134 characters and
                // GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // A short record leaves the trailing fields empty. For a 100-character string,
                // Filler needs characters 84 to 133, so Substring throws inside GetField and
                // Filler receives an empty string.
                PrepGetField(value);
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        public string RegName
        {
            get { return _regName; }
            set
            {
                // Longer input is cut to 60 characters with no trim or pad. Input of 60 characters
                // or fewer goes through GetAutoTrimmedField. Reading Length on a null value
                // throws.
                if (value.Length > 60)
                    _regName = value.Substring(0, 60);

                else _regName = GetAutoTrimmedField(value, 60);
            }
        }

        public string NOAA
        {
            get { return _nOAA; }
            set
            {
                if (value.Length > 5)
                    _nOAA = value.Substring(0, 5);

                else _nOAA = GetAutoTrimmedField(value, 5);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);

                else _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);

                else _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);

                else _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 50)
                    _filler = value.Substring(0, 50);

                else _filler = GetAutoTrimmedField(value, 50);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; every field is a string, bool, short or int, so nothing else is
        /// released.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a 0-based index to a property name; an index outside 0 to 5 gives an empty string.
        /// tFieldByName is the case-sensitive inverse and returns -1 for unknown names.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "RegName";
                case 1:
                    return "NOAA";
                case 2:
                    return "ModifiedDate";
                case 3:
                    return "ModifiedTime";
                case 4:
                    return "ModifiedID";
                case 5:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RegName":
                    return 0;
                case "NOAA":
                    return 1;
                case "ModifiedDate":
                    return 2;
                case "ModifiedTime":
                    return 3;
                case "ModifiedID":
                    return 4;
                case "Filler":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the earlier widths (NOAA at 60, ModifiedDate
        /// at 65). tRecBuffer walks the record by length alone, so these must be kept in step by
        /// hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 60;
                case 2:
                    return 65;
                case 3:
                    return 73;
                case 4:
                    return 77;
                case 5:
                    return 84;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 60;
                case 1:
                    return 5;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 7;
                case 5:
                    return 50;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return RegName;
                case 1:
                    return NOAA;
                case 2:
                    return ModifiedDate;
                case 3:
                    return ModifiedTime;
                case 4:
                    return ModifiedID;
                case 5:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    RegName = fieldValue;
                    break;
                case 1:
                    NOAA = fieldValue;
                    break;
                case 2:
                    ModifiedDate = fieldValue;
                    break;
                case 3:
                    ModifiedTime = fieldValue;
                    break;
                case 4:
                    ModifiedID = fieldValue;
                    break;
                case 5:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Setting a field to an empty string leaves it empty when AutoTrimFields is on, or makes
        /// it all spaces of the field width when it is off.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Compares only simple type names. A null source, a different type, or an exception from
        /// the reflective read each assign an empty record, which empties every field the way
        /// tClearRec does.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);

            else _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or everything from the cursor onward when the
        /// length is zero or less. With a 134-character record, the cursor reaches 135 after Filler
        /// and becomes -1. A null or too-short record is caught, and the method returns an empty
        /// string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var value = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        value = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        value = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return value;
        }

        /// <summary>
        /// Pads a short buffer with spaces to smallestLength; a buffer of that length or longer is
        /// returned as is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else record = _recordToBuild;
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }
    }
}
