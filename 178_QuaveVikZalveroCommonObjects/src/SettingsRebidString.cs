/*
 * Holds a six-character fixed-width settings record of four fields and converts between that
 * record and string properties. The setters cut values to their width and either pad them with
 * spaces or trim them, depending on AutoTrimFields. tRecBuffer joins the fields at full width in
 * index order, and assigning it slices the input back into the same fields through a shared
 * cursor. The per-index tables and _fieldCount must stay aligned, because the buffer loops run
 * from 0 to _fieldCount - 1.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SettingsRebidString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Widths 1+3+1+1 add up to exactly 6, so a built record is already full length.
        /// </summary>
        private short _fixedRecordLength = 6;
        /// <summary>
        /// Must match the number of cases in each field switch.
        /// </summary>
        private int _fieldCount = 4;
        /// <summary>
        /// Off by default, so values are stored padded to their width.
        /// </summary>
        private bool _autoTrimFields;

        private string _autoRebidYN = string.Empty;
        private string _rebidInterval = string.Empty;
        private string _useApuYN = string.Empty;
        private string _disableDuplicateYN = string.Empty;

        #region IDisposable Members

        /// <summary>
        /// Only records disposal in _disposed; nothing else in the class checks that flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private bool _disposed = false;

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Saves the flag and then sends the current record through its own setter, so each
            // value is stored again under the new mode; for example, a RebidInterval of "5  "
            // becomes "5" when trimming is turned on.
            set
            {
                _autoTrimFields = value;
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

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AutoRebidYN";
                case 1:
                    return "RebidInterval";
                case 2:
                    return "UseApuYN";
                case 3:
                    return "DisableDuplicateYN";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoRebidYN":
                    return 0;
                case "RebidInterval":
                    return 1;
                case "UseApuYN":
                    return 2;
                case "DisableDuplicateYN":
                    return 3;
                default:
                    return -1; // indicates does not exist
            }
        }

        /// <summary>
        /// Zero-based offsets: 0, then 1, then 1+3 = 4, then 5. Parsing relies on the widths alone,
        /// so this table must be updated by hand when a width changes.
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
                    return 4;
                case 3:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths decide both the padding and the slicing; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 1;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AutoRebidYN;
                case 1:
                    return RebidInterval;
                case 2:
                    return UseApuYN;
                case 3:
                    return DisableDuplicateYN;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters, so width limits apply; an unknown index is ignored
        /// and a null value throws.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AutoRebidYN = fieldValue;
                    break;
                case 1:
                    RebidInterval = fieldValue;
                    break;
                case 2:
                    UseApuYN = fieldValue;
                    break;
                case 3:
                    DisableDuplicateYN = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    // A field named VarPortion would be appended as stored; the others are padded
                    // to their width so trimmed values still line up.
                    if (tFieldName(counter) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }
                // All four fields padded give exactly 6 characters, which is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Example: "Y015NY" yields "Y", "015", "N" and "Y". "Y01" yields "Y" and then
                // fails on the three-character slice at offset 1, so RebidInterval and the two
                // later fields are set from empty strings.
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

        /// <summary>
        /// Every field becomes spaces of its width, or empty when trimming is on.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record of the same simple type name by reading its tRecBuffer through
        /// reflection and parsing it here. A null source, a different name or an exception clears
        /// this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // if clone is null that is okay, that will be handled below
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property lookup uses this object's type; a same-named type from
                        // another namespace makes GetValue throw, and the catch clears the record.
                        tRecBuffer =
                            (string)
                                GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        public string AutoRebidYN
        {
            get { return _autoRebidYN; }
            set
            {
                if (value.Length > 1)
                {
                    _autoRebidYN = value.Substring(0, 1);
                }
                else
                {
                    _autoRebidYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 3: "1234" is cut to "123"; "5" becomes "5  " when padding and stays "5" when
        /// trimming.
        /// </summary>
        public string RebidInterval
        {
            get { return _rebidInterval; }
            set
            {
                if (value.Length > 3)
                {
                    _rebidInterval = value.Substring(0, 3);
                }
                else
                {
                    _rebidInterval = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string UseApuYN
        {
            get { return _useApuYN; }
            set
            {
                if (value.Length > 1)
                {
                    _useApuYN = value.Substring(0, 1);
                }
                else
                {
                    _useApuYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DisableDuplicateYN
        {
            get { return _disableDuplicateYN; }
            set
            {
                if (value.Length > 1)
                {
                    _disableDuplicateYN = value.Substring(0, 1);
                }
                else
                {
                    _disableDuplicateYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        #region "Private Methods and Member variables"

        /// <summary>
        /// Only called with values no longer than fieldLength; trimming strips whitespace at both
        /// ends, and padding adds spaces on the right.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private string _recordToSplit;
        /// <summary>
        /// One-based read position, or -1 once the input is exhausted.
        /// </summary>
        private short _nextStartField;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private string _recordToBuild;
        /// <summary>
        /// tRecBuffer passes -1, so the already padded field is appended as is.
        /// </summary>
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

        private void PrepGetField(string entireRecord)
        {
            // Initialize variable.
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 for Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances, or the remainder when fieldLength is not positive.
        /// A slice that runs past the end throws and comes back empty, stopping the cursor.
        /// Example: with "Y015" the cursor reaches 5, which is past the 4 characters, so UseApuYN
        /// and DisableDuplicateYN are read as empty without an exception. A null input is caught
        /// the same way.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Pads a shorter result to smallestLength on the right; anything that long or longer is
        /// returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = _recordToBuild;
                }
            }
            else
            {
                entireRecord = _recordToBuild;
            }
            return entireRecord;
        }

        #endregion
    }
}
